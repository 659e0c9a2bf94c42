/*
 * Handles image rows and their ratings, and each method opens its own DatabaseEntities context.
 * Ratings are stored one per user and image, and updateRating folds them into the image's Rating.
 * The read methods format that Rating as "x/5" next to a "/Images/UserImages/{Id}.png" path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication1.Models
{
    public class ImageHandler 
    {
        public bool addRating(rating r)
        {
            DatabaseEntities d = new DatabaseEntities();

            // A user may rate an image only once, so an existing rating makes the method return
            // false without saving.
            var f = d.ratings.Where(x => x.ImageId == r.ImageId && x.UserName.Equals(r.UserName));

            foreach (var item in f)
            {
                return false;
            }

            d.ratings.Add(r);
            if (d.SaveChanges() > 0)
                return true;
            return false;

        }

        public void updateRating(int id,string username)
        {
            DatabaseEntities d = new DatabaseEntities();

            // Averages every stored score for the image; for example, scores 4, 5 and 5 give 14 /
            // 3, rounded to 4.67.
            var f = d.ratings.Where(x => x.ImageId == id);

            double score = 0;
            int count = 0;
            foreach (var item in f)
            {
                score = score + item.Score;
                count = count + 1;
            }

            // First throws if no image has this id.
            var i = d.images.Where(x => x.Id == id).First();
            i.Rating = Math.Round(score / count, 2);
            d.SaveChanges();
        }

        public List<ModelObject> GetAllImageRatings()
        {
            List<ModelObject> result = new List<ModelObject>();

            DatabaseEntities d = new DatabaseEntities();

            var f = d.images.Select(x => x);

            foreach (var item in f)
            {
                ModelObject mo = new ModelObject();
                mo.Image = "/Images/UserImages/"+item.Id+".png";
                mo.Rating = item.Rating + "/5";
                result.Add(mo);
            }

            return result;

        }

        public ModelObject GetImageRatings(int id)
        {
            DatabaseEntities d = new DatabaseEntities();

            // Returns a model for the first image with this id, or null when none exists.
            var f = d.images.Where(x => x.Id == id);

            foreach (var item in f)
            {
                ModelObject mo = new ModelObject(){ Image = "/Images/UserImages/" + item.Id + ".png", Rating = item.Rating + "/5" };
                return mo;
            }

            return null;
           
        }


        public int AddImage(string username)
        {
            DatabaseEntities d = new DatabaseEntities();

            image i = new image();

            i.UserName = username;

            d.images.Add(i);

            d.SaveChanges();

            // Id is read only after SaveChanges, when EF has written back any store-generated key.
            return i.Id;
        }

    }
}
