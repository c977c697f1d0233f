/*
 * Holds storage, cache and database connection settings for one environment, filled from an
 * IGameSettings lookup by SetupFromSettings. The Env value is read first and prefixed to nearly
 * every other setting name. GamePrefix is the only other lookup that uses a fixed name.
 */
namespace Domain
{
    public class RepositoryData
    {
        public string Env { get; set; }
        //Game Prefix only for the Blob Bucket (Call of war, etc) 
        //and Trace output directory
        public string GamePrefix { get; set; }
        public string EnvDataPrefix { get; set; }
        //Azure Blob Data
        public string AccountName { get; set; }
        public string AccountKey { get; set; }
        //Azure Cache Data
        public int CacheCount { get; set; }
        public string CacheName { get; set; }
        public string CacheKey { get; set; }
        public int CachePort { get; set; }
        //Azure SQL Db Data
        public string DatabaseName { get; set; }
        public string DatabaseHostAddress { get; set; }
        public string DatabaseServerName { get; set; }
        public string DatabasePort { get; set; }
        public string DatabaseUsername { get; set; }
        public string DatabasePassword { get; set; }

        public void SetupFromSettings(IGameSettings settings)
        {
            // A null settings object leaves every property unchanged.
            if (settings == null)
                return;

            // Env must be read before the other lookups, because it forms their prefix, e.g. Env
            // "Test" looks up "TestAccountName"; if Find returns null, concatenation treats it as
            // empty, and the bare names such as "AccountName" are used.
            Env = settings.Find("Env");
            EnvDataPrefix = settings.Find(Env + "DataPrefix");
            GamePrefix = settings.Find("GamePrefix");
            AccountName = settings.Find(Env + "AccountName");
            AccountKey = settings.Find(Env + "AccountKey");
            CacheName = settings.Find(Env + "CacheName");
            string rs = settings.Find(Env + "CacheCount");
            string rs2 = settings.Find(Env + "CachePort");

            int tc = 0, tc2 = 0;
            // int.TryParse sets the out value to 0 on failure, so a missing or non-numeric count
            // or port becomes 0.
            int.TryParse(rs, out tc);
            int.TryParse(rs2, out tc2);
            CacheCount = tc;
            CachePort = tc2;
            CacheKey = settings.Find(Env + "CacheKey");
            DatabaseName = settings.Find(Env + "DatabaseName");
            DatabaseHostAddress = settings.Find(Env + "DatabaseHostAddress");
            // DatabasePort is kept as the raw string, unlike CachePort, which is parsed to an int.
            DatabasePort = settings.Find(Env + "DatabasePort");
            DatabaseServerName = settings.Find(Env + "DatabaseServerName");
            DatabaseUsername = settings.Find(Env + "DatabaseUsername");
            DatabasePassword = settings.Find(Env + "DatabasePassword");
        }
    }
}
