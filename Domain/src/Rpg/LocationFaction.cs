/*
 * Tracks one faction's presence at a location: its strength, kill count, inventory, news and
 * quests. The constructor fills every collection. GetItems also recreates the inventory if it has
 * been set to null, so it never returns null.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
	[Serializable]
	public class LocationFaction : IQuestList, INewsContainer, IFactionInventory
	{
		public int FactionId { get; set; }
		public float Strength { get; set; }
		public FactionInventory FactionItems { get; set; }

		public IList<NewsItem> News { get; set; }
		public IList<Quest> Quests { get; set; }

		public int NumKilled { get; set; }

		public LocationFaction()
		{
			FactionItems = new FactionInventory();
			News = new List<NewsItem>();
			Quests = new List<Quest>();
		}

		public FactionInventory GetItems()
		{
			if (FactionItems == null)
				FactionItems = new FactionInventory();
			return FactionItems;
		}
	}
}
