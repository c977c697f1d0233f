namespace Domain.Rpg
{
    /// <summary>
    /// Effect type ids read by name. Damage is the weapon effect that generated weapons carry
    /// (its entity ids are in EffectEntityIdEnum).
    /// </summary>
    public enum EffectTypeIdEnum
    {
        Damage = 9
    }
}
