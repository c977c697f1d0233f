namespace Client
{
    // Stands in for the Unity client that hosts the client-side code.
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Unity calls the script's static entry as the scene starts.
            NitroExampleJS.Hello();
            return 0;
        }
    }
}
