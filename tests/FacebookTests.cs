/*
 * Checks the Facebook login dialogs and share links. Each test starts a scene and takes the
 * FacebookScript on the object named Facebook. It then sets the host's Facebook user or saved
 * login and calls the script's login or share methods. Finally it reads back the dialogs shown,
 * the permissions asked for and the links recorded in Host.FacebookShared. The D1 tests also move
 * to FC_end to see that the login state carries into the next scene.
 */
using System.Linq;
using FB = Facebook.Unity.FB;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FacebookTests
{
    static FacebookScript Facebook(string scene)
    {
        Game.Start(scene);
        return Game.Find<FacebookScript>("Facebook");
    }

    /// <summary>
    /// The most recent share, as its full link text.
    /// </summary>
    static string Shared() { return Host.FacebookShared.Last().ToString(); }

    [Fact]
    public void D1_LoginShowsTheUsersNameAndPicture()
    {
        var facebook = Facebook("main_menu");
        Assert.True(FB.IsInitialized);
        Assert.True(Game.Shown("DialogLoggedOut"));
        Assert.False(Game.Shown("DialogLoggedIn"));
        Host.FacebookUser = "Ana";
        facebook.FBlogin();
        Assert.Equal(new[] { "public_profile", "email", "user_friends" }, Host.FacebookPermissions);
        Assert.True(Game.Shown("DialogLoggedIn"));
        Assert.False(Game.Shown("DialogLoggedOut"));
        Assert.Equal("Hi there, Ana", Game.Find<Text>("UserName").text);
        var picture = Game.Find<Image>("ProfilePic").sprite;
        Assert.Equal((200, 200), (picture.texture.width, picture.texture.height));
        Assert.Equal((200f, 200f), (picture.rect.width, picture.rect.height));

        // FC_end must show the logged-in dialog and the name at once, before any frame, and still
        // after one.
        Host.LoadScene("FC_end");
        Assert.True(Game.Shown("DialogLoggedIn") && Game.Find<Text>("UserName").text == "Hi there, Ana");
        Host.Frame();
        Assert.True(Game.Shown("DialogLoggedIn"));
        Assert.False(Game.Shown("DialogLoggedOut"));
    }

    [Fact]
    public void D1_ALoginKeptFromAnEarlierRunShowsTheUserAtTheStart()
    {
        Game.Fresh();
        Host.FacebookUser = "Ana";
        Host.FacebookSavedLogin = true;
        // The user and saved login are set before main_menu loads, and FBlogin is never called, so
        // the scene has to pick up the kept login by itself.
        Host.LoadScene("main_menu");
        Host.Frame();
        Assert.True(Game.Shown("DialogLoggedIn") && !Game.Shown("DialogLoggedOut"));
        Assert.Equal("Hi there, Ana", Game.Find<Text>("UserName").text);
        Assert.NotNull(Game.Find<Image>("ProfilePic").sprite);
    }

    [Fact]
    public void D1_CancelledLoginKeepsTheLoggedOutDialog()
    {
        var facebook = Facebook("main_menu");
        facebook.FBlogin();
        Assert.False(FB.IsLoggedIn);
        Assert.True(Game.Shown("DialogLoggedOut"));
        Assert.False(Game.Shown("DialogLoggedIn"));
        // The logged-out dialog must also carry into FC_end.
        Host.LoadScene("FC_end");
        Host.Frame();
        Assert.True(Game.Shown("DialogLoggedOut"));
    }

    [Fact]
    public void D2_SharePostsTheLinkOfThePlaceInTheGame()
    {
        var facebook = Facebook("main_menu");
        // Twenty calls are expected to reach both share_pc_1 and share_pc_2. Distinct and OrderBy
        // make the check ignore how often and in what order each came.
        for (int i = 0; i < 20; i++) facebook.ShareOnFacebook();
        Assert.Equal(new[] { "share_pc_1.html", "share_pc_2.html" }, Host.FacebookShared.Select(u => u.Segments.Last()).Distinct().OrderBy(s => s));
        facebook.ShareOnFacebook3();
        Assert.Equal("http://www.sharepage.example/html/share/share_pc_f.html", Shared());
        facebook.ShareOnFacebook4();
        Assert.Equal("http://www.sharepage.example/html/share/share_f.html", Shared());
    }

    [Fact]
    public void D2_FCLevelsShareTheirOwnLink()
    {
        var links = new[] { "1_share.html", "share_2.html", "share_3.html", null, "share_5.html" };
        for (int n = 1; n <= 5; n++)
        {
            var facebook = Facebook("FC_" + n);
            for (int i = 0; i < 20; i++) facebook.ShareOnFacebook2();
            var shared = Host.FacebookShared.Select(u => u.Segments.Last()).Distinct().OrderBy(s => s).ToArray();
            // For n = 4 the entry is null, so either share_4 or share_5 is expected; for n = 1
            // only 1_share.html is expected. Each array holds only that level's links, so the
            // recorded list must start empty with every Game.Start.
            Assert.Equal(links[n - 1] == null ? new[] { "share_4.html", "share_5.html" } : new[] { links[n - 1] }, shared);
        }
    }
}
