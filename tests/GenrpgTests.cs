/*
 * Checks, on a server fixture built on the Genrpg data, that sign-up, login, character creation,
 * game data and friends produce the Genrpg types on the client and, for the user, on the server as
 * well. The last test starts a RealtimeServer with a room manager made for Genrpg and connects a
 * command/result client, so a character enters a zone room of the seeded world.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using Domain;
using Domain.ClientServer;
using Domain.Genrpg;
using Services.ClientServer;
using Services.Genrpg.ClientServer;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    public class GenrpgFixture : ServerFixture
    {
        /// <summary>
        /// The data set name "Genrpg" is handed to ServerFixture, which xUnit builds once for the
        /// class.
        /// </summary>
        public GenrpgFixture() : base("Genrpg") { }
    }

    public class GenrpgTests : IClassFixture<GenrpgFixture>
    {
        readonly GenrpgFixture f;

        public GenrpgTests(GenrpgFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void SignUpAndLoginGiveAGenrpgUser()
        {
            GameState first = f.SignedUp("gia");
            Assert.IsType<GenrpgUser>(first.user);

            GameState client = f.NewClient();
            // A fresh client logs in as the user signed up above, so both its own copy and the
            // server's record of that user are checked.
            f.Send(client, Comm("Login", "networkid", "gia", "password", "secret123"));
            Assert.IsType<GenrpgUser>(client.user);
            Assert.IsType<GenrpgUser>(f.ServerUser(client));
        }

        [Fact]
        public void CreateCharGivesAGenrpgCharacter()
        {
            GameState client = f.SignedUp("gil");
            f.Send(client, Comm("CreateChar", "name", "Hero"));
            Assert.IsType<GenrpgCharacter>(client.ch);
            Assert.Equal("Hero", client.ch.Name);
        }

        [Fact]
        public void LoadGameDataGivesGenrpgGameData()
        {
            GameState client = f.NewClient();
            Assert.True(f.Send(client, Comm("LoadGameData")).Single().Ok);
            Assert.IsType<GenrpgGameData>(client.data);
        }

        [Fact]
        public void AFriendAddedIsAGenrpgFriendThatLoadFriendsGivesBackLater()
        {
            GameState bea = f.SignedUp("gbea");
            GameState client = f.SignedUp("gcal");
            // AddFriend answers with the new friend; LoadFriends later returns it inside a
            // FriendList.
            Assert.IsType<GenrpgFriend>(f.Send(client, Comm("AddFriend", "userid", bea.user.Id)).Single().Data);

            FriendList friends = Assert.IsType<FriendList>(f.Send(client, Comm("LoadFriends")).Single().Data);
            Assert.Equal(bea.user.Id, Assert.IsType<GenrpgFriend>(friends.Data.Single()).Id);
        }

        [Fact]
        public void ACharacterEntersAZoneRoomOfTheSeededWorld()
        {
            GameState client = f.SignedUp("gdan");
            f.Send(client, Comm("CreateChar", "name", "Hero"));
            IRoomManager manager = Server.Program.CreateRoomManager("Genrpg");
            // Port 0 lets the system choose; the real port is read from server.Port after Start.
            RealtimeServer server = new RealtimeServer(manager, new IPEndPoint(IPAddress.Loopback, 0));
            Assert.True(server.Start(f.Server));
            ConcurrentQueue<Result> got = new ConcurrentQueue<Result>();
            CommandResultClient room = new CommandResultClient();
            try
            {
                // The connection query names the character, room Zone1, world 1 and zone 1.
                // Results arrive on another thread, so they are queued in a ConcurrentQueue.
                room.StartCommandResponse("127.0.0.1", server.Port, client.ch.Id, "clientid=" + client.ch.Id + "&roomid=Zone1&worldid=1&zoneid=1",
                    (c, results) => { foreach (Result r in results) got.Enqueue(r); });
                // WaitFor polls until the room has sent LoadZonePlayer, or fails the assertion.
                Assert.True(WaitFor(() => got.Any(r => r.Name == "LoadZonePlayer")));
                Result entered = got.First(r => r.Name == "LoadZonePlayer");
                // The entry message is "1 Zone1", and the character entered is the one created
                // above.
                Assert.Equal(("1 Zone1", client.ch.Id), (entered.Msg, Assert.IsType<GenrpgCharacter>(entered.Data).Id));
                Assert.False(Assert.IsType<GenrpgGameRoom>(manager.GetRoom("Zone1")).FailedToSetup);
            }
            finally
            {
                // Both are shut down in finally, so their sockets close even when an assertion
                // throws.
                room.Shutdown();
                server.Shutdown();
            }
        }
    }
}
