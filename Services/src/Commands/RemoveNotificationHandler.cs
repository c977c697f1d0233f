/*
 * Replaces the character's notification list with the list carried by a RemoveNotification result,
 * then confirms in the player log; a null result or null data returns false.
 */
using System.Collections.Generic;
using Domain;
using Common;

namespace Services.Commands
{
	public class RemoveNotificationHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.RemoveNotification;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			// Uses gs, gs.fact and gs.ch without null checks, so all three must be set.
			IScreenService ss = gs.fact.GetInstance <IScreenService>();
			if (res == null || res.Data == null)
			{
				return false; 
				
			}
                     
			if (gs.ch.CharacterNotifications == null)
			{
				gs.ch.CharacterNotifications = new List <CharacterNotification>();
			}
			// Data that is not an IList of CharacterNotification makes cns null, so the
			// notifications become null.
			IList <CharacterNotification> cns = res.Data as IList<CharacterNotification>;	

			gs.ch.CharacterNotifications = cns;
			// The confirmation is written to the ErrorText element of the PlayerLog screen.
			ss.SetText(gs, "PlayerLog", "ErrorText", "Notification Removed");
				return true;
		}
    }
}
