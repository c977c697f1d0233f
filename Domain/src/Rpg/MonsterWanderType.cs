/*
 * Serializable wander-behaviour record with id constants for none, stay near spawn, stationary,
 * random, and explore without wandering. It has the usual id, name, text, art and version fields,
 * and the constructor sets nothing.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class MonsterWanderType : IIndexedGameItem
	{
		public const int None = 0;
		public const int StayNearSpawn = 1;
		public const int Stationary = 2;
		public const int MyRandom = 3;
		public const int ExploreDoesNotWander = 4;


        public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }

		public MonsterWanderType()
        {
        }
	}
}
