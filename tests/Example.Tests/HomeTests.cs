/*
 * Starts an ExampleApp per test and checks the shared layout, the error page and static files. It
 * also checks that startup seeds three authors, six reviews and three books.
 */
using System.Text.RegularExpressions;

namespace Example.Tests;

public class HomeTests
{
    [Fact]
    public void StartFillsTheDatabaseWithTheSampleRows()
    {
        using var app = new ExampleApp();

        Assert.Equal((3, 6, 3), app.Query(db => (db.Authors.Count(), db.Reviews.Count(), db.Books.Count())));
    }

    [Theory]
    [InlineData("/", "<title>Home Page - Example</title>")]
    [InlineData("/Home/Privacy", "<title>Privacy Policy - Example</title>")]
    public async Task PageOpensInTheLayout(string url, string title)
    {
        using var app = new ExampleApp();

        var html = await app.CreateClient().GetStringAsync(url);

        Assert.Contains(title, html);
        Assert.Contains("<a class=\"nav-link text-light\" href=\"/Authors\">Authors</a>", html);
    }

    [Fact]
    public async Task ErrorPageShowsTheRequestId()
    {
        using var app = new ExampleApp();

        var html = await app.CreateClient().GetStringAsync("/Home/Error");

        // The code element must hold at least one character, so an empty request id fails.
        Assert.Matches("<strong>Request ID:</strong> <code>[^<]+</code>", html);
    }

    [Fact]
    public async Task UnhandledExceptionOutsideDevelopmentEndsOnTheErrorPage()
    {
        // Outside Development, an unhandled exception in a request should become a 500 that
        // renders the error page.
        using var app = new ExampleApp("Production");

        var response = await app.CreateClient().GetAsync("/Authors/Delete/99");

        Assert.Equal(500, (int)response.StatusCode);
        Assert.Contains("Request ID:", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task EveryLinkedStylesheetAndScriptIsServed()
    {
        using var app = new ExampleApp();
        var client = app.CreateClient();
        var html = await client.GetStringAsync("/Authors/Add");
        // Captures the URL in each stylesheet link or script tag of the add page.
        var links = Regex.Matches(html, "<(?:link rel=\"stylesheet\" href|script src)=\"([^\"]+)\"").Select(m => m.Groups[1].Value).ToList();

        // The layout and form page are expected to reference exactly eight assets, so a dropped or
        // extra tag fails here before any fetch.
        Assert.Equal(8, links.Count);
        foreach (var link in links)
        {
            Assert.True((await client.GetAsync(link)).IsSuccessStatusCode, link);
        }
    }
}
