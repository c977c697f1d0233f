/*
 * Serializable records for in-game messages. MessageSeen counts how often one message type was
 * seen and when, and MessageType holds a message's text, links, display flags and art reference.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Domain
{
    [Serializable]
    public class MessageSeen
    {
        public int MessageTypeId { get; set; }
        public DateTime DateSeen { get; set; }
        public int TimesSeen { get; set; }
                
        /// <summary>
        /// DateSeen starts at the creation time in UTC; TimesSeen starts at 0.
        /// </summary>
        public MessageSeen()
        {
            DateSeen = DateTime.UtcNow;
        }
    }

    [Serializable]
    public class MessageType : IIndexedGameItem, INameId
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

        /// <summary>
        /// The URL defaults contain braced tokens that are kept literally; nothing in this class
        /// replaces them. New message types default to posting to the social network but not being
        /// shown to the user.
        /// </summary>
        public MessageType()
        {
            ActionLink = "{siteurl}?source=message{messagetypeid}";
            ActionName = "Play";
            IconUrl = "{arturl}/{gameprefix}/Icon.png";
            LinkUrl = "{siteurl}?source=message{messagetypeid}";
            MaxTimesShown = 0;
            PostToSocialNetwork = true;
            ShowToUser = false;
        }
    }
}
