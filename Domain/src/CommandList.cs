namespace Domain
{
    /// <summary>
    /// Commands that are sent and handled before any user is signed in.
    /// </summary>
    public class CommandList
    {
        static readonly string[] NoUserCommands = new string[]
        {
            "Login",
            "SignUp",
            "LoginFacebook",
            "ForgotPassword",
            "LoadGameData",
            "LoadWorldAndZone",
        };

        public static bool IsNoUserCommand(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            foreach (string s in NoUserCommands)
            {
                if (s == name)
                    return true;
            }
            return false;
        }
    }
}
