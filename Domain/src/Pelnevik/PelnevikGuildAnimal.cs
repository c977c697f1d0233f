/*
 * Record linking an animal to a guild at a tier, with three extra name strings; its save and load
 * hooks do nothing.
 */
namespace Domain.Pelnevik
{
	public class PelnevikGuildAnimal : ILongId
	{
		#region ILongId implementation

		public long Id { get; set; }

		#endregion

		public long AnimalId { get; set; }

		public long GuildId { get; set; }

		public int Tier { get; set; }[SkipSQLSave]
		public string Name { get; set; }[SkipSQLSave]
		public string GuildName { get; set; }[SkipSQLSave]
		public string TierName { get; set; }

		public void BeforeDBSave()
		{

		}

		public void AfterDBLoad()
		{

		}
	}
}
