namespace Domain.Rpg
{
    /// <summary>
    /// Entity ids of a weapon damage effect: the base damage and the multiplier applied to it.
    /// </summary>
    public enum EffectEntityIdEnum
    {
        Tbl_Base = 1,
        Tbl_PCT = 2
    }
}
