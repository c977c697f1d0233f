using System;

namespace Domain
{
    /// <summary>
    /// One item of a game data list stored as its own row: the item's Id and its JSON form, under
    /// the GameDataId of the data it belongs to.
    /// </summary>
    [Serializable]
    public class IndexedGameItem
    {
        public long Id { get; set; }
        public string GameDataId { get; set; }
        public string JsonData { get; set; }
    }
}
