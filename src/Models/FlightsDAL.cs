/*
 * Adds, edits, deletes and looks up flight schedules on one context owned by each instance; every
 * write saves at once, and reads return materialised lists.
 */
using System.Collections.Generic;
using System.Linq;

namespace AirlineReservation.Models
{
    public class FlightsDAL
    {
        Database1Entities db = new Database1Entities();

        public void AddSchedule(string flightcode, string areacode, string departueTime, string arrivalTime, string destination)
        {
            db.flightSchedules.Add(new flightSchedule { flightcode = flightcode, areacode = areacode, departueTime = departueTime, arrivalTime = arrivalTime, destination = destination });
            db.SaveChanges();
        }

        public void UpdateSchedule(string flightid, string flightcode, string areacode, string departureTime, string arrivalTime, string destination)
        {
            // flightid arrives as text; non-numeric input makes int.Parse throw, and an unknown id
            // leaves flight null, so the next line throws.
            flightSchedule flight = db.flightSchedules.Find(int.Parse(flightid));
            flight.flightcode = flightcode;
            flight.areacode = areacode;
            flight.departueTime = departureTime;
            flight.arrivalTime = arrivalTime;
            flight.destination = destination;
            db.SaveChanges();
        }

        public void DeleteSchedule(int id)
        {
            // Find checks entities the context already tracks before querying, and returns null
            // for an unknown id, which Remove rejects with an exception.
            db.flightSchedules.Remove(db.flightSchedules.Find(id));
            db.SaveChanges();
        }

        public List<flightSchedule> ViewAllSchedules()
        {
            return db.flightSchedules.ToList();
        }

        public List<flightSchedule> GetSchedulesByAreaCode(string areaCode)
        {
            // Matching is exact string equality, so "AB" finds only rows whose areacode is exactly
            // "AB".
            return db.flightSchedules.Where(f => f.areacode == areaCode).ToList();
        }

        public List<flightSchedule> GetSchedulesByFlightCode(string flightCode)
        {
            return db.flightSchedules.Where(f => f.flightcode == flightCode).ToList();
        }

        /// <summary>
        /// Returns null when no schedule has this id.
        /// </summary>
        public flightSchedule GetSchedules(int id)
        {
            return db.flightSchedules.Find(id);
        }
    }
}
