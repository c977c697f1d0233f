using System;

namespace Domain
{
    /// <summary>
    /// A player in a game request; Data holds that player's match data.
    /// </summary>
    [Serializable]
    public class GameRequestPlayer
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Data { get; set; }
    }
}
