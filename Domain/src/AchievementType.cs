/*
 * Serializable achievement definition. Its two methods build display links from game settings:
 * each returns a stored value when one is present, and otherwise composes a link from settings
 * keys chosen by the "Env" setting.
 */
using System;

namespace Domain
{
	[Serializable]
	public class AchievementType : IIndexedGameItem, INameId
	{
		public const int SpecialAchievementStartId = 100;
		
		public int Id { get; set; }
		public bool IsActive { get; set; }
		public int DisplayOrder { get; set; }
        public AchievementTypes DataType { get; set; }
		
        public string NameId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string Url { get; set; }
        public string IconUrl { get; set; }
        public int Points	{ get; set; }
		public string TrackingScoreNameId { get; set; }
		public int TrackingScoreQuantity { get; set; }
		
		public string ArtUrl { get; set; }
		public int Version { get; set; }

        public string GetIconUrl(IGameSettings settings)
        {
            // Every missing ingredient below ends the method with this empty string, so callers
            // get "" rather than null.
            string retval = "";
            if (!String.IsNullOrEmpty(IconUrl) && IconUrl.IndexOf("http://") >= 0)
                return IconUrl;

            if (settings == null) return retval;
            // The setting key is the "Env" value with "ArtUrl" appended. For example, Env "Dev"
            // looks up "DevArtUrl".
            string env = settings.Find(settings.Find("Env") + "ArtUrl");
            if (String.IsNullOrEmpty(env))  return retval;
            
            string gamePrefix = settings.Find("GamePrefix");
            if (String.IsNullOrEmpty(gamePrefix))  return retval;

            // For example, art base "X/", prefix "ABC" and an empty IconUrl produce
            // "X/abc/Icon.png".
            env = env + gamePrefix.ToLower() + "/";
            
            if (String.IsNullOrEmpty(IconUrl))
                env += "Icon.png";
            else
                env += IconUrl;

            return env;
        }

        public string GetUrl(IGameSettings settings)
        {
            if (!String.IsNullOrEmpty(Url)) return Url;
            if (settings == null) return "";

            // The key is built the same way as in GetIconUrl: the Env value followed by
            // "AchievementUrl".
            string site = settings.Find(settings.Find("Env") + "AchievementUrl");
            if (String.IsNullOrEmpty(site)) return  "";
            
            // For example, site "S" and Id 12 produce "S?id=12".
            site = site + "?id=" + Id;

            return site;
        }
    }
}
