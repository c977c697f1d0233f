/*
 * Applies a SignUp result: replaces the current user with the returned one, saves it and its id,
 * then runs the shared login completion with ECommand.SignUp.
 */
using Domain;
using Common;


namespace Services.Commands
{
	public class SignUpHandler: IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.SignUp;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null)
			{
				gs.Log ("On signup -- " + res.Msg);		
				// Unlike the login handlers, the user is overwritten unconditionally, so a result
				// without a User clears gs.user and skips saving.
				gs.user = res.Data as User;
				if (gs.user != null)
				{
					IUserService us = gs.fact.GetInstance <IUserService>();
					us.Save (gs.user, gs.repoFact);
					
					LocalRepositoryService lrs = gs.fact.GetInstance <LocalRepositoryService>();
					lrs.Save (gs, OptionNames.OnlineUserId, gs.user.Id);
				}

				// it's a bit tricky here, because signup for a registeration (guest)
				// sign up for a full registration

				ClientLoginService cls = gs.fact.GetInstance <ClientLoginService>();
				cls.OnLogin(gs, res.Msg, ECommand.SignUp);
				
				return true;
			}
			return false;
		}
	}
}
