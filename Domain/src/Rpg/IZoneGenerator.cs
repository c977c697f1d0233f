/*
 * Declares one Generate step that takes a GameState.
 */
namespace Domain.Rpg
{
	public interface IZoneGenerator
	{
		void Generate(GameState gs);

	}
}
