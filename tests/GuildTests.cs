/*
 * Drives guilds through a Pelnevik server fixture. Helpers sign up players with characters, buy
 * the subscription, found guilds, send applications, admit members and send guild commands that
 * carry a "guildid" var. Send picks the answer named like the command, or the OnError result, from
 * everything a request returns. Money reads the character back from the server's repository, so
 * balances check what was saved. One test instead runs the Client program's typed lines against a
 * query server that the fixture starts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Domain;
using Domain.Guilds;
using Domain.Pelnevik;
using Services;
using Services.Guilds;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>
    /// Guilds (clubs in Pelnevik, the game whose setup registers the guild services) from the
    /// start: each test signs up its own players. Guilds know people by DatabaseId. The client
    /// builds a guild or an application with its own IGuildDataService (NewGuild, NewApp).
    /// </summary>
    public class GuildTests : IClassFixture<PelnevikFixture>
    {
        /// <summary>
        /// ORs the deposit and withdraw flags into one tier Flags value. The tier test gives it to
        /// the lowest tier so that its members may move money.
        /// </summary>
        const int AllowDepositAndWithdraw = (int)(GuildActionsList.DepositMoney | GuildActionsList.WithdrawMoney);
        readonly PelnevikFixture f;

        public GuildTests(PelnevikFixture fixture)
        {
            f = fixture;
        }

        GameState Player(string name)
        {
            GameState client = f.SignedUp(name);
            f.Send(client, Comm("CreateChar", "name", name));
            return client;
        }

        Result Send(GameState client, Command comm)
        {
            // A request can return other results before the command's own answer. OnError is
            // matched too, so refusals come back, and the last match is taken. If nothing matches,
            // Last throws.
            return f.Send(client, comm).Last(r => r.Name == comm.Name || r.Name == "OnError");
        }

        static Command WithData(string name, object data)
        {
            Command comm = Comm(name);
            // Guilds, applications and tier lists travel as the command's Data object rather than
            // as vars.
            comm.Data = data;
            return comm;
        }

        static string Db(GameState client)
        {
            return client.user.DatabaseId.ToString();
        }

        static IGuildDataService Guilds(GameState client)
        {
            return client.fact.GetInstance<IGuildDataService>();
        }

        /// <summary>
        /// The subscription is shop item 2 (30 days for 20 of a new user's tokens).
        /// </summary>
        GameState Subscriber(string name)
        {
            GameState client = Player(name);
            // Shop item 2 with quantity 1 must succeed, so each subscriber starts with the
            // subscription.
            Assert.True(Send(client, Comm("BuyShopItem", "shopitemid", "2", "quantity", "1")).Ok);
            return client;
        }

        Result Create(GameState client, string name, int guildTypeId = 1, long ownerId = 0)
        {
            Guild guild = Guilds(client).NewGuild();
            guild.Name = name;
            guild.GuildTypeId = guildTypeId;
            // An ownerId of 0 means the founder's own DatabaseId; any other value lets a test try
            // to found a guild for someone else.
            guild.OwnerId = ownerId != 0 ? ownerId : client.user.DatabaseId;
            guild.OwnerName = client.user.Name;
            // CreateGuild answers with a ShowGuild result
            return f.Send(client, WithData("CreateGuild", guild)).Last(r => r.Name == "ShowGuild" || r.Name == "OnError");
        }

        long Found(GameState founder, string name, int guildTypeId = 1)
        {
            return ((Guild)Create(founder, name, guildTypeId).Data).Id;
        }

        Result Apply(GameState client, long guildId, string message, long animalId = 0)
        {
            GuildApplication app = Guilds(client).NewApp();
            app.GuildId = guildId;
            app.UserId = client.user.DatabaseId;
            app.Message = message;
            ((PelnevikGuildApplication)app).AnimalId = animalId;
            return Send(client, WithData("ApplyToGuild", app));
        }

        PelnevikFullGuild Show(GameState client, long guildId)
        {
            return (PelnevikFullGuild)Send(client, Comm("ShowGuild", "guildid", guildId.ToString())).Data;
        }

        Result Act(GameState client, string job, long guildId, params string[] keyVals)
        {
            // For example, Act(c, "PromoteGuildMember", 7, "userid", "3", "tier", "3") sends
            // guildid=7, userid=3 and tier=3.
            return Send(client, Comm(job, new[] { "guildid", guildId.ToString() }.Concat(keyVals).ToArray()));
        }

        /// <summary>
        /// A guild of founder with member admitted (at the lowest tier, 5).
        /// </summary>
        long GuildWith(GameState founder, GameState member, string name)
        {
            long id = Found(founder, name);
            Apply(member, id, "hi");
            // The admission is asserted here, so every test that uses GuildWith starts from a
            // guild with two members.
            Assert.True(Act(founder, "AdmitGuildMember", id, "userid", Db(member)).Ok);
            return id;
        }

        long Money(GameState client)
        {
            Character ch = f.Server.fact.GetInstance<ICharacterService>().Load(client.ch.Id, f.Server.repoFact);
            // Sums every money entry of the saved character; a new player reads 1000 in these
            // tests.
            return ch.Currencies.Where(c => c.CurrencyTypeId == CurrencyType.Money).Sum(c => c.Quantity);
        }

        Animal Claim(GameState client)
        {
            return ((AnimalFull)Send(client, Comm("ClaimFreeAnimal")).Data).Data;
        }

        /// <summary>
        /// A client as the Client program sets it up, signed up with a character and the game data, after the
        /// typed lines went through its line handling.
        /// </summary>
        GameState Typed(string url, string name, params string[] lines)
        {
            // The client sends its commands over HTTP to the url of the query server that the test
            // started.
            GameState client = f.TypingClient("Pelnevik", url, name, new global::Client.HttpWWW());
            // The same key=value line format the Client program reads; sign-up, character and game
            // data come first, then the test's own lines.
            Lines(client, "SignUp networkid=" + name + " name=" + name + " password=secret123 email=" + name + "@example.com", "CreateChar name=" + name, "LoadGameData");
            Lines(client, lines);
            return client;
        }

        static void Lines(GameState client, params string[] lines)
        {
            foreach (string line in lines)
                global::Client.Program.HandleLine(client, (global::Client.HttpWWW)client.fact.GetInstance<IWWWFactory>(), global::Client.Program.ParseCommand(line));
        }

        [Fact]
        public void TypedGuildLinesGoWithTheGuildTheApplicationAndTheShownGuildEdited()
        {
            string url;
            // The fixture starts a query server and reports its url; finally stops it even when an
            // assertion fails.
            global::Server.QueryServer server = f.Serve(out url);
            try
            {
                GameState ann = Typed(url, "gtya", "BuyShopItem shopitemid=2 quantity=1", "CreateGuild name=TypedClub guildtypeid=1");
                IGuildDataService guilds = Guilds(f.Server);
                // Typed lines give the test no answers, so the guild's id is found on the server
                // by its name.
                long id = guilds.QueryGuilds(f.Server, new List<QueryParams>() { new QueryParams("Name", "TypedClub") }).Single().Id;
                GameState bob = Typed(url, "gtyb", "ApplyToGuild guildid=" + id + " message=hi");
                // Tier 5 is renamed and given flags 12 through typed lines.
                Lines(ann, "ShowGuild guildid=" + id, "SetGuildInfo guildid=" + id + " motd=welcome", "SetGuildTiers guildid=" + id + " tier=5 name=Treasurers flags=12");

                FullGuild full = guilds.LoadFullGuild(f.Server, id);
                Assert.Equal((ann.user.DatabaseId, "welcome"), (full.Data.OwnerId, full.Data.MessageOfTheDay));
                Assert.Equal((bob.user.DatabaseId, "hi"), (full.Applications.Single().UserId, full.Applications.Single().Message));
                GuildTier tier = full.Tiers.Single(t => t.Tier == 5);
                Assert.Equal(("Treasurers", 12), (tier.Name, tier.Flags));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void CreateGuildIsForSubscribersFoundingTheirOwnGuildAndCostsTheStartCost()
        {
            GameState ann = Player("gann");
            // Without a subscription, founding fails; after buying it, founding for another owner
            // (DatabaseId + 100) also fails. Neither attempt costs anything, so the balance is
            // still 1000.
            Assert.Equal("Failed to create guild", Create(ann, "Not yet").Msg);
            Assert.True(Send(ann, Comm("BuyShopItem", "shopitemid", "2", "quantity", "1")).Ok);
            Assert.Equal("Failed to create guild", Create(ann, "Not hers", 1, ann.user.DatabaseId + 100).Msg);
            Assert.Equal(1000, Money(ann));

            Result created = Create(ann, "Riders");
            Assert.Equal(("Guild Created!", "Riders"), (created.Msg, ((Guild)created.Data).Name));
            // Founding costs 50, so 1000 - 50 = 950 is left.
            Assert.Equal(1000 - 50, Money(ann));
            PelnevikFullGuild full = Show(ann, ((Guild)created.Data).Id);
            Assert.Equal((ann.user.DatabaseId, 1), (full.Members.Single().UserId, full.Members.Single().Tier));
            // The founder sits at tier 1, with flags -1, meaning all bits set; tiers 2 to 5 start
            // with flags 0.
            Assert.Equal(new[] { -1, 0, 0, 0, 0 }, full.Tiers.OrderBy(t => t.Tier).Select(t => t.Flags));
        }

        [Fact]
        public void SearchGuildsFindsByPartOfTheNameAndByOwner()
        {
            GameState ann = Subscriber("gsea");
            long id = Found(ann, "Searchable Knights");
            GameState bob = Player("gseb");
            // "chable Kni" matches part of "Searchable Knights"; owner search uses the DatabaseId,
            // and a name matching nothing gives an empty list rather than an error.
            Assert.Equal(id, ((IList<Guild>)Send(bob, Comm("SearchGuilds", "guildname", "chable Kni")).Data).Single().Id);
            Assert.Equal(id, ((IList<Guild>)Send(bob, Comm("SearchGuilds", "ownerid", Db(ann))).Data).Single().Id);
            Assert.Empty((IList<Guild>)Send(bob, Comm("SearchGuilds", "guildname", "no such guild")).Data);
        }

        [Fact]
        public void ShowGuildGivesTheGuildWithItsApplicationsAndAMissingOneIsNotFound()
        {
            GameState ann = Subscriber("gsha");
            long id = Found(ann, "Shown");
            GameState bob = Player("gshb");
            Apply(bob, id, "hello");
            PelnevikFullGuild full = Show(bob, id);
            Assert.Equal(("Shown", "hello"), (full.Data.Name, full.Applications.Single().Message));
            // Id 999999 names no guild created in these tests.
            Assert.Equal("Guild was not found.", Send(bob, Comm("ShowGuild", "guildid", "999999")).Msg);
        }

        [Fact]
        public void ApplyToGuildSendsAnApplicationAndASecondOneUpdatesIt()
        {
            GameState ann = Subscriber("gapa");
            long id = Found(ann, "Applied");
            GameState bob = Player("gapb");
            Result sent = Apply(bob, id, "let me in");
            Assert.Equal((true, "Application sent"), (sent.Ok, sent.Msg));
            // A second application from the same user replaces the message, so the guild still
            // holds only one application.
            Assert.Equal("Application updated", Apply(bob, id, "please").Msg);
            Assert.Equal((bob.user.DatabaseId, "please"), (Show(ann, id).Applications.Single().UserId, Show(ann, id).Applications.Single().Message));
        }

        [Fact]
        public void AdmitGuildMemberTakesAnApplicantInAtTheLowestTierIfTheAdmitterMay()
        {
            GameState ann = Subscriber("gada"), bob = Player("gadb"), cat = Player("gadc");
            long id = Found(ann, "Admitting");
            Apply(bob, id, "hi");
            // Cat is not a member and may not admit; Ann may, but Cat never applied.
            Assert.Equal("You can't add people to this guild!", Act(cat, "AdmitGuildMember", id, "userid", Db(bob)).Msg);
            Assert.Equal("This user didn't apply to this guild.", Act(ann, "AdmitGuildMember", id, "userid", Db(cat)).Msg);

            Assert.Equal("Member added.", Act(ann, "AdmitGuildMember", id, "userid", Db(bob)).Msg);
            PelnevikFullGuild full = Show(ann, id);
            // Bob enters at tier 5 and his application is removed.
            Assert.Equal(5, full.Members.Single(m => m.UserId == bob.user.DatabaseId).Tier);
            Assert.Empty(full.Applications);
            // Guild type 2 is a horse club, and admitting a person there is refused.
            long club = Found(ann, "Horses only", 2);
            Apply(cat, club, "hi");
            Assert.Equal("This is not the correct kind of guild to add players!", Act(ann, "AdmitGuildMember", club, "userid", Db(cat)).Msg);
        }

        [Fact]
        public void DenyGuildAdmissionDeletesTheApplicationIfTheDenierMayAdmit()
        {
            GameState ann = Subscriber("gdea"), bob = Player("gdeb");
            long id = Found(ann, "Denying");
            Apply(bob, id, "hi");
            // Bob, an applicant who may not admit, cannot turn down even his own application.
            Assert.Equal("You can't turn down applications to this guild!", Act(bob, "DenyGuildAdmission", id, "userid", Db(bob)).Msg);
            Assert.Equal("Application denied.", Act(ann, "DenyGuildAdmission", id, "userid", Db(bob)).Msg);
            Assert.Empty(Show(ann, id).Applications);
            Assert.DoesNotContain(Show(ann, id).Members, m => m.UserId == bob.user.DatabaseId);
        }

        [Fact]
        public void PromoteGuildMemberMovesOnlyMembersBelowThePromotersTier()
        {
            GameState ann = Subscriber("gpra"), bob = Player("gprb");
            long id = GuildWith(ann, bob, "Promoting");
            // Ann at tier 1 may move Bob from 5 to 3; Bob at tier 3 may not touch Ann at tier 1.
            Assert.Equal("Tier updated", Act(ann, "PromoteGuildMember", id, "userid", Db(bob), "tier", "3").Msg);
            Assert.Equal(3, Show(ann, id).Members.Single(m => m.UserId == bob.user.DatabaseId).Tier);
            Assert.Equal("You can't promote or demote someone who's at your tier or higher.", Act(bob, "PromoteGuildMember", id, "userid", Db(ann), "tier", "5").Msg);
        }

        [Fact]
        public void DepositGuildMoneyMovesTheDepositorsCoinsIntoTheVaultWithinTheirCoinsAndRank()
        {
            GameState ann = Subscriber("gdpa"), bob = Player("gdpb");
            long id = GuildWith(ann, bob, "Depositing");
            Assert.Equal("Money deposited", Act(ann, "DepositGuildMoney", id, "amount", "400").Msg);
            // The vault holds 400 and Ann has 1000 - 50 - 400 = 550.
            Assert.Equal((400L, 1000 - 50 - 400L), (Show(ann, id).Data.Money, Money(ann)));
            // 5000 is more than Ann holds. Bob's tier 5 has flags 0, so his deposit is refused and
            // his 1000 stay untouched.
            Assert.Equal("You don't have enough money to deposit into the guild vault.", Act(ann, "DepositGuildMoney", id, "amount", "5000").Msg);
            Assert.Equal("You aren't allowed to add money into this guild.", Act(bob, "DepositGuildMoney", id, "amount", "30").Msg);
            Assert.Equal((400L, 1000L), (Show(ann, id).Data.Money, Money(bob)));
        }

        [Fact]
        public void WithdrawGuildMoneyPaysOutOfTheVaultToAMemberWhoseTierMay()
        {
            GameState ann = Subscriber("gwia"), bob = Player("gwib");
            long id = GuildWith(ann, bob, "Withdrawing");
            Act(ann, "DepositGuildMoney", id, "amount", "400");
            Assert.Equal("Money withdrawn", Act(ann, "WithdrawGuildMoney", id, "amount", "100").Msg);
            // 400 in, 100 out: the vault keeps 300 and Ann holds 1000 - 50 - 300 = 650.
            Assert.Equal((300L, 1000 - 50 - 300L), (Show(ann, id).Data.Money, Money(ann)));
            // Bob's tier gives no withdraw right; this refusal comes with the message shown.
            Assert.Equal("You aren't allowed to add money into this guild.", Act(bob, "WithdrawGuildMoney", id, "amount", "5").Msg);
            Assert.Equal((300L, 1000L), (Show(ann, id).Data.Money, Money(bob)));
        }

        [Fact]
        public void SetGuildInfoSavesTheGuildForAMemberWhoseTierMayEdit()
        {
            GameState ann = Subscriber("gsia"), bob = Player("gsib");
            long id = GuildWith(ann, bob, "Informing");
            Guild guild = Show(ann, id).Data;
            guild.MessageOfTheDay = "welcome";
            // The guild object shown to Ann is sent back as Data; Bob's tier may not edit it, but
            // Ann's may.
            Assert.Equal("You can't edit this guild's info.", Send(bob, WithData("SetGuildInfo", guild)).Msg);
            Assert.Equal("Guild info updated", Send(ann, WithData("SetGuildInfo", guild)).Msg);
            Assert.Equal("welcome", Show(bob, id).Data.MessageOfTheDay);
        }

        [Fact]
        public void SetGuildTiersSavesTheTiersWhoseFlagsGiveTheirMembersRights()
        {
            GameState ann = Subscriber("gtia"), bob = Player("gtib");
            long id = GuildWith(ann, bob, "Tiering");
            Act(ann, "DepositGuildMoney", id, "amount", "100");
            GuildTier lowest = Show(ann, id).Tiers.Single(t => t.Tier == 5);
            lowest.Name = "Treasurers";
            // Only the lowest tier's name and flags change; its Id comes from the loaded tier.
            lowest.Flags = AllowDepositAndWithdraw;
            Assert.Equal("You can't edit this guild's tiers.", Send(bob, WithData("SetGuildTiers", new List<GuildTier>() { lowest })).Msg);
            Assert.Equal("Guild tiers updated", Send(ann, WithData("SetGuildTiers", new List<GuildTier>() { lowest })).Msg);
            Assert.Equal("Treasurers", Show(ann, id).Tiers.Single(t => t.Tier == 5).Name);
            // With those flags, Bob at tier 5 may now take 5 of the 100 deposited.
            Assert.Equal("Money withdrawn", Act(bob, "WithdrawGuildMoney", id, "amount", "5").Msg);

            // A tier built on the client and never saved has no Id, and saving it is refused.
            GuildTier noId = Guilds(ann).NewTier();
            noId.GuildId = id;
            noId.Tier = 2;
            Assert.Equal("Tier had no initial Id", Send(ann, WithData("SetGuildTiers", new List<GuildTier>() { noId })).Msg);
            GuildTier other = Show(ann, Found(ann, "Other tiers")).Tiers.First();
            // One list may only hold tiers of a single guild.
            Assert.Equal("Cannot save tiers from different guilds.", Send(ann, WithData("SetGuildTiers", new List<GuildTier>() { lowest, other })).Msg);
        }

        [Fact]
        public void RemoveGuildMemberTakesOutOnlyMembersBelowTheRemoverButNotTheFounder()
        {
            GameState ann = Subscriber("grea"), bob = Player("greb");
            long id = GuildWith(ann, bob, "Removing");
            Assert.Equal("You can't remove people from this guild.", Act(bob, "RemoveGuildMember", id, "userid", Db(ann)).Msg);
            // Bob is below Ann and may not remove her; Ann, the founder, may not remove herself.
            Assert.Equal("You can't remove yourself from your own guild.", Act(ann, "RemoveGuildMember", id, "userid", Db(ann)).Msg);
            Assert.Equal("Member removed.", Act(ann, "RemoveGuildMember", id, "userid", Db(bob)).Msg);
            // Only Ann is left once Bob is removed.
            Assert.Equal(new[] { ann.user.DatabaseId }, Show(ann, id).Members.Select(m => m.UserId));
        }

        [Fact]
        public void GetUserGuildsListsTheGuildsOfTheUserAndOfTheirAnimals()
        {
            GameState ann = Subscriber("guga"), bob = Player("gugb");
            long id = GuildWith(ann, bob, "Users guild");
            long club = Found(ann, "Users club", 2);
            Animal bessie = Claim(bob);
            // Bob applies his animal to the club and Ann admits it.
            Apply(bob, club, "my mare", bessie.Id);
            Act(ann, "AdmitGuildAnimal", club, "animalid", bessie.Id.ToString());
            // The club appears through Bob's animal, not through Bob; the ids are sorted because
            // the list order is not fixed.
            Assert.Equal(new[] { id, club }, ((IList<Guild>)Send(bob, Comm("GetUserGuilds", "userid", Db(bob))).Data).Select(g => g.Id).OrderBy(g => g));
        }

        [Fact]
        public void AdmitGuildAnimalTakesAnApplyingAnimalIntoAHorseClubAtTier2()
        {
            GameState ann = Subscriber("gaaa"), bob = Player("gaab"), cat = Player("gaac");
            long club = Found(ann, "Admitting club", 2);
            Animal bobs = Claim(bob), cats = Claim(cat);
            // Admitting an animal that never applied is refused.
            Assert.Equal("This animal didn't apply to this guild.", Act(ann, "AdmitGuildAnimal", club, "animalid", bobs.Id.ToString()).Msg);
            Apply(bob, club, "my mare", bobs.Id);
            Apply(cat, club, "mine too", cats.Id);
            // Cat is not a member of the club, so Cat may not admit.
            Assert.Equal("You can't add people to this guild!", Act(cat, "AdmitGuildAnimal", club, "animalid", bobs.Id.ToString()).Msg);
            // A players' guild, type 1, refuses animals.
            Assert.Equal("This is not the correct kind of guild to add animals!", Act(ann, "AdmitGuildAnimal", Found(ann, "Players"), "animalid", bobs.Id.ToString()).Msg);

            Assert.Equal("Animal added.", Act(ann, "AdmitGuildAnimal", club, "animalid", bobs.Id.ToString()).Msg);
            Assert.Equal("Animal added.", Act(ann, "AdmitGuildAnimal", club, "animalid", cats.Id.ToString()).Msg);
            PelnevikFullGuild full = Show(ann, club);
            // Both animals enter at tier 2, and both applications are removed.
            Assert.Equal(new[] { (bobs.Id, 2), (cats.Id, 2) }, full.Animals.Select(a => (a.AnimalId, a.Tier)).OrderBy(a => a.AnimalId));
            Assert.Empty(full.Applications);
        }

        [Fact]
        public void RemoveGuildAnimalIsForTheOwnerOrAMemberWhoMayRemove()
        {
            GameState ann = Subscriber("grma"), bob = Player("grmb"), cat = Player("grmc");
            long club = Found(ann, "Removing club", 2);
            Animal bessie = Claim(bob);
            Apply(bob, club, "my mare", bessie.Id);
            Act(ann, "AdmitGuildAnimal", club, "animalid", bessie.Id.ToString());
            Assert.Equal("You can't remove animals from this guild.", Act(cat, "RemoveGuildAnimal", club, "animalid", bessie.Id.ToString()).Msg);
            // Bob is not a member, but as the animal's owner he may take it out; Cat may not.
            Assert.Equal("Animal removed", Act(bob, "RemoveGuildAnimal", club, "animalid", bessie.Id.ToString()).Msg);
            Assert.Empty(Show(ann, club).Animals);
            // A second removal finds no such animal in the guild.
            Assert.Equal("This animal isn't in the guild.", Act(ann, "RemoveGuildAnimal", club, "animalid", bessie.Id.ToString()).Msg);
        }

        [Fact]
        public void GetAnimalGuildsListsTheClubsAnAnimalIsIn()
        {
            GameState ann = Subscriber("gaga"), bob = Player("gagb");
            long club = Found(ann, "Animal's club", 2);
            Animal bessie = Claim(bob);
            Command animalGuilds = Comm("GetAnimalGuilds", "animalid", bessie.Id.ToString());
            // Before admission the list is empty rather than an error; afterwards it holds only
            // the club.
            Assert.Empty((IList<Guild>)Send(bob, animalGuilds).Data);
            Apply(bob, club, "my mare", bessie.Id);
            Act(ann, "AdmitGuildAnimal", club, "animalid", bessie.Id.ToString());
            Assert.Equal(club, ((IList<Guild>)Send(bob, animalGuilds).Data).Single().Id);
        }
    }
}
