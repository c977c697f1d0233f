/*
 * Applies a LoginFacebook result: adopts the returned user, saves it and its id locally, then lets
 * ClientLoginService finish login with ECommand.Login.
 */
using Common;
using Domain;

namespace Services.Commands
{
	public class LoginFacebookHandler: IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.LoginFacebook;
		}

		public bool HandleResult(GameState gs, Result res)
		{					
			if (gs != null && res != null)
			{
				User user = res.Data as User;
				// An existing user is kept when the result carries none; with no current user the
				// state takes whatever came back, even null.
				if (gs.user == null || user != null)
				{
					gs.user = user;
				}
				
				// Saving checks gs.user, not the returned user, so a kept earlier user is saved
				// again.
				if (gs.user != null)
				{
					IUserService us = gs.fact.GetInstance <IUserService>();
					us.Save(gs.user, gs.repoFact);
					
					LocalRepositoryService lrs = gs.fact.GetInstance <LocalRepositoryService>();
					lrs.Save (gs, OptionNames.OnlineUserId, gs.user.Id);
				}

				ClientLoginService cls = gs.fact.GetInstance <ClientLoginService>();
				cls.OnLogin(gs, res.Msg, ECommand.Login);
				

				return true;
			}
			return false;
		}
	}
}
