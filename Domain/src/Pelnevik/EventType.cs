/*
 * Event type definition for a species and event group, with fixed ids for eight named types plus
 * None, scoring randomness settings, and four lists of score scalings keyed by breed, class, stat
 * and event group.
 */
using System;
using System.Collections.Generic;

namespace Domain.Pelnevik
{
	public class EventType : IIndexedGameItem
	{
	/// <summary>
	/// None is zero; the named types run from 1 to 8.
	/// </summary>
	public const int None = 0;
	public const int Distance = 1;
		public const int Racing = 2;
		public const int Jumping = 3;
		public const int Western = 4;
		public const int Dressage = 5;
		public const int Harness = 6;
		public const int Gaited = 7;
		public const int Halter = 8;
		public const float RandomScoreRange = 0.1f;
		public const int RandomizationTimes = 2;

		public IList<EventScoreBreedScaling> BreedBonuses { get; set; }

		public IList<EventScoreClassScaling> ClassBonuses { get; set; }

		public IList<EventScoreStatScaling> StatBonuses { get; set; }

		public IList<EventScoreSuitScaling> SuitBonuses { get; set; }

		#region IIndexedGameItem implementation

		public int Id { get; set; }

		#endregion

		#region IName implementation

		public string Name { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string Description { get; set; }

		public string IconUrl { get; set; }

		public int SpeciesTypeId { get; set; }

		public int EventGroupTypeId { get; set; }

		public string ArtUrl { get; set; }
		public int Version { get; set; }

		#endregion

		/// <summary>
		/// All four scaling lists start empty, so a fresh instance has empty rather than null bonus
		/// lists.
		/// </summary>
		public EventType()
		{
			BreedBonuses = new List<EventScoreBreedScaling>();
			ClassBonuses = new List<EventScoreClassScaling>();
			StatBonuses = new List<EventScoreStatScaling>();
			SuitBonuses = new List<EventScoreSuitScaling>();
		}
}
}
