/*
 * Serializable notification sent to a character, tracking its type, views, linked actions and
 * amount.
 */
using System;

namespace Domain
{
	[Serializable]
	public class CharacterNotification
	{
		public long Id { get; set; }
		public int NotificationTypeId { get; set; }
        public DateTime DateSeen { get; set; }
        public int TimesSeen { get; set; }
        public long ActionId1 { get; set; }
        public long ActionId2 { get; set; }
        public DateTime DateCreated { get; set; }
        public string Amount { get; set; }

        public CharacterNotification()
        {
            // Both timestamps start at the current UTC time. The action ids start at zero and
            // Amount starts as an empty string, not null.
            DateSeen = DateTime.UtcNow;
            ActionId1 = 0;
            ActionId2 = 0;
			DateCreated = DateTime.UtcNow;
			Amount = "";
        }
    }
}
