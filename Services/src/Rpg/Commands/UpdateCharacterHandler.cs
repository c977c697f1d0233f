/*
 * Acknowledges UpdateCharacter results without acting: false when game state, factory or result is
 * missing, true otherwise.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class UpdateCharacterHandler : IResultHandler
{
    public object GetKey()
    {
        return "UpdateCharacter";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null || gs.fact == null) return false;
		return true;
    }
}
}
