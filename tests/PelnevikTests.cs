/*
 * Drives the Pelnevik animal game end to end through a shared test server. Each test signs up its
 * own ranchers, sends them commands through the fixture, and checks both the returned results and
 * what the server stored. Helpers wrap the common steps: creating a character, claiming or buying
 * animals, passing turns, subscribing and creating events. Stored state is read straight from the
 * server's repository and services, so asserts see persisted values and not only the client's
 * copy. One test also starts a realtime room server on a loopback port to catch an animal inside a
 * zone room.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Domain;
using Domain.ClientServer;
using Domain.Pelnevik;
using Services;
using Services.ClientServer;
using Services.Pelnevik;
using Services.Pelnevik.ClientServer;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>
    /// Gives the tests a server set up for the Pelnevik game by passing that game name to the
    /// shared fixture's constructor.
    /// </summary>
    public class PelnevikFixture : ServerFixture
    {
        public PelnevikFixture() : base("Pelnevik") { }
    }

    /// <summary>
    /// The animal game from the start: each test signs up its own ranchers, who get their animals
    /// as a new user would (ClaimFreeAnimal, BuyFoundationPair, FindWildAnimal).
    /// </summary>
    public class PelnevikTests : IClassFixture<PelnevikFixture>
    {
        /// <summary>
        /// Breed id used whenever a test buys a foundation pair; the catch and breeding tests
        /// expect their animals to come out with this same breed.
        /// </summary>
        const int Breed = 68;
        /// <summary>
        /// xUnit builds the class fixture once and hands the same instance to every test of the
        /// class, so whatever one test leaves on the server is still there for the next; that is
        /// why every rancher name below is distinct.
        /// </summary>
        readonly PelnevikFixture f;

        public PelnevikTests(PelnevikFixture fixture)
        {
            f = fixture;
        }

        /// <summary>
        /// Signs up a user and creates a character under the same name, returning the client state
        /// the other helpers send through.
        /// </summary>
        GameState Rancher(string name)
        {
            GameState client = f.SignedUp(name);
            f.Send(client, Comm("CreateChar", "name", name));
            return client;
        }

        Result Send(GameState client, Command comm)
        {
            // One command can bring back several results, so this takes the last one answering
            // under the command's own name, or else the last OnError. Enumerable.Last throws when
            // neither is present, which is why a command answered under another name goes through
            // f.Send directly.
            return f.Send(client, comm).Last(r => r.Name == comm.Name || r.Name == "OnError");
        }

        static string Id(Animal a)
        {
            return a.Id.ToString();
        }

        Animal Claim(GameState client)
        {
            // The claim's Data is an AnimalFull wrapper; a refused claim has null Data, so the
            // cast then throws.
            return ((AnimalFull)Send(client, Comm("ClaimFreeAnimal")).Data).Data;
        }

        /// <summary>
        /// The stallion and the mare: the pair costs more tokens than a new user has.
        /// </summary>
        Animal[] FoundationPair(GameState client)
        {
            // A new rancher holds 100 tokens and the pair costs 150; adding 100 of currency type 1
            // lifts that to 200, and the purchase leaves 50, as the purchase test checks.
            f.Send(client, Comm("AddCurrency", "currencytypeid", "1", "quantity", "100"));
            // The pair comes back as separate results, one AnimalFull each, kept in arrival order:
            // stallion first, mare second, which the tests rely on when they index the array.
            return f.Send(client, Comm("BuyFoundationPair", "speciesid", "1", "breedid", Breed.ToString()))
                .Select(r => r.Data).OfType<AnimalFull>().Select(a => a.Data).ToArray();
        }

        static Command[] Turns(int count)
        {
            // Each TakeAnimalTurn ages the rancher's animals by one month, so Turns(12) moves them
            // a year on in a single call to f.Send.
            return Enumerable.Range(0, count).Select(i => Comm("TakeAnimalTurn")).ToArray();
        }

        Animal Stored(long id)
        {
            // Loads from the server's repository, so asserts see what was saved rather than what a
            // result carried.
            return f.Server.repoFact.Find<Animal>().Load(id.ToString());
        }

        long Money(GameState client)
        {
            // The character is reloaded through the character service so payments made by other
            // ranchers show up. All money entries are summed: a fresh character's 1000 after
            // paying 200 gives 800.
            Character ch = f.Server.fact.GetInstance<ICharacterService>().Load(client.ch.Id, f.Server.repoFact);
            return ch.Currencies.Where(c => c.CurrencyTypeId == CurrencyType.Money).Sum(c => c.Quantity);
        }

        float BreedBase(int statTypeId)
        {
            // The breed's base value for one stat from the game data; Single throws if the Breed
            // id is missing or listed twice.
            return ((PelnevikGameData)f.Server.data).BreedTypes.Single(b => b.Id == Breed).GetStat(statTypeId).BaseValue;
        }

        /// <summary>
        /// Only subscribers host events. The server's shop does not grant the subscription yet, so
        /// it is set on the stored user.
        /// </summary>
        void Subscribe(GameState client)
        {
            User user = f.ServerUser(client);
            // Thirty days ahead keeps the subscription running through any test.
            user.SubscriptionEnds = DateTime.UtcNow.AddDays(30);
            // Saved through the user service; CreateEvent is only accepted after this save, as the
            // event tests show.
            f.Server.fact.GetInstance<IUserService>().Save(user, f.Server.repoFact);
        }

        Event CreateEvent(GameState host, string name, long purse)
        {
            Command create = Comm("CreateEvent");
            // The event travels as the command's Data rather than as key and value pairs; only
            // name, purse and type are set, and the result carries back host, fee and id.
            create.Data = new Event() { Name = name, Purse = purse, EventTypeId = EventType.Racing };
            // The as cast yields null when the server answered with an error instead of an Event.
            return Send(host, create).Data as Event;
        }

        [Fact]
        public void TheServerSetsUpPelnevikAndItsRoomsArePelnevikGameRooms()
        {
            // Three checks: the settings pick the Pelnevik setup, the loaded data is Pelnevik's,
            // and a room manager made for the game creates Pelnevik rooms.
            Assert.IsType<PelnevikSetupService>(new SetupService().GetSpecificSetupObject(f.Server.settings));
            Assert.IsType<PelnevikGameData>(f.Server.data);
            Assert.IsType<PelnevikGameRoom>(((BaseRoomManager<PelnevikGameRoom>)Server.Program.CreateRoomManager("Pelnevik")).CreateRoom());
        }

        [Fact]
        public void ClaimFreeAnimalGivesBessieToARancherWithoutAnimalsOnly()
        {
            GameState client = Rancher("pamy");
            Animal bessie = Claim(client);
            // Age counts months: 180 is fifteen years, and the turn test sees it become 181.
            Assert.Equal(("Bessie", client.user.DatabaseId, (short)180, true), (bessie.Name, bessie.OwnerId, bessie.Age, bessie.HasFlag(AnimalFlags.IsFemale)));
            // The claim also fills the client's own animal list.
            Assert.Equal(bessie.Id, client.fullAnimals.Single().Data.Id);

            // Refused with a message and no data because the rancher now owns an animal.
            Result again = Send(client, Comm("ClaimFreeAnimal"));
            Assert.Equal("Error: Has Animals", again.Msg);
            Assert.Null(again.Data);
        }

        [Fact]
        public void BuyFoundationPairNeedsItsTokensAndGivesAStallionAndAMare()
        {
            GameState client = Rancher("pbea");
            // Without the extra tokens the purchase is refused and nothing is spent: the user
            // keeps 100 tokens and owns no animals.
            Result refused = Send(client, Comm("BuyFoundationPair", "speciesid", "1", "breedid", Breed.ToString()));
            Assert.Equal("You need 150 Tokens to purchase this!", refused.Msg);
            Assert.Equal(100, f.ServerUser(client).Tokens);
            Assert.Empty(Send(client, Comm("LoadCurrentUserAnimals")).Data as IList<AnimalFull>);

            Animal[] pair = FoundationPair(client);
            Assert.Equal(new[] { false, true }, pair.Select(a => a.HasFlag(AnimalFlags.IsFemale)));
            // Both start at 24 months, which the breeding test shows is too young for a father.
            Assert.All(pair, a => Assert.Equal((Breed, (short)24, client.user.DatabaseId), (a.BreedTypeId, a.Age, a.OwnerId)));
            // 200 tokens after AddCurrency minus the 150 price leaves 50.
            Assert.Equal(50, f.ServerUser(client).Tokens);
        }

        [Fact]
        public void FindWildAnimalTakesACatchAndWithoutOneIsRefused()
        {
            GameState client = Rancher("pcat");
            // A new rancher has no catches, so the first attempt is refused.
            Assert.Equal("You can't catch any more wild horses.", Send(client, Comm("FindWildAnimal", "speciesid", "1")).Msg);

            // After one unit of currency type 50001 is added, one catch succeeds and the following
            // attempt is refused again.
            f.Send(client, Comm("AddCurrency", "currencytypeid", "50001", "quantity", "1"));
            Animal caught = ((AnimalFull)Send(client, Comm("FindWildAnimal", "speciesid", "1")).Data).Data;
            // The catch has the test breed and is saved under the catcher.
            Assert.Equal((Breed, client.user.DatabaseId), (caught.BreedTypeId, Stored(caught.Id).OwnerId));
            Assert.Equal("You can't catch any more wild horses.", Send(client, Comm("FindWildAnimal", "speciesid", "1")).Msg);
        }

        [Fact]
        public void FindWildAnimalInWorldCatchesAWildAnimalOfTheZoneRoom()
        {
            GameState client = Rancher("pdan");
            f.Send(client, Comm("AddCurrency", "currencytypeid", "50001", "quantity", "1"));
            IRoomManager manager = Server.Program.CreateRoomManager("Pelnevik");
            // Port 0 asks the operating system for a free loopback port, which server.Port then
            // reports to the client.
            RealtimeServer server = new RealtimeServer(manager, new IPEndPoint(IPAddress.Loopback, 0));
            Assert.True(server.Start(f.Server));
            // Results arrive on the client's callback, so they are collected in a concurrent queue
            // that the test polls.
            ConcurrentQueue<Result> got = new ConcurrentQueue<Result>();
            CommandResultClient room = new CommandResultClient();
            try
            {
                // The query string places the character as client and owner of room Wild1 in world
                // 1, zone 1; the manager is then asked for that room by name.
                room.StartCommandResponse("127.0.0.1", server.Port, client.ch.Id, "clientid=" + client.ch.Id + "&roomid=Wild1&worldid=1&zoneid=1&ownerid=" + client.ch.Id,
                    (c, results) => { foreach (Result r in results) got.Enqueue(r); });
                // The room is only inspected once LoadZonePlayer has arrived; WaitFor returning
                // false fails the test here.
                Assert.True(WaitFor(() => got.Any(r => r.Name == "LoadZonePlayer")));
                PelnevikGameRoom zone = Assert.IsType<PelnevikGameRoom>(manager.GetRoom("Wild1"));
                // A wild animal is one carried by a monster's generation data with a negative id;
                // First throws if the room holds none.
                Animal wild = zone.Monsters.Values.Select(m => (m.GenData as PelnevikMonsterGenData)?.Animal).First(a => a != null && a.Id < 0);

                Command find = Comm("FindWildAnimalInWorld", "speciesid", "1");
                // The catch command carries the wild animal itself as Data, and the last assert
                // expects the caught animal to keep its id.
                find.Data = DomainSerializer.MakeCopy(wild);
                room.SendCommands(new List<Command>() { find });
                Assert.True(WaitFor(() => got.Any(r => r.Data is AnimalFull)));

                Animal caught = ((AnimalFull)got.First(r => r.Data is AnimalFull).Data).Data;
                // The catch belongs to the rancher and is flagged WildCaught.
                Assert.Equal((client.user.DatabaseId, true), (caught.OwnerId, caught.HasFlag(AnimalFlags.WildCaught)));
                Assert.Equal(caught.Id, wild.Id);
            }
            finally
            {
                // Shutting both down in finally stops client and server even when an assert fails,
                // so neither outlives the test.
                room.Shutdown();
                server.Shutdown();
            }
        }

        [Fact]
        public void BreedAnimalsRefusesWithoutABreedingAndForParentsTheRulesRefuse()
        {
            GameState client = Rancher("peve");
            Animal bessie = Claim(client);
            Animal[] pair = FoundationPair(client);
            // Without a breeding available the request is refused before any check on the parents.
            Assert.Equal("You aren't a subscriber or don't have any breedings left!",
                Send(client, Comm("BreedAnimals", "motherid", Id(bessie), "fatherid", Id(pair[0]))).Msg);

            // One unit of currency type 100001 lets the request reach the parent checks.
            f.Send(client, Comm("AddCurrency", "currencytypeid", "100001", "quantity", "1"));
            // The stallion is only 24 months old, so the age check refuses it.
            Assert.Equal("Father: Animal is not old enough to breed", Send(client, Comm("BreedAnimals", "motherid", Id(bessie), "fatherid", Id(pair[0]))).Msg);
            // The mare is also 24 months old, yet the refusal names her sex, so the sex check
            // comes before the age check.
            Assert.Equal("Father: This father is not male", Send(client, Comm("BreedAnimals", "motherid", Id(bessie), "fatherid", Id(pair[1]))).Msg);
            // Refused breedings add no foal: Bessie and the pair make three animals.
            Assert.Equal(3, Send(client, Comm("LoadCurrentUserAnimals")).Data is IList<AnimalFull> list ? list.Count : -1);
        }

        [Fact]
        public void BreedAnimalsGivesAFoalOfTheBreedThatLoadChildrenListsOnceBorn()
        {
            GameState client = Rancher("pfay");
            Animal bessie = Claim(client);
            Animal stallion = FoundationPair(client)[0];
            // Two units, so the second breeding is refused for the pregnancy and not for lacking a
            // breeding.
            f.Send(client, Comm("AddCurrency", "currencytypeid", "100001", "quantity", "2"));
            // Twelve turns take the stallion from 24 to 36 months, old enough to father a foal
            // here.
            f.Send(client, Turns(12));

            Animal foal = ((AnimalFull)Send(client, Comm("BreedAnimals", "motherid", Id(bessie), "fatherid", Id(stallion))).Data).Data;
            // The foal starts at the service's BirthFoalAge and takes its parents' breed.
            Assert.Equal((bessie.Id, stallion.Id, Breed, (short)AnimalBreedingService.BirthFoalAge), (foal.MotherId, foal.FatherId, foal.BreedTypeId, foal.Age));
            // both parents are of the breed: each stat is the breed's, give or take the breeding's spread
            Assert.All(foal.Stats, s => Assert.InRange(s.Base, BreedBase(s.AnimalStatTypeId) - 0.25f, BreedBase(s.AnimalStatTypeId) + 0.5f));
            // The mother's BreedingVal is set to the pregnancy length.
            Assert.Equal(AnimalBreedingService.Pregduration, Stored(bessie.Id).BreedingVal);
            Assert.Equal("Mother: Animal is currently pregnant", Send(client, Comm("BreedAnimals", "motherid", Id(bessie), "fatherid", Id(stallion))).Msg);

            // Before the birth the mother has no children listed.
            Assert.Empty(Send(client, Comm("LoadChildren", "animalid", Id(bessie))).Data as IList<Animal>);
            f.Send(client, Turns(12));
            // After another twelve turns the foal is listed once as the stallion's child.
            Assert.Equal(foal.Id, (Send(client, Comm("LoadChildren", "animalid", Id(stallion))).Data as IList<Animal>).Single().Id);
        }

        [Fact]
        public void TrainAnimalRaisesTheTrainedStatOncePerTurn()
        {
            GameState client = Rancher("pgus");
            Animal bessie = Claim(client);
            AnimalStat speed = bessie.GetStat(AnimalStatType.Speed);

            Animal trained = (Animal)Send(client, Comm("TrainAnimal", "animalid", Id(bessie), "trainingtypeid", "1")).Data;
            // base amount 1 times (1 + the training's scale 1 + the breed's 1), scaled by breed base / stat
            Assert.Equal(3f * BreedBase(AnimalStatType.Speed) / speed.Base, trained.GetStat(AnimalStatType.Speed).Bonus, 3);
            // Training type 1 leaves Agility's current value unchanged.
            Assert.Equal(bessie.GetStat(AnimalStatType.Agility).Curr, trained.GetStat(AnimalStatType.Agility).Curr);
            // Each training costs 10 energy.
            Assert.Equal(bessie.Energy - 10, Stored(bessie.Id).Energy);

            Result twice = Send(client, Comm("TrainAnimal", "animalid", Id(bessie), "trainingtypeid", "1"));
            // A second training within the same turn fails.
            Assert.Equal((false, "Failed to train animal"), (twice.Ok, twice.Msg));
            f.Send(client, Comm("TakeAnimalTurn"));
            // After a turn the same training succeeds again and raises the speed bonus further.
            Assert.True(((Animal)Send(client, Comm("TrainAnimal", "animalid", Id(bessie), "trainingtypeid", "1")).Data).GetStat(AnimalStatType.Speed).Bonus > trained.GetStat(AnimalStatType.Speed).Bonus);
        }

        [Fact]
        public void TakeAnimalTurnAgesEachAnimalAMonth()
        {
            GameState client = Rancher("phal");
            Animal bessie = Claim(client);
            Result turn = Send(client, Comm("TakeAnimalTurn"));
            // The turn's message reports each animal's new age by name and id.
            Assert.Contains("Bessie [" + bessie.Id + "] is 181 Mo. old", turn.Msg);
            Assert.Equal(181, Stored(bessie.Id).Age);
        }

        [Fact]
        public void MoveAnimalSendsAnAnimalToTheWildWhereItGetsNoTurnsAndBack()
        {
            GameState client = Rancher("pida");
            Animal bessie = Claim(client);
            // MoveAnimal toggles: this first call sends Bessie to the wild, the second brings her
            // back.
            Assert.Equal("Animal Moved", Send(client, Comm("MoveAnimal", "animalid", Id(bessie))).Msg);
            f.Send(client, Comm("TakeAnimalTurn"));
            // While in the wild a turn leaves her age at 180.
            Assert.Equal(((short)180, true), (Stored(bessie.Id).Age, Stored(bessie.Id).HasFlag(Animal.INTHEWILD)));

            Send(client, Comm("MoveAnimal", "animalid", Id(bessie)));
            f.Send(client, Comm("TakeAnimalTurn"));
            // Back home, the next turn ages her to 181.
            Assert.Equal(181, Stored(bessie.Id).Age);
        }

        [Fact]
        public void NameAnimalRenamesOnlyToANameOfThreeToFortyLetters()
        {
            GameState client = Rancher("pjon");
            Animal bessie = Claim(client);
            // Two letters is below the three-letter minimum.
            Assert.Equal("Name must be between 3 and 40 characters.", Send(client, Comm("NameAnimal", "animalid", Id(bessie), "name", "Bo")).Msg);
            Assert.Equal("Animal name changed", Send(client, Comm("NameAnimal", "animalid", Id(bessie), "name", "Daisy")).Msg);
            Assert.Equal("Daisy", Stored(bessie.Id).Name);
        }

        [Fact]
        public void RideAnimalMountsTheCharacterOnTheAnimal()
        {
            GameState client = Rancher("pkim");
            Animal bessie = Claim(client);
            PelnevikMonsterGenData ride = (PelnevikMonsterGenData)Send(client, Comm("RideAnimal", "animalid", Id(bessie))).Data;
            // The ride data is keyed by the character's id and carries the animal.
            Assert.Equal((client.ch.Id, bessie.Id), (ride.Id, ride.Animal.Id));
            // The riding animal id is saved on the character, read back through the character
            // service.
            Assert.Equal(bessie.Id, ((PelnevikCharacter)f.Server.fact.GetInstance<ICharacterService>().Load(client.ch.Id, f.Server.repoFact)).CurrentRidingAnimalId);
        }

        [Fact]
        public void LoadUserAnimalsAndLoadCurrentUserAnimalsListTheOwnersAnimals()
        {
            GameState ann = Rancher("plea");
            Animal bessie = Claim(ann);
            GameState bob = Rancher("pmax");

            // Any user can list another rancher's animals by user id.
            Assert.Equal(bessie.Id, (Send(bob, Comm("LoadUserAnimals", "userid", ann.user.DatabaseId.ToString())).Data as IList<Animal>).Single().Id);
            // LoadCurrentUserAnimals answers for the caller only, and the second rancher owns
            // nothing.
            Assert.Empty(Send(bob, Comm("LoadCurrentUserAnimals")).Data as IList<AnimalFull>);
            // Its result also fills the caller's own fullAnimals list.
            Send(ann, Comm("LoadCurrentUserAnimals"));
            Assert.Equal(bessie.Id, ann.fullAnimals.Single().Data.Id);
        }

        [Fact]
        public void MarketAnimalListsASaleThatBuyAnimalPaysTheSellerFor()
        {
            GameState ann = Rancher("pned");
            Animal[] pair = FoundationPair(ann);
            // Price 200 with issale 1 lists the mare for sale.
            Assert.Equal("Animal on Marketplace.", Send(ann, Comm("MarketAnimal", "animalid", Id(pair[1]), "price", "200", "issale", "1")).Msg);
            Command search = Comm("GlobalSearch");
            // Price > 0 and OwnerId equal to the seller select the seller's listed animals; only
            // the mare is listed.
            search.Data = new List<QueryParams>() { new QueryParams("Price", 0, ">"), new QueryParams("OwnerId", ann.user.DatabaseId, "=") };
            Assert.Equal(pair[1].Id, (Send(ann, search).Data as IList<Animal>).Single().Id);

            GameState bob = Rancher("pola");
            Animal bought = ((AnimalFull)Send(bob, Comm("BuyAnimal", "animalid", Id(pair[1]), "ownerid", ann.user.DatabaseId.ToString())).Data).Data;
            // After the sale the buyer owns it and the stored price is back to 0, taking it off
            // the market.
            Assert.Equal((bob.user.DatabaseId, 0L), (Stored(bought.Id).OwnerId, Stored(bought.Id).Price));
            // The buyer's 1000 minus the 200 price leaves 800.
            Assert.Equal(800, Money(bob));
            // A second purchase of the same listing is refused.
            Assert.Equal("Animal must have been sold already.", Send(bob, Comm("BuyAnimal", "animalid", Id(pair[1]), "ownerid", ann.user.DatabaseId.ToString())).Msg);

            // the seller's money comes with her next request
            f.Send(ann, Comm("LoadCurrentUserAnimals"));
            // The seller's 1000 plus the 200 price gives 1200 once credited.
            Assert.Equal(1200, Money(ann));
        }

        [Fact]
        public void BuyStudPaysTheFeeOfAStudListingButTheStallionStaysWithItsOwner()
        {
            GameState ann = Rancher("ppia");
            Animal stallion = FoundationPair(ann)[0];
            // isstud 1 marks the listing as a stud service with a fee of 100.
            Send(ann, Comm("MarketAnimal", "animalid", Id(stallion), "price", "100", "issale", "1", "isstud", "1"));

            GameState bob = Rancher("pqin");
            // A stud listing cannot be bought outright.
            Assert.Equal("Animal is for Stud, not Sale", Send(bob, Comm("BuyAnimal", "animalid", Id(stallion), "ownerid", ann.user.DatabaseId.ToString())).Msg);
            Assert.Equal(stallion.Id, ((Animal)Send(bob, Comm("BuyStud", "animalid", Id(stallion))).Data).Id);
            // The buyer pays the 100 fee, 1000 to 900, while the stallion stays with its owner.
            Assert.Equal((900L, ann.user.DatabaseId), (Money(bob), Stored(stallion.Id).OwnerId));
            f.Send(ann, Comm("LoadCurrentUserAnimals"));
            // The owner's 1000 plus the fee gives 1100 after her next request.
            Assert.Equal(1100, Money(ann));
        }

        [Fact]
        public void ReleaseAnimalGivesTheAnimalUp()
        {
            GameState client = Rancher("pray");
            Animal bessie = Claim(client);
            Send(client, Comm("ReleaseAnimal", "animalid", Id(bessie)));
            // The release clears the client's own list at once.
            Assert.Empty(client.fullAnimals);
            // A released animal is handed to the retirement owner id.
            Assert.Equal(PelnevikUserService.RetirementOwnerId, Stored(bessie.Id).OwnerId);
            // Ownership has moved, so a second release fails the owner check.
            Assert.Equal("Invalid Owner", Send(client, Comm("ReleaseAnimal", "animalid", Id(bessie))).Msg);
        }

        [Fact]
        public void LoadWorldAndZoneOfAnotherRanchShowsItsAnimals()
        {
            GameState ann = Rancher("psam");
            Animal bessie = Claim(ann);
            GameState bob = Rancher("ptom");
            // A player's ranch room is named Ranch followed by the owner's user id, in the
            // player-ranch zone of world 1.
            Result res = Send(bob, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", PelnevikWorldService.PlayerRanchZoneId.ToString(), "roomid", "Ranch" + ann.user.DatabaseId));
            PelnevikWorldAndZoneData data = Assert.IsType<PelnevikWorldAndZoneData>(res.Data);
            Assert.Equal((1, PelnevikWorldService.PlayerRanchZoneId), (data.WorldData.Id, data.ZoneData.Id));
            // The visitor sees the owner's animal among the visiting animals.
            Assert.Equal(bessie.Id, data.VisitingAnimals.Single().Id);
        }

        [Fact]
        public void CreateEventIsForSubscribersAndCostsAFifthOfThePurse()
        {
            GameState host = Rancher("puma");
            Command create = Comm("CreateEvent");
            create.Data = new Event() { Name = "Spring Derby", Purse = 500, EventTypeId = EventType.Racing };
            // Without a subscription the request is refused.
            Assert.Equal("Free accounts can not create events", Send(host, create).Msg);

            Subscribe(host);
            Event ev = CreateEvent(host, "Spring Derby", 500);
            // A purse of 500 gives an entry fee of 50, a tenth of the purse.
            Assert.Equal((host.user.DatabaseId, 50), (ev.HostId, ev.EntryFee));
            Assert.True(ev.Id > 0);
            // Creating costs a fifth of the purse: 1000 minus 100 leaves 900.
            Assert.Equal(900, Money(host));
        }

        [Fact]
        public void EnterEventScoresTheAnimalOnTheEventsStatsAndTakesTheFee()
        {
            GameState host = Rancher("pval");
            Subscribe(host);
            Event ev = CreateEvent(host, "Sprint Cup", 100);
            GameState rider = Rancher("pwes");
            Animal bessie = Claim(rider);

            EventEntry entry = (EventEntry)Send(rider, Comm("EnterEvent", "animalid", Id(bessie), "eventid", ev.Id.ToString())).Data;
            // Racing scores speed at scale 1, then two draws of 0.9 to 1.1
            float speed = bessie.GetStat(AnimalStatType.Speed).Curr;
            // 0.81 and 1.21 are 0.9 squared and 1.1 squared; the extra 1 either side covers
            // truncation to int, so a speed of 50 allows 39 to 61.
            Assert.InRange(entry.Score, (int)(0.81f * speed) - 1, (int)(1.21f * speed) + 1);
            // A purse of 100 gives a fee of 10, so the rider goes from 1000 to 990.
            Assert.Equal(990, Money(rider));
            Assert.Equal(1, Stored(bessie.Id).Entries);
            // One entry per rancher per event.
            Assert.Equal("You've already entered an animal into this event.",
                Send(rider, Comm("EnterEvent", "animalid", Id(bessie), "eventid", ev.Id.ToString())).Msg);
        }

        [Fact]
        public void AnEventIsFoundBySearchAndLoadsWithItsEntries()
        {
            GameState host = Rancher("pxia");
            Subscribe(host);
            Event ev = CreateEvent(host, "Autumn Classic", 100);
            GameState rider = Rancher("pyan");
            Animal bessie = Claim(rider);
            Send(rider, Comm("EnterEvent", "animalid", Id(bessie), "eventid", ev.Id.ToString()));

            Command search = Comm("SearchEvents");
            // The search takes an Event as a filter, and part of the name is enough to match.
            search.Data = new Event() { Name = "Autumn" };
            Assert.Equal(ev.Id, (Send(rider, search).Data as IList<Event>).Single().Id);
            // an event with no level limit covers any level searched for
            search.Data = new Event() { Name = "Autumn", MinLevel = 3 };
            Assert.Equal(ev.Id, (Send(rider, search).Data as IList<Event>).Single().Id);
            // The full load brings the event with its entries.
            EventFull full = (EventFull)Send(rider, Comm("LoadFullEvent", "eventid", ev.Id.ToString())).Data;
            Assert.Equal((ev.Id, bessie.Id), (full.Data.Id, full.Entries.Single().AnimalId));
            // Events are also listed by the host's user id.
            Assert.Equal(ev.Id, (Send(rider, Comm("LoadUserEvents", "userid", host.user.DatabaseId.ToString())).Data as IList<Event>).Single().Id);
            // an animal's entries come back under the name SearchEvents
            Result entries = f.Send(rider, Comm("LoadAnimalEvents", "animalid", Id(bessie))).Single();
            Assert.Equal(("SearchEvents", ev.Id), (entries.Name, (entries.Data as IList<EventEntry>).Single().EventId));
        }
    }
}
