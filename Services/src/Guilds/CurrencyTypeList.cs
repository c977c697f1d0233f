using Domain;

namespace Services.Guilds
{
    /// <summary>
    /// The currencies the guild services charge and pay in. Both are the base coin currency
    /// (CurrencyType.Money, gold coins in Rpg): a guild's start cost and its vault.
    /// </summary>
    public enum CurrencyTypeList
    {
        GoldId = CurrencyType.Money,
        CoppaId = CurrencyType.Money
    }
}
