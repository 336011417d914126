/*
 * Runs the program's status classes against the in-memory StatusServer. Before each test, the
 * constructor picks a free loopback port and starts a server there with the accounts alice and
 * bob. It then points the program's URL settings at that server and signs in as alice, and Dispose
 * stops the server.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Trite.Assembly;
using Xunit;

namespace Trite.Tests
{
    // Each test gets its own stand-in server with two accounts; the settings are global,
    // and the tests of one class never run in parallel.
    public class JobTests : IDisposable
    {
        private readonly string root;
        private readonly StatusServer.StatusServer server;

        public JobTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new StatusServer.StatusServer(port, "alice:secret", "bob:secret");
            root = "http://localhost:" + port + "/";

            ConfigWrapper.WriteSetting("userTimeline", root + "statuses/friends_timeline/alice.xml");
            ConfigWrapper.WriteSetting("userStatus", root + "statuses/user_timeline.xml");
            ConfigWrapper.WriteSetting("friendslist", root + "statuses/friends/alice.xml");
            ConfigWrapper.WriteSetting("postURL", root + "statuses/update.xml");
            SignIn("alice", "secret");
        }

        public void Dispose()
        {
            server.Stop();
        }

        private static void SignIn(string username, string password)
        {
            ConfigWrapper.WriteSetting("username", username);
            ConfigWrapper.WriteSetting("password", password);
        }

        [Fact]
        public void CounterGivesTheCharactersLeftOf160()
        {
            // 10 characters used leaves 160 - 10 = 150.
            Assert.Equal(150, TextCount.Get(10));
        }

        [Fact]
        public void PostsInARowAndTheNewestIsTheCurrentStatus()
        {
            UpdateStatus us = new UpdateStatus();
            us.Send("first");
            us.Send("second");
            // The ampersand, plus sign and non-ASCII letters only come back unchanged if the post
            // is form-encoded as UTF-8, since the server splits the body on & and decodes + as a
            // space.
            us.Send("Tea & cake, café über 5 + 5");

            Assert.Equal("Tea & cake, café über 5 + 5", new CurrentStatus().GetCurrentStatus());
        }

        [Fact]
        public void AWrongPasswordPostsNothing()
        {
            SignIn("alice", "wrong");

            // The server answers 401 to bad credentials, which surfaces as a WebException.
            Assert.Throws<WebException>(() => new UpdateStatus().Send("never"));
            // The timeline needs no credentials, so an empty one shows nothing was stored.
            Assert.Empty(new TweetCollection());
        }

        [Fact]
        public void TimelineHoldsBothAccountsNewestFirst()
        {
            new UpdateStatus().Send("from alice");
            SignIn("bob", "secret");
            new UpdateStatus().Send("from bob");

            Tweet[] tweets = new TweetCollection().ToArray();

            // The server inserts each post at the front, so bob's later post comes first.
            Assert.Equal(new[] { "bob", "alice" }, tweets.Select(t => t.Name));
            Assert.Equal(new[] { "from bob", "from alice" }, tweets.Select(t => t.Content));
            Assert.Equal(root + "profile_images/bob.png", tweets[0].ImageUrl);
        }

        [Fact]
        public void FriendsHoldTheOtherAccountsPicture()
        {
            // Alice's friends are every other account, here only bob, and only the picture URL is
            // listed.
            Assert.Equal(new[] { root + "profile_images/bob.png" }, new FriendCollection());
        }

        [Fact]
        public void SettingsKeepAWrittenValue()
        {
            Assert.True(ConfigWrapper.WriteSetting("username", "bob"));
            Assert.Equal("bob", ConfigWrapper.GetSetting("username"));
            // A name that is not a defined setting throws instead of being added.
            Assert.Throws<SettingsPropertyNotFoundException>(() => ConfigWrapper.WriteSetting("screenname", "bob"));
        }
    }
}
