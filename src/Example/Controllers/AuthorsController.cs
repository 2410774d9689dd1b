/*
 * Lists, adds, edits and deletes authors through the injected database context. Each POST that
 * passes model validation saves at once and redirects to Index, while a failed validation
 * re-renders the form with the submitted author.
 */
using Example.Data;
using Example.Models;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Data.Common;

namespace Example.Controllers
{
    public class AuthorsController : Controller
    {
        private readonly ApplicationDbContext db;

        public AuthorsController(ApplicationDbContext db)
        {
            this.db = db;
        }

        public IActionResult Index()
        {
            return View(db.Authors.ToList());
        }
        [HttpGet]
        public IActionResult Add()
        {
            return View();
        }
        [HttpPost]
        public IActionResult Add(Author author)
        {
            // Validation comes from the Author data annotations; for example, a missing FirstName
            // or one longer than 100 characters keeps the form open.
            if (ModelState.IsValid)
            {
                db.Authors.Add(author);
                db.SaveChanges();
                return RedirectToAction(nameof(Index));
            }

            return View(author);
        }
        [HttpGet]
        public IActionResult Edit(int id)
        {
            return View(db.Authors.Find(id));
        }
        [HttpPost]
        public IActionResult Edit(int id, Author author)
        {
            if (ModelState.IsValid)
            {
                // The route id overrides any Id in the posted form, so Update targets the row
                // named in the URL.
                author.Id = id;
                db.Authors.Update(author);
                db.SaveChanges();
                return RedirectToAction(nameof(Index));
            }

            return View(author);
        }

        public IActionResult Delete(int id)
        {
            db.Authors.Remove(db.Authors.Find(id));
            db.SaveChanges();
            return RedirectToAction(nameof(Index));
        }
    }
}
