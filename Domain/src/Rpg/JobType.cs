/*
 * Serializable job definition with id constants for the built-in jobs. Ids 1 to 6 carry inline
 * notes on their role, while 7 to 17 do not. Each job names a monster wander type id and the spell
 * groups it grants, and the constructor starts that list empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
	public class JobType : ICasterIndexedGameItem
	{
		public const int None = 0; //normal guy
		public const int Fighter = 1; //melee
		public const int Magician = 2; //caster
		public const int Priest = 3; //healer
		public const int Thief = 4; //assasin
		public const int Ranger = 5; //hunter
		public const int Druid = 6; //animal friend
		public const int Blacksmith = 7;
		public const int Leatherworker = 8;
		public const int Tailor = 9;
		public const int Alchemist = 10;
        public const int Innkeeper = 11;
		public const int Jeweler = 12;
        public const int Baker = 13;
        public const int Farmer = 14;
        public const int Leader = 15;
		public const int Guard = 16;
		public const int Worker = 17;

		public int Id { get; set; }
        public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		/// <summary>
		/// Refers to one of the MonsterWanderType id constants.
		/// </summary>
		public int MonsterWanderTypeId { get; set; }
		public IList<SpellGroup> SpellGroups { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }

		public JobType()
		{
			SpellGroups = new List<SpellGroup>();
		}
	}
}
