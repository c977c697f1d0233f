/*
 * Account record for one player: identity and login fields, device tokens, currency counts, a
 * character list, purchases, redeemed codes and daily-login tracking. The constructor creates the
 * collections and sets its dates relative to the current time, and IsSubscriber compares
 * SubscriptionEnds with the current UTC time.
 */
using System;
using System.Collections.Generic;

namespace Domain
{

    [Serializable]
    public class User : IStringId, IBackupFile, IName
    {
        public string Id { get; set; }

        public string SpecialId { get; set; }

        public long DatabaseId { get; set; }

        /// <summary>
        /// Holds the DatabaseId property name as text, so it must change whenever that property is
        /// renamed.
        /// </summary>
        public const string DatabaseIdProperty = "DatabaseId";

        public DateTime LastBackupTime { get; set; }

        public int Version { get; set; }
        public string Name { get; set; }

        public string FullName { get; set; }

        public string SecondName { get; set; }

        public string iOSDeviceToken { get; set; }

        public string AndroidDeviceToken { get; set; }

        public string NetworkName { get; set; }

        public string NetworkId { get; set; }

        public string Email { get; set; }

        public string Sex { get; set; }

        public string Password { get; set; }

        public string SessionId { get; set; }

        public DateTime CreatedOn { get; set; }

        // Temporary, allow for people to build their own towns in between games
        public int Tokens { get; set; }

        public int MonetizedTokens { get; set; }


        public string Landing { get; set; }



        public CharacterList Chars { get; set; }

        /// <summary>
        /// Returns "" when Chars is null; otherwise returns Chars.CurrId as it is.
        /// </summary>
        public string GetCurrCharId()
        {
            return Chars != null ? Chars.CurrId : "";
        }

        public IList<UserMonetizationItem> MonetizationItemsBought { get; set; }
        public IList<UserRedeemCode> RedeemCodes { get; set; }
        public IList<CompletedAchievement> Achievements { get; set; }

        public DateTime LastLoginTime { get; set; }

        public DateTime LastCommandTime { get; set; }

        public int LoginDays { get; set; } // Days in the current streak the player has logged in

        public int LoginTimes { get; set; } // Times the player logged in for a the day.

        public int DailyBonusDays { get; set; } // How many days in a row you seen the daily bonus so far. This reset to 0 if you miss a day

        public DateTime DailyBonusLoginTime { get; set; }

        public DateTime SubscriptionEnds { get; set; }

        public BitList GlobalRewardsGiven { get; set; }

        public IList<CharacterNotification> CharacterNotification { get; set; }

        /// <summary>
        /// Start dates lie in the past: LastLoginTime two days, DailyBonusLoginTime one day and
        /// LastBackupTime ten days before creation. SubscriptionEnds equals the creation time, so
        /// IsSubscriber turns false once the clock moves past it. Achievements and
        /// GlobalRewardsGiven are not set here and stay null until assigned.
        /// </summary>
        public User()
        {
            Chars = new CharacterList();
            MonetizationItemsBought = new List<UserMonetizationItem>();
            RedeemCodes = new List<UserRedeemCode>();
            CreatedOn = DateTime.UtcNow;
            LastLoginTime = DateTime.UtcNow.AddDays(-2);
            DailyBonusLoginTime = DateTime.UtcNow.AddDays(-1);
            LastBackupTime = DateTime.UtcNow.AddDays(-10);
            SubscriptionEnds = DateTime.UtcNow;
            CharacterNotification = new List<CharacterNotification>();
        }

        /// <summary>
        /// Example: "Red_Fox" becomes "Red Fox"; a null or empty Name gives "".
        /// </summary>
        public string GetNoUnderscoreName()
        {
            if (string.IsNullOrEmpty(Name))
                return "";

            return Name.Replace("_", " ");
        }

        // Virtual for different custom projects.
        public virtual bool IsSubscriber( GameState gs )
        {
            // The base check ignores gs and is true while SubscriptionEnds is at or after now.
            return SubscriptionEnds >= DateTime.UtcNow;
        }
    }


    /// <summary>
    /// One purchase record: the catalogue item Id, a quantity, several identifier strings and the
    /// date.
    /// </summary>
    [Serializable]
    public class UserMonetizationItem 
    {
        public int MonetizationItemId { get; set; }

        public long Quantity { get; set; }

        public string TransactionId { get; set; }
        public string ProductId { get; set; }
        public string ItemId { get; set; }
        public string UniqueId { get; set; }

        public DateTime Date { get; set; }
    }


    /// <summary>
    /// Pairs a redeem code Id with a date.
    /// </summary>
    [Serializable]
    public class UserRedeemCode
    {
        public int RedeemCodeId { get; set; }

        public DateTime Date { get; set; }
    }
}
