using System;

namespace Domain.Rpg
{
    /// <summary>
    /// The game a room of an Rpg game plays; game types built on Rpg derive from it.
    /// </summary>
    [Serializable]
    public class RpgGame : IStringId
    {
        public string Id { get; set; }
    }
}
