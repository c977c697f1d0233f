/*
 * Hosted event with its type, limits, entry fee, purse and timing; its methods turn these fields
 * into display strings.
 */
using System;

namespace Domain.Pelnevik
{
	public class Event : ILongId, IName
	{
	public const int EventEntryBetTimeGap = 30;
		public long Id { get; set; }

		public string Name { get; set; }

		public long HostId { get; set; }[SkipSQLSave]
		public string HostName { get; set; }

		public System.DateTime CreateTime { get; set; }

		public System.DateTime FinishTime { get; set; }

		public int EventTypeId { get; set; }

		public int BreedTypeId { get; set; }

		public int MinLevel { get; set; }

		public int MaxLevel { get; set; }

		public int ClassTypeId { get; set; }

		public int SpeciesTypeId { get; set; }[SkipSQLSave]
		public int Entries { get; set; }

		public int EntryFee { get; set; }

		public bool Completed { get; set; }

		public long Purse { get; set; }

		public void BeforeDBSave()
		{

		}

		public void AfterDBLoad()
		{

		}

		public Event()
		{
			// By default the event finishes one day after creation.
			CreateTime = DateTime.UtcNow;
			FinishTime = DateTime.UtcNow.AddDays(1);
		}



		public string ShowCompletedStatus()
		{
			// Completed takes precedence; an unfinished event past FinishTime reads as past due,
			// otherwise the remaining time is shown, e.g. 90 minutes left passes 5,400,000 ms to
			// PrintTime.
			if (Completed)
				return "Completed";
			else {
				if (FinishTime < DateTime.UtcNow) {
					return "(Past Due)";
				} else {
					TimeSpan diff = FinishTime - DateTime.UtcNow;
					return "Completes in " + DateUtils.PrintTime(diff.TotalMilliseconds);
				}
			}
		}

		public string ShowPurseStatus()
		{
			if (Completed) {
				return "Entry Fee: " + EntryFee + " Purse: " + Purse;
			} else {
				return "Entry Fee: " + EntryFee + " Purse: " + Purse;
			}
		}

		public string ShowLevelStatus()
		{
			// Both zero means no level limit; any other pair prints as it is, e.g. 3 and 10 give
			// "Levels 3-10", and 0 and 5 give "Levels 0-5".
			if (MinLevel == 0 && MaxLevel == 0)
				return "All Levels Allowed";
			else
				return "Levels " + MinLevel + "-" + MaxLevel;
		}
}
}
