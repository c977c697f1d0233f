/*
 * Records a purchased monetization item on the user once the server confirms it.
 */
using System.Collections.Generic;
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from ewut command
	/// </summary>
	public class AddUserMonetizationItemHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.AddUserMonetizationItem;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.user != null && res != null && res.Ok)
			{				
				// The list is created before the type check, so after any successful result it is
				// non-null.
				if(gs.user.MonetizationItemsBought == null)
				{
					gs.user.MonetizationItemsBought = new List <UserMonetizationItem>();
				}
				UserMonetizationItem bi = res.Data as UserMonetizationItem;
				if (bi != null)
					gs.user.MonetizationItemsBought.Add (bi);
				
				// Returns true on success even when Data held no item and nothing was added.
				return true;
			}
			return false;
		}
    }
}
