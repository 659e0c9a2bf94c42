/*
 * Pair of display strings, an image path and its rating text; the parameterless constructor sets
 * both to "".
 */
using System.Web;

namespace MvcApplication1.Models
{
    public class ModelObject
    {
        public string Image;
        public string Rating;

        public ModelObject()
        {
            Image = "";
            Rating = "";
        }
        public ModelObject(string img, string rate)
        {
            Image = img;
            Rating = rate;
        }

    }
}
