/*
 * Row of the orders table recording who ordered which image from which folder, how many, when, and
 * when it shipped.
 */
using System;
using System.Web;

namespace MvcApplication1.Models
{
    public class order
    {
        public int Id{ get; set; }
        public string UserName { get; set; }
        public int ImageId { get; set; }
        public string ImageFolder { get; set; }
        public int NoOfItems { get; set; }
        public DateTime OrderDate { get; set; }
        /// <summary>
        /// Stays null until the order ships; Account.UserDetails treats null as pending.
        /// </summary>
        public Nullable<DateTime> ShipmentDate { get; set; }
    }
}
