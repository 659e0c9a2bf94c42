/*
 * Row of the images table: an uploaded image, its owner and its average rating.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public class image
    {
        public int Id{ get; set; }
        public string UserName { get; set; }
        public double Rating { get; set; }
    }
}
