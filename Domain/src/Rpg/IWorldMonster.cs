/*
 * Declares a world object for an IMonster with MonsterGenData, animation and naming.
 */
namespace Domain.Rpg
{
    public interface IWorldMonster : IWorldArtObject<IMonster>
    {
		MonsterGenData GenData { get; set; }

		/// <summary>
		/// When omitted, wrapMode is "Once", animSpeed is 1 and forceOnClient is false.
		/// </summary>
		void PlayAnimation(GameState gs, string animation, string wrapMode = "Once", float animSpeed = 1, string prereqAnim = "", bool forceOnClient = false);

		string GetName(GameState gs);
	}
}
