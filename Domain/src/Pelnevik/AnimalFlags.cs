/*
 * Bit values, each a distinct power of two from 1 to 128, so several fit in one int, e.g. 1 | 4 =
 * 5.
 */
namespace Domain.Pelnevik
{
	public class AnimalFlags
	{
		public const int IsFemale = 1;
		public const int InPasture = 2;
		public const int IsStud = 4;
		public const int CompletedAction = 8;
		public const int EnteredEvent = 16;
		public const int WildCaught = 32;
		public const int InTheWild = 64;
		public const int PubliclyViewable = 128;
	}
}
