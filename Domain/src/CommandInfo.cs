namespace Domain
{
    /// <summary>
    /// One entry of the server command registry: the object whose method handles the command,
    /// and that method's name.
    /// </summary>
    public class CommandInfo
    {
        public object CallingObj { get; set; }
        public string CommandName { get; set; }
        public string MethodName { get; set; }
    }
}
