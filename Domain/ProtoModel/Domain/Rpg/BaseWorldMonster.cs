/*
 * Holds the serializable state of a monster placed in the world, using the same five-tag layout as
 * BaseWorldItem. The differences are that the data is typed as IMonster and the generation data as
 * MonsterGenData. Every property is a plain field wrapper, and WorldObjectParent is an interface
 * here for the same C# ordering reason.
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
	[global::ProtoBuf.ProtoContract(Name=@"BaseWorldMonster")]
	public partial class BaseWorldMonster : global::ProtoBuf.IExtensible, WorldObjectParent
	 {
		private IMonster _dataObject = default(IMonster);

		/// <summary>
		/// Because the type is the IMonster interface rather than a concrete class, reading it back
		/// needs protobuf-net to be able to resolve a concrete type for it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public IMonster DataObject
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

		private System.DateTime _lastUpdateTime = default(System.DateTime);

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"LastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.DateTime LastUpdateTime
		{
			get { return _lastUpdateTime; }
			set { _lastUpdateTime = value; }
		}

		/// <summary>
		/// Tag 5 keeps the same number as the item class's GenData, but the payload type differs.
		/// </summary>
		private MonsterGenData _genData = default(MonsterGenData);

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"GenData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public MonsterGenData GenData
		{
			get { return _genData; }
			set { _genData = value; }
		}
		
	}

}
