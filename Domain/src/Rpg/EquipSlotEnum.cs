namespace Domain.Rpg
{
    /// <summary>
    /// The two weapon slots: the main one is the two-hand slot that generated weapons go in, the
    /// second is the off hand.
    /// </summary>
    public enum EquipSlotEnum
    {
        Weapon1 = (int)EquipSlot.EquipSlots.TwoHand,
        Weapon2 = 13
    }
}
