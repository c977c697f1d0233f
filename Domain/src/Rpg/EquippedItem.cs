using System;

namespace Domain.Rpg
{
    /// <summary>
    /// The item worn in one equip slot.
    /// </summary>
    [Serializable]
    public class EquippedItem
    {
        public int EquipSlotId { get; set; }
        public Item Equipment { get; set; }
    }
}
