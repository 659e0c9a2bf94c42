/*
 * Runs a console front end over the account, image and order models. It first runs the
 * Database.sql script, then picks a command from the first argument and reads the remaining
 * arguments by position. Each case prints a plain text result, and an empty or unknown command
 * prints the usage line.
 */
using System;
using System.IO;
using MvcApplication1.Models;

// The script runs on every start, before any command, so the tables exist for whichever case
// follows.
new DatabaseEntities().Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database.sql")));
var account = new Account();
var images = new ImageHandler();

switch (args.Length > 0 ? args[0] : "")
{
    case "register":
        // The name is checked first, so an existing user prints "user exists" and
        // CreateUserAndAccount is not called.
        if (account.UserExists(args[1]))
            Console.WriteLine("user exists");
        else
            Console.WriteLine(account.CreateUserAndAccount(new user { UserName = args[1], Password = args[2], Name = args[3], CellNo = args[4], Address = args[5] }) ? "registered" : "not registered");
        break;
    case "login":
        Console.WriteLine(account.Login(args[1], args[2]));
        break;
    case "details":
        UserInfo info = account.UserDetails(args[1]);
        Console.WriteLine(info.Name + ", " + info.cellNo + ", " + info.Address);
        // hisImages and Ratings are read with the same index, so UserDetails must fill them in
        // step, one rating per image.
        for (int i = 0; i < info.hisImages.Count; i++)
            Console.WriteLine("image " + info.hisImages[i] + " " + info.Ratings[i]);
        info.PendingOrderImages.ForEach(x => Console.WriteLine("pending " + x));
        info.ShippedOrderImages.ForEach(x => Console.WriteLine("shipped " + x));
        break;
    case "upload":
        int id = images.AddImage(args[1]);
        Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Images/UserImages"));
        // The id from AddImage names the copy, e.g. id 3 gives Images/UserImages/3.png under the
        // app folder, and an existing file of that name is overwritten.
        File.Copy(args[2], Path.Combine(AppContext.BaseDirectory, "Images/UserImages/" + id + ".png"), true);
        Console.WriteLine(id);
        break;
    case "rate":
        if (images.addRating(new rating { ImageId = int.Parse(args[1]), UserName = args[2], Score = int.Parse(args[3]) }))
        {
            // updateRating runs only after addRating accepted a new rating; false means this user
            // already rated the image.
            images.updateRating(int.Parse(args[1]), args[2]);
            Console.WriteLine("rated");
        }
        else
            Console.WriteLine("already rated");
        break;
    case "ratings":
        images.GetAllImageRatings().ForEach(x => Console.WriteLine(x.Image + " " + x.Rating));
        break;
    case "rating":
        ModelObject mo = images.GetImageRatings(int.Parse(args[1]));
        // GetImageRatings gives null for an unknown id.
        Console.WriteLine(mo == null ? "no such image" : mo.Image + " " + mo.Rating);
        break;
    case "order":
        Console.WriteLine(new OrderHandler().AddOrder(args[1], args[2], int.Parse(args[3])) ? "ordered" : "not ordered");
        break;
    default:
        Console.WriteLine("commands: register USER PASSWORD NAME CELLNO ADDRESS | login USER PASSWORD | details USER | upload USER FILE | rate IMAGEID USER SCORE | ratings | rating IMAGEID | order IMAGEPATH USER QUANTITY");
        break;
}
