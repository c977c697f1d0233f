/*
 * Serializable news entry with an id, importance, message text and creation and destruction times.
 */
using System;

namespace Domain.Rpg {
    [Serializable]
    public class NewsItem {
        public string Id { get; set; }
        public int Importance { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime DestroyOn { get; set; }
        public string Message { get; set; }

    }

}
