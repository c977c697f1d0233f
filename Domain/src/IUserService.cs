using System;
using System.Collections.Generic;

namespace Domain
{
	/// <summary>
	/// Declares user account handling: ping, login, sign-up, Facebook login, forgotten passwords,
	/// daily bonuses, device tokens, redeem codes, and sending currency or notifications. Each
	/// method ending in Comm takes a GameState and a Command and returns a Result, and many have a
	/// matching method that returns a User. Load, Save and Delete work through an
	/// IRepositoryFactory instead of a GameState.
	/// </summary>
	public interface IUserService : IService
	{
		// actions

		Result PingComm(GameState gs, Command comm);

		Result LoginComm(GameState gs, Command comm);

		Result SignUpComm(GameState gs, Command comm);

		Result LoginFacebookComm(GameState gs, Command comm);

		/// <summary>
		/// Returns a list of Result objects for a whole command batch, unlike the single-Result
		/// Comm methods.
		/// </summary>
		IList<Result> HandleNonUserLogin(GameState gs, IList<Command> commands, string userId);

		User GetOrCreateUser(GameState gs, string sessionId, string userId, IList<Command> commands);

		User ForgotPasswordUser(GameState gs, Command comm);
		User LoginUser(GameState gs, Command comm);

		void SetupIndexesFromUser(GameState gs, IUserStub stub, User user);

		User SignUpUser(GameState gs, Command comm);
		User SetupUserFromAccount(GameState gs, Account acct,Command comm);

		/// <summary>
		/// EmailError and ScreenNameError take a network name as well as the value; PasswordError
		/// takes only the password.
		/// </summary>
		string EmailError(GameState gs, string email, string networkName);

		string ScreenNameError(GameState gs, string screenname, string networkName);

		string PasswordError(GameState gs, string password);

		User CreateNewUser(GameState gs);
		IUserStub LoadStubBy(GameState gs, String key, String val);

		User LoadUserBy(GameState gs, String key, String val);

		Result ForgotPasswordComm(GameState gs, Command comm);

		User Load(string id, IRepositoryFactory repoFact);

		/// <summary>
		/// Id is optional, so callers may save without naming the key.
		/// </summary>
		void Save(User u, IRepositoryFactory repoFact, String Id = "");

		void SetupNewUser(GameState gs, Command comm);

		void Delete(User u, IRepositoryFactory repoFact);

		Result CheckDailyBonusComm(GameState gs, Command comm);

		void CheckDailyBonus(GameState gs);

		Result SetDeviceTokenComm(GameState gs, Command comm);

		Result RedeemCodeError(GameState gs, String msg);

		Result RedeemCodeComm(GameState gs, Command comm);

		User LoginFacebookUser(GameState gs, Command comm);

		/// <summary>
		/// Takes the currency type as an int and the amount as a long; message is optional.
		/// </summary>
		Boolean SendCurrencyToUser(GameState gs, string userId, int currenctType, long amount, string message = "");

		Boolean SendNotificationToUser(GameState gs, int NotificationTypeId, long ActionId1, long ActionId2, string toCharId, string amount);

		void SetupNewStuff(GameState gs);

	}
}
