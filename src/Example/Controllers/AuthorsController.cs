using Example.Models;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Data.Common;

namespace Example.Controllers
{
    public class AuthorsController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }
        [HttpGet]
        public IActionResult Add()
        {
            return View();
        }
        [HttpPost]
        public IActionResult Add(Author author)
        {
            // On success it redirects to Index without storing the author anywhere.
            if (ModelState.IsValid)
            {
                return RedirectToAction(nameof(Index));
            }

            // Returning the posted author keeps the user's input and shows the validation
            // messages.
            return View(author);
        }
        [HttpGet]
        public IActionResult Edit(int id)
        {
            return View();
        }
        [HttpPost]
        public IActionResult Edit(int id, Author author)
        {
            // The id argument is not used; only the posted author is checked.
            if (ModelState.IsValid)
            {
                return RedirectToAction(nameof(Index));
            }

            return View(author);
        }

        public IActionResult Delete(int id)
        {
            return RedirectToAction(nameof(Index));
        }
    }
}
