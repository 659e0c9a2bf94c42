/*
 * Exercises accounts, uploads, ratings and orders against a rebuilt SQLite database. xUnit creates
 * a new JobTests for each test, so the constructor deletes Database.sqlite and reruns Database.sql
 * before every test, which is why image ids start from 1 in each one.
 */
using System;
using System.IO;
using System.Linq;
using MvcApplication1.Models;
using Xunit;

public class JobTests
{
    Account account = new Account();
    ImageHandler images = new ImageHandler();

    public JobTests()
    {
        // Deleting the file first keeps rows and ids from one test out of the next.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "Database.sqlite"));
        new DatabaseEntities().Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database.sql")));
    }

    void Register(string name)
    {
        account.CreateUserAndAccount(new user { UserName = name, Password = "pw", Name = "N " + name, CellNo = "555", Address = "Road" });
    }

    [Fact]
    public void RegisterMakesTheNameTaken()
    {
        Assert.False(account.UserExists("ann"));
        Register("ann");
        Assert.True(account.UserExists("ann"));
    }

    [Fact]
    public void LoginGivesTheTypeOnlyForTheRightPassword()
    {
        Register("ann");
        Assert.Equal("user", account.Login("ann", "pw"));
        Assert.Equal("", account.Login("ann", "bad"));
    }

    [Fact]
    public void DetailsListTheOrderedImagePendingThenShipped()
    {
        Register("bob");
        images.AddImage("ann");
        images.AddImage("ann");
        // ann's two uploads take ids 1 and 2, so bob's upload gets 3.
        Assert.Equal(3, images.AddImage("bob"));
        // bob orders ann's image 2; with no ShipmentDate it is listed as pending.
        new OrderHandler().AddOrder("/Images/UserImages/2.png", "bob", 1);
        UserInfo info = account.UserDetails("bob");
        Assert.Equal("N bob", info.Name);
        Assert.Equal(new[] { "/Images/UserImages/3.png" }, info.hisImages);
        Assert.Equal(new[] { "/Images/UserImages/2.png" }, info.PendingOrderImages);

        DatabaseEntities d = new DatabaseEntities();
        // Giving the only order a ShipmentDate moves its image from the pending list to the
        // shipped list.
        d.orders.First().ShipmentDate = DateTime.Now;
        d.SaveChanges();
        info = account.UserDetails("bob");
        Assert.Empty(info.PendingOrderImages);
        Assert.Equal(new[] { "/Images/UserImages/2.png" }, info.ShippedOrderImages);
    }

    [Fact]
    public void RatingAveragesAllRatersAndRefusesASecondRating()
    {
        images.AddImage("ann");
        foreach (var r in new[] { new rating { ImageId = 1, UserName = "bob", Score = 5 }, new rating { ImageId = 1, UserName = "cat", Score = 2 } })
        {
            Assert.True(images.addRating(r));
            images.updateRating(1, r.UserName);
        }
        // cat already rated image 1, so this score of 4 is refused and not counted.
        Assert.False(images.addRating(new rating { ImageId = 1, UserName = "cat", Score = 4 }));
        // The average of 5 and 2 is 3.5, shown out of 5.
        Assert.Equal("3.5/5", images.GetImageRatings(1).Rating);
    }

    [Fact]
    public void UploadGivesTheNewIdAndTheGalleryListsEveryImage()
    {
        Assert.Equal(1, images.AddImage("ann"));
        Assert.Equal(2, images.AddImage("bob"));
        Assert.Equal(new[] { "/Images/UserImages/1.png", "/Images/UserImages/2.png" }, images.GetAllImageRatings().Select(x => x.Image));
    }

    [Fact]
    public void OneImageIsNullForAnUnknownId()
    {
        images.AddImage("ann");
        // An image with no ratings reads "0/5", while id 2 was never created and gives null.
        Assert.Equal("0/5", images.GetImageRatings(1).Rating);
        Assert.Null(images.GetImageRatings(2));
    }

    [Fact]
    public void OrderStoresTheImageFromItsPath()
    {
        // The order is stored although no image 7 or user bob exists here; the path alone gives
        // folder UserImages and id 7.
        Assert.True(new OrderHandler().AddOrder("/Images/UserImages/7.png", "bob", 2));
        order o = new DatabaseEntities().orders.Single();
        Assert.Equal(7, o.ImageId);
        Assert.Equal("UserImages", o.ImageFolder);
        Assert.Equal(2, o.NoOfItems);
        Assert.Null(o.ShipmentDate);
    }
}
