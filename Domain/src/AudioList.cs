/*
 * Holds the sound names, grouped as menu and button sounds, piece placement sounds, four punch
 * variants and two win sounds.
 */
namespace Domain
{
    public class AudioList
    {
        public const string ButtonClick = "ButtonClick";
        public const string ErrorClick = "ErrorClick";
        public const string MenuClose = "MenuClose";
        public const string MenuOpen = "MenuOpen";
        
        public const string PlacePiece = "PlacePiece";
        public const string CombinePiece = "CombinePiece";
        
        public const string Punch1 = "Punch1";
        public const string Punch2 = "Punch2";
        public const string Punch3 = "Punch3";
        public const string Punch4 = "Punch4";
        
        public const string Win1 = "Win1";
        public const string Win2 = "Win2";
        
    }
}
