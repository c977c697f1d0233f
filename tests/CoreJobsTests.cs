/*
 * Drives the server's friend, game-request, map, tile, currency, shop and score commands end to
 * end. Each test signs up its own players through the shared ServerFixture, sends commands with
 * f.Send, and checks both the client's GameState and what the server's repositories and services
 * load back. Every test uses its own user names, which keeps tests that share the fixture's server
 * apart. For effects across users, the receiver sends a Ping, and the test reads the names of the
 * queued results that come back ahead of the Ping's own. A second class runs on a "Combinat"
 * fixture to accept a game request, which the base game answers with "Could not create game".
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Client;
using Common;
using Common.Repo;
using Domain;
using Server;
using Services;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>
    /// Friends, matchmaking, maps, currency, shop and scores of the base game, on the data of
    /// Server/seed/Base.txt (shop item 1: one tile of type 1 for 100 money; tile types 1 and 2
    /// sell for 10 and 20). What one user sends another waits in the server's queue
    /// (IQueueService) and runs at the receiver's next request.
    /// </summary>
    public class CoreJobsTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// xUnit gives every test of this class the same fixture, so anything saved on the server
        /// stays there for later tests.
        /// </summary>
        readonly ServerFixture f;

        public CoreJobsTests(ServerFixture fixture)
        {
            f = fixture;
        }

        /// <summary>
        /// Signed up, with a character (1000 money and a default map of 20 tiles) and the game data.
        /// </summary>
        internal static GameState Player(ServerFixture f, string name)
        {
            GameState client = f.SignedUp(name);
            // CreateChar needs the signed-up user. LoadGameData then fills client.data, which the
            // asserts below and later commands rely on.
            f.Send(client, Comm("CreateChar", "name", name));
            f.Send(client, Comm("LoadGameData"));
            Assert.NotNull(client.ch);
            Assert.NotNull(client.data);
            return client;
        }

        GameState Player(string name)
        {
            return Player(f, name);
        }

        Character ServerChar(GameState client)
        {
            // Reloads the character from the server's repository, so asserts see what the server
            // saved rather than the client's copy.
            return f.Server.fact.GetInstance<ICharacterService>().Load(client.ch.Id, f.Server.repoFact);
        }

        FriendList ServerFriends(GameState client)
        {
            // Friend lists are stored under the user's id.
            return f.Server.repoFact.Find<FriendList>().Load(client.user.Id);
        }

        Map ServerMap(GameState client)
        {
            // Goes through the saved character's Maps.CurrId, so this is the current map as the
            // server holds it.
            return f.Server.repoFact.Find<Map>().Load(ServerChar(client).Maps.CurrId);
        }

        static long Money(Character ch)
        {
            // Single fails the test if the character has no Money entry or more than one.
            return ch.Currencies.Single(c => c.CurrencyTypeId == CurrencyType.Money).Quantity;
        }

        /// <summary>
        /// Two players on each other's friends lists, as CreateGameRequest needs.
        /// </summary>
        internal static (GameState, GameState) Friends(ServerFixture f, string a, string b)
        {
            // Both directions are needed: CreateGameRequest refuses a sender who is not on the
            // receiver's friends list, as the test of "You're not on their friends list" shows.
            GameState ca = Player(f, a), cb = Player(f, b);
            Assert.True(f.Send(ca, Comm("AddFriend", "userid", cb.user.Id)).Single().Ok);
            Assert.True(f.Send(cb, Comm("AddFriend", "userid", ca.user.Id)).Single().Ok);
            return (ca, cb);
        }

        static IList<string> Names(IList<Result> results)
        {
            // Keeps the order of the results, so tests can check that queued results arrive before
            // the command's own.
            return results.Select(r => r.Name).ToList();
        }

        [Fact]
        public void AddFriendIsStoredAndLoadFriendsBringsTheList()
        {
            GameState ann = Player("fr_ann"), bob = Player("fr_bob");
            // AddFriend answers with one result whose Data is the new Friend, and the server's
            // list holds it at once.
            Result added = f.Send(ann, Comm("AddFriend", "userid", bob.user.Id)).Single();
            Assert.Equal("fr_bob", (added.Data as Friend).Name);
            Assert.Equal(bob.user.Id, ServerFriends(ann).Data.Single().Id);

            // Clearing the client's list shows that LoadFriends refills it from the server, not
            // from what AddFriend left behind.
            ann.friends = null;
            f.Send(ann, Comm("LoadFriends"));
            Assert.Equal("fr_bob", ann.friends.Data.Single().Name);
        }

        [Fact]
        public void AddFriendRefusesOneselfAUserWhoDoesNotExistAndAFriendAgain()
        {
            GameState ann = Player("fa_ann"), bob = Player("fa_bob");
            // Three refusals in turn: one's own id, an id with no user behind it, and no userid
            // parameter at all.
            Assert.False(f.Send(ann, Comm("AddFriend", "userid", ann.user.Id)).Single().Ok);
            Assert.False(f.Send(ann, Comm("AddFriend", "userid", "nosuchuser")).Single().Ok);
            Assert.Equal("No userid to add", f.Send(ann, Comm("AddFriend")).Single().Msg);

            f.Send(ann, Comm("AddFriend", "userid", bob.user.Id));
            f.Send(ann, Comm("AddFriend", "userid", bob.user.Id));
            // Adding the same friend twice leaves a single entry.
            Assert.Single(ServerFriends(ann).Data);
        }

        [Fact]
        public void RemoveFriendTakesTheFriendOffTheServersAndTheClientsList()
        {
            GameState ann = Player("rf_ann"), bob = Player("rf_bob");
            f.Send(ann, Comm("AddFriend", "userid", bob.user.Id));
            // The AddFriend result has already put Bob on the client's list.
            Assert.Single(ann.friends.Data);

            Result r = f.Send(ann, Comm("RemoveFriend", "userid", bob.user.Id)).Single();
            Assert.Equal(bob.user.Id, (r.Data as Friend).Id);
            Assert.Empty(ServerFriends(ann).Data);
            Assert.Empty(ann.friends.Data);
        }

        [Fact]
        public void UpdateFriendsAddsTheSignedUpUsersOfTheNetworkIdsSent()
        {
            GameState ann = Player("uf_ann");
            // a Facebook user as a Facebook sign-in would store it
            string fbId = HashUtils.GenUserId("Facebook", "fb123");
            f.Server.repoFact.Find<IUserStub>().Save(new UserStub() { Id = fbId, Name = "Fay", NetworkId = "fb123", NetworkName = "Facebook" });

            // "fb999" has no stored user, so Fay is the only friend that can be added.
            Assert.True(f.Send(ann, Comm("UpdateFriends", "friendids", "fb123 fb999")).Single().Ok);
            // Polls with WaitFor until Fay appears, instead of checking straight after the reply.
            Assert.True(WaitFor(() => ServerFriends(ann)?.Data.Any(fr => fr.Id == fbId) == true));
            Assert.Equal("Fay", ServerFriends(ann).Data.Single().Name);
        }

        [Fact]
        public void CreateGameRequestReachesTheOpponentAtTheirNextRequest()
        {
            (GameState ann, GameState bob) = Friends(f, "cg_ann", "cg_bob");
            // The result's Data is the GameRequest, carrying the gameid that was sent.
            Result sent = f.Send(ann, Comm("CreateGameRequest", "userid", bob.user.Id, "gameid", "cg1", "matchdata", "1")).Single();
            Assert.Equal("cg1", (sent.Data as GameRequest).Id);
            Assert.Equal("cg1", ann.ch.Requests.Single().Id);

            IList<Result> got = f.Send(bob, Comm("Ping"));
            // Ann's request waited in the queue; Bob's Ping returns it as OnCreateGameRequest,
            // ahead of the Ping's own result.
            Assert.Equal(new[] { "OnCreateGameRequest", "Ping" }, Names(got));
            GameRequest req = bob.ch.Requests.Single();
            Assert.Equal((ann.user.Id, GameRequestStates.Received), (req.SenderId, req.RequestState));
            Assert.Equal("cg1", ServerChar(bob).Requests.Single().Id);

            // Clearing Bob's list shows that UpdateRequestList reloads it from the server.
            bob.ch.Requests = null;
            f.Send(bob, Comm("UpdateRequestList"));
            Assert.Equal("cg1", bob.ch.Requests.Single().Id);
            // A second Ping brings only its own result, so the queued request was delivered once.
            Assert.Equal(new[] { "Ping" }, Names(f.Send(bob, Comm("Ping"))));
        }

        [Fact]
        public void CreateGameRequestRefusesOneselfAStrangerAndASecondRequest()
        {
            (GameState ann, GameState bob) = Friends(f, "cr_ann", "cr_bob");
            GameState cid = Player("cr_cid");
            // Cid adds Ann, but Bob never adds Cid, so Cid is not on Bob's list.
            f.Send(cid, Comm("AddFriend", "userid", ann.user.Id));

            Assert.Equal("You can't challenge yourself", f.Send(ann, Comm("CreateGameRequest", "userid", ann.user.Id)).Single().Msg);
            Assert.Equal("You're not on their friends list", f.Send(cid, Comm("CreateGameRequest", "userid", bob.user.Id)).Single().Msg);
            Assert.Equal("Opponent doesn't exist", f.Send(ann, Comm("CreateGameRequest", "userid", "nosuchuser")).Single().Msg);
            f.Send(ann, Comm("CreateGameRequest", "userid", bob.user.Id));
            // A request already pending between the same two users blocks a second one.
            Assert.Equal("You already have a challenge pending with this opponent.", f.Send(ann, Comm("CreateGameRequest", "userid", bob.user.Id)).Single().Msg);
        }

        [Fact]
        public void DeclineGameRequestRemovesItOnBothSides()
        {
            (GameState ann, GameState bob) = Friends(f, "dg_ann", "dg_bob");
            f.Send(ann, Comm("CreateGameRequest", "userid", bob.user.Id, "gameid", "dg1"));
            // The Ping delivers the request to Bob before he acts on it.
            f.Send(bob, Comm("Ping"));
            // Ann sent the request, so she cannot decline it.
            Assert.Equal("You can only decline requests you've received", f.Send(ann, Comm("DeclineGameRequest", "gameid", "dg1")).Single().Msg);

            f.Send(bob, Comm("DeclineGameRequest", "gameid", "dg1"));
            Assert.Empty(bob.ch.Requests);
            Assert.Empty(ServerChar(bob).Requests);
            // Ann learns of the decline at her next request, through the queue, and her copy is
            // removed then.
            Assert.Equal(new[] { "OnDeclineGameRequest", "Ping" }, Names(f.Send(ann, Comm("Ping"))));
            Assert.Empty(ann.ch.Requests);
            Assert.Empty(ServerChar(ann).Requests);
        }

        [Fact]
        public void DeleteGameRequestRemovesItOnBothSides()
        {
            (GameState ann, GameState bob) = Friends(f, "xg_ann", "xg_bob");
            f.Send(ann, Comm("CreateGameRequest", "userid", bob.user.Id, "gameid", "xg1"));
            f.Send(bob, Comm("Ping"));

            // Here the sender withdraws the request; Bob's side is cleared when his next request
            // runs the queued OnDeleteGameRequest.
            f.Send(ann, Comm("DeleteGameRequest", "gameid", "xg1"));
            Assert.Empty(ann.ch.Requests);
            Assert.Empty(ServerChar(ann).Requests);
            Assert.Equal(new[] { "OnDeleteGameRequest", "Ping" }, Names(f.Send(bob, Comm("Ping"))));
            Assert.Empty(bob.ch.Requests);
            Assert.Empty(ServerChar(bob).Requests);
        }

        [Fact]
        public void AcceptGameRequestNeedsAGameServiceInTheBaseGame()
        {
            (GameState ann, GameState bob) = Friends(f, "ag_ann", "ag_bob");
            f.Send(ann, Comm("CreateGameRequest", "userid", bob.user.Id, "gameid", "ag1"));
            Assert.Equal("You can only accept requests you've received", f.Send(ann, Comm("AcceptGameRequest", "gameid", "ag1")).Single().Msg);
            // Accepting returns several results; the last is the failure, because the base game
            // has no game service to create the game.
            Assert.Equal("Could not create game", f.Send(bob, Comm("AcceptGameRequest", "gameid", "ag1")).Last().Msg);
        }

        [Fact]
        public void LoadMapDataGivesTheCharactersMap()
        {
            GameState ann = Player("lm_ann");
            Map m = f.Send(ann, Comm("LoadMapData")).Single().Data as Map;
            // The default map's Id is the character's id followed by "y1".
            Assert.Equal(ann.ch.Id + "y1", m.Id);
            Assert.Equal(20, ann.map.Tiles.Count);
            // An unknown mapid is refused by name.
            Assert.Equal("Map doesn't exist", f.Send(ann, Comm("LoadMapData", "mapid", "nomap")).Single().Msg);
        }

        [Fact]
        public void MoveTileIsSavedWithTheMap()
        {
            GameState ann = Player("mt_ann");
            // Tile 3 of the default map moves to (5, 6), and the change is saved on the server.
            Assert.True(f.Send(ann, Comm("MoveTile", "tileid", "3", "x", "5", "y", "6")).Single().Ok);
            Tile t = ServerMap(ann).GetTile(3);
            Assert.Equal((5, 6), (t.X, t.Y));
            Assert.Equal("Tile doesn't exist", f.Send(ann, Comm("MoveTile", "tileid", "99")).Single().Msg);
        }

        [Fact]
        public void StoreTileMovesTheTileFromTheMapToTheCharactersTiles()
        {
            GameState ann = Player("st_ann");
            Result r = f.Send(ann, Comm("StoreTile", "tileid", "4")).Single();
            // Tile 4 is of type 2. Storing it removes it from the map and adds 1 to the
            // character's type-2 entry.
            Assert.Equal((2, 1L), ((r.Data as EntityStorage).Id, (r.Data as EntityStorage).Quantity));
            Assert.Null(ServerMap(ann).GetTile(4));
            Assert.Equal(1, ServerChar(ann).Tiles.Single(es => es.Id == 2).Quantity);
        }

        [Fact]
        public void DeleteTileSellsTheTileForItsTypesMoney()
        {
            GameState ann = Player("dt_ann");
            IList<Result> rs = f.Send(ann, Comm("DeleteTile", "tileid", "5"));
            // The data "2 10" pairs currency type 2 with the amount 10, the sale price of tile 5's
            // type. Money goes from 1000 to 1010, on the server and on the client.
            Assert.Equal("2 10", rs.Single(r => r.Name == "AddCurrency").Data);
            Assert.Null(ServerMap(ann).GetTile(5));
            Assert.Equal(1010, Money(ServerChar(ann)));
            Assert.Equal(1010, Money(ann.ch));
        }

        [Fact]
        public void SaveMapSavesOnlyTheUsersOwnMapForAStoredDatabaseUser()
        {
            GameState ann = Player("sm_ann");
            Map m = f.Send(ann, Comm("LoadMapData")).Single().Data as Map;
            m.Name = "Renamed";
            // The first save is refused because no database user is stored for Ann's DatabaseId.
            Assert.Equal("Failed to load DB User", f.Send(ann, new Command() { Name = "SaveMap", Data = m }).Single().Msg);

            // the database user that a game's user service stores (the base game stores none)
            f.Server.fact.GetInstance<IUserDataService>().SaveDatabaseUser(f.Server, new DataUser() { Id = ann.user.DatabaseId });
            Assert.True(f.Send(ann, new Command() { Name = "SaveMap", Data = m }).Single().Ok);
            Assert.Equal("Renamed", ServerMap(ann).Name);
            // A map whose Id is not Ann's own is refused, even with her database user stored.
            m.Id = "someoneelse" + m.Id;
            Assert.Equal("You can't save this map!", f.Send(ann, new Command() { Name = "SaveMap", Data = m }).Single().Msg);
        }

        [Fact]
        public void AddCurrencyAddsToTheCharacterAndNeverBelowZero()
        {
            GameState ann = Player("ac_ann");
            // 1000 + 50 = 1050.
            f.Send(ann, Comm("AddCurrency", "currencytypeid", "2", "quantity", "50"));
            Assert.Equal(1050, Money(ServerChar(ann)));

            // Subtracting 5000 would drop Money below zero, so the command fails and the total
            // stays 1050.
            Assert.False(f.Send(ann, Comm("AddCurrency", "currencytypeid", "2", "quantity", "-5000")).Single().Ok);
            Assert.Equal(1050, Money(ServerChar(ann)));
        }

        [Fact]
        public void AddCurrencySentByAnotherUserRunsAtTheReceiversNextRequest()
        {
            GameState ann = Player("aq_ann");
            // what IUserService.SendCurrencyToUser queues
            f.Server.fact.GetInstance<IUserService>().SendCurrencyToUser(f.Server, ann.user.Id, 2, 70, "Gift");
            List<string> messages = new List<string>();
            // The handler is added before the Ping, so it catches the Message event that the gift
            // raises.
            ann.dispatcher.Add(GameEvents.Message, (g, e) => { messages.Add(e.Get(GameEvents.Message) as string); return null; });

            f.Send(ann, Comm("Ping"));
            Assert.Equal(1070, Money(ServerChar(ann)));
            Assert.Equal(1070, Money(ann.ch));
            Assert.Contains("You got 70 Money!", messages);
        }

        [Fact]
        public void BuyShopItemGivesTheItemAndChargesTheCharacter()
        {
            GameState ann = Player("bs_ann");
            // Two tiles at 100 each: 1000 − 200 = 800. The tile update and the currency change
            // come back before the purchase's own result.
            IList<Result> rs = f.Send(ann, Comm("BuyShopItem", "shopitemid", "1", "quantity", "2"));
            Assert.Equal(new[] { "UpdateTile", "AddCurrency", "BuyShopItem" }, Names(rs));
            Character ch = ServerChar(ann);
            Assert.Equal(800, Money(ch));
            Assert.Equal(2, ch.Tiles.Single(es => es.Id == 1).Quantity);
            Assert.Equal(2, ch.ShopItemsBought.Single().Quantity);
            Assert.Equal(2, ann.ch.Tiles.Single(es => es.Id == 1).Quantity);
            // the update carries the new total
            f.Send(ann, Comm("BuyShopItem", "shopitemid", "1", "quantity", "1"));
            // The tile update carries the new total (2 + 1 = 3), not the number just bought.
            Assert.Equal(3, ann.ch.Tiles.Single(es => es.Id == 1).Quantity);
        }

        [Fact]
        public void BuyShopItemRefusesWithoutEnoughMoneyAndUnknownItems()
        {
            GameState ann = Player("bn_ann");
            // 11 × 100 = 1100, more than the 1000 Money the character has.
            Assert.Equal("You don't have enough Money to purchase this item", f.Send(ann, Comm("BuyShopItem", "shopitemid", "1", "quantity", "11")).Single().Msg);
            Assert.Equal("That shop item doesn't exist", f.Send(ann, Comm("BuyShopItem", "shopitemid", "7", "quantity", "1")).Single().Msg);
            Assert.Equal("You can only purchase a positive quantity of something.", f.Send(ann, Comm("BuyShopItem", "shopitemid", "1", "quantity", "0")).Single().Msg);
            Character ch = ServerChar(ann);
            // None of the refused purchases changed Money or tiles.
            Assert.Equal(1000, Money(ch));
            Assert.True(ch.Tiles == null || ch.Tiles.Count == 0);
        }

        [Fact]
        public void ATypedBuyShopItemChargesTheClientsStoredCharacterAsTheServersOrIsNotSent()
        {
            string url;
            // Starts a server over HTTP and gives back its URL. The finally block stops it
            // whatever the outcome.
            QueryServer server = f.Serve(out url);
            try
            {
                HttpWWW www = new HttpWWW();
                int replies = 0;
                // Counts the replies, so the test can tell whether a command went to the server.
                www.Handled = (g, rs) => replies++;
                GameState gs = f.TypingClient("", url, "ts_ann", www);
                // Each line is parsed and run as the command-line client would handle typed input.
                foreach (string line in new[] { "SignUp networkid=ts_ann name=ts_ann email=ts_ann@example.com password=secret123", "CreateChar", "LoadGameData", "BuyShopItem shopitemid=1 quantity=1" })
                    Client.Program.HandleLine(gs, www, Client.Program.ParseCommand(line));
                Character stored = gs.fact.GetInstance<ICharacterService>().Load(gs.ch.Id, gs.repoFact), ch = ServerChar(gs);
                // One tile at 100: 1000 − 100 = 900, both in the client's stored character and on
                // the server.
                Assert.Equal((900, 900), (Money(stored), Money(ch)));
                Assert.Equal((1, 1), (stored.Tiles.Single().Quantity, ch.Tiles.Single().Quantity));

                int sent = replies;
                // Ten tiles would cost 1000, more than the 900 left, so the client refuses without
                // sending. The reply count and Money stay the same.
                Client.Program.HandleLine(gs, www, Client.Program.ParseCommand("BuyShopItem shopitemid=1 quantity=10"));
                Assert.Equal((sent, 900), (replies, Money(gs.ch)));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void UpdateScoreAddsToACumulativeScoreAndKeepsTheBestOfAnother()
        {
            GameState ann = Player("us_ann");
            f.Send(ann, Comm("UpdateScore", "scoretypeid", "1", "amount", "5"));
            // Score type 1 adds up: 5 + 3 = 8.
            f.Send(ann, Comm("UpdateScore", "scoretypeid", "1", "amount", "3"));
            // 2002 "Total Money" is not cumulative
            f.Send(ann, Comm("UpdateScore", "scoretypeid", "2002", "amount", "900"));
            Character ch = ServerChar(ann);
            Assert.Equal(8, ch.Scores.Single(s => s.ScoreTypeId == 1).Score);
            // Sending 900 leaves score 2002 at 1000, because this type keeps the best value.
            Assert.Equal(1000, ch.Scores.Single(s => s.ScoreTypeId == 2002).Score);
            Assert.Equal(8, ann.ch.Scores.Single(s => s.ScoreTypeId == 1).Score);
            // An unknown score type id is named in the refusal.
            Assert.Equal("No score type exists with id 999", f.Send(ann, Comm("UpdateScore", "scoretypeid", "999", "amount", "1")).Single().Msg);
        }
    }

    public class CoreJobsCombinatFixture : ServerFixture
    {
        /// <summary>
        /// The same server fixture, built for the "Combinat" game.
        /// </summary>
        public CoreJobsCombinatFixture() : base("Combinat") { }
    }

    /// <summary>
    /// Accepting a game request makes a game, which needs a game's service: Combinat's.
    /// </summary>
    public class CoreJobsCombinatTests : IClassFixture<CoreJobsCombinatFixture>
    {
        readonly ServerFixture f;

        public CoreJobsCombinatTests(CoreJobsCombinatFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void AcceptGameRequestStartsTheGameForBoth()
        {
            (GameState ann, GameState bob) = CoreJobsTests.Friends(f, "ga_ann", "ga_bob");
            f.Send(ann, Comm("CreateGameRequest", "userid", bob.user.Id, "gameid", "ga1", "matchdata", "1"));
            // The Ping delivers the request to Bob, so he can accept it.
            f.Send(bob, Comm("Ping"));

            // Last is the accept's own result, after any others the accept returns.
            Result accepted = f.Send(bob, Comm("AcceptGameRequest", "gameid", "ga1", "matchdata", "1")).Last();
            Assert.Equal(("AcceptGameRequest", true), (accepted.Name, accepted.Ok));
            // Accepting sets Bob's current game and clears the request from his list.
            Assert.Equal("ga1", bob.game.Id);
            Assert.Empty(bob.ch.Requests);

            // Ann is told of the acceptance at her next request, and the game is then among her
            // saved character's CurrentGames.
            IList<Result> got = f.Send(ann, Comm("Ping"));
            Assert.Contains(got, r => r.Name == "OnAcceptGameRequest" && r.Ok);
            Assert.Empty(ann.ch.Requests);
            Assert.Contains(f.Server.fact.GetInstance<ICharacterService>().Load(ann.ch.Id, f.Server.repoFact).CurrentGames, g => g.Id == "ga1");
        }
    }
}
