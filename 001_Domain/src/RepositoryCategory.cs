using System.Collections.Generic;

namespace Domain
{
	public enum RepositoryCategory
	{
		/// <summary>
		/// None is zero, and members take implicit values, so reordering them renumbers the rest.
		/// </summary>
		None,
		File,
		Sql,
		NoSql,
		Queue,
		Cache,
		Table
	}
}
