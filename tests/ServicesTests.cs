/*
 * Checks two service paths without the server. Game setup registers a command table that runs
 * known names and refuses unknown ones, and the multiuser auction settles a round of bids. The
 * first test builds its own game state on a temporary folder, while the second works only on
 * in-memory auctions and bidders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Domain;
using Services;
using Xunit;

namespace Tests
{
    public class ServicesTests
    {
        [Fact]
        public void SetupGameRegistersTheCommandsAndRefusesUnknownOnes()
        {
            // A fresh folder per run keeps the local repository from picking up data left by an
            // earlier run, and the finally block removes it even when an assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), "svc" + Guid.NewGuid().ToString("N"));
            try
            {
                GameSettings settings = new GameSettings();
                settings.Add(LocalRepositoryFactory.DataFolderSetting, folder);
                // The results of ProcessCommands are read back from this result set below.
                GameState gs = new GameState() { fact = new ObjectFactory(), settings = settings, rs = new ResultSet() };
                gs.repoFact = new LocalRepositoryFactory(settings);
                new SetupService().SetupGame(gs.fact, gs.repoFact, settings, "", "Dev");

                CommandService cs = gs.fact.GetInstance<CommandService>();
                Command ping = new Command() { Name = "Ping" };
                Command unknown = new Command() { Name = "NoSuchCommand" };
                // The second Ping comes after the failing command, so a count of two results shows
                // it never ran.
                cs.ProcessCommands(gs, new List<Command>() { ping, unknown, new Command() { Name = "Ping" } });

                // Ping runs, the unknown name fails, and processing stops at that failure.
                Assert.Equal(2, gs.rs.Results.Count);
                Assert.True(gs.rs.Results[0].Ok);
                Assert.False(gs.rs.Results[1].Ok);
                Assert.Equal("Command not listed", gs.rs.Results[1].Data);
                // SetupGame also stores the environment name it was given under the Env setting.
                Assert.Equal("Dev", settings.Find("Env"));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheAuctionRunsToItsEndAndEachWinnerGetsTheItemAtTheSecondPrice()
        {
            Auction auction = new Auction();
            auction.Items.Add(new AuctionItem() { Id = 1, ItemId = 101 });
            auction.Items.Add(new AuctionItem() { Id = 2, ItemId = 102 });
            Bidder x = new Bidder() { Id = "x", Money = 100 };
            x.Bids.Add(new AuctionBid() { AuctionItemId = 1, Amount = 30, Importance = 1 });
            x.Bids.Add(new AuctionBid() { AuctionItemId = 2, Amount = 10, Importance = 2 });
            Bidder y = new Bidder() { Id = "y", Money = 100 };
            y.Bids.Add(new AuctionBid() { AuctionItemId = 1, Amount = 20, Importance = 1 });
            auction.Bidders.Add(x);
            auction.Bidders.Add(y);
            // Item 1 has bids of 30 from x and 20 from y, item 2 has only x's 10 so far, and both
            // bidders start with 100.
            MultiuserAuctionService service = new MultiuserAuctionService();

            // y misses a bid, so nothing runs.
            Assert.False(service.PerformAuctionStep(new GameState(), auction));
            Assert.Equal(AuctionStatus.BeforeBid, auction.Items[0].Status);

            y.Bids.Add(new AuctionBid() { AuctionItemId = 2, Amount = 15, Importance = 2 });
            // The step runs on a task with a five-second wait, so a step that never returns fails
            // the test instead of hanging it.
            System.Threading.Tasks.Task<bool> step = System.Threading.Tasks.Task.Run(() => service.PerformAuctionStep(new GameState(), auction));
            Assert.True(step.Wait(5000));
            Assert.True(step.Result);
            Assert.All(auction.Items, i => Assert.Equal(AuctionStatus.AfterBid, i.Status));
            // Each winner pays one more than the losing bid: x takes item 1 for 20 + 1 = 21,
            // leaving 79, and y takes item 2 over x's 10 for 11, leaving 89.
            Assert.Equal(79, x.Money);
            Assert.Equal(new List<int>() { 101 }, x.ItemIds);
            Assert.Equal(89, y.Money);
            Assert.Equal(new List<int>() { 102 }, y.ItemIds);

            // Nobody can pay for item 1: it closes unsold and item 2 is still sold.
            auction = new Auction();
            auction.Items.Add(new AuctionItem() { Id = 1, ItemId = 201 });
            auction.Items.Add(new AuctionItem() { Id = 2, ItemId = 202 });
            Bidder p = new Bidder() { Id = "p", Money = 15 };
            p.Bids.Add(new AuctionBid() { AuctionItemId = 1, Amount = 40, Importance = 1 });
            p.Bids.Add(new AuctionBid() { AuctionItemId = 2, Amount = 5, Importance = 2 });
            Bidder q = new Bidder() { Id = "q", Money = 15 };
            q.Bids.Add(new AuctionBid() { AuctionItemId = 1, Amount = 35, Importance = 1 });
            q.Bids.Add(new AuctionBid() { AuctionItemId = 2, Amount = 8, Importance = 2 });
            auction.Bidders.Add(p);
            auction.Bidders.Add(q);
            step = System.Threading.Tasks.Task.Run(() => service.PerformAuctionStep(new GameState(), auction));
            Assert.True(step.Wait(5000));
            Assert.True(step.Result);
            Assert.All(auction.Items, i => Assert.Equal(AuctionStatus.AfterBid, i.Status));
            // Both item 1 bids, 40 and 35, are more than either purse of 15, so p keeps all its
            // money; q wins item 2 over p's 5 for 6, leaving 9.
            Assert.Equal(15, p.Money);
            Assert.Empty(p.ItemIds);
            Assert.Equal(9, q.Money);
            Assert.Equal(new List<int>() { 202 }, q.ItemIds);
        }
    }
}
