/*
 * Flight schedule row keyed by an integer flightid, which EF Core generates on insert; codes,
 * times and destination are plain strings.
 */
using System.ComponentModel.DataAnnotations;

namespace AirlineReservation.Models
{
    public class flightSchedule
    {
        [Key]
        public int flightid { get; set; }
        public string flightcode { get; set; }
        public string areacode { get; set; }
        public string departueTime { get; set; }
        public string arrivalTime { get; set; }
        public string destination { get; set; }
    }
}
