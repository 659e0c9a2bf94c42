/*
 * Row of the users table holding login name, password, Type (set to "user" on signup), cell number
 * and address.
 */
using System;
using System.Web;

namespace MvcApplication1.Models
{
    public class user
    {
        public int Id{ get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Password { get; set; }
        public string CellNo { get; set; }
        public string Address { get; set; }
    }
}
