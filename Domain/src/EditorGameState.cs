using System;
using System.Collections.Generic;
using Domain.Pelnevik;
using Domain.Rpg;

namespace Domain
{
    /// <summary>
    /// The game state of the editor, which also holds every character, map, quest list and
    /// animal of the user being edited, the user's account and the zone list.
    /// </summary>
    public class EditorGameState : GameState
    {
        public List<Character> editorChars { get; set; }
        public List<Map> editorMaps { get; set; }
        public List<CompletedQuestList> editorQuests { get; set; }
        public IList<Animal> editorAnimals { get; set; }
        public Account account { get; set; }
        public ZoneList editorZoneList { get; set; }

        public EditorGameState()
        {
            editorChars = new List<Character>();
            editorMaps = new List<Map>();
        }
    }
}
