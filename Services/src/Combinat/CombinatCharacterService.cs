using Domain;
using Domain.Combinat;
using Services;

namespace Services.Combinat {
	public class CombinatCharacterService: CharacterService<CombinatCharacter>, ICharacterService, IService
	{
		/// <summary> sets up new character for use </summary>
		public override bool SetupNewCharacter(GameState gs, Command comm) {
			if (gs == null)
				return false;
			// The base setup runs first; the result is true only if it succeeds and the state's
			// character is a CombinatCharacter.
			if (!base.SetupNewCharacter (gs, comm))
				return false;
			CombinatCharacter chc = gs.ch as CombinatCharacter;
			if (chc == null)
				return false;
			return true;
		}

		public override void UpdateOnLoad(GameState gs) {
			base.UpdateOnLoad (gs);
			if (gs == null || gs.ch == null) {
				return;
			}
		}

		public override void CopyDataFromTo (Character from, Character to) {
			base.CopyDataFromTo (from, to);
			CombinatCharacter cFrom = from as CombinatCharacter;
			CombinatCharacter cTo = to as CombinatCharacter;
			// Level is copied only when both sides are CombinatCharacter; otherwise just the base
			// data is copied.
			if (cFrom == null || cTo == null) return;
			cTo.Level = cFrom.Level;
		}

	}
}
