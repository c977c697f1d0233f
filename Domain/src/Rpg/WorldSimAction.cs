/*
 * Records one player action for the world simulation: who did it, its type, the target entity,
 * quantity, level, time, and where it happened.
 */
using System;

namespace Domain.Rpg {
    [Serializable]
	public class WorldSimAction {
        public string UserId { get; set; }
		public string CharacterId { get; set; }
		public int CharacterLevel { get; set; }
        public string CharacterName { get; set; }

        public int WorldSimActionTypeId { get; set; }
		public int EntityTypeId { get; set; }
		public int EntityKey { get; set; }
		public int Quantity { get; set; }
		public int ActionLevel { get; set; }
		public DateTime ActionTime { get; set; }

		public int WorldId { get; set; }
		public int ZoneId { get; set; }
        public int FactionId { get; set; }
        public int LocationId { get; set; }

        /// <summary>
        /// Stamps the time, world and zone from gs and the identity fields from ch. A null gs or ch
        /// leaves everything untouched, and a missing world or zone keeps its current id. Type,
        /// entity, quantity, faction and location are left to the caller.
        /// </summary>
        public void SetupBasicData(GameState gs, Character ch)
        {
            if (gs == null || ch == null)
                return;

            ActionTime = DateTime.UtcNow;
            if (gs.world != null)
            {
                WorldId = gs.world.Id;
            }
            if (gs.zone != null)
            {
                ZoneId = gs.zone.Id;
            }
			CharacterId = ch.Id;
			CharacterLevel = ch.Level;
            CharacterName = ch.Name;
            UserId = ch.UserId;
        }
	}
}
