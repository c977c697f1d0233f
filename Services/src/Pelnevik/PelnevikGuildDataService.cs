/*
 * Stores Pelnevik guild data by adding guild-animal links to the generic guild data service. Each
 * link is a PelnevikGuildAnimal row holding a GuildId and an AnimalId, read and written through
 * the repository that gs.repoFact finds for that type. Guild applications can name an animal in
 * the same way. LoadFullGuild attaches a guild's links as its Animals, and two raw query fragments
 * find guilds by animal or by the animals' owner. PelnevikGuildService calls these methods to
 * admit, remove and list animals.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Domain;
using Domain.Rpg;
using Domain.Guilds;
using Services.Guilds;
using Domain.Pelnevik;

namespace Services.Pelnevik
{
    public class PelnevikGuildDataService : GuildDataService<PelnevikFullGuild, PelnevikGuild, PelnevikGuildMember, PelnevikGuildTier, PelnevikGuildApplication>, IPelnevikGuildDataService
    {
        public PelnevikGuildAnimal NewAnimal()
        {
            return new PelnevikGuildAnimal();
        }

        /// <summary>
        /// Returns false without touching the repository when gs, its repository factory or the
        /// link is null; otherwise it returns the repository's Save result.
        /// </summary>
        public bool SaveGuildAnimal(GameState gs, PelnevikGuildAnimal a)
        {
            PelnevikGuildAnimal animal = a;

            if (gs == null || gs.repoFact == null || animal == null)
                return false;

            IQueryRepository<PelnevikGuildAnimal> repo = gs.repoFact.Find<PelnevikGuildAnimal>() as IQueryRepository<PelnevikGuildAnimal>;

            // A new link gets its row id first, as SaveGuildObject does; otherwise every link is row 0.
            if (animal.Id < 1)
                animal.Id = repo.CreateNewRowId(animal, 0);

            return repo.Save(animal);
        }

        /// <summary>
        /// Id 2, "Horse", is the only guild type that PelnevikGuildService.AdmitGuildAnimalComm
        /// lets animals join.
        /// </summary>
        public override IList<NameValue> GetGuildTypeList()
        {
            List<NameValue> list = new List<NameValue>();
            list.Add(new NameValue() { Name = "Any", Id = 0 });
            list.Add(new NameValue() { Name = "Player", Id = 1 });
            list.Add(new NameValue() { Name = "Horse", Id = 2 });
            return list;
        }

        public bool DeleteGuildAnimal(GameState gs, PelnevikGuildAnimal a)
        {
            PelnevikGuildAnimal animal = a;

            if (gs == null || gs.repoFact == null || animal == null)
                return false;

            IQueryRepository<PelnevikGuildAnimal> repo = gs.repoFact.Find<PelnevikGuildAnimal>() as IQueryRepository<PelnevikGuildAnimal>;

            return repo.Delete(animal);
        }

        public override FullGuild LoadFullGuild(GameState gs, long Id)
        {
            // The base result must be a PelnevikFullGuild; any other type, or a missing guild,
            // gives null.
            PelnevikFullGuild guild = base.LoadFullGuild(gs, Id) as PelnevikFullGuild;

            if (guild == null)
                return null;

            if (gs == null || gs.repoFact == null)
                return null;

            IQueryRepository<PelnevikGuildAnimal> repo = gs.repoFact.Find<PelnevikGuildAnimal>() as IQueryRepository<PelnevikGuildAnimal>;

            // The link rows that LoadAll returns for the guild id, passed as a string, become
            // guild.Animals, which PelnevikGuildService.IsGuildMember later compares with the
            // user's animals.
            IList<PelnevikGuildAnimal> animals = repo.LoadAll(Id.ToString());

            guild.Animals = animals;

            return guild;
        }

        public IList<PelnevikGuildAnimal> GetGuildAnimals(GameState gs, long guildId)
        {
            return GetGuildList<PelnevikGuildAnimal, PelnevikGuildAnimal>(gs, guildId);
        }

        /// <summary>
        /// Looks up the link for one guild and one animal with two equality filters and returns the
        /// first row. It returns null when no row matches or gs is unusable, and
        /// AdmitGuildAnimalComm refuses duplicates when the result is not null.
        /// </summary>
        public PelnevikGuildAnimal GetGuildAnimal(GameState gs, long guildId, long animalId)
        {
            if (gs == null || gs.repoFact == null)
                return null;

            IQueryRepository<PelnevikGuildAnimal> repo = gs.repoFact.Find<PelnevikGuildAnimal>() as IQueryRepository<PelnevikGuildAnimal>;

            List<QueryParams> queryParams = new List<QueryParams>();
            queryParams.Add(new QueryParams("GuildId", guildId, "="));
            queryParams.Add(new QueryParams("AnimalId", animalId, "="));

            IList<PelnevikGuildAnimal> animals = repo.LoadQuery(queryParams);

            if (animals != null && animals.Count > 0)
            {
                return animals[0];
            }

            return null;
        }

        /// <summary>
        /// Uses the same two-filter lookup on applications and returns the first application that
        /// names this guild and animal, or null.
        /// </summary>
        public PelnevikGuildApplication GetGuildAnimalApplication(GameState gs, long guildId, long animalId)
        {
            if (gs == null || gs.repoFact == null)
                return null;

            IQueryRepository<PelnevikGuildApplication> repo = gs.repoFact.Find<PelnevikGuildApplication>() as IQueryRepository<PelnevikGuildApplication>;

            List<QueryParams> queryParams = new List<QueryParams>();
            queryParams.Add(new QueryParams("GuildId", guildId, "="));
            queryParams.Add(new QueryParams("AnimalId", animalId, "="));

            IList<PelnevikGuildApplication> apps = repo.LoadQuery(queryParams);

            if (apps != null && apps.Count > 0)
            {
                return apps[0];
            }

            return null;
        }

        public IList<Guild> GetAnimalGuilds(GameState gs, long animalId)
        {
            if (gs == null || gs.repoFact == null)
            {
                return new List<Guild>();
            }

            IQueryRepository<PelnevikGuild> repo = gs.repoFact.Find<PelnevikGuild>() as IQueryRepository<PelnevikGuild>;

            // The fragment stops after m.AnimalId and refers to g, the guild alias of the
            // surrounding query; QueryOnOneField receives the animal id as a separate string
            // value.
            string queryString = "Id in (Select m.GuildId as Id from PelnevikGuildAnimals m where m.GuildId=g.Id and m.AnimalId";
            IList<PelnevikGuild> guilds = repo.QueryOnOneField(queryString, animalId.ToString(), true);

            IList<Guild> other = ListUtils.ConvertFrom<PelnevikGuild, Guild>(guilds);

            return other;
        }

        public IList<Guild> GetUserAnimalGuilds(GameState gs, long userId)
        {
            if (gs == null || gs.repoFact == null)
            {
                return new List<Guild>();
            }

            IQueryRepository<PelnevikGuild> repo = gs.repoFact.Find<PelnevikGuild>() as IQueryRepository<PelnevikGuild>;

            // Same form, but it joins Animals, so a guild matches when any of its links points at
            // an animal whose OwnerId is the given user.
            string queryString = "Id in (Select m.GuildId as Id from PelnevikGuildAnimals m INNER JOIN Animals a ON m.AnimalId=a.Id where m.GuildId=g.Id and a.OwnerId";
            IList<PelnevikGuild> guilds = repo.QueryOnOneField(queryString, userId.ToString(), true);

            // Converting to the base Guild type lets GetUserGuildsComm merge this list with the
            // GetUserGuilds results.
            IList<Guild> other = ListUtils.ConvertFrom<PelnevikGuild, Guild>(guilds);

            return other;
        }
    }
}
