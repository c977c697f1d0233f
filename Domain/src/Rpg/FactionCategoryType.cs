namespace Domain.Rpg
{
    /// <summary>
    /// Faction category ids. The first four have a base item type (alignment, race, religion,
    /// job); monsters default to Neighbor (6) and characters to Personal (7).
    /// </summary>
    public enum FactionCategoryType
    {
        Alignment = 1,
        Race = 2,
        Religion = 3,
        Job = 4,
        Neighbor = 6,
        Personal = 7
    }
}
