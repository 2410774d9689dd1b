/*
 * Describes a book whose title is required and capped at 200 characters, with a summary capped at
 * 1000 and a publication date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Example.Models
{
    public class Book
    {
        public int Id { get; set; }
        [Required, StringLength(200)]
        public string Title { get; set; }
        [StringLength(1000)]
        public string Summary { get; set; }
        [DataType(DataType.Date)]
        public DateTime Published { get; set; }
    }
}
