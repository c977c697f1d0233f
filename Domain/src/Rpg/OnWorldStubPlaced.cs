/*
 * Declares a callback receiving a GameState, the placed stub and its placed object.
 */
namespace Domain.Rpg
{
	public delegate void OnWorldStubPlaced(GameState gs, StaticWorldObjectStub stub, object placedObj);
}
