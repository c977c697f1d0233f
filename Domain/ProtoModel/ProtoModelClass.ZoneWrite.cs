/*
 * Writes a Zone as a protocol buffer message into the ProtoWriter it is given, one field at a
 * time, with field numbers running from 1 to 45 in order. Numbers are written every time, even
 * when zero, while strings and lists are left out when they are null. Each list element becomes
 * its own length-prefixed nested message. Its body is written by the Write overload that matches
 * the element type, between StartSubItem and EndSubItem. The only state involved is the writer,
 * and the order of calls on it decides the byte layout.
 */
using ProtoBuf.Meta;
using Domain.Rpg;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Must be called only when dest is positioned where this Zone's fields belong, either at the
	/// top level or inside a sub-item that the caller has already started. A null obj throws a
	/// NullReferenceException at the GetType call on the next line.
	/// </summary>
	private static void Write(Zone obj, ProtoBuf.ProtoWriter dest)
	{
		// Compares exact runtime types, so a class derived from Zone is rejected with an
		// exception. Without this check, that subclass's extra members would be silently dropped,
		// because only Zone's own properties are written below.
		if ((object)(obj.GetType()) != (object)(typeof(Zone))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Zone), obj.GetType());
		int id = obj.Id;
		// A field header is the varint of (field number << 3) | wire type. Field 1 as Variant
		// gives 8, the single byte 0x08, and an id of 150 then follows as 0x96 0x01. A negative
		// int32 is sign-extended and takes ten bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		int zoneTypeId = obj.ZoneTypeId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(zoneTypeId, dest);
		int currentZoneTypeId = obj.CurrentZoneTypeId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(currentZoneTypeId, dest);
		string name = obj.Name;
		// A null string is left out entirely, so a reader sees the field as absent. An empty
		// string is still written, as a header followed by a length of 0.
		if (name != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		string description = obj.Description;
		if (description != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(description, dest);
		}
		string iconUrl = obj.IconUrl;
		if (iconUrl != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
		}
		int seed = obj.Seed;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(seed, dest);
		int heightMapSize = obj.HeightMapSize;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(heightMapSize, dest);
		float baseSplatRandomizationChance = obj.BaseSplatRandomizationChance;
		// Fixed32 always takes four little-endian bytes, whatever the value. For example, 0.5f is
		// written as 00 00 00 3F, and 0 still costs five bytes including the header ((9 << 3) | 5
		// = 77, one byte).
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(baseSplatRandomizationChance, dest);
		System.Collections.Generic.IList<Location> locations = obj.Locations;
		// A null list and an empty list both produce no bytes, so a reader cannot tell them apart.
		// Elements are written in the list's enumeration order.
		if (locations != null)
		{
			System.Collections.Generic.IList<Location> enumerable = locations;
			using (System.Collections.Generic.IEnumerator<Location> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Location current = enumerator.Current;
					// Every element repeats the field-10 header with wire type String
					// (length-delimited), so the list is encoded as repeated field 10 rather than
					// as one packed block.
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
					// The returned token pairs this start with the EndSubItem below, which fills
					// in the element's length prefix. Any nested Write must finish before that
					// EndSubItem call, or the lengths will not match.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					// Overload resolution on the static type Location picks the Write overload for
					// that type. That overload must not write its own sub-item wrapper, because
					// this loop already supplies one.
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		System.Collections.Generic.IList<ZoneOverride> overrides = obj.Overrides;
		if (overrides != null)
		{
			System.Collections.Generic.IList<ZoneOverride> enumerable = overrides;
			using (System.Collections.Generic.IEnumerator<ZoneOverride> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ZoneOverride current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		float roadDipScale = obj.RoadDipScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(roadDipScale, dest);
		float roadBorderDirtScale = obj.RoadBorderDirtScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(roadBorderDirtScale, dest);
		float grassDensity = obj.GrassDensity;
		ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(grassDensity, dest);
		float treeDensity = obj.TreeDensity;
		ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(treeDensity, dest);
		float bushDensity = obj.BushDensity;
		// From field 16 upward the header no longer fits in one byte: (16 << 3) | 5 = 133 exceeds
		// 127, so it is written as two varint bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(bushDensity, dest);
		float rockDensity = obj.RockDensity;
		ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(rockDensity, dest);
		float hillFrequencyScale = obj.HillFrequencyScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(hillFrequencyScale, dest);
		float hillAmplitudeScale = obj.HillAmplitudeScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(hillAmplitudeScale, dest);
		float baseHillScale = obj.BaseHillScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(baseHillScale, dest);
		float wallHillScale = obj.WallHillScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(wallHillScale, dest);
		float wallHillFrequency = obj.WallHillFrequency;
		ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(wallHillFrequency, dest);
		float waterHeightOffset = obj.WaterHeightOffset;
		ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(waterHeightOffset, dest);
		// Goes back to Variant for an int after the run of Fixed32 floats. The wire type must
		// match the field's declared type, or a reader will misparse the bytes that follow.
		int roadSmoothRadius = obj.RoadSmoothRadius;
		ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(roadSmoothRadius, dest);
		System.Collections.Generic.IList<ZonePlantType> plantTypes = obj.PlantTypes;
		if (plantTypes != null)
		{
			System.Collections.Generic.IList<ZonePlantType> enumerable = plantTypes;
			using (System.Collections.Generic.IEnumerator<ZonePlantType> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ZonePlantType current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					// Written the same way as the location and override lists, except that every
					// element is tagged as field 25.
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		System.Collections.Generic.IList<ZoneRockType> rockTypes = obj.RockTypes;
		if (rockTypes != null)
		{
			System.Collections.Generic.IList<ZoneRockType> enumerable = rockTypes;
			using (System.Collections.Generic.IEnumerator<ZoneRockType> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ZoneRockType current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		System.Collections.Generic.IList<ZoneTreeType> treeTypes = obj.TreeTypes;
		if (treeTypes != null)
		{
			System.Collections.Generic.IList<ZoneTreeType> enumerable = treeTypes;
			using (System.Collections.Generic.IEnumerator<ZoneTreeType> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ZoneTreeType current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		float treePerlinFrequencyScale = obj.TreePerlinFrequencyScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(treePerlinFrequencyScale, dest);
		float grassPerlinFrequencyScale = obj.GrassPerlinFrequencyScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(grassPerlinFrequencyScale, dest);
		float bushPerlinFrequencyScale = obj.BushPerlinFrequencyScale;
		ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(bushPerlinFrequencyScale, dest);
		int worldId = obj.WorldId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(worldId, dest);
		int worldX = obj.WorldX;
		ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(worldX, dest);
		int worldY = obj.WorldY;
		ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(worldY, dest);
		int level = obj.Level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		System.Collections.Generic.IList<WallSegment> wallSegments = obj.WallSegments;
		if (wallSegments != null)
		{
			System.Collections.Generic.IList<WallSegment> enumerable = wallSegments;
			using (System.Collections.Generic.IEnumerator<WallSegment> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					WallSegment current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					// The element is cast to Domain.LineSegment, so the LineSegment overload
					// chosen at compile time writes its body. That body is still wrapped as a
					// field-35 sub-item.
					Write((Domain.LineSegment)current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		System.Collections.Generic.IList<ZoneExit> zoneExits = obj.ZoneExits;
		if (zoneExits != null)
		{
			System.Collections.Generic.IList<ZoneExit> enumerable = zoneExits;
			using (System.Collections.Generic.IEnumerator<ZoneExit> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ZoneExit current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		System.Collections.Generic.IList<Quest> quests = obj.Quests;
		if (quests != null)
		{
			System.Collections.Generic.IList<Quest> enumerable = quests;
			using (System.Collections.Generic.IEnumerator<Quest> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Quest current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					// Each quest goes through the same start, write, end sequence, so every Quest
					// body ends up length-prefixed under field 37.
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		System.Collections.Generic.IList<NewsItem> news = obj.News;
		if (news != null)
		{
			System.Collections.Generic.IList<NewsItem> enumerable = news;
			using (System.Collections.Generic.IEnumerator<NewsItem> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					NewsItem current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		System.Collections.Generic.IList<ZoneCreatureType> creatureTypes = obj.CreatureTypes;
		if (creatureTypes != null)
		{
			System.Collections.Generic.IList<ZoneCreatureType> enumerable = creatureTypes;
			using (System.Collections.Generic.IEnumerator<ZoneCreatureType> enumerator = enumerable.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ZoneCreatureType current = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
					// Each creature type is written as a field-39 sub-item. This is the last
					// repeated field before the remaining scalars.
					Write(current, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		string artUrl = obj.ArtUrl;
		// Handled like Name, Description and IconUrl: a null value is omitted, while any non-null
		// value, including an empty one, is written as a length-prefixed string.
		if (artUrl != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
		}
		int version = obj.Version;
		// Version is written as an ordinary Variant field like any other integer. Nothing here
		// reads or checks it, so it only carries the property's current value.
		ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(version, dest);
		int xMin = obj.XMin;
		// Fields 42 to 45 need two-byte headers ((42 << 3) | 0 = 336). The four bounds are written
		// independently, and this method does not enforce that XMin is at most XMax or that YMin
		// is at most YMax.
		ProtoBuf.ProtoWriter.WriteFieldHeader(42, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(xMin, dest);
		int yMin = obj.YMin;
		ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(yMin, dest);
		int xMax = obj.XMax;
		ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(xMax, dest);
		int yMax = obj.YMax;
		ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(yMax, dest);
	}
}
