/*
 * A zone's population record for one creature type, found by Zone.GetCreature through
 * CreatureTypeId.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneCreatureType
    {
        public int CreatureTypeId { get; set; }
        public int CurrentPop { get; set; }
        public int PrevPop { get; set; }
        public int NumKilled { get; set; }
        public float FoodPercent { get; set; }
    }
}
