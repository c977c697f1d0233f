/*
 * Reacts to a PromoteGuildMember result by writing any non-empty result message into the ErrorText
 * field of the GuildMembers screen; returns false only if the state, its factory or the result is
 * null.
 */
namespace Services.Guilds.Commands
{
	using System.Web;
	using Domain;
	
	
	using Domain.Guilds;
	
	
	public class PromoteGuildMemberHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey()
		{
			return "PromoteGuildMember";
		}
	
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs == null || gs.fact == null || res == null)
				return false;
			
			IScreenService scr = gs.fact.GetInstance<IScreenService>();
			GuildMember gui = res.Data as GuildMember;
			if (!string.IsNullOrEmpty(res.Msg))
			{
				scr.SetText(gs, "GuildMembers", "ErrorText", res.Msg);
			}
			
			return true;
		}
	}
}
