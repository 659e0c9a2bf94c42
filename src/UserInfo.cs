/*
 * Holds one user's profile and lists of image paths and ratings; every list starts empty, so
 * callers can loop or call ForEach without null checks.
 */
using System.Collections.Generic;

namespace MvcApplication1.Models
{
    public class UserInfo
    {
        public string Name;
        public string username;
        public string cellNo;
        public string Address;
        public List<string> hisImages = new List<string>();
        public List<string> Ratings = new List<string>();
        public List<string> PendingOrderImages = new List<string>();
        public List<string> ShippedOrderImages = new List<string>();
    }
}
