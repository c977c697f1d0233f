namespace Domain.Rpg
{
    /// <summary>
    /// World sim action type ids read by name; the values are those of WorldSimActionType.
    /// </summary>
    public enum WorldSimActionTypeEnum
    {
        Kill = WorldSimActionType.Kill
    }
}
