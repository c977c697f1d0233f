/*
 * Lists tutorial step action kinds numbered implicitly from None (0) to ShowScreen (11), so
 * reordering them changes stored numbers.
 */
using System;

namespace Domain
{
	[Serializable]
	public enum TutorialStepActionTypes
	{
		None,
		Command,
		Button,
		Piece,
		StartGame,
		FinishGame,
		Delay,
		Highlight,
		Arrow,
		AddPiece,
		PlaySound,
		ShowScreen
	}
}
