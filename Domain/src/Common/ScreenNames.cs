namespace Common
{
    /// <summary>
    /// Screen names the command handlers show or reload, and the event that reloads a screen.
    /// Each value is its constant's name.
    /// </summary>
    public class ScreenNames
    {
        public const string CurrentGames = "CurrentGames";
        public const string Friends = "Friends";
        public const string GameRequests = "GameRequests";
        public const string Login = "Login";
        public const string ReloadScreen = "ReloadScreen";
    }
}
