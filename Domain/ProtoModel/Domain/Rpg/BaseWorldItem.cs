/*
 * Holds the serializable state of an item placed in the world: the item data, its world object, an
 * art location, a last-update time and generation data. Each property only wraps a private field
 * and carries a protobuf-net tag from 1 to 5. Because C# requires a base class to come first,
 * WorldObjectParent, listed after IExtensible, must be an interface.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Dynamic;
using ProtoBuf;
using System.Data.Entity;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Domain;

namespace Domain.Rpg
{
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"BaseWorldItem")]
	public partial class BaseWorldItem : global::ProtoBuf.IExtensible, WorldObjectParent
	 {
		private Item _dataObject = default(Item);

		/// <summary>
		/// Tag 1 is what identifies this value on the wire. The contract name "Data" differs from
		/// the property name. Renumbering the tag would stop earlier serialized data from mapping
		/// back to this property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Item DataObject
		{
			get { return _dataObject; }
			set { _dataObject = value; }
		}

		private WorldObject _worldObject = default(WorldObject);

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Obj", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public WorldObject WorldObject
		{
			get { return _worldObject; }
			set { _worldObject = value; }
		}

		private string _artUrl = default(string);

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ArtUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ArtUrl
		{
			get { return _artUrl; }
			set { _artUrl = value; }
		}

		/// <summary>
		/// default(DateTime) is DateTime.MinValue, so an item whose time was never set reports that
		/// value.
		/// </summary>
		private System.DateTime _lastUpdateTime = default(System.DateTime);

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"LastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.DateTime LastUpdateTime
		{
			get { return _lastUpdateTime; }
			set { _lastUpdateTime = value; }
		}

		private ItemWorldGenData _genData = default(ItemWorldGenData);

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"GenData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ItemWorldGenData GenData
		{
			get { return _genData; }
			set { _genData = value; }
		}
		
	}

}
