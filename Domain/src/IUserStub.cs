/*
 * Declares the account fields shared by user records: ids, names, network identity, database id,
 * email, session, password data, sex, and creation, login and notification times.
 */
using System;

namespace Domain
{
	public interface IUserStub
	{
		string Id { get; set; }
		string Name { get; set; }
		string FullName { get; set; }

		string NetworkName { get; set; }

		string NetworkId { get; set; }

		long DatabaseId { get; set; }
		string Email { get; set; }
		string SessionId { get; set; }
		string Password { get; set; }

		string Sex { get; set; }

		DateTime CreatedOn { get; set; }

		DateTime LastLogin { get; set; }

		DateTime LastNotification { get; set; }

		String Landing { get; set; }

		Boolean CreatedUser { get; set; }

		String PasswordReset { get; set; }


		/// <summary>
		/// Returns a single string, declared apart from the property fields.
		/// </summary>
		String GetQueryKeys();
	}
}
