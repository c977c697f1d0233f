namespace Common
{
    /// <summary>
    /// Keys of the values carried in dispatched event data.
    /// </summary>
    public class DataNames
    {
        public const string Screen = "screen";
    }
}
