/*
 * Defines Pelnevik guild types. Only the application adds members: the applying animal's id and
 * its name.
 */
using Domain.Guilds;

namespace Domain.Pelnevik
{
    public class PelnevikGuild : Guild
    {
    }

    public class PelnevikGuildApplication : GuildApplication
    {
        public long AnimalId { get; set; }
        [SkipSQLSave] public string AnimalName { get; set; }
    }

    public class PelnevikGuildTier : GuildTier
    {
    }

    public class PelnevikGuildMember : GuildMember
    {
    }
}
