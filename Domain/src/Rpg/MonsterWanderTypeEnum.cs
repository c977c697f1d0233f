namespace Domain.Rpg
{
    /// <summary>
    /// Wander type ids; the values are those of MonsterWanderType. A monster type with Default
    /// (0) takes its job type's wander type.
    /// </summary>
    public enum MonsterWanderTypeEnum
    {
        Default = MonsterWanderType.None,
        NoMove = MonsterWanderType.Stationary,
        Random = MonsterWanderType.MyRandom
    }
}
