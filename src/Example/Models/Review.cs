/*
 * Describes a review rated one to five stars; by convention AuthorId is the foreign key behind the
 * Author navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Example.Models
{
    public class Review
    {
        public int Id { get; set; }
        [Range(1,5)]
        public int Stars { get; set; }
        [StringLength(1000)]
        public string Text { get; set; }

        public int AuthorId { get; set; }
        public Author Author { get; set; }
    }
}
