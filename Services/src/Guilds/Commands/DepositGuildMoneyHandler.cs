/*
 * Reacts to a DepositGuildMoney result by writing any non-empty message into the ErrorText field
 * of the GuildShow screen; returns false only if the state, its factory or the result is null.
 */
namespace Services.Guilds.Commands
{
	using Domain;
	using System.Web;
	using Domain.Guilds;
	
	public class DepositGuildMoneyHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey()
		{
			return "DepositGuildMoney";
		}
	
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs == null || gs.fact == null || res == null)
				return false;
			
			IScreenService scr = gs.fact.GetInstance<IScreenService>();
			if (!string.IsNullOrEmpty(res.Msg))
			{
				scr.SetText(gs, "GuildShow", "ErrorText", res.Msg);
			}
			
			return true;
		}
	}
}
