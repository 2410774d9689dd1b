/*
 * Exercises the authors pages end to end over HTTP against a fresh ExampleApp, then checks the
 * stored rows directly through Query. xUnit builds a new class instance for each test, so every
 * test starts with its own app and the three sample authors, and Dispose releases that app
 * afterwards.
 */
namespace Example.Tests;

public class AuthorsTests : IDisposable
{
    private readonly ExampleApp app = new();

    public void Dispose() => app.Dispose();

    /// <summary>
    /// Sends the form the add and edit pages post, always with the same birthdate, so tests only
    /// vary the names.
    /// </summary>
    private async Task<HttpResponseMessage> Post(string url, string firstName, string lastName) =>
        await app.CreateClient().PostAsync(url, new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["FirstName"] = firstName, ["LastName"] = lastName, ["Birthdate"] = "1876-05-10"
        }));

    [Fact]
    public async Task IndexListsTheSampleAuthors()
    {
        var html = await app.CreateClient().GetStringAsync("/Authors");

        Assert.Contains("<th>First name</th>", html);
        Assert.All(new[] { "Hemingway", "Tolstoy", "Tolkien" }, name => Assert.Contains($"<td>{name}</td>", html));
        Assert.Contains("href=\"/Authors/Edit/3\"", html);
    }

    [Fact]
    public async Task AddStoresTheAuthor()
    {
        await Post("/Authors/Add", "Ivan", "Cankar");

        Assert.Contains("<td>Cankar</td>", await app.CreateClient().GetStringAsync("/Authors"));
        // The fixed form birthdate must come back as a date with no time part.
        Assert.Equal(new DateTime(1876, 5, 10), app.Query(db => db.Authors.Single(a => a.LastName == "Cankar").Birthdate));
    }

    [Fact]
    public async Task AddRefusesAnEmptyFirstNameAndKeepsTheInput()
    {
        var html = await (await Post("/Authors/Add", "", "Cankar")).Content.ReadAsStringAsync();

        Assert.Contains("The First name field is required.", html);
        Assert.Contains("value=\"Cankar\"", html);
        // The count stays at the three sample authors, so a refused form stores nothing.
        Assert.Equal(3, app.Query(db => db.Authors.Count()));
    }

    [Fact]
    public async Task EditLoadsAndSavesTheAuthor()
    {
        Assert.Contains("value=\"Tolstoy\"", await app.CreateClient().GetStringAsync("/Authors/Edit/2"));

        await Post("/Authors/Edit/2", "Leo", "Tolstoi");

        Assert.Equal("Tolstoi", app.Query(db => db.Authors.Find(2).LastName));
        // A count of three shows the post updated author 2 instead of adding a row.
        Assert.Equal(3, app.Query(db => db.Authors.Count()));
    }

    [Fact]
    public async Task DeleteRemovesTheAuthorAndHisReviews()
    {
        await app.CreateClient().GetAsync("/Authors/Delete/1");

        Assert.DoesNotContain("Hemingway", await app.CreateClient().GetStringAsync("/Authors"));
        // Six sample reviews drop to four, so author 1's two reviews go with him.
        Assert.Equal(4, app.Query(db => db.Reviews.Count()));
    }
}
