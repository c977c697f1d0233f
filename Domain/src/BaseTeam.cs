/*
 * Plain serializable data for one side in a board game, with no logic of its own, so its users set
 * and check every value.
 */
using System;

namespace Domain
{
    /// <summary>
    /// One side in a board game.
    /// </summary>
    [Serializable]
    public class BaseTeam
    {
        public int Id { get; set; }
        public string UserId { get; set; }
        public string Name { get; set; }
        public bool AIPlayer { get; set; }
        public int SkinId { get; set; }
        public int AIId { get; set; }
        public int MovesRemaining { get; set; }
    }
}
