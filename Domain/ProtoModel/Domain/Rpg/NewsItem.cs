/*
 * Carries a single news entry for protobuf-net serialization: an identifier, an integer
 * importance, creation and destruction times and a message, tagged 1 to 5. The class only stores
 * these values. It does not act on the timestamps or on the importance itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Dynamic;
using ProtoBuf;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using Domain;

namespace Domain.Rpg
{
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"NewsItem")]
	public partial class NewsItem : global::ProtoBuf.IExtensible
	 {
		private string _id = default(string);

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// This field has no initializer, which for an int still starts it at 0, the same as the
		/// fields that use default(int).
		/// </summary>
		private int _importance;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Importance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Importance
		{
			get { return _importance; }
			set { _importance = value; }
		}

		/// <summary>
		/// Both DateTime fields start as DateTime.MinValue until they are assigned, so a DestroyOn
		/// that was never set is earlier than any real CreatedOn.
		/// </summary>
		private System.DateTime _createdOn;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CreatedOn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.DateTime CreatedOn
		{
			get { return _createdOn; }
			set { _createdOn = value; }
		}

		private System.DateTime _destroyOn;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DestroyOn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.DateTime DestroyOn
		{
			get { return _destroyOn; }
			set { _destroyOn = value; }
		}

		private string _message = default(string);

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}
		
	}
	
}
