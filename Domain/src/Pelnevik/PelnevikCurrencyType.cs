/*
 * Currency type that adds fixed id constants; CatchAnimalsStart leaves room for offsets up to
 * 49,999 before FoundationPair.
 */
using Domain.Rpg;

namespace Domain.Pelnevik
{
	public class PelnevikCurrencyType : RpgCurencyType
	{
		//bank ids
		public const int CatchAnimalsStart = 50000;//+species type
		public const int FoundationPair = 100000;
		public const int BreedHorse = 100001;
		public const int ChangeSkin = 100002;

		public const int Subscription = 111111;

		
	}
}
