/*
 * One animal's entry in an event, holding its score, place and prize, with a host share constant
 * and a five-place payout table.
 */
using System;

namespace Domain.Pelnevik
{
	public class EventEntry : ILongId, IName
	{
		public const float HostPayoutPercent = 0.15f;
		public const int PayoutCount = 5;

		public static float[] GetPayoutPercents()
		{
			// A new array is built on each call; the five fractions add up to 1 and their count
			// matches PayoutCount.
			return new float[] { 0.5f, 0.3f, 0.1f, 0.07f, 0.03f };
		}

		public long Id { get; set; }

		public long AnimalId { get; set; }[SkipSQLSave]
		public string Name { get; set; }

		public long OwnerId { get; set; }[SkipSQLSave]
		public string OwnerName { get; set; }

		public long EventId { get; set; }[SkipSQLSave]
		public string EventName { get; set; }

		public DateTime ScoreTime { get; set; }

		public int Score { get; set; }

		public long Prize { get; set; }

		public int Place { get; set; }

		public void BeforeDBSave()
		{

		}

		public void AfterDBLoad()
		{

		}

		public EventEntry()
		{
			ScoreTime = DateTime.UtcNow;
		}
}
}
