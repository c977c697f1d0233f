namespace Common
{
    /// <summary>
    /// Keys of the options kept on the device through LocalRepositoryService.
    /// </summary>
    public class OptionNames
    {
        public const string OnlineUserId = "OnlineUserId";
    }
}
