/*
 * Row of the ratings table holding one user's integer Score for one image.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public class rating
    {
        public int Id{ get; set; }
        public int ImageId { get; set; }
        public string UserName { get; set; }
        public int Score { get; set; }
    }
}
