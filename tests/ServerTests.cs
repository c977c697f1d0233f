/*
 * Tests of the server driven through the shared fixture. Most tests sign up a user with a name no
 * other test uses, send commands through the query page with the user info command first, and then
 * check the results, the client state the result handlers filled in, and at times the user the
 * server stored. A few tests build raw requests to probe the request rules. Two tests open real
 * sockets: one sends a request over HTTP, the other runs the realtime rooms.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Common;
using Domain;
using Server;
using Services;
using Services.ClientServer;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>
    /// xUnit creates one fixture for all tests in this class, so the server store lives across
    /// tests; that is why each test picks its own user names.
    /// </summary>
    public class ServerTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture f;
        /// <summary>
        /// Used only by the tests that build and read raw requests without the fixture's Send.
        /// </summary>
        readonly CommandResultSerializer ser = new CommandResultSerializer();

        public ServerTests(ServerFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void SignUpRefusesABlankEmailAndSignsUpWithOne()
        {
            GameState client = f.NewClient();
            Result refused = f.Send(client, SignUp("amy", "")).Single();
            Assert.Equal(("SignUp", "Email cannot be blank"), (refused.Name, refused.Msg));
            Assert.Null(client.user);

            // The same client tries again, now with the default email; the result handler sets
            // client.user.
            Assert.True(f.Send(client, SignUp("amy")).Single().Ok);
            Assert.Equal("amy", client.user.Name);
            // The session id the client holds is the one saved with the user on the server.
            Assert.Equal(client.user.SessionId, f.ServerUser(client).SessionId);
        }

        [Fact]
        public void LoginChecksThePasswordAndOnlyTheNewSessionPings()
        {
            GameState old = f.SignedUp("ben");
            GameState client = f.NewClient();
            Assert.Equal("Incorrect password", f.Send(client, Comm("Login", "networkid", "ben", "password", "wrong123")).Single().Msg);
            // the stored hash is no password
            Assert.Equal("Incorrect password", f.Send(client, Comm("Login", "networkid", "ben", "password", f.ServerUser(old).Password)).Single().Msg);
            // After a failed login, no result handler has set a user on the client.
            Assert.Null(client.user);

            f.Send(client, Comm("Login", "networkid", "ben", "password", "secret123"));
            // A login gives back the same user id that the sign-up created.
            Assert.Equal(old.user.Id, client.user.Id);
            Result ping = f.Send(client, Comm("Ping")).Single();
            Assert.Equal(("Ping", true), (ping.Name, ping.Ok));
            // The old client still holds the session id from sign-up, and the server no longer
            // accepts it after the later login.
            Assert.Equal("Expired session", f.Send(old, Comm("Ping")).Single().Msg);
        }

        [Fact]
        public void SetDeviceTokenIsSavedWithTheUser()
        {
            GameState client = f.SignedUp("cat");
            // With the platform set to iOS, the token is saved in the user's iOSDeviceToken field.
            Assert.True(f.Send(client, Comm("SetDeviceToken", "devicetoken", "tok1", "platform", "iOS")).Single().Ok);
            Assert.Equal("tok1", f.ServerUser(client).iOSDeviceToken);
        }

        [Fact]
        public void RedeemCodeOfAnUnknownCodeShowsAMessage()
        {
            // An unknown code is answered with a ShowOverlayMessage result, not a RedeemCode
            // result.
            Result r = f.Send(f.SignedUp("dan"), Comm("RedeemCode", "code", "NOSUCHCODE")).Single();
            Assert.Equal(("ShowOverlayMessage", "This is not a valid redeem code."), (r.Name, r.Msg));
        }

        [Fact]
        public void ForgotPasswordSetsAResetForAKnownEmailOnly()
        {
            GameState eve = f.SignedUp("eve");
            GameState client = f.NewClient();
            // The id variable carries the email address; no user has this one.
            Assert.Equal("No user was found with this information", f.Send(client, Comm("ForgotPassword", "id", "nobody@example.com")).Single().Msg);

            Result r = f.Send(client, Comm("ForgotPassword", "id", "eve@example.com")).Single();
            Assert.Equal(("ForgotPassword", true, "Email sent"), (r.Name, r.Ok, r.Msg));
            // The reset value is read back through the IUserStub repository on the server.
            Assert.NotEmpty(f.Server.repoFact.Find<IUserStub>().Load(eve.user.Id).PasswordReset);
        }

        [Fact]
        public void LoginFacebookSignsUpThenLogsInAndRefusesAnInvalidEmail()
        {
            Command fb = Comm("LoginFacebook", "networkid", "fb1", "networkname", "Facebook", "name", "fbuser", "password", "secret123", "email", "fb@example.com");
            GameState first = f.NewClient(), again = f.NewClient(), bad = f.NewClient();
            f.Send(first, fb);
            // The id comes from the network name and the network id, so sending the same pair
            // again, as below, reaches the same user.
            Assert.Equal(HashUtils.GenUserId("Facebook", "fb1"), first.user.Id);
            f.Send(again, fb);
            Assert.Equal(first.user.Id, again.user.Id);

            // Only the first result is checked; it is named SignUp even though the command was
            // LoginFacebook.
            Result refused = f.Send(bad, Comm("LoginFacebook", "networkid", "fb2", "networkname", "Facebook", "name", "fbbad", "password", "secret123", "email", "nomail")).First();
            Assert.Equal(("SignUp", "This doesn't look like a valid email."), (refused.Name, refused.Msg));
            Assert.Null(bad.user);
        }

        [Fact]
        public void CreateCharWithoutANameNamesTheCharacterAfterTheUser()
        {
            GameState client = f.SignedUp("ivy");
            // The command is sent without a name variable.
            f.Send(client, Comm("CreateChar"));
            Assert.Equal("ivy", client.ch.Name);
        }

        [Fact]
        public void CreateCharMakesTheCurrentCharacterThatLoadCharDataGivesBack()
        {
            GameState client = f.SignedUp("fay");
            f.Send(client, Comm("CreateChar", "name", "Hero"));
            Assert.Equal("Hero", client.ch.Name);
            // the user is saved after the commands, with the new character current
            Assert.Equal(client.ch.Id, f.ServerUser(client).Chars.CurrId);

            GameState again = f.NewClient();
            // A fresh client that has the user's session but no character, so any character it
            // gets must come from the server.
            again.user = client.user;
            Assert.True(f.Send(again, Comm("LoadCharData")).Single().Ok);
            Assert.Equal((client.ch.Id, "Hero"), (again.ch.Id, again.ch.Name));

            // another user's character is not loaded
            GameState other = f.SignedUp("gil");
            f.Send(other, Comm("CreateChar", "name", "Rogue"));
            // Asking for another user's character id still gives back this user's own current
            // character, Hero.
            Assert.Equal("Hero", ((Character)f.Send(again, Comm("LoadCharData", "charid", other.ch.Id)).Single().Data).Name);
        }

        [Fact]
        public void LoadFullUserGivesTheStoredDatabaseUser()
        {
            GameState client = f.SignedUp("gus");
            // A DataUser with id 7 is saved straight into the server's repository; LoadFullUser
            // with userid "7" returns it wrapped in a DataUserFull.
            f.Server.repoFact.Find<DataUser>().Save(new DataUser() { Id = 7, Name = "gus" });
            DataUserFull full = Assert.IsType<DataUserFull>(f.Send(client, Comm("LoadFullUser", "userid", "7")).Single().Data);
            Assert.Equal("gus", full.Data.Name);
        }

        [Fact]
        public void LoadGameDataNeedsNoUser()
        {
            GameState client = f.NewClient();
            // The user info sent first has empty session and user ids, and the request still
            // succeeds.
            Assert.True(f.Send(client, Comm("LoadGameData")).Single().Ok);
            Assert.Equal("GameData", client.data.Id);
        }

        [Fact]
        public void ARequestWithoutUserInfoIsAnErrorAndOneWithoutResultsStillGetsAReply()
        {
            // The request does not start with the user info command, so the page answers with a
            // single OnError result.
            Result bad = ser.DeserializeResultsFromWebServer(f.Page.HandleData(ser.SerializeCommandsForWebServer(new List<Command>() { Comm("LoadGameData") }))).Single();
            Assert.Equal(("OnError", "Bad request"), (bad.Name, bad.Msg));

            // the base game service gives no result here; an empty reply would be a failed download
            string reply = f.Page.HandleData(ser.SerializeCommandsForWebServer(new List<Command>() { UserInfo(f.SignedUp("ida")), Comm("UpdateCurrentGames") }));
            // The reply text is not empty even though it holds no results.
            Assert.NotEmpty(reply);
            Assert.Empty(ser.DeserializeResultsFromWebServer(reply));
        }

        [Fact]
        public void TheQueryServerAnswersASignUpOverHttp()
        {
            string url;
            // Serve finds a free loopback port and returns its URL through url.
            QueryServer server = f.Serve(out url);
            try
            {
                string data = ser.SerializeCommandsForWebServer(new List<Command>() { UserInfo(f.NewClient()), SignUp("hal") });
                using (HttpClient http = new HttpClient() { Timeout = TimeSpan.FromSeconds(20) })
                {
                    // The serialized commands go in the Data query parameter of a GET request.
                    string reply = http.GetStringAsync(url + ClientCommandService.QueryServerClientURLSuffix + "?Data=" + data).Result;
                    Result r = ser.DeserializeResultsFromWebServer(reply).Single();
                    // The result's Data is the new User.
                    Assert.Equal(("SignUp", "hal"), (r.Name, Assert.IsType<User>(r.Data).Name));
                }
            }
            finally
            {
                // Stopping in finally frees the port even if an assert fails.
                server.Stop();
            }
        }

        [Fact]
        public void TwoClientsInOneRoomBothGetTheBroadcastResult()
        {
            RoomManager<StubCommandResultRoom> manager = new RoomManager<StubCommandResultRoom>(new ServerClientConnectionFactory());
            // Port 0 lets the system choose the port; server.Port gives the one it chose.
            RealtimeServer server = new RealtimeServer(manager, new IPEndPoint(IPAddress.Loopback, 0));
            Assert.True(server.Start(f.Server));
            ConcurrentDictionary<string, Result> got = new ConcurrentDictionary<string, Result>();
            List<CommandResultClient> clients = new List<CommandResultClient>();
            try
            {
                foreach (string id in new[] { "ann", "bob" })
                {
                    CommandResultClient client = new CommandResultClient();
                    // The connection string carries the client id and the room id; the callback
                    // keeps the last result for each client id.
                    client.StartCommandResponse("127.0.0.1", server.Port, id, "clientid=" + id + "&roomid=Room1",
                        (c, results) => { foreach (Result r in results) got[c.ClientId] = r; });
                    clients.Add(client);
                }
                // WaitFor polls up to 100 times, 50 ms apart, so it waits about 5 s for both
                // clients to join Room1.
                Assert.True(WaitFor(() => manager.GetRoom("Room1")?.GetClients().Count == 2));

                // Only ann sends, so bob can only get a result if the room broadcasts it; each
                // result's Msg is the sender's id.
                clients[0].SendCommands(new List<Command>() { Comm("Hello") });
                Assert.True(WaitFor(() => got.Count == 2));
                Assert.All(got.Values, r => Assert.Equal(("Hello", "ann"), (r.Name, r.Msg)));
            }
            finally
            {
                // The clients are shut down before the server, and in finally, so no socket is
                // left open after a failure.
                foreach (CommandResultClient client in clients)
                    client.Shutdown();
                server.Shutdown();
            }
        }
    }
}
