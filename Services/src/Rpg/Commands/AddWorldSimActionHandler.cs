/*
 * Wraps the result's WorldSimAction in a new AddWorldSimAction command and passes it to
 * ClientCommandService.GetData with false as its last argument; without an action it returns true
 * and sends nothing.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class AddWorldSimActionHandler : IResultHandler
{
    public object GetKey()
    {
        return "AddWorldSimAction";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        WorldSimAction wsa = res.Data as WorldSimAction;
        if (wsa == null) return true;
        
        ClientCommandService commServ = gs.fact.GetInstance<ClientCommandService>();
        
        Command comm = new Command();
        comm.Name = "AddWorldSimAction";
        comm.Data = wsa;
        commServ.GetData(gs, comm, false);
        return true;
    }
}
}
