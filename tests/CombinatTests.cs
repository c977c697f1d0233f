/*
 * Plays the board game through a server fixture built on the Combinat data. Each test uses its own
 * player names and game ids, so the tests share one server but no games. NewGame runs the whole
 * challenge handshake, and Stored reads the game back from the server's repository, so assertions
 * see what was saved rather than a client's copy. Moves go out as commands that carry "gameid"
 * followed by key/value pairs. The last two tests instead play against the computer on the client,
 * one through the game UI handler and one through the Client program's typed lines.
 */
using System.Collections.Generic;
using System.Linq;
using Domain;
using Domain.Combinat;
using Services;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    public class CombinatFixture : ServerFixture
    {
        /// <summary>
        /// The data set name is handed to ServerFixture; xUnit builds one fixture for the whole
        /// class.
        /// </summary>
        public CombinatFixture() : base("Combinat") { }
    }

    /// <summary>
    /// The board game on the data of Server/seed/Combinat.txt (base data 1 with its default
    /// tuning and no blocked cells, computer player 1). A game from an accepted request: Alice's
    /// team 0 moves first with 4 moves, her stash (id 4) at 0,0 and pieces 1 (level 1), 2 and 3
    /// (level 2) to place; Bob's team 1 has his stash (id 8) at 7,7 and pieces 5, 6 and 7. The hex
    /// board's rows are offset: 0,0 touches 1,0 and 0,1; 1,1 touches 1,0, 0,0, 0,1 and 2,1.
    /// </summary>
    public class CombinatTests : IClassFixture<CombinatFixture>
    {
        readonly ServerFixture f;

        public CombinatTests(CombinatFixture fixture)
        {
            f = fixture;
        }

        GameState Player(string name)
        {
            // Signs up, creates a character named like the user, then loads game data, in that
            // order.
            GameState client = f.SignedUp(name);
            f.Send(client, Comm("CreateChar", "name", name));
            f.Send(client, Comm("LoadGameData"));
            return client;
        }

        /// <summary>
        /// Alice challenges her friend Bob and he accepts; what one sends the other waits in the
        /// server's queue until the other's next request.
        /// </summary>
        (GameState, GameState) NewGame(string id)
        {
            GameState alice = Player(id + "_alice"), bob = Player(id + "_bob");
            // Bob adds Alice as a friend before she challenges him; matchdata "1" picks base data
            // 1.
            f.Send(bob, Comm("AddFriend", "userid", alice.user.Id));
            f.Send(alice, Comm("CreateGameRequest", "userid", bob.user.Id, "gameid", id, "matchdata", "1"));
            // Bob refreshes his request list before he accepts.
            f.Send(bob, Comm("UpdateRequestList"));
            Assert.True(f.Send(bob, Comm("AcceptGameRequest", "gameid", id, "matchdata", "1")).Last().Ok);
            // Alice's Ping is her next request, and its results carry the queued acceptance.
            Assert.Contains(f.Send(alice, Comm("Ping")), r => r.Name == "OnAcceptGameRequest" && r.Ok);
            return (alice, bob);
        }

        static Command Move(string name, string gameId, params string[] keyVals)
        {
            // For example, Move("PlacePiece", "g", "pieceid", "1") builds Comm("PlacePiece",
            // "gameid", "g", "pieceid", "1").
            return Comm(name, new[] { "gameid", gameId }.Concat(keyVals).ToArray());
        }

        CombinatGame Stored(string id)
        {
            // After a game is deleted this returns null, which the end and remove tests rely on.
            return f.Server.repoFact.Find<CombinatGame>().Load(id);
        }

        [Fact]
        public void AnAcceptedRequestStartsAGameWithAliceToMove()
        {
            (GameState alice, GameState bob) = NewGame("g_start");
            CombinatGame g = Stored("g_start");
            // Teams follow the request: the challenger is team 0 and the one challenged is team 1.
            Assert.Equal(new[] { alice.user.Id, bob.user.Id }, g.Teams.Select(t => t.UserId));
            Assert.Equal((1, 0, 4), (g.CurrentTurn, g.CurrentTeam, g.MovesRemaining));
            // Only the two stashes are on the board, at opposite corners, each with 4704 health.
            Assert.Equal(new[] { "4 0,0 4704", "8 7,7 4704" }, g.CurrentPieces.Select(p => p.Id + " " + p.X + "," + p.Y + " " + p.CurrHealth));

            Assert.True(f.Send(alice, Move("TurnIsAvailable", "g_start")).Last().Ok);
            // A check for the side not on the move fails with a single message result.
            Assert.Equal("Your team isn't the active one.", f.Send(bob, Move("TurnIsAvailable", "g_start")).Single().Msg);
        }

        [Fact]
        public void PlacePieceGoesBesideOwnPiecesOnTheMoversTurn()
        {
            (GameState alice, GameState bob) = NewGame("g_place");
            // Bob is refused because it is Alice's turn. Alice's placement at 3,3 fails because
            // that cell is not beside her stash at 0,0.
            Assert.Equal("It's not your turn!", f.Send(bob, Move("PlacePiece", "g_place", "pieceid", "5", "x", "6", "y", "7")).Single().Msg);
            Assert.False(f.Send(alice, Move("PlacePiece", "g_place", "pieceid", "1", "x", "3", "y", "3")).Single().Ok);

            // 1,0 touches her stash at 0,0, so the placement succeeds and returns the piece with
            // 100 health.
            Result placed = f.Send(alice, Move("PlacePiece", "g_place", "pieceid", "1", "x", "1", "y", "0")).Single();
            Assert.Equal((1, 100), (((CombinatPiece)placed.Data).Id, ((CombinatPiece)placed.Data).CurrHealth));
            CombinatGame g = Stored("g_place");
            Assert.Equal((1, 0), (g.GetPieceAt(1, 0).Id, g.GetPieceAt(1, 0).TeamId));
            // One of the four moves is spent and piece 1 leaves her list of pieces to place.
            Assert.Equal(3, g.MovesRemaining);
            Assert.DoesNotContain(((CombinatTeam)g.Teams[0]).NextPieces, p => p == null || p.Id == 1);
        }

        [Fact]
        public void MovePieceGoesOneCellAndRefusesCellsOutOfReach()
        {
            (GameState alice, GameState bob) = NewGame("g_move");
            f.Send(alice, Move("PlacePiece", "g_move", "pieceid", "1", "x", "1", "y", "0"));
            // 5,5 is more than one cell from 1,0 and is refused; 2,0 is the next cell and
            // succeeds.
            Assert.Equal("Failed to make move successfully!", f.Send(alice, Move("MovePiece", "g_move", "pieceid", "1", "x", "5", "y", "5")).Single().Msg);
            Assert.Equal("Moved", f.Send(alice, Move("MovePiece", "g_move", "pieceid", "1", "x", "2", "y", "0")).Single().Msg);
            Assert.Equal((2, 0), (Stored("g_move").GetPieceById(1).X, Stored("g_move").GetPieceById(1).Y));
        }

        [Fact]
        public void SplitPieceSplitsAboveLevel1AndThreeAlikeCombine()
        {
            (GameState alice, GameState bob) = NewGame("g_split");
            f.Send(alice, Move("PlacePiece", "g_split", "pieceid", "1", "x", "1", "y", "0"));
            f.Send(alice, Move("PlacePiece", "g_split", "pieceid", "2", "x", "0", "y", "1"));
            // Piece 1 is level 1, so splitting it fails.
            Assert.False(f.Send(alice, Move("SplitPiece", "g_split", "pieceid", "1", "x", "2", "y", "0")).Single().Ok);

            // level 2 at 0,1 splits into level 1 pieces at 0,1 and 1,1, which with piece 1 at 1,0
            // make three alike: they combine into piece 2, level 2 again, at 1,1
            CombinatPiece split = (CombinatPiece)f.Send(alice, Move("SplitPiece", "g_split", "pieceid", "2", "x", "1", "y", "1")).Single().Data;
            Assert.Equal((2, 2, 1, 1), (split.Id, split.Level, split.X, split.Y));
            // Pieces 1 and 2 are gone from 1,0 and 0,1, leaving only the stashes 4 and 8 and the
            // combined piece 2.
            Assert.Equal(new[] { 4, 8, 2 }, Stored("g_split").CurrentPieces.Select(p => p.Id));
        }

        [Fact]
        public void DeletePieceRemovesOwnPiecesButNotTheStash()
        {
            (GameState alice, GameState bob) = NewGame("g_delete");
            f.Send(alice, Move("PlacePiece", "g_delete", "pieceid", "1", "x", "1", "y", "0"));
            Assert.True(f.Send(alice, Move("DeletePiece", "g_delete", "pieceid", "1")).Single().Ok);
            // The same command on stash 4 fails, so both stashes stay.
            Assert.False(f.Send(alice, Move("DeletePiece", "g_delete", "pieceid", "4")).Single().Ok);
            Assert.Equal(new[] { 4, 8 }, Stored("g_delete").CurrentPieces.Select(p => p.Id));
        }

        [Fact]
        public void PassMoveSpendsTheMovesThenBobTakesHisTurn()
        {
            (GameState alice, GameState bob) = NewGame("g_pass");
            // Each pass spends one of Alice's 4 moves.
            for (int i = 0; i < 4; i++)
                Assert.True(f.Send(alice, Move("PassMove", "g_pass")).Single().Ok);
            // After her fourth pass team 1 moves with a fresh 4, and the turn number stays 1 until
            // Bob's half is done.
            Assert.Equal((1, 1, 4), (Stored("g_pass").CurrentTurn, Stored("g_pass").CurrentTeam, Stored("g_pass").MovesRemaining));

            // TakeTurn is answered first with a game stub result whose Msg names the command.
            Result turn = f.Send(bob, Move("TakeTurn", "g_pass")).First();
            Assert.Equal(("AddCurrentGameStub", "TakeTurn", "g_pass"), (turn.Name, turn.Msg, ((BaseGameStub)turn.Data).Id));
            Assert.True(f.Send(bob, Move("TurnIsAvailable", "g_pass")).Last().Ok);
        }

        [Fact]
        public void LoadGameSendsTheWholeBoardOverTheWire()
        {
            (GameState alice, GameState bob) = NewGame("g_load");
            // An unknown id gives a single failed result.
            Assert.Equal("Couldn't find game", f.Send(bob, Move("LoadGame", "nosuchgame")).Single().Msg);

            Assert.True(f.Send(bob, Move("LoadGame", "g_load")).Single().Ok);
            CombinatGame g = (CombinatGame)bob.game;
            // Bob's loaded copy holds the whole board, 64 terrain cells, and his team's pieces
            // still to place.
            Assert.Equal(64, g.Terrain.Length);
            Assert.Equal(new[] { 5, 6, 7 }, ((CombinatTeam)g.Teams[1]).NextPieces.Select(p => p.Id));
        }

        [Fact]
        public void UpdateCurrentGamesAndAddCurrentGameStubListTheGame()
        {
            (GameState alice, GameState bob) = NewGame("g_stubs");
            // UpdateCurrentGames answers with a LoadGame result for each current game and ends
            // with the list of their stubs.
            IList<Result> got = f.Send(alice, Move("UpdateCurrentGames", "g_stubs"));
            Assert.Contains(got, r => r.Name == "LoadGame" && ((BaseGame)r.Data).Id == "g_stubs");
            Assert.Equal("g_stubs", ((IList<BaseGameStub>)got.Last().Data).Single().Id);

            Result stub = f.Send(bob, Move("AddCurrentGameStub", "g_stubs")).Single();
            // The stub shows team 0 still to move and is added to Bob's character.
            Assert.Equal(("g_stubs", 0), (((BaseGameStub)stub.Data).Id, ((BaseGameStub)stub.Data).CurrentTeam));
            Assert.Equal("g_stubs", bob.ch.CurrentGames.Single().Id);
        }

        [Fact]
        public void SetupNewGameStartsOnlyOnlineGamesAndTellsTheOtherPlayer()
        {
            GameState alice = Player("new_alice"), bob = Player("new_bob");
            // Only Async or Realtime are accepted, so Hotseat is refused with this message.
            Assert.Equal("Game type must be async or realtime", f.Send(alice, Comm("SetupNewGame", "gamerequesttype", "Hotseat")).Single().Msg);

            // Each team's values use keys with its index: userid0, name0 and matchdata0 for team
            // 0, and the same keys ending in 1 for team 1.
            Result made = f.Send(alice, Comm("SetupNewGame", "gamerequesttype", "Async", "userid0", alice.user.Id, "name0", "Alice",
                "matchdata0", "1", "userid1", bob.user.Id, "name1", "Bob", "matchdata1", "1")).Last();
            string id = ((CombinatGame)made.Data).Id;
            Assert.Equal(new[] { alice.user.Id, bob.user.Id }, Stored(id).Teams.Select(t => t.UserId));
            // Bob gets the new game's stub on his next request.
            Assert.Contains(f.Send(bob, Comm("Ping")), r => r.Name == "AddCurrentGameStub" && ((BaseGameStub)r.Data).Id == id);
        }

        [Fact]
        public void WhenBobsStashFallsAliceWinsAndPlayerFinishGameEndsItForBob()
        {
            (GameState alice, GameState bob) = NewGame("g_end");
            CombinatGame g = Stored("g_end");
            // Bob's stash is brought to 0 health directly in the repository, and the game is
            // saved.
            g.GetPieceById(8).CurrHealth = 0;
            f.Server.repoFact.Find<CombinatGame>().Save(g);

            // The win is detected when Alice's next move is handled, and it pays her currency.
            IList<Result> got = f.Send(alice, Move("PassMove", "g_end"));
            Assert.Contains(got, r => r.Name == "AddCurrency" && r.Ok);
            Assert.Equal((true, alice.user.Id), (Stored("g_end").GameIsOver, Stored("g_end").Winner));

            // Bob's next request picks up PlayerFinishGame, after which the stored game is
            // deleted.
            Assert.Contains(f.Send(bob, Comm("Ping")), r => r.Name == "PlayerFinishGame" && r.Ok);
            Assert.Null(Stored("g_end"));
        }

        [Fact]
        public void AWinAgainstTheComputerCountsAsAComputerWin()
        {
            GameState alice = Player("pve_alice");
            // The game type goes as the text of GameRequestType.Computer's int value; the game id
            // was never created on the server.
            IList<Result> got = f.Send(alice, Comm("PlayerFinishGame", "gameid", "g_pve", "winner", alice.user.Id, "gametype", ((int)GameRequestType.Computer).ToString()));
            Assert.Contains(got, r => r.Name == "UpdateScore" && ((CharacterScore)r.Data).ScoreTypeId == 20);
        }

        [Fact]
        public void RemoveGameDeletesTheGameAndTellsTheOtherPlayer()
        {
            (GameState alice, GameState bob) = NewGame("g_remove");
            Assert.Equal("g_remove", ((BaseGame)f.Send(alice, Move("RemoveGame", "g_remove")).Last().Data).Id);
            Assert.Null(Stored("g_remove"));
            Assert.Contains(f.Send(bob, Comm("Ping")), r => r.Msg == "Couldn't find game");
        }

        /// <summary>
        /// A game against the computer runs on the client, as the new-game screen starts it: after
        /// Alice's passes the computer places pieces beside its own and hands the turn back.
        /// </summary>
        [Fact]
        public void TheComputerTakesItsTurnAfterThePlayerPasses()
        {
            GameState me = Player("ai_alice");
            // ComputerButton1 with match data "1" starts the game on the client, held in me.game,
            // with team 1 played by the computer.
            me.fact.GetInstance<NewGameService>().OnClickNewGame(me, "ComputerButton1", "1");
            CombinatGame g = (CombinatGame)me.game;
            Assert.Equal((false, true), (g.Teams[0].AIPlayer, g.Teams[1].AIPlayer));

            IGameUIHandler ui = me.fact.GetInstance<IGameUIHandler>();
            // Four passes end Alice's half, the computer plays team 1's half, and turn 2 begins;
            // the loop stops there, or after 10 passes at most.
            for (int i = 0; i < 10 && g.CurrentTurn == 1; i++)
                Assert.True(ui.PassMove(me, g));
            Assert.Equal((2, 0), (g.CurrentTurn, g.CurrentTeam));

            // The computer spent all 4 of its moves in turn 1 on placements.
            List<BaseMove> placed = g.Turns.Single(t => t.Id == 1).Moves.Where(m => m.TeamId == 1 && m.MoveType == (int)CombatActionType.PiecePlace).ToList();
            Assert.Equal(4, placed.Count);
            // Its first placement is beside its own stash at 7,7.
            Assert.True(me.fact.GetInstance<BoardService>().AreAdjacent(g, placed[0].TargetX, placed[0].TargetY, 7, 7, false, g.GridType));
            Assert.Contains(g.CurrentPieces, p => p.TeamId == 1 && p.PieceType == CombinatPieceTypes.Army);
        }

        /// <summary>
        /// The Client's typed lines start and play a game against the computer on the client: a
        /// placement, a refused move and passes, after which the computer has placed its pieces.
        /// </summary>
        [Fact]
        public void TheClientsTypedLinesPlayAGameAgainstTheComputer()
        {
            GameState me = Player("line_alice");
            Client.HttpWWW www = new Client.HttpWWW();
            // ParseCommand turns "Name key=value ..." into a Command, and HandleLine runs it on
            // the client.
            Client.Program.HandleLine(me, www, Client.Program.ParseCommand("OnClickNewGame button=ComputerButton1 matchdata=1"));
            CombinatGame g = (CombinatGame)me.game;
            // The move to 5,5 is refused, so only the placement and the two passes spend moves: 4
            // - 1 - 2 leaves 1.
            foreach (string line in new[] { "PlacePiece pieceid=1 x=1 y=0", "MovePiece pieceid=1 x=5 y=5", "PassMove", "PassMove" })
                Client.Program.HandleLine(me, www, Client.Program.ParseCommand(line + " gameid=" + g.Id));
            Assert.Equal((1, 0, 1), (g.CurrentTurn, g.CurrentTeam, g.MovesRemaining));
            Assert.Equal((1, 0), (g.GetPieceById(1).X, g.GetPieceById(1).Y));

            // The last pass spends Alice's final move; the computer then plays and turn 2 starts
            // with team 0.
            Client.Program.HandleLine(me, www, Client.Program.ParseCommand("PassMove gameid=" + g.Id));
            Assert.Equal((2, 0, true), (g.CurrentTurn, g.CurrentTeam, g.Teams[1].AIPlayer));
            Assert.Contains(g.CurrentPieces, p => p.TeamId == 1 && p.Id != 8);
        }
    }
}
