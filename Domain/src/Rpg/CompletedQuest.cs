using System;

namespace Domain.Rpg
{
    /// <summary>
    /// A quest a character has finished: when it last did (Date) and how often (Times).
    /// </summary>
    [Serializable]
    public class CompletedQuest
    {
        public string QuestId { get; set; }
        public DateTime Date { get; set; }
        public int Times { get; set; }
    }
}
