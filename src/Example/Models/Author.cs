/*
 * Describes an author with validated names, a birthdate shown as a date only, and the reviews that
 * reference it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace Example.Models
{
    public class Author
    {
        public int Id { get; set; }

        /// <summary>
        /// Both names are required and limited to 100 characters each.
        /// </summary>
        [Required, StringLength(100), DisplayName("First name")]
        public string FirstName { get; set; }

        [Required, StringLength(100), DisplayName("Last name")]
        public string LastName { get; set; }

        [DataType(DataType.Date), DisplayName("Birthdate")]
        public DateTime Birthdate { get; set; }

        public ICollection<Review> Reviews { get; set; }
    }

}
