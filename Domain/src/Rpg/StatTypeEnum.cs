namespace Domain.Rpg
{
    /// <summary>
    /// Stat type ids the monster code refers to by name; Health and Mana are those of StatType.
    /// Speed is a rating like Haste and Crit, turned into a percent by level.
    /// </summary>
    public enum StatTypeEnum
    {
        Health = StatType.Health,
        Mana = StatType.Mana,
        Speed = 72
    }
}
