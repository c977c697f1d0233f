/*
 * One stock line in a faction's inventory: how much of the entity EntityKey of type EntityTypeId
 * is held and wanted, plus averages.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class FactionItem
    {
        public int EntityTypeId { get; set; }
        public int EntityKey { get; set; }
        public int Quanitity { get; set; }
        public int DesiredQuantity { get; set; }
        public float AveragePower { get; set; }
        public float AverageLevel { get; set; }
        public float DesiredLevel { get; set; }
    }
}
