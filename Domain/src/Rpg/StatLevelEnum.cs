namespace Domain.Rpg
{
    /// <summary>
    /// Which value of a stat is read or set; the values are those of SV.
    /// </summary>
    public enum StatLevelEnum
    {
        Current = SV.Curr,
        Max = SV.Max
    }
}
