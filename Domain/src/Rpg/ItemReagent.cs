using System;

namespace Domain.Rpg
{
    /// <summary>
    /// Quantity of the item type ItemTypeId that went into a crafted item.
    /// </summary>
    [Serializable]
    public class ItemReagent
    {
        public int ItemTypeId { get; set; }
        public int Quantity { get; set; }
    }
}
