/*
 * Serializable spawn table: a named, versioned list of SpawnItem entries with table-wide power and
 * level bounds. Integer constants give the ids of thirteen predefined tables, numbered 1 to 13.
 */
namespace Domain {
	using System;
	using System.Collections.Generic;

	[Serializable]
	public class SpawnTable : IIndexedGameItem, IId, IName {
		public const int DefaultHumanoidSpawnTableId = 1;
		public const int DefaultCreatureSpawnTableId = 2;
		public const int GeneratedEquipmentSpawnTableId = 3;
		public const int GrossBodyPartSpawnTableId = 4;
		public const int GemSpawnTableId = 5;
		public const int ElementalSpawnTableId = 6;
		public const int GoodBodyPartSpawnTableId = 7;
		public const int MetalOreSpawnTableId = 8;
		public const int MetalBarSpawnTableId = 9;
		public const int PreciousOreSpawnTableId = 10;
		public const int PreciousBarSpawnTableId = 11;
		public const int LeatherSpawnTableId = 12;
		public const int ClothSpawnTableId = 13;

		public int Id { get; set; }
		public string Name { get; set; }
		public string NameId { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		public double MinPower { get; set; }
		public double MaxPower { get; set; }
		public int MinLevel { get; set; }
		public int MaxLevel { get; set; }
		public List<SpawnItem> Items { get; set; }
		public string ArtUrl { get; set; }
		public int Version { get; set; }

		/// <summary>
		/// Items starts empty rather than null, so entries can be added right after construction;
		/// the public setter can still assign null.
		/// </summary>
		public SpawnTable() {
			Items = new List<SpawnItem>();
		}
	}

}
