using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Domain;
using Domain.Guilds;
using Domain.Pelnevik;

namespace Client
{
    /// <summary>
    /// The data that the screens (GuildCreate, GuildApply, GuildShow, the event and search
    /// screens) would build, made from a typed line that carries none, and the ids of what comes
    /// back that later lines name.
    /// </summary>
    public static class ScreenData
    {
        /// <summary>
        /// Sets comm.Data for CreateGuild, ApplyToGuild, SetGuildInfo, SetGuildTiers, CreateEvent,
        /// SearchEvents and GlobalSearch from the typed values.
        /// </summary>
        public static void Fill(GameState gs, Command comm)
        {
            if (comm.Data != null || gs.user == null)
                return;
            IGuildDataService guilds = gs.fact.GetInstance<IGuildDataService>();
            if (comm.Name == "CreateGuild" && guilds != null)
            {
                Guild guild = guilds.NewGuild();
                guild.Name = comm.GetVar("name");
                guild.GuildTypeId = comm.GetInt("guildtypeid");
                guild.OwnerId = gs.user.DatabaseId;
                guild.OwnerName = gs.user.Name;
                comm.Data = guild;
            }
            else if (comm.Name == "ApplyToGuild" && guilds != null)
            {
                GuildApplication app = guilds.NewApp();
                app.GuildId = comm.GetLong("guildid");
                app.UserId = gs.user.DatabaseId;
                app.Message = comm.GetVar("message");
                if (app is PelnevikGuildApplication)
                    ((PelnevikGuildApplication)app).AnimalId = comm.GetLong("animalid");
                comm.Data = app;
            }
            else if (comm.Name == "SetGuildInfo" || comm.Name == "SetGuildTiers")
            {
                FullGuild shown = LastShown(gs, comm.GetLong("guildid"));
                if (shown == null)
                    return;
                if (comm.Name == "SetGuildInfo")
                {
                    shown.Data.MessageOfTheDay = comm.GetVar("motd");
                    comm.Data = shown.Data;
                    return;
                }
                GuildTier tier = shown.Tiers.FirstOrDefault(t => t.Tier == comm.GetInt("tier"));
                if (tier == null)
                    return;
                if (comm.GetVar("name") != "")
                    tier.Name = comm.GetVar("name");
                if (comm.GetVar("flags") != "")
                    tier.Flags = comm.GetInt("flags");
                comm.Data = new List<GuildTier>() { tier };
            }
            else if (comm.Name == "CreateEvent" || comm.Name == "SearchEvents")
            {
                // the fields that PelnevikEventService and its data service read
                Event ev = new Event() { Name = comm.GetVar("name"), HostName = comm.GetVar("hostname"), Purse = comm.GetLong("purse"),
                    EntryFee = comm.GetInt("entryfee"), EventTypeId = comm.GetInt("eventtypeid"), ClassTypeId = comm.GetInt("classtypeid"),
                    BreedTypeId = comm.GetInt("breedtypeid"), MinLevel = comm.GetInt("minlevel"), MaxLevel = comm.GetInt("maxlevel"),
                    Completed = comm.GetBool("completed") };
                comm.Data = ev;
            }
            else if (comm.Name == "GlobalSearch")
            {
                comm.Data = comm.Keys.Select(k => new QueryParams(k, comm.GetVar(k))).ToList();
            }
        }

        /// <summary>
        /// The guild of that id as the GuildShow screen was last shown it.
        /// </summary>
        static FullGuild LastShown(GameState gs, long guildId)
        {
            ClientScreenService screens = gs.fact.GetInstance<IScreenService>() as ClientScreenService;
            if (screens == null)
                return null;
            lock (screens.Shown)
                return screens.Shown.Select(s => s.Value as FullGuild).LastOrDefault(g => g != null && g.Data != null && g.Data.Id == guildId);
        }

        /// <summary>
        /// " id" of an animal, a guild or an event (also in their full forms), " id id ..." of a
        /// list of them; "" for other data.
        /// </summary>
        public static string Ids(object data)
        {
            IList list = data as IList;
            if (list != null && !(data is string))
                return string.Concat(list.Cast<object>().Select(Ids));
            object id = data is AnimalFull ? ((AnimalFull)data).Data : data is FullGuild ? ((FullGuild)data).Data
                : data is EventFull ? ((EventFull)data).Data : data;
            id = id is Animal ? ((Animal)id).Id : id is Guild ? ((Guild)id).Id : id is Event ? (object)((Event)id).Id : null;
            return id == null ? "" : " " + id;
        }
    }
}
