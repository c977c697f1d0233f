using System;

namespace Domain.ClientServer
{
	/// <summary>
	/// The lower-case names are aliases: load is 0 (Load), save is 1 (Save) and field is 2
	/// (Delete).
	/// </summary>
	public enum LoadSaveAction
	{
		Load,
		Save,
		Delete,
		// Names the protobuf model (ProtoModel) uses for these values.
		load = Load,
		save = Save,
		field = Delete,
	}

	/// <summary>
	/// Declares a request that carries a client id, a room id, a GameState, an action, a success
	/// flag and a data string, with Save, Load and Delete operations.
	/// </summary>
	public interface ILoadSaveObject
	{
		object GetData();

		string ClientId { get; set; }
		string RoomId { get; set; }

		LoadSaveAction Action { get; set; }

		GameState gs { get; set; }

		Boolean Success { get; set; }

		String GetTypeName();

		String DataString { get; set; }

		void Save();

		void Load();

		void Delete();

	}
}
