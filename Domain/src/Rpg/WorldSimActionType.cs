/*
 * Action type record with id constants for kill, items, build, heal, morale and environment, with
 * 0 meaning none. Its Importance value defaults to 1.
 */
using System;

namespace Domain.Rpg
{
	public class WorldSimActionType : IIndexedGameItem
	{
		public const int None = 0;
		public const int Kill = 1;
		public const int Items = 2;
		public const int Build = 3;
		public const int Heal = 4;
		public const int Morale = 5;
		public const int Environment = 6;

		public int Id { get; set; }
        public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		public int Importance { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }

		public WorldSimActionType()
        {
			Importance = 1;
        }
	}
}
