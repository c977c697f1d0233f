/*
 * Integration tests that drive the command server through ServerFixture. Each test signs up a user
 * under its own name, sends commands built by Comm, and checks both the returned Results and what
 * the server stored for that user or character. The purchase tests check that no tokens or bought
 * items appear unless a store confirms the purchase. The other tests cover achievements, character
 * notifications, message showings, tutorials and app requests. Because every test uses a different
 * name, tests sharing the one fixture don't see each other's data.
 */
using System;
using System.Linq;
using System.Text;
using Domain;
using Services;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>
    /// Purchases, achievements, notifications, messages, tutorials and app requests of the base
    /// game, on the data of Server/seed/Base.txt (monetization item 1: 100 tokens; achievement
    /// FirstSteps; notification type 1; message type 2, shown once; tutorial Intro, whose finish
    /// gives 10 tokens).
    /// </summary>
    public class PurchaseAndRewardTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// One fixture instance is shared by every test in this class through IClassFixture.
        /// </summary>
        readonly ServerFixture f;

        public PurchaseAndRewardTests(ServerFixture fixture)
        {
            f = fixture;
        }

        /// <summary>
        /// Signs up and creates a character of the same name; the check on client.ch shows the
        /// CreateChar result reached the client's state.
        /// </summary>
        GameState WithCharacter(string name)
        {
            GameState client = f.SignedUp(name);
            f.Send(client, Comm("CreateChar", "name", name));
            Assert.NotNull(client.ch);
            return client;
        }

        Character ServerChar(GameState client)
        {
            // Reads the character through the server's own service and repository, so assertions
            // see what was persisted rather than the client's copy.
            return f.Server.fact.GetInstance<ICharacterService>().Load(client.ch.Id, f.Server.repoFact);
        }

        static string Receipt()
        {
            // A receipt for product tokens100, which is monetization item 1, encoded as base64 of
            // its UTF-8 text as a store receipt is sent.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes("{ \"product-id\" = \"tokens100\"; \"transaction-id\" = \"1000000001\"; \"quantity\" = \"1\"; }"));
        }

        void AssertNothingBought(GameState client, int tokensBefore)
        {
            User user = f.ServerUser(client);
            Assert.Equal(tokensBefore, user.Tokens);
            // A new user may have no bought-items list at all, so both null and empty count as
            // nothing bought.
            Assert.True(user.MonetizationItemsBought == null || user.MonetizationItemsBought.Count == 0);
        }

        [Fact]
        public void TheServerSendsReceiptsOnlyToTheLocalStandIn()
        {
            // Both receipt-verification hosts point at loopback, so no receipt check in these
            // tests reaches an outside store.
            Assert.StartsWith("http://127.0.0.1:", f.Server.settings.Find("iTunesVerifyPurchaseHost"));
            Assert.StartsWith("http://127.0.0.1:", f.Server.settings.Find("iTunesSandboxVerifyPurchaseHost"));
        }

        [Fact]
        public void BuyMonetizationItemIsNotGrantedOnTheClientsWord()
        {
            GameState client = f.SignedUp("buyer");
            int tokens = f.ServerUser(client).Tokens;
            // The client claims a transaction and a product but sends no receipt, and the server
            // refuses without granting anything.
            Result res = f.Send(client, Comm("BuyMonetizationItem", "monetizationitemid", "1", "transactionid", "t1", "productid", "tokens100")).Single();
            Assert.Equal((false, "No transaction receipt"), (res.Ok, res.Msg));
            AssertNothingBought(client, tokens);
        }

        [Fact]
        public void ConfirmPurchaseGrantsNothingWithoutTheStoresWord()
        {
            GameState client = f.SignedUp("confirmer");
            int tokens = f.ServerUser(client).Tokens;
            // Even with a well-formed receipt, the server answers that it has no shared secret,
            // and tokens and bought items stay as they were.
            Result res = f.Send(client, Comm("ConfirmPurchase", "transactionreceipt", Receipt())).Single();
            Assert.Equal((false, "No shared secret!"), (res.Ok, res.Msg));
            AssertNothingBought(client, tokens);
        }

        [Fact]
        public void RestoreMonetizationItemIsNotGrantedOnTheClientsWord()
        {
            GameState client = f.SignedUp("restorer");
            int tokens = f.ServerUser(client).Tokens;
            // Restoring an item the user never bought must fail and grant nothing.
            Assert.False(f.Send(client, Comm("RestoreMonetizationItem", "monetizationitemid", "1")).Single().Ok);
            AssertNothingBought(client, tokens);
        }

        [Fact]
        public void RefundMonetizationItemTakesNothingThatWasNotGiven()
        {
            GameState client = f.SignedUp("refunder");
            int tokens = f.ServerUser(client).Tokens;
            // Refunding item 1, which was never bought, still answers Ok, while an unknown id 99
            // is refused by name; tokens stay unchanged either way.
            Assert.True(f.Send(client, Comm("RefundMonetizationItem", "monetizationitemid", "1")).Single().Ok);
            Assert.Equal("Monetization item not found", f.Send(client, Comm("RefundMonetizationItem", "monetizationitemid", "99")).Single().Msg);
            Assert.Equal(tokens, f.ServerUser(client).Tokens);
        }

        [Fact]
        public void VerifyFacebookPaymentIsRefused()
        {
            GameState client = f.SignedUp("fbpayer");
            // Payment verification sent as a client command is refused and must run on the server
            // side.
            Result res = f.Send(client, Comm("VerifyFacebookPayment", "paymentid", "p1", "quantity", "1", "requestid", "r1", "signedrequest", "s")).Single();
            Assert.Equal((false, "Can only verify payments on the server"), (res.Ok, res.Msg));
        }

        [Fact]
        public void AddAchievementIsKeptOnceWithTheUser()
        {
            GameState client = f.SignedUp("achiever");
            // The achievement is first named FirstSteps and then given by its id 1; both refer to
            // one achievement, so the user ends with the single id 1.
            Assert.True(f.Send(client, Comm("AddAchievement", "achievementid", "FirstSteps")).Single().Ok);
            f.Send(client, Comm("AddAchievement", "achievementid", "1"));
            Assert.Equal(new[] { 1 }, f.ServerUser(client).Achievements.Select(a => a.Id));
        }

        [Fact]
        public void AddNotificationStoresTheNoteOnTheCharacter()
        {
            GameState client = WithCharacter("noted");
            // Send returns every result the command produced, and each one must be Ok; the amount
            // travels as text and is stored as the string "5".
            Assert.All(f.Send(client, Comm("AddNotification", "notificationtypeid", "1", "actionid1", "2", "actionid2", "3", "amount", "5")), r => Assert.True(r.Ok));
            // Notification type 9 is not in the seed, so at least one result fails and no second
            // note is stored.
            Assert.Contains(f.Send(client, Comm("AddNotification", "notificationtypeid", "9")), r => !r.Ok);
            CharacterNotification note = ServerChar(client).CharacterNotifications.Single();
            // The first note on a character gets id 1.
            Assert.Equal((1L, 1, 2L, 3L, "5"), (note.Id, note.NotificationTypeId, note.ActionId1, note.ActionId2, note.Amount));
        }

        [Fact]
        public void RemoveNotificationRemovesOnlyThatNote()
        {
            GameState client = WithCharacter("unnoted");
            f.Send(client, Comm("AddNotification", "notificationtypeid", "1"), Comm("AddNotification", "notificationtypeid", "1"));
            // The note is named by its id under the key "note", so only note 1 goes and note 2
            // stays.
            f.Send(client, Comm("RemoveNotification", "note", "1"));
            Assert.Equal(new long[] { 2 }, ServerChar(client).CharacterNotifications.Select(n => n.Id));
            // a note added after a removal takes a new id
            f.Send(client, Comm("AddNotification", "notificationtypeid", "1"));
            // Ids are not reused, so after removing note 1 the next note is 3, not 1 or 2.
            Assert.Equal(new long[] { 2, 3 }, ServerChar(client).CharacterNotifications.Select(n => n.Id));
        }

        [Fact]
        public void OnShowMessageCountsAShowingOnceWithinHalfAMinute()
        {
            GameState client = WithCharacter("reader");
            Assert.Equal("Unknown message type", f.Send(client, Comm("OnShowMessage", "messagetypeid", "99")).Single().Msg);
            // The second showing follows the first at once, well within half a minute, so the
            // count stays at 1.
            f.Send(client, Comm("OnShowMessage", "messagetypeid", "2"));
            f.Send(client, Comm("OnShowMessage", "messagetypeid", "2"));
            MessageSeen seen = ServerChar(client).MessagesSeen.Single();
            Assert.Equal((2, 1), (seen.MessageTypeId, seen.TimesSeen));
        }

        [Fact]
        public void StartTutorialStartsItOnBothSides()
        {
            GameState client = WithCharacter("pupil");
            Result res = f.Send(client, Comm("StartTutorial", "tutorialname", "Intro")).Single();
            Assert.True(res.Ok);
            Assert.Equal("That tutorial doesn't exist", f.Send(client, Comm("StartTutorial", "tutorialname", "Nope")).Single().Msg);
            // On the server the tutorial is id 1, at its first step, not completed.
            Assert.Equal((1, 1, false), ServerChar(client).Tutorials.Select(t => (t.TutorialId, t.CurrentTutorialStepId, t.Completed)).Single());
            // The client's character also got the tutorial from the results, without a reload.
            Assert.Equal(1, client.ch.Tutorials.Single().TutorialId);
        }

        [Fact]
        public void FinishTutorialRewardsOnceAndNotTwice()
        {
            GameState client = WithCharacter("graduate");
            Assert.Equal("You aren't doing this tutorial!", f.Send(client, Comm("FinishTutorial", "tutorialid", "1")).Single().Msg);
            f.Send(client, Comm("StartTutorial", "tutorialname", "Intro"));
            int tokens = f.ServerUser(client).Tokens;

            // FinishTutorial returns several results; the one named FinishTutorial must be Ok with
            // an empty message.
            Assert.Contains(f.Send(client, Comm("FinishTutorial", "tutorialid", "1")), r => r.Name == "FinishTutorial" && r.Ok && r.Msg == "");
            Assert.True(ServerChar(client).Tutorials.Single().Completed);
            Assert.True(client.ch.Tutorials.Single().Completed);
            // Finishing Intro pays 10 tokens to the user, not to the character.
            Assert.Equal(tokens + 10, f.ServerUser(client).Tokens);

            // A completed tutorial no longer counts as in progress, so a second finish is refused
            // and pays nothing more.
            Assert.Equal("You aren't doing this tutorial!", f.Send(client, Comm("FinishTutorial", "tutorialid", "1")).Single().Msg);
            Assert.Equal(tokens + 10, f.ServerUser(client).Tokens);
        }

        [Fact]
        public void AnOldAccountKeepsItsTutorialInProgress()
        {
            GameState client = WithCharacter("oldtimer");
            f.Send(client, Comm("StartTutorial", "tutorialname", "Intro"));
            User user = f.ServerUser(client);
            // Backdates the account by an hour and saves it, then Ping gives the server a command
            // to react on; the tutorial must stay in progress and still finish.
            user.CreatedOn = DateTime.UtcNow.AddHours(-1);
            f.Server.fact.GetInstance<IUserService>().Save(user, f.Server.repoFact);
            f.Send(client, Comm("Ping"));
            Assert.False(ServerChar(client).Tutorials.Single().Completed);
            Assert.Contains(f.Send(client, Comm("FinishTutorial", "tutorialid", "1")), r => r.Name == "FinishTutorial" && r.Ok);
        }

        [Fact]
        public void ProcessAppRequestKeepsEachRequestOnceAndLoadCompletedAppRequestsReturnsThem()
        {
            GameState client = f.SignedUp("requester");
            f.Send(client, Comm("ProcessAppRequest", "requestid", "r1", "data", "gift"));
            // The same request id sent twice must be stored once.
            f.Send(client, Comm("ProcessAppRequest", "requestid", "r1", "data", "gift"));
            f.Send(client, Comm("LoadCompletedAppRequests"));
            Assert.Equal(new[] { "r1" }, client.appRequests.Data.Select(r => r.Id));
            // The loaded set of completed app requests carries the user's id as its own id.
            Assert.Equal(client.user.Id, client.appRequests.Id);
        }
    }
}
