namespace Domain.Rpg
{
    /// <summary>
    /// Entity type ids of the Rpg data lists, as stored in EntityTypeId fields of spawn items,
    /// recipes, reagents and creature food; the values are those of EntityType.
    /// </summary>
    public enum EntityTypes
    {
        ItemType = EntityType.Item,
        SpawnTable = EntityType.Spawn,
        CreatureType = EntityType.Creature,
        PlantType = EntityType.Plant,
        TreeType = EntityType.Tree,
        RockType = EntityType.Rock,
        BridgeType = EntityType.Bridge,
        FenceType = EntityType.Fence
    }
}
