/*
 * Admin account row keyed by username, with its password beside it.
 */
using System.ComponentModel.DataAnnotations;

namespace AirlineReservation.Models
{
    public class admin
    {
        [Key]
        public string username { get; set; }
        public string password { get; set; }
    }
}
