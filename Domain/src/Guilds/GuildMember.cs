using System;

namespace Domain.Guilds {

    [Serializable]
    public class GuildMember : ILongId {

        public long Id { get; set; }

        public long UserId { get; set; }

        public long GuildId { get; set; }

        /// <summary>
        /// The member's GuildTier.Tier in this guild. Tier 1 is the founder's tier.
        /// </summary>
        public int Tier { get; set; }

        public string Name { get; set; }

        public string GuildName { get; set; }

        public string TierName { get; set; }

        public void BeforeDBSave() {

        }

        public void AfterDBLoad() {

        }
    }
}
