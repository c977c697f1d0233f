namespace Domain.Rpg
{
    /// <summary>
    /// Currency ids read by name; gold coins are the Money currency (CurrencyType.Money).
    /// </summary>
    public enum CurrIdEnum
    {
        GoldCoin = CurrencyType.Money
    }
}
