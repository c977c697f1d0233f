namespace Domain.Rpg
{
    /// <summary>
    /// Entity type ids of spawn results and world sim actions; the values are those of EntityType.
    /// </summary>
    public enum EntityTypeEnum
    {
        Currency = EntityType.Currency,
        Item = EntityType.Item,
        Monster = EntityType.Monster
    }
}
