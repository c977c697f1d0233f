/*
 * Serializable record of one matched player: two ids, a name and a free-form Data string.
 */
using System;

namespace Domain
{
    [Serializable]
    public class MatchedPlayer
    {
        public string GameCenterId { get; set; }
        public string UserId { get; set; }
        public string Name { get; set; }
        public string Data { get; set; }
    }
}
