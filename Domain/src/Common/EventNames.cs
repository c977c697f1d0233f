namespace Common
{
    /// <summary>
    /// Names of events dispatched through the game state.
    /// </summary>
    public class EventNames
    {
        public const string NewVersion = "NewVersion";
    }
}
