/*
 * Serializes a set of Domain types to and from protocol buffer format through protobuf-net's
 * ProtoWriter and ProtoReader, with one static Write and one Read overload per type. Each class
 * Write checks that the object is exactly the declared type, then emits its members as numbered
 * fields in ascending order, leaving out null strings but always writing numbers and dates. Each
 * class Read loops over field headers until the reader reports none left, creating the target
 * object at the first field if the caller passed null, then assigning known fields and skipping
 * the rest. The enum pair maps each integer value explicitly and throws on any other. The two
 * interface pairs write no fields and cannot build an instance on read.
 */
using System;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes X as field 1 and Y as field 2, both as varints with no default-value check, so a
	/// point at (0, 0) still costs four bytes: 0x08 0x00 0x10 0x00.
	/// </summary>
	private static void Write(Domain.MyPoint a, ProtoBuf.ProtoWriter b) {
		// The comparison is exact, so an instance of a class derived from MyPoint is rejected here
		// rather than written with only the base fields; it also dereferences a, so a null
		// argument fails before any output.
		if((object)a.GetType() != (object)typeof(global::Domain.MyPoint)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MyPoint), a.GetType());
		int num1 = a.X;
		// The header for field 1 as a varint is the single byte (1 << 3) | 0 = 0x08, and a value
		// of 5 follows as 0x05; a negative value passed to WriteInt32 takes ten bytes on the wire.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num1, b);
		int num2 = a.Y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num2, b);
	}
	/// <summary>
	/// Merges into a when the caller supplies an instance, so fields absent from the stream keep
	/// their current values; with a null a, a new point is created at the first field or at the end
	/// of input.
	/// </summary>
	private static global::Domain.MyPoint Read(global::Domain.MyPoint a, ProtoBuf.ProtoReader b) {
		int num;
		// ReadFieldHeader returns the next field number, or 0 once the current message ends, which
		// stops the loop; fields may arrive in any order, and a repeated number overwrites the
		// earlier value.
		while((num = b.ReadFieldHeader()) > 0) {
			if(num == 1) {
				// The null check repeats in every branch because the instance is created lazily by
				// whichever field arrives first.
				if((object)a == null) {
					Domain.MyPoint val = new Domain.MyPoint();
					// The new object is registered with the reader right after construction,
					// before any field value is assigned to it.
					ProtoBuf.ProtoReader.NoteObject(val, b);
					a = val;
				}
				int num4 = b.ReadInt32();
				a.X = num4;
				continue;
			}
			if(num == 2) {
				if((object)a == null) {
					Domain.MyPoint val2 = new Domain.MyPoint();
					ProtoBuf.ProtoReader.NoteObject(val2, b);
					a = val2;
				}
				int num5 = b.ReadInt32();
				a.Y = num5;
				continue;
			}
			// An unrecognised field number still causes an instance to be created, and SkipField
			// then discards that field's payload, so extra fields are tolerated and their data
			// dropped.
			if((object)a == null) {
				Domain.MyPoint val3 = new Domain.MyPoint();
				ProtoBuf.ProtoReader.NoteObject(val3, b);
				a = val3;
			}
			b.SkipField();
		}
		// An empty message never enters the loop, and this block then returns a freshly
		// constructed point, so with null input the result is a new default object rather than
		// null.
		if((object)a == null) {
			Domain.MyPoint val4 = new Domain.MyPoint();
			ProtoBuf.ProtoReader.NoteObject(val4, b);
			a = val4;
		}
		return a;
	}
	/// <summary>
	/// Writes X, Y and Z as fields 1 to 3 using Fixed32, each four bytes plus a one-byte tag, so
	/// every point takes 15 bytes whatever its values.
	/// </summary>
	private static void Write(Domain.MyPointF a, ProtoBuf.ProtoWriter b) {
		if((object)a.GetType() != (object)typeof(global::Domain.MyPointF)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MyPointF), a.GetType());
		float num1 = a.X;
		// Fixed32 tags for fields 1, 2 and 3 are 0x0D, 0x15 and 0x1D, computed as (n << 3) | 5.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num1, b);
		float num2 = a.Y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num2, b);
		float num3 = a.Z;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num3, b);
	}
	/// <summary>
	/// Uses the same lazy-create and merge pattern as the MyPoint reader, with ReadSingle matching
	/// the Fixed32 wire type used by the writer for all three coordinates.
	/// </summary>
	private static global::Domain.MyPointF Read(global::Domain.MyPointF a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if((object)a == null) {
					Domain.MyPointF val = new Domain.MyPointF();
					ProtoBuf.ProtoReader.NoteObject(val, b);
					a = val;
				}
				float num4 = b.ReadSingle();
				a.X = num4;
				continue;
			}
			if(num == 2) {
				if((object)a == null) {
					Domain.MyPointF val2 = new Domain.MyPointF();
					ProtoBuf.ProtoReader.NoteObject(val2, b);
					a = val2;
				}
				float num5 = b.ReadSingle();
				a.Y = num5;
				continue;
			}
			if(num == 3) {
				if((object)a == null) {
					Domain.MyPointF val3 = new Domain.MyPointF();
					ProtoBuf.ProtoReader.NoteObject(val3, b);
					a = val3;
				}
				float num6 = b.ReadSingle();
				a.Z = num6;
				continue;
			}
			if((object)a == null) {
				Domain.MyPointF val4 = new Domain.MyPointF();
				ProtoBuf.ProtoReader.NoteObject(val4, b);
				a = val4;
			}
			b.SkipField();
		}
		// An empty payload yields a new MyPointF with the default values its constructor sets.
		if((object)a == null) {
			Domain.MyPointF val5 = new Domain.MyPointF();
			ProtoBuf.ProtoReader.NoteObject(val5, b);
			a = val5;
		}
		return a;
	}
	/// <summary>
	/// Writes X, Y, Width and Height as fields 1 to 4, all Fixed32 floats, 20 bytes in total; the
	/// values are written as they are, and nothing here checks their range.
	/// </summary>
	private static void Write(Domain.MyRect a, ProtoBuf.ProtoWriter b) {
		if((object)a.GetType() != (object)typeof(global::Domain.MyRect)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MyRect), a.GetType());
		float num1 = a.X;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num1, b);
		float num2 = a.Y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num2, b);
		float num3 = a.Width;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num3, b);
		float num4 = a.Height;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num4, b);
	}
	/// <summary>
	/// Maps fields 1 to 4 back onto X, Y, Width and Height; because all four share one wire type,
	/// renumbering only one side would put values into the wrong members without any error.
	/// </summary>
	private static global::Domain.MyRect Read(global::Domain.MyRect a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if((object)a == null) {
					Domain.MyRect val = new Domain.MyRect();
					ProtoBuf.ProtoReader.NoteObject(val, b);
					a = val;
				}
				float num5 = b.ReadSingle();
				a.X = num5;
				continue;
			}
			if(num == 2) {
				if((object)a == null) {
					Domain.MyRect val2 = new Domain.MyRect();
					ProtoBuf.ProtoReader.NoteObject(val2, b);
					a = val2;
				}
				float num6 = b.ReadSingle();
				a.Y = num6;
				continue;
			}
			if(num == 3) {
				if((object)a == null) {
					Domain.MyRect val3 = new Domain.MyRect();
					ProtoBuf.ProtoReader.NoteObject(val3, b);
					a = val3;
				}
				float num7 = b.ReadSingle();
				a.Width = num7;
				continue;
			}
			if(num == 4) {
				if((object)a == null) {
					Domain.MyRect val4 = new Domain.MyRect();
					ProtoBuf.ProtoReader.NoteObject(val4, b);
					a = val4;
				}
				float num8 = b.ReadSingle();
				a.Height = num8;
				continue;
			}
			if((object)a == null) {
				Domain.MyRect val5 = new Domain.MyRect();
				ProtoBuf.ProtoReader.NoteObject(val5, b);
				a = val5;
			}
			b.SkipField();
		}
		if((object)a == null) {
			Domain.MyRect val6 = new Domain.MyRect();
			ProtoBuf.ProtoReader.NoteObject(val6, b);
			a = val6;
		}
		return a;
	}
	/// <summary>
	/// Width and Height go out as fields 1 and 2 with Fixed32, the same layout as the first two
	/// fields of a MyPointF, so this payload read as MyPointF would set X and Y and leave Z
	/// untouched.
	/// </summary>
	private static void Write(Domain.MySize a, ProtoBuf.ProtoWriter b) {
		if((object)a.GetType() != (object)typeof(global::Domain.MySize)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.MySize), a.GetType());
		float num1 = a.Width;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num1, b);
		float num2 = a.Height;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, b);
		ProtoBuf.ProtoWriter.WriteSingle(num2, b);
	}
	/// <summary>
	/// Reads Width from field 1 and Height from field 2, merging into a supplied instance or
	/// creating one lazily as the other readers do.
	/// </summary>
	private static global::Domain.MySize Read(global::Domain.MySize a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if((object)a == null) {
					Domain.MySize val = new Domain.MySize();
					ProtoBuf.ProtoReader.NoteObject(val, b);
					a = val;
				}
				float num4 = b.ReadSingle();
				a.Width = num4;
				continue;
			}
			if(num == 2) {
				if((object)a == null) {
					Domain.MySize val2 = new Domain.MySize();
					ProtoBuf.ProtoReader.NoteObject(val2, b);
					a = val2;
				}
				float num5 = b.ReadSingle();
				a.Height = num5;
				continue;
			}
			if((object)a == null) {
				Domain.MySize val3 = new Domain.MySize();
				ProtoBuf.ProtoReader.NoteObject(val3, b);
				a = val3;
			}
			b.SkipField();
		}
		if((object)a == null) {
			Domain.MySize val4 = new Domain.MySize();
			ProtoBuf.ProtoReader.NoteObject(val4, b);
			a = val4;
		}
		return a;
	}
	/// <summary>
	/// Writes the twelve members in field order 1 to 12; the five strings are emitted only when
	/// non-null, so an empty string still produces a field but a null one leaves it absent.
	/// </summary>
	private static void Write(Domain.RedeemCode a, ProtoBuf.ProtoWriter b) {
		if((object)a.GetType() != (object)typeof(global::Domain.RedeemCode)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.RedeemCode), a.GetType());
		int num1 = a.Id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num1, b);
		string str1 = a.Name;
		// Skipping the header as well as the value for null keeps the field entirely absent, which
		// the reader sees as "leave unchanged".
		if(str1 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str1, b);
		}
		string str2 = a.Description;
		if(str2 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str2, b);
		}
		string str3 = a.IconUrl;
		if(str3 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str3, b);
		}
		// The date headers use WireType.String, a length-delimited header, so WriteDateTime
		// encodes the date as a nested value rather than a plain varint; both dates are written
		// even when they hold default(DateTime).
		System.DateTime val = a.StartDate;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
		ProtoBuf.BclHelpers.WriteDateTime(val, b);
		System.DateTime val2 = a.EndDate;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
		ProtoBuf.BclHelpers.WriteDateTime(val2, b);
		string str4 = a.Code;
		if(str4 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str4, b);
		}
		int num2 = a.EntityTypeId;
		// Field 8 has tag (8 << 3) | 0 = 0x40 and field 12 later has 0x60; all field numbers here
		// stay below 16, so every tag fits in one byte.
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num2, b);
		int num3 = a.EntityKey;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num3, b);
		int num4 = a.Quantity;
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num4, b);
		string str5 = a.ArtUrl;
		if(str5 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str5, b);
		}
		int num5 = a.Version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num5, b);
	}
	/// <summary>
	/// Reads fields 1 to 12 back into a RedeemCode, creating it at the first field when a is null
	/// and merging into it otherwise.
	/// </summary>
	private static global::Domain.RedeemCode Read(global::Domain.RedeemCode a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if((object)a == null) {
					Domain.RedeemCode val = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val, b);
					a = val;
				}
				int num12 = b.ReadInt32();
				a.Id = num12;
				continue;
			}
			if(num == 2) {
				if((object)a == null) {
					Domain.RedeemCode val2 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val2, b);
					a = val2;
				}
				// A null string leaves Name at its previous value, the same rule the writer uses
				// when it omits null strings.
				string text1 = b.ReadString();
				if(text1 != null) {
					a.Name = text1;
				}
				continue;
			}
			if(num == 3) {
				if((object)a == null) {
					Domain.RedeemCode val3 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val3, b);
					a = val3;
				}
				string text2 = b.ReadString();
				if(text2 != null) {
					a.Description = text2;
				}
				continue;
			}
			if(num == 4) {
				if((object)a == null) {
					Domain.RedeemCode val4 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val4, b);
					a = val4;
				}
				string text3 = b.ReadString();
				if(text3 != null) {
					a.IconUrl = text3;
				}
				continue;
			}
			if(num == 5) {
				if((object)a == null) {
					Domain.RedeemCode val5 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val5, b);
					a = val5;
				}
				// ReadDateTime consumes the whole nested value that follows the field 5 header;
				// the field 6 branch does the same for EndDate.
				System.DateTime val6 = ProtoBuf.BclHelpers.ReadDateTime(b);
				a.StartDate = val6;
				continue;
			}
			if(num == 6) {
				if((object)a == null) {
					Domain.RedeemCode val7 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val7, b);
					a = val7;
				}
				System.DateTime val8 = ProtoBuf.BclHelpers.ReadDateTime(b);
				a.EndDate = val8;
				continue;
			}
			if(num == 7) {
				if((object)a == null) {
					Domain.RedeemCode val9 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val9, b);
					a = val9;
				}
				string text4 = b.ReadString();
				if(text4 != null) {
					a.Code = text4;
				}
				continue;
			}
			if(num == 8) {
				if((object)a == null) {
					Domain.RedeemCode val10 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val10, b);
					a = val10;
				}
				int num13 = b.ReadInt32();
				a.EntityTypeId = num13;
				continue;
			}
			if(num == 9) {
				if((object)a == null) {
					Domain.RedeemCode val11 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val11, b);
					a = val11;
				}
				int num14 = b.ReadInt32();
				a.EntityKey = num14;
				continue;
			}
			if(num == 10) {
				if((object)a == null) {
					Domain.RedeemCode val12 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val12, b);
					a = val12;
				}
				int num15 = b.ReadInt32();
				a.Quantity = num15;
				continue;
			}
			if(num == 11) {
				if((object)a == null) {
					Domain.RedeemCode val13 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val13, b);
					a = val13;
				}
				string text5 = b.ReadString();
				if(text5 != null) {
					a.ArtUrl = text5;
				}
				continue;
			}
			if(num == 12) {
				if((object)a == null) {
					Domain.RedeemCode val14 = new Domain.RedeemCode();
					ProtoBuf.ProtoReader.NoteObject(val14, b);
					a = val14;
				}
				int num16 = b.ReadInt32();
				a.Version = num16;
				continue;
			}
			if((object)a == null) {
				Domain.RedeemCode val15 = new Domain.RedeemCode();
				ProtoBuf.ProtoReader.NoteObject(val15, b);
				a = val15;
			}
			b.SkipField();
		}
		if((object)a == null) {
			Domain.RedeemCode val16 = new Domain.RedeemCode();
			ProtoBuf.ProtoReader.NoteObject(val16, b);
			a = val16;
		}
		return a;
	}
	/// <summary>
	/// Writes fields 1 to 15: thirteen strings, each skipped when null, and two integers,
	/// CacheCount and CachePort, always written; DatabasePort travels as a string, unlike
	/// CachePort.
	/// </summary>
	private static void Write(Domain.RepositoryData a, ProtoBuf.ProtoWriter b) {
		if((object)a.GetType() != (object)typeof(global::Domain.RepositoryData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.RepositoryData), a.GetType());
		string str1 = a.Env;
		if(str1 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str1, b);
		}
		string str2 = a.GamePrefix;
		if(str2 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str2, b);
		}
		string str3 = a.EnvDataPrefix;
		if(str3 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str3, b);
		}
		string str4 = a.AccountName;
		if(str4 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str4, b);
		}
		string str5 = a.AccountKey;
		if(str5 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str5, b);
		}
		int num1 = a.CacheCount;
		// CacheCount is written even when it is zero; a count of 3 appears as 0x30 0x03.
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num1, b);
		string str6 = a.CacheName;
		if(str6 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str6, b);
		}
		string str7 = a.CacheKey;
		if(str7 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str7, b);
		}
		int num2 = a.CachePort;
		// A CachePort of 300 is written as tag 0x48 followed by the two-byte varint 0xAC 0x02,
		// since 300 needs more than seven bits.
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(num2, b);
		string str8 = a.DatabaseName;
		if(str8 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str8, b);
		}
		string str9 = a.DatabaseHostAddress;
		if(str9 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str9, b);
		}
		string str10 = a.DatabaseServerName;
		if(str10 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str10, b);
		}
		string str11 = a.DatabasePort;
		if(str11 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str11, b);
		}
		string str12 = a.DatabaseUsername;
		if(str12 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str12, b);
		}
		string str13 = a.DatabasePassword;
		if(str13 != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(str13, b);
		}
	}
	/// <summary>
	/// Fills RepositoryData from fields 1 to 15; because it merges into a supplied instance, a
	/// stream without field 9 keeps the caller's current CachePort.
	/// </summary>
	private static global::Domain.RepositoryData Read(global::Domain.RepositoryData a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if((object)a == null) {
					Domain.RepositoryData val = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val, b);
					a = val;
				}
				string text1 = b.ReadString();
				if(text1 != null) {
					a.Env = text1;
				}
				continue;
			}
			if(num == 2) {
				if((object)a == null) {
					Domain.RepositoryData val2 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val2, b);
					a = val2;
				}
				string text2 = b.ReadString();
				if(text2 != null) {
					a.GamePrefix = text2;
				}
				continue;
			}
			if(num == 3) {
				if((object)a == null) {
					Domain.RepositoryData val3 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val3, b);
					a = val3;
				}
				string text3 = b.ReadString();
				if(text3 != null) {
					a.EnvDataPrefix = text3;
				}
				continue;
			}
			if(num == 4) {
				if((object)a == null) {
					Domain.RepositoryData val4 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val4, b);
					a = val4;
				}
				string text4 = b.ReadString();
				if(text4 != null) {
					a.AccountName = text4;
				}
				continue;
			}
			if(num == 5) {
				if((object)a == null) {
					Domain.RepositoryData val5 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val5, b);
					a = val5;
				}
				string text5 = b.ReadString();
				if(text5 != null) {
					a.AccountKey = text5;
				}
				continue;
			}
			if(num == 6) {
				if((object)a == null) {
					Domain.RepositoryData val6 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val6, b);
					a = val6;
				}
				// Reads the count as a plain Int32 varint, matching the unconditional write of
				// field 6.
				int num13 = b.ReadInt32();
				a.CacheCount = num13;
				continue;
			}
			if(num == 7) {
				if((object)a == null) {
					Domain.RepositoryData val7 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val7, b);
					a = val7;
				}
				string text6 = b.ReadString();
				if(text6 != null) {
					a.CacheName = text6;
				}
				continue;
			}
			if(num == 8) {
				if((object)a == null) {
					Domain.RepositoryData val8 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val8, b);
					a = val8;
				}
				string text7 = b.ReadString();
				if(text7 != null) {
					a.CacheKey = text7;
				}
				continue;
			}
			if(num == 9) {
				if((object)a == null) {
					Domain.RepositoryData val9 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val9, b);
					a = val9;
				}
				int num14 = b.ReadInt32();
				a.CachePort = num14;
				continue;
			}
			if(num == 10) {
				if((object)a == null) {
					Domain.RepositoryData val10 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val10, b);
					a = val10;
				}
				string text8 = b.ReadString();
				if(text8 != null) {
					a.DatabaseName = text8;
				}
				continue;
			}
			if(num == 11) {
				if((object)a == null) {
					Domain.RepositoryData val11 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val11, b);
					a = val11;
				}
				string text9 = b.ReadString();
				if(text9 != null) {
					a.DatabaseHostAddress = text9;
				}
				continue;
			}
			if(num == 12) {
				if((object)a == null) {
					Domain.RepositoryData val12 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val12, b);
					a = val12;
				}
				string text10 = b.ReadString();
				if(text10 != null) {
					a.DatabaseServerName = text10;
				}
				continue;
			}
			if(num == 13) {
				if((object)a == null) {
					Domain.RepositoryData val13 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val13, b);
					a = val13;
				}
				string text11 = b.ReadString();
				if(text11 != null) {
					a.DatabasePort = text11;
				}
				continue;
			}
			if(num == 14) {
				if((object)a == null) {
					Domain.RepositoryData val14 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val14, b);
					a = val14;
				}
				string text12 = b.ReadString();
				if(text12 != null) {
					a.DatabaseUsername = text12;
				}
				continue;
			}
			if(num == 15) {
				if((object)a == null) {
					Domain.RepositoryData val15 = new Domain.RepositoryData();
					ProtoBuf.ProtoReader.NoteObject(val15, b);
					a = val15;
				}
				string text13 = b.ReadString();
				if(text13 != null) {
					a.DatabasePassword = text13;
				}
				continue;
			}
			if((object)a == null) {
				Domain.RepositoryData val16 = new Domain.RepositoryData();
				ProtoBuf.ProtoReader.NoteObject(val16, b);
				a = val16;
			}
			b.SkipField();
		}
		if((object)a == null) {
			Domain.RepositoryData val17 = new Domain.RepositoryData();
			ProtoBuf.ProtoReader.NoteObject(val17, b);
			a = val17;
		}
		return a;
	}
	/// <summary>
	/// Writes a field 1 varint header, then the numeric value of one of the seven members 0 to 6.
	/// </summary>
	private static void Write(Domain.RepositoryCategory a, ProtoBuf.ProtoWriter b) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch ((int)a) {
			case 0:
				ProtoBuf.ProtoWriter.WriteInt32(0, b);
				break;
			case 1:
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			case 2:
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
				break;
			case 3:
				ProtoBuf.ProtoWriter.WriteInt32(3, b);
				break;
			case 4:
				ProtoBuf.ProtoWriter.WriteInt32(4, b);
				break;
			case 5:
				ProtoBuf.ProtoWriter.WriteInt32(5, b);
				break;
			case 6:
				ProtoBuf.ProtoWriter.WriteInt32(6, b);
				break;
			default:
				// Any other value, such as a cast integer 7, throws here after the header has
				// already been written to b.
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
				break;
		}
	}
	/// <summary>
	/// The parameter a is ignored; the result depends only on the integer read, starting from
	/// default(RepositoryCategory) until a case assigns it.
	/// </summary>
	private static global::Domain.RepositoryCategory Read(global::Domain.RepositoryCategory a, ProtoBuf.ProtoReader b) {
		Domain.RepositoryCategory val = default(Domain.RepositoryCategory);
		// Reads the value without calling ReadFieldHeader, so the reader must already be
		// positioned just after the field header.
		int num = b.ReadInt32();
		// Wire values 0 to 6 map to Undefined, Captain, Contact, Lead, User, DataStorage and
		// StringData in that order; 7 or any negative number goes to the throwing branch.
		switch (num) {
			case 0:
				val = Domain.RepositoryCategory.Undefined;
				break;
			case 1:
				val = Domain.RepositoryCategory.Captain;
				break;
			case 2:
				val = Domain.RepositoryCategory.Contact;
				break;
			case 3:
				val = Domain.RepositoryCategory.Lead;
				break;
			case 4:
				val = Domain.RepositoryCategory.User;
				break;
			case 5:
				val = Domain.RepositoryCategory.DataStorage;
				break;
			case 6:
				val = Domain.RepositoryCategory.StringData;
				break;
			default:
				b.ThrowEnumException(typeof(global::Domain.RepositoryCategory), num);
				break;
		}
		return val;
	}
	/// <summary>
	/// Runs only the exact-type check and writes no fields, so none of the implementing object's
	/// member data reaches the stream.
	/// </summary>
	private static void Write(Domain.IRepositoryFactory a, ProtoBuf.ProtoWriter b) {
		if((object)a.GetType() != (object)typeof(global::Domain.IRepositoryFactory)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.IRepositoryFactory), a.GetType());
	}
	/// <summary>
	/// With no instance supplied it cannot construct one and throws through
	/// ThrowCannotCreateInstance; with an instance supplied, every incoming field is skipped, and
	/// that same object is returned with no fields assigned.
	/// </summary>
	private static global::Domain.IRepositoryFactory Read(global::Domain.IRepositoryFactory a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0) {
			// The check inside the loop fails a non-empty stream at its first field, and the check
			// after the loop fails an empty one.
			if((object)a == null) {
				ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IRepositoryFactory));
				a = null;
			}
			b.SkipField();
		}
		if((object)a == null) {
			ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IRepositoryFactory));
			a = null;
		}
		return a;
	}
	private static void Write(Domain.IStringRepository a, ProtoBuf.ProtoWriter b) {
		if((object)a.GetType() != (object)typeof(global::Domain.IStringRepository)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.IStringRepository), a.GetType());
	}
	/// <summary>
	/// Follows the same rule as the IRepositoryFactory reader: a supplied instance passes through
	/// with all fields skipped, and a null one throws.
	/// </summary>
	private static global::Domain.IStringRepository Read(global::Domain.IStringRepository a, ProtoBuf.ProtoReader b) {
		int num;
		while((num = b.ReadFieldHeader()) > 0) {
			if((object)a == null) {
				ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IStringRepository));
				a = null;
			}
			b.SkipField();
		}
		if((object)a == null) {
			ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IStringRepository));
			a = null;
		}
		return a;
	}
}
