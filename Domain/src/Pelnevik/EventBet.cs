/*
 * Bet on one animal in one event, with bounds on the amount and a fixed table of five payout
 * fractions.
 */
namespace Domain.Pelnevik
{
	public class EventBet : ILongId, IName
	{
		public const int MinBet = 100;
		public const int MaxBet = 100000;
		public const int PayoutCount = 5;

		public static float[] GetPayoutPercents()
		{
			// A new array is built on each call, so a caller can change it without affecting
			// others; its length equals PayoutCount.
			return new float[] { 0.75f, 0.2f, 0.15f, 0.1f, 0.05f };
		}

		public long Id { get; set; }

		public long EventId { get; set; }

		public long AnimalId { get; set; }[SkipSQLSave]
		public string Name { get; set; }

		public long OwnerId { get; set; }[SkipSQLSave]
		public string OwnerName { get; set; }

		public long BettorId { get; set; }[SkipSQLSave]
		public string BettorName { get; set; }

		public long Amount { get; set; }

		public bool Paid { get; set; }

		public long Payout { get; set; }

		public void BeforeDBSave()
		{

		}

		public void AfterDBLoad()
		{

		}
	}
}
