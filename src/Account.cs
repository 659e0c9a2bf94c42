/*
 * Reads and writes user accounts, opening a fresh DatabaseEntities context in each method. It
 * handles login by name and password, creating a user and checking whether a name is taken. It
 * also gathers one user's profile, uploaded images with their ratings, and orders split by
 * shipment state.
 */
using System;
using System.Linq;
using System.Web;

namespace MvcApplication1.Models
{
    public class Account
    {
        /// <summary>
        /// Returns the matching user's Type with all spaces removed, or "" when no row matches; if
        /// several rows match, the last one enumerated wins.
        /// </summary>
        public string Login(string UserName, string Password)
        {
            string result = "";

            DatabaseEntities d = new DatabaseEntities();

            var u = d.users.Where(x => x.UserName.Equals(UserName) && x.Password.Equals(Password));

            foreach (var item in u)
            {
                result = item.Type.Replace(" ", "");
            }
            
            return result;
        }

        

        public bool CreateUserAndAccount(user user)
        {
            // Every account created here gets Type "user", overwriting whatever the caller set.
            user.Type = "user";

            // The collection initializer calls users.Add, so the user is tracked as added before
            // SaveChanges.
            DatabaseEntities d = new DatabaseEntities { users = { user } };

            if (d.SaveChanges() > 0)
                return true;

            return false;

        }

        public bool UserExists(string UserName)
        {
            bool result = false;
            DatabaseEntities d = new DatabaseEntities();

            var u = d.users.Where(x => x.UserName.Equals(UserName));

            foreach (var item in u)
            {
                // Any matching row makes the result true.
                result = true;
            }

            return result;
        }

        public UserInfo UserDetails(string username)
        {
            DatabaseEntities d = new DatabaseEntities();
            UserInfo info = new UserInfo();


            var u = d.users.Where(x => x.UserName.Equals(username));

            foreach (var item in u)
            {
                info.Address = item.Address;
                info.cellNo = item.CellNo;
                info.Name = item.Name;
                info.username = item.UserName;
            }

            var f = d.images.Where(x=> x.UserName.Equals(username));

            foreach(var item in f)
            {
                // Paths and ratings are added in the same loop, so hisImages and Ratings line up
                // by index.
                info.hisImages.Add("/Images/UserImages/" + item.Id + ".png");
                info.Ratings.Add(item.Rating + "");
            }

            var o = d.orders.Where(x => x.UserName.Equals(username));

            foreach(var item in o)
            {
                // An order with no ShipmentDate counts as pending; ImageFolder "UserImages" with
                // ImageId 12 gives "/Images/UserImages/12.png".
                if (!item.ShipmentDate.HasValue)
                {
                    info.PendingOrderImages.Add("/Images/" + item.ImageFolder + "/" + item.ImageId + ".png");
                }
                else
                {
                    info.ShippedOrderImages.Add("/Images/" + item.ImageFolder + "/" + item.ImageId + ".png");
                }

            }

            return info;
        }
    }
}
