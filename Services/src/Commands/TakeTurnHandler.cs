using System;
using System.Collections.Generic;
using Domain;
using Common;
using Services;

namespace Services.Commands
{
	/// <summary>
	/// taketurn response
	/// </summary>
	public class TakeTurnHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.TakeTurn;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null && res.Ok)
			{
				// tell the client command svc to update the gamestates of the current games
				ClientCommandService ccs = gs.fact.GetInstance <ClientCommandService>();
				// UpdateCurrentGames is always requested first. LoadGame is appended only for the
				// game that is open.
				IList <Command> cmds = new List <Command>();
				Command cmd = null;
				// list games
				cmd = new Command();
				cmd.Name = "UpdateCurrentGames";
				cmds.Add (cmd);
				
				// Null data becomes "nogame", which never matches the gameid form.
				if (res.Data == null)
					res.Data = "nogame";
				string data = res.Data.ToString();
				// Data looks like "gameid 42", and game 42 is reloaded only when 42 equals
				// gs.game.Id.
				string[] parts = data.Split(new char[]{' '});
				// load the user's games if there is one current
				if (parts.Length >= 2 && gs.game != null && parts[0] == "gameid" && parts[1] == gs.game.Id)
				{
					cmd = new Command();
					cmd.Name = "LoadGame";
					cmd.SetVar("gameid", gs.game.Id);
				
					cmds.Add (cmd);
				}
				// Both commands are sent together in one GetData call.
				ccs.GetData(gs, cmds, false);
				
				return true;
			}
			return false;
		}
    }
}
