using System;

namespace Domain.Guilds {

    [Serializable]
    public class Guild : ILongId {

        public long Id { get; set; }

        public string Name { get; set; }

        public long OwnerId { get; set; }

        public string OwnerName { get; set; }

        public int GuildTypeId { get; set; }

        public string MessageOfTheDay { get; set; }

        /// <summary>
        /// The guild vault, changed through IQueryRepository.AddAmount on the "Money" field.
        /// </summary>
        public long Money { get; set; }

        public void BeforeDBSave() {

        }

        public void AfterDBLoad() {

        }
    }
}
