using Domain.Rpg;

namespace Domain.Pelnevik
{
    public class PelnevikRoomData : RpgRoomData
    {

    }

  
    public class PelnevikScoreType
    {
        /// <summary>
        /// Marks the start of the Pelnevik range and is not a category itself. Categories run upward
        /// from 12001.
        /// </summary>
        public const int PelnevikScoreTypeStart = 12000;
        public const int AnimalFood = 12001; // money
        public const int AnimalSales = 12002; // money
        public const int AnimalPurchase = 12003; // money
        public const int BetWinnings = 12004; // money
        public const int BetLosses = 12005; // money
        public const int LeaseIncome = 12006; // money
        public const int LeaseExpense = 12007; // money
        public const int StudIncome = 12008; // money
        public const int StudExpense = 12009; // money
        /// <summary>
        /// Counts wins plus losses, not money.
        /// </summary>
        public const int TrialEvents = 12010; // wins + losses
        public const int EventWinnings = 12011; // money
        public const int EventEntries = 12012; // num of entries
        public const int EventHost = 12013; // num of competitions
        public const int EventCreate = 12014; // special events created
        public const int ItemSales = 12015; // money
        public const int ItemPurchase = 12016; // money
    }
}
