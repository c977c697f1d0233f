using System;

namespace Domain
{
    /// <summary>
    /// On a game data list property or its item type: saved items of the list go to the backup
    /// rows (IndexedGameItemBackup).
    /// </summary>
    public class BackupEditedListOnSaveAttribute : Attribute
    {
    }
}
