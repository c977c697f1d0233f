/*
 * Serializable notification type describing how a message is shown and shared: counts, link,
 * action and art fields. The constructor fills link and icon defaults.
 */
using System;

namespace Domain
{
	[Serializable]
	public class NotificationType : IIndexedGameItem, INameId
	{
		public int Id { get; set; }
        public bool PostToSocialNetwork { get; set; }
        public bool ShowToUser { get; set; }
        public int MaxTimesShown { get; set; }

        public string NameId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
        public string IconUrl { get; set; }
        public string LinkUrl { get; set; }
        public string LinkCaption { get; set; }
        public string SourceMovieUrl { get; set; }
        public string ActionName { get; set; }
        public string ActionLink { get; set; }
        public string RefText { get; set; }

        public string ArtUrl { get; set; }
		public int Version { get; set; }

        public NotificationType(): base()
        {
            // The defaults contain brace-wrapped placeholders such as {siteurl}; nothing in this
            // class replaces them.
            ActionLink = "{siteurl}?source=message{messagetypeid}";
            ActionName = "Play";
            IconUrl = "{arturl}/{gameprefix}/Icon.png";
            LinkUrl = "{siteurl}?source=message{messagetypeid}";
            // New types default to being posted to the social network and hidden from the user,
            // with MaxTimesShown 0.
            MaxTimesShown = 0;
            PostToSocialNetwork = true;
            ShowToUser = false;
        }
    }
}
