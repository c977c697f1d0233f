using System;

namespace Domain
{
    /// <summary>
    /// On a game data list property or its item type: saving writes a copy of the list's items
    /// under the game prefix plus the list name (KeyedListName, else the property's name).
    /// </summary>
    public class CreateEditedListOnSaveAttribute : Attribute
    {
        public bool UsePrefix { get; set; }
        public string KeyedListName { get; set; }
    }
}
