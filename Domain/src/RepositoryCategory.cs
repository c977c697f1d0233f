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
		Table,
		Meta,
		Queriable,
		Map,
		Data,
		World,
		// Names the protobuf model (ProtoModel) uses for these values.
		Undefined = None,
		Captain = File,
		Contact = Sql,
		Lead = NoSql,
		User = Queue,
		DataStorage = Cache,
		StringData = Table,
	}
}
