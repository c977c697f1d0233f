/*
 * On the server, each action is pushed onto a randomly picked world-sim queue as an
 * "AddPlayerActionLog" command, and AddWorldSimActionComm takes actions sent up by clients.
 */
using Domain;
using Common;
using Domain.Rpg;

namespace Services.Rpg
{  
  public class ServerWorldSimLogService : BaseWorldSimLogService, IWorldSimLogService
  {
    protected MyRandom rand = new MyRandom();

    public override void AddNewAction(GameState gs, WorldSimAction action)
    {
      if (gs == null || action == null)
        return;

      IQueueService queueService = gs.fact.GetInstance<IQueueService>();
      Command c = new Command();
      c.Name = "AddPlayerActionLog";
      c.Data = action;
      // While WorldSimQueueCount is 1, any int modulo 1 is 0, so every action goes to
      // "WorldSimQueue0".
      int qNum = rand.Next() % WorldSimQueueCount;
      queueService.AddMessage(c, WorldSimQueueName + qNum);
    }

    public Result AddWorldSimActionComm(GameState gs, Command comm)
    {
      if (Params.GSBad(gs))
        return Params.Failure(gs, comm);

      // If Data is not a WorldSimAction, AddNewAction receives null and returns, but the result
      // still reports Ok.
      AddNewAction(gs, comm.Data as WorldSimAction);      
      return new Result { Ok = true };
    }
  }
}
