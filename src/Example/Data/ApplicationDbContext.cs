/*
 * Defines the Entity Framework context that holds authors, books and reviews alongside the
 * Identity tables, plus a seeding routine that rebuilds the database from scratch. Initialize
 * drops and recreates the schema, stages three authors with two reviews each and three unrelated
 * books, then writes everything in one SaveChanges call. Reviews reference their author object
 * rather than an id, so the keys are filled in when the batch is saved.
 */
using Example.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace Example.Data
{
    public class ApplicationDbContext : IdentityDbContext
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
        }

        /// <summary>
        /// Each set comes from Set&lt;T&gt;(), so the property holds no state of its own and
        /// returns the context's set for that entity type.
        /// </summary>
        public DbSet<Author> Authors => Set<Author>();
        public DbSet<Book> Books => Set<Book>();
        public DbSet<Review> Reviews => Set<Review>();
    }
    public static class ApplicationDbInitializer
    {
        public static void Initialize(ApplicationDbContext db)
        {
            // Dropping first means every run loses existing data, including Identity users;
            // EnsureCreated then builds the schema from the current model without migrations.
            db.Database.EnsureDeleted();
            db.Database.EnsureCreated();
            #region populating author
            var author = new Author() { FirstName = "Ernest", LastName = "Hemingway", Birthdate = new DateTime(1899, 7, 21) };
            db.Authors.Add(author);
            db.Reviews.AddRange(
                new Review() { Author = author, Stars = 4, Text = "Even his negative depictions were entertaining." },
                new Review() { Author = author, Stars = 4, Text = "More colorful than the everyday June Zejn productions." }
                );
            #endregion
            #region populating author
            // Reassigning author does not affect the reviews added above, which already hold the
            // previous Author object.
            author = new Author() { FirstName = "Leo", LastName = "Tolstoy", Birthdate = new DateTime(1828, 9, 9) };
            db.Authors.Add(author);
            db.Reviews.AddRange(
                new Review() { Author = author, Stars = 5, Text = "Anna addicts all wanted to adapt themselves to their new social networks and speed up the entire social life." },
                new Review() { Author = author, Stars = 5, Text = "It's more verbose than Innukaj and more readable than Platonov." }
                );
            #endregion
            #region populating author
            author = new Author() { FirstName = "J.R.R.", LastName = "Tolkien", Birthdate = new DateTime(1892, 1, 3) };
            db.Authors.Add(author);
            db.Reviews.AddRange(
                new Review() { Author = author, Stars = 5, Text = "Awesome soundtracks to all the rocky movies their main character was an anti-advocate for Svate Hribi." },
                new Review() { Author = author, Stars = 4, Text = "Not very Dnevniski-fanatic friendly." }
                );
            #endregion
            #region populating book
            db.Books.AddRange(
                new Book() { Title = "Animal Farm", Published = new DateTime(1945, 1, 1), Summary = "A farm in England is taken over and run by its animals to create their own classless society." },
                new Book() { Title = "Nineteen Eighty-Four", Published = new DateTime(1949, 1, 1), Summary = "Explores the dangers of totalitarianism and repression using a farm in a nightmarish perspective." },
                new Book() { Title = "Homage to Catalonia", Published = new DateTime(1938, 1, 1), Summary = "Personal recollections of the Barcelona May Days conflict in Spain during the Spanish Civil War." }
            );
            #endregion
            // A single save inserts the authors before the reviews that point at them, since EF
            // Core orders inserts by their relationships.
            db.SaveChanges();
        }
    }
}
