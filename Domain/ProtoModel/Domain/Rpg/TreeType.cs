/*
 * Describes one kind of tree as serializable data. It holds display text, icon and art locations,
 * amplitude and frequency scale factors, a minimum and maximum scale, wet and dry colors, a
 * variation count, a collider radius with X and Z offsets, a height offset, a water flag and a
 * version number. Each property wraps a field and is tagged 1 to 18 for protobuf-net. The
 * attributes give no Name, so the contract uses the property names. The setters accept any value,
 * so ranges such as MinScale against MaxScale, or a positive NumVariations, are left to the code
 * that fills them.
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
	[global::ProtoBuf.ProtoContract(Name=@"TreeType")]
	public partial class TreeType : global::ProtoBuf.IExtensible
	 {
		private int _id = default(int);

		/// <summary>
		/// Tags 1 through 18 are this type's wire identity. Reordering properties in source does
		/// not matter, but renumbering or reusing a tag would misread data that was written
		/// earlier.
		/// </summary>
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

		private string _artUrl = default(string);

		[global::ProtoBuf.ProtoMember(5)]
		public string ArtUrl
		{
			get { return _artUrl; }
			set { _artUrl = value; }
		}

		/// <summary>
		/// Like every field here, this float starts at 0, so a tree read without tag 6 has a zero
		/// amplitude scale.
		/// </summary>
		private float _amplitudeScale = default(float);

		[global::ProtoBuf.ProtoMember(6)]
		public float AmplitudeScale
		{
			get { return _amplitudeScale; }
			set { _amplitudeScale = value; }
		}

		private float _frequencyScale = default(float);

		[global::ProtoBuf.ProtoMember(7)]
		public float FrequencyScale
		{
			get { return _frequencyScale; }
			set { _frequencyScale = value; }
		}

		private float _minScale = default(float);

		[global::ProtoBuf.ProtoMember(8)]
		public float MinScale
		{
			get { return _minScale; }
			set { _minScale = value; }
		}

		private float _maxScale = default(float);

		[global::ProtoBuf.ProtoMember(9)]
		public float MaxScale
		{
			get { return _maxScale; }
			set { _maxScale = value; }
		}

		/// <summary>
		/// default(MyColorF) is null if MyColorF is a class, or its zero value if it is a struct. A
		/// tree that never had this color set keeps that value.
		/// </summary>
		private MyColorF _wetColor = default(MyColorF);

		[global::ProtoBuf.ProtoMember(10)]
		public MyColorF WetColor
		{
			get { return _wetColor; }
			set { _wetColor = value; }
		}

		private MyColorF _dryColor = default(MyColorF);

		[global::ProtoBuf.ProtoMember(11)]
		public MyColorF DryColor
		{
			get { return _dryColor; }
			set { _dryColor = value; }
		}

		private int _numVariations = default(int);

		[global::ProtoBuf.ProtoMember(12)]
		public int NumVariations
		{
			get { return _numVariations; }
			set { _numVariations = value; }
		}

		private float _colliderRadius = default(float);

		[global::ProtoBuf.ProtoMember(13)]
		public float ColliderRadius
		{
			get { return _colliderRadius; }
			set { _colliderRadius = value; }
		}

		private float _colliderOffsetX = default(float);

		[global::ProtoBuf.ProtoMember(14)]
		public float ColliderOffsetX
		{
			get { return _colliderOffsetX; }
			set { _colliderOffsetX = value; }
		}
		
		
		private float _colliderOffsetZ = default(float);

		[global::ProtoBuf.ProtoMember(15)]
		public float ColliderOffsetZ
		{
			get { return _colliderOffsetZ; }
			set { _colliderOffsetZ = value; }
		}

		private float _offsetHeight = default(float);

		[global::ProtoBuf.ProtoMember(16)]
		public float OffsetHeight
		{
			get { return _offsetHeight; }
			set { _offsetHeight = value; }
		}

		private bool _isWaterItem = default(bool);

		[global::ProtoBuf.ProtoMember(17)]
		public bool IsWaterItem
		{
			get { return _isWaterItem; }
			set { _isWaterItem = value; }
		}

		/// <summary>
		/// Version is stored like any other field. This class neither sets it nor compares it.
		/// </summary>
		private int _version = default(int);

		[global::ProtoBuf.ProtoMember(18)]
		public int Version
		{
			get { return _version; }
			set { _version = value; }
		}

	
		/// <summary>
		/// The public parameterless constructor lets serializers and callers create an empty
		/// instance and then set its properties.
		/// </summary>
		public TreeType()
		{
		}
	}

}
