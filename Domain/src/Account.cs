/*
 * Serializable account record with profile, login, network and ban fields, plus a list of per-game
 * entries that the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
	[Serializable]
	public class Account : IStringId, IBackupFile
	{
		public string Id { get; set; }
		public bool Banned { get; set; }
		public bool AllowEmail { get; set; }
		public DateTime LastBackupTime { get; set; }
		
        public string Name { get; set; }
		public string FullName { get; set; }
		public string SecondName { get; set; }
		public string Email { get; set; }
		public string Password { get; set; }
		public string PasswordSalt { get; set; }
		public string NetworkId { get; set; }
		public string NetworkName { get; set; }
		public string Sex { get; set; }
		public DateTime CreatedOn { get; set; }
		public IList<AccountGame> Games { get; set; }

        public Account()
        {
            CreatedOn = DateTime.UtcNow;
			// A new account's last backup is set seven days before its creation time. Email is
			// allowed by default until it is switched off.
			LastBackupTime = DateTime.UtcNow.AddDays(-7);
            Games = new List<AccountGame>();
            AllowEmail = true;
        }
    }
}
