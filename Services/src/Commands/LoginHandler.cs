/*
 * Applies a Login result: adopts the returned user, saves it and records its id as the online user
 * id, then calls ClientLoginService.OnLogin.
 */
using Common;
using Domain;

namespace Services.Commands
{
	public class LoginHandler: IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.Login;
		}

		public bool HandleResult(GameState gs, Result res)
		{					
			if (gs != null && res != null && gs.fact != null)
			{
				User user = res.Data as User;
				if (gs.user == null || user != null)
				{
					gs.user = user;
				}
				
				// Unlike the assignment above, saving happens only when this result carried a
				// user, so a kept earlier user isn't saved again.
				if (user != null)
				{
					IUserService us = gs.fact.GetInstance <IUserService>();
					us.Save(gs.user, gs.repoFact);
					
					LocalRepositoryService lrs = gs.fact.GetInstance <LocalRepositoryService>();
					lrs.Save (gs, OptionNames.OnlineUserId, gs.user.Id);
				}

				// OnLogin runs whether or not the result is Ok.
				ClientLoginService cls = gs.fact.GetInstance <ClientLoginService>();
				cls.OnLogin(gs, res.Msg, ECommand.Login);
				
				return true;
			}
			return false;
		}
	}
}
