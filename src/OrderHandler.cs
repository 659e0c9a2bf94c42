/*
 * Records a new order for an image path and quantity, stamped with the local current time.
 */
using System;
using System.Web;

namespace MvcApplication1.Models
{
    public class OrderHandler
    {
        public bool AddOrder(string img,string username,int quantity)
        {
            order o = new order();
            o.NoOfItems = quantity;
            o.OrderDate = DateTime.Now;
            o.UserName = username;
            // For img "/Images/UserImages/12.png", splitting gives "", "Images", "UserImages" and
            // "12.png", so ImageId is 12 and ImageFolder is "UserImages".
            string[] parts=img.Split('/');
            string fileName = parts[parts.Length-1];
            o.ImageId = Convert.ToInt32(fileName.Split('.')[0]);
            o.ImageFolder = img.Split('/')[2];

            DatabaseEntities d = new DatabaseEntities { orders = { o } };
            if (d.SaveChanges() > 0)
                return true;
            return false;
        }
    }
}
