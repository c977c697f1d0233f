/*
 * A serializable score definition with fixed score ids as constants. The ids below 1000 are single
 * values, while the constants named Start run from 1000 to 9000 in steps of 1000, each opening its
 * own block of 1000 ids. New instances default to cumulative.
 */
using System;

namespace Domain
{
    [Serializable]
    public class ScoreType : IIndexedGameItem, INameId
    {
        /// <summary>
        /// The fixed ids from 0 to 21 all fall below SpecialScoreStart, so none lies inside a Start
        /// block.
        /// </summary>
        public const int None = 0;
        public const int TotalWins = 1;
        public const int TotalLosses = 2;
        public const int PvPWins = 10;
        public const int PvPLosses = 11;
        public const int PvEWins = 20;
        public const int PvELosses = 21;
        public const int SpecialScoreStart = 1000;
        public const int LargestCurrencyStart = 2000;
        public const int CumulativeCurrencyStart = 3000;
        public const int TotalSkinWinsStart = 4000;
        public const int TotalSkinLossesStart = 5000;
        public const int PvPSkinWinsStart = 6000;
        public const int PvPSkinLossesStart = 7000;
        public const int PvESkinWinsStart = 8000;
        public const int PvESkinLossesStart = 9000;

        public int Id { get; set; }
        public string Name { get; set; }
        public string NameId { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public bool IsCumulative { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }

        public ScoreType()
        {
            // IsCumulative is true unless a caller or a loaded value sets it to false.
            IsCumulative = true;
        }
    }
}
