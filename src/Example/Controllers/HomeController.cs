/*
 * Serves the home and privacy views and an error page carrying a request id.
 */
using Example.Models;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;

namespace Example.Controllers;

public class HomeController : Controller
{
    public IActionResult Index()
    {
        return View();
    }

    public IActionResult Privacy()
    {
        return View();
    }

    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public IActionResult Error()
    {
        // Uses the current activity id when one exists, else the request's trace identifier.
        return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
    }
}
