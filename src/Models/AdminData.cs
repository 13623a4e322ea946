/*
 * Registers and checks admin accounts through one context per instance; Save refuses an existing
 * username, and Login needs an exact username and password match.
 */
using System.Linq;

namespace AirlineReservation.Models
{
    public class AdminData
    {
        Database1Entities db = new Database1Entities();

        public bool Save(string user, string pass)
        {
            // Checking first keeps username, the admin key, unique, so SaveChanges never sees a
            // duplicate key.
            if (CheckUsername(user))
            {
                return false;
            }
            db.admins.Add(new admin { username = user, password = pass });
            db.SaveChanges();
            return true;
        }

        public bool Login(string name, string password)
        {
            return db.admins.Any(a => a.username == name && a.password == password);
        }

        public bool CheckUsername(string name)
        {
            return db.admins.Any(a => a.username == name);
        }
    }
}
