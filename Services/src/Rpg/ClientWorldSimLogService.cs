/*
 * On the client, each action is returned to the server as an "AddWorldSimAction" result on the
 * game state's result set instead of being queued.
 */
using Domain;
using Common;
using Domain.Rpg;
using Services.Rpg.WorldSim;
using Services;

namespace Services.Rpg
{
  public class ClientWorldSimLogService  : BaseWorldSimLogService
  {    
    /// <summary>
    /// Send result back to server
    /// </summary>
    public override void AddNewAction(GameState gs, WorldSimAction action)
    {
      if (gs == null || gs.rs == null || action == null)
      {
        return;
      }

      gs.rs.AddResult(new Result { Ok = true, Name = "AddWorldSimAction", Data = action });      
    }
  }
}
