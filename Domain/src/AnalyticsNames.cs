/*
 * Holds the string names of analytics values such as level, money, tokens, login counts and total
 * spend.
 */
namespace Domain
{
    public class AnalyticsNames
    {
        public const string ActionVal = "ActionVal";
        public const string Level = "Level";
        public const string LoginTimes = "LoginTimes";
        public const string LoginDays = "LoginDays";
        public const string Money = "Money";
        public const string Tokens = "Tokens";
        public const string DailyBonusDays = "DailyBonusDays";
        public const string TotalSpend = "TotalSpend";
    }
}
