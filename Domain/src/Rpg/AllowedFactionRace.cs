using System;
using System.Linq;

namespace Domain.Rpg
{
    [Serializable]
    public class AllowedFactionRace
    {
        public int RaceTypeId { get; set; }
        // when pulling the race, this is the list it gets pulled from
        public int Weight { get; set; }
        public AllowedFactionRace ()
        {
            // Weight starts at 100 for every allowed race until it is set otherwise.
            Weight = 100;
        }
    }
}
