namespace Domain.Rpg
{
    /// <summary>
    /// Why currency changed hands, passed to CurrencyService.AddCurrency for its log.
    /// </summary>
    public enum CurrReasonIdEnum
    {
        Item = 1,
        ItemSold = 2
    }
}
