using System;

namespace Domain
{
    /// <summary>
    /// The base currencies are 0 None, 1 Tokens, 2 Money and 3 Exp. Coins is the board games'
    /// name for Money.
    /// </summary>
    [Serializable]
    public class CurrencyType : IIndexedGameItem
    {
        public const int Money = 2;
        public const int Coins = 2;

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
    }
}
