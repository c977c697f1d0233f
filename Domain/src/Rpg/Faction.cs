using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    /// <summary>
    /// A faction as it exists in one world, made from a FactionStub of the game data.
    /// </summary>
    [Serializable]
    public class Faction : FactionStub, IFaction
    {
        public int WorldId { get; set; }
        public int FactionStubId { get; set; }
        public IList<Quest> Quests { get; set; }
        public IList<NewsItem> News { get; set; }
        public FactionInventory FactionItems { get; set; }

        public Faction()
        {
            Quests = new List<Quest>();
            News = new List<NewsItem>();
            FactionItems = new FactionInventory();
        }

        public IAffinitySet Reps()
        {
            if (Affinities == null) Affinities = new AffinitySet();
            return Affinities;
        }
    }
}
