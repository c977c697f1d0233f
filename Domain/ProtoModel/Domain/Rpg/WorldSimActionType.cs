/*
 * Describes a kind of world-simulation action as serializable data: id, name, description, icon
 * and art locations, an importance value and a version, tagged 1 to 7 for protobuf-net. This class
 * is not partial, and it implements IExtensible itself. It keeps an extension object so that
 * fields with tags it does not recognise are held when read.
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
using Seed.Extensions.EF5;

namespace Domain.Rpg
{
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"WorldSimActionType")]
	public  class WorldSimActionType : global::ProtoBuf.IExtensible
	 {
		private int _id = default(int);

		[global::ProtoBuf.ProtoMember(1)]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name = default(string);

		[global::ProtoBuf.ProtoMember(2)]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _description = default(string);

		[global::ProtoBuf.ProtoMember(3)]
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		private string _iconUrl = default(string);

		[global::ProtoBuf.ProtoMember(4)]
		public string IconUrl
		{
			get { return _iconUrl; }
			set { _iconUrl = value; }
		}
		
		private int _importance = default(int);

		[global::ProtoBuf.ProtoMember(5)]
		public int Importance
		{
			get { return _importance; }
			set { _importance = value; }
		}

		private string _artUrl = default(string);

		[global::ProtoBuf.ProtoMember(6)]
		public string ArtUrl
		{
			get { return _artUrl; }
			set { _artUrl = value; }
		}

		private int _version = default(int);

		[global::ProtoBuf.ProtoMember(7)]
		public int Version
		{
			get { return _version; }
			set { _version = value; }
		}

		/// <summary>
		/// This field starts null and is only populated through GetExtensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension _extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The field is passed by reference so the helper can create the extension object on
			// demand, when createIfMissing is true, and store it here. When createIfMissing is
			// false and nothing has been stored, the null field comes back unchanged.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
		}
	
		/// <summary>
		/// The empty public constructor gives serializers a way to create an instance before they
		/// fill in its properties.
		/// </summary>
		public WorldSimActionType()
		{
		}
	}

}
