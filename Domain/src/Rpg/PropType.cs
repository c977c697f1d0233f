namespace Domain.Rpg
{
    /// <summary>
    /// Entity type ids that the Rpg entity helpers are keyed by; the values are those of
    /// EntityType.
    /// </summary>
    public enum PropType
    {
        ItemCategory = EntityType.ItemCategory,
        MonsterType = EntityType.Monster,
        PlantType = EntityType.Plant,
        TreeType = EntityType.Tree,
        RockType = EntityType.Rock
    }
}
