using System;

namespace Domain.Rpg
{
    /// <summary>
    /// An effect a spell applies: Duration is in seconds, MaxStacks how often it can stack.
    /// </summary>
    [Serializable]
    public class SpellEffect : BaseEffect
    {
        public int Id { get; set; }
        public float Duration { get; set; }
        public int MaxStacks { get; set; }
    }
}
