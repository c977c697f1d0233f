namespace Domain.Rpg
{
    /// <summary>
    /// Item category ids the generators refer to by name; the values are those of ItemCategory.
    /// </summary>
    public enum ItemCategoryTypes
    {
        Equipment = ItemCategory.Armor,
        Weapon = ItemCategory.Weapon,
        Metal = ItemCategory.MetalOre,
        RefinedMetal = ItemCategory.MetalBar,
        Precious = ItemCategory.PreciousOre,
        RefinedPrecious = ItemCategory.PreciousBar,
        Gem = ItemCategory.Gem,
        Cloth = ItemCategory.Cloth,
        Leather = ItemCategory.Leather,
        Elemental = ItemCategory.Element
    }
}
