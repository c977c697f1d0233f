/*
 * Serializable request to join a guild: the applying user (UserId, Name), the target guild
 * (GuildId, GuildName) and a free-text message.
 */
using System;

namespace Domain.Guilds {

    [Serializable]
    public class GuildApplication : ILongId {

        public long Id { get; set; }

        public long GuildId { get; set; }

        public string Name { get; set; }

        public string Message { get; set; }

        public long UserId { get; set; }

        public string GuildName { get; set; }

        public void BeforeDBSave() {

        }

        public void AfterDBLoad() {

        }
    }
}
