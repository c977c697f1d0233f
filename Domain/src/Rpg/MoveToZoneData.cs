/*
 * Carries a zone move: the monster, an entrance name, a callback, target world and zone ids, and a
 * world stub. SetupExtraData does nothing here and can be overridden by subclasses.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class MoveToZoneData
	{
		public IMonster ch { get; set; }
		public string entrance { get; set; }
		public GameStateObjectDelegate callback { get; set; }

		public int WorldId { get; set; }
		public int ZoneId { get; set; }
        public StubWorldObject WorldStub { get; set; }

        public MoveToZoneData()
        {
        }

		public virtual void SetupExtraData(GameState gs, IWorldMonster monster)
		{

		}
	}
}
