/*
 * Stores the result's CompletedQuestList on the game state, saves it through the quest service,
 * then dispatches ReloadScreen for CompletedQuests, so the screen reloads only after the list is
 * in place.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class LoadCompletedQuestsHandler : IResultHandler
{
    public object GetKey()
    {
        return "LoadCompletedQuests";
    }

    public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        gs.quests = res.Data as CompletedQuestList;
        IQuestService qServ = gs.fact.GetInstance<IQuestService>();
        qServ.SaveCompletedQuests(gs, gs.quests);

        gs.Dispatch("ReloadScreen", new EventData("screen", "CompletedQuests"));
        
        return true;
    }
}
}
