/*
 * Single query condition made of a key, a value stored as text and a comparison operator. The
 * class also holds the string constants used as condition keys, including several special markers.
 */
using System;

namespace Domain
{
    public class QueryParams
    {
        public const string OwnerName = "OwnerName";
        public const string OwnerId = "OwnerId";
        public const string BreederId = "BreederId";
        public const string Id = "Id";
        public const string Age = "Age";
        public const string FatherId = "FatherId";
        public const string MotherId = "MotherId";
        public const string AnimalId = "AnimalId";
        public const string EventId = "EventId";
        public const string ChildOfId = "ChildOfId";
        public const string AnimalIds = "AnimalIds";
        public const string BettorId = "BettorId";
        public const string HostId = "HostId";
        public const string HostName = "HostName";
        public const string Tier = "Tier";
        public const string UserId = "UserId";
        public const string BreedTypeId = "BreedTypeId";
        public const string ClassTypeId = "ClassTypeId";
        public const string EventTypeId = "EventTypeId";
        public const string Purse = "Purse";
        public const string GuildId = "GuildId";
        public const string GuildName = "GuildName";
        public const string GuildTypeId = "GuildTypeId";
        public const string Completed = "Completed";
        public const string Strength = "Strength";
        public const string Agility = "Agility";
        public const string Endurance = "Endurance";
        public const string Speed = "Speed";
        public const string Intelligence = "Intelligence";
        public const string Willpower = "Willpower";
        public const string Name = "Name";
        public const string SecondaryName = "SecondaryName";
        public const string MinLevel = "MinLevel";
        public const string MaxLevel = "MaxLevel";
        public const string Price = "Price";
        public const string Flags = "Flags";
        public const string LimitStart = "LimitStart";
        public const string LimitSize = "LimitSize";
        public const string OrderByVal = "OrderByVal";
        public const string OrderByDir = "OrderByDir";
        public const string Explicit = "EXPLICITPARAMETER";
        public const string BitsSet = "Bits";
        public const string Like = "LIKE";
        public const string BitsNotSet = "NotBits";
        public const string ItemId = "ItemId";
        public const string TypeName = "TypeName";
        public const string TransactionId = "TransactionId";

        public QueryParams()
        {
            // The default operator is "="; Key and Val stay null until they are set.
            Comparison = "=";
        }

        public QueryParams(string key, object val, string compar = "=")
        {
            Key = key;
            // A null value is stored as "0". Other values use ToString, so their text follows the
            // current culture.
            Val = "0";
            if (val != null) {
                Val = val.ToString();
            }
            // The operator text is stored exactly as given, with no checking.
            Comparison = compar;
        }

        public void SetupFlagQuery(string key, long val)
        {
            if (string.IsNullOrEmpty(key)) {
                return;
            }
        }

        public string Key { get; set; }
        public string Val { get; set; }
        public string Comparison { get; set; }

        /// <summary>
        /// Other names for Key, Val and Comparison. Value stores its argument as text the way the
        /// constructor does (null as "0"), in the invariant culture so dates read back.
        /// </summary>
        public string ColumnName { get { return Key; } set { Key = value; } }
        public object Value
        {
            get { return Val; }
            set { Val = value == null ? "0" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture); }
        }
        public string Operator { get { return Comparison; } set { Comparison = value; } }
        /// <summary>
        /// Returns Val, or "0" when no value has been set.
        /// </summary>
        public string GetExplicitArg() { return Val ?? "0"; }
    }
}
