using System;

namespace Domain.Guilds {

    [Serializable]
    public class GuildTier : ILongId {

        public long Id { get; set; }

        public string Name { get; set; }

        public int Tier { get; set; }

        public long GuildId { get; set; }

        /// <summary>
        /// Bits of the actions members at this tier may perform; -1 allows all of them.
        /// </summary>
        public int Flags { get; set; }

        public void BeforeDBSave() {

        }

        public void AfterDBLoad() {

        }
    }
}
