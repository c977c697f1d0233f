using System;
using System.Collections.Generic;

namespace Domain.Guilds {

    /// <summary>
    /// A guild with its members, tiers and pending applications, as ShowGuild sends it.
    /// </summary>
    [Serializable]
    public class FullGuild {

        public Guild Data { get; set; }

        public IList<GuildMember> Members { get; set; }

        public IList<GuildTier> Tiers { get; set; }

        public IList<GuildApplication> Applications { get; set; }

        /// <summary>
        /// The lists start empty; Data stays null until a guild is loaded.
        /// </summary>
        public FullGuild() {
            Members = new List<GuildMember>();
            Tiers = new List<GuildTier>();
            Applications = new List<GuildApplication>();
        }
    }
}
