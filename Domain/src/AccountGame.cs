/*
 * Serializable link from an account to one game prefix and its creation time.
 */
using System;

namespace Domain
{
    [Serializable]
    public class AccountGame
    {
        public string GamePrefix { get; set; }
        public DateTime CreatedOn { get; set; }

        public AccountGame()
        {
        }
    }
}
