using System;

namespace Domain.Rpg
{
    /// <summary>
    /// The quests one character has completed, stored under the character's id.
    /// </summary>
    [Serializable]
    public class CompletedQuestList : IdObjectList<CompletedQuest>
    {
    }
}
