/*
 * Decodes a ZoneType record from protobuf wire data by walking the field headers of one message
 * and storing each known field number's value on the matching property. Scalars are read inline.
 * Repeated nested messages go through ReadZoneTypeItems, and single nested colors go through
 * ReadZoneTypeColor. Both helpers wrap the nested payload in StartSubItem/EndSubItem and call back
 * into the other Read overloads of this class. The only state shared among the methods is the
 * ProtoReader's position, its current field number and its sub-item limits, so every helper must
 * consume exactly the bytes of the field it was handed.
 */
using System;
using System.Collections.Generic;
using Domain;
using Domain.Rpg;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel
{
    /// <summary>
    /// Fills the given ZoneType, or a new one when value is null, and returns it. Fields already
    /// set on a passed-in instance survive unless the stream carries that field, so calling this on
    /// an existing object merges rather than replaces.
    /// </summary>
    private static ZoneType Read(ZoneType value, ProtoReader reader)
    {
        // ReadFieldHeader returns the field number of the next header, or zero or less at the end
        // of the current message or sub-item, which ends the loop.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creation waits for the first field, and the new object is registered with the reader
            // through NoteObject before any of its members are read.
            if (value == null)
            {
                value = new ZoneType();
                ProtoReader.NoteObject(value, reader);
            }

            // Each case calls the ProtoReader method that matches the type that field number
            // carries in this schema (ReadInt32, ReadString, ReadSingle or ReadBoolean), so the
            // number-to-property mapping must stay in step with the writer.
            switch (field)
            {
                case 1:
                    value.Id = reader.ReadInt32();
                    break;
                case 2:
                    {
                        // A null string leaves any existing Name untouched rather than clearing
                        // it; the same guard is used for every string field below.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.Name = text;
                        }
                        break;
                    }
                case 3:
                    {
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.Description = text;
                        }
                        break;
                    }
                case 4:
                    {
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.IconUrl = text;
                        }
                        break;
                    }
                case 5:
                    // Fields 5 through 10 are plain 32-bit integers assigned directly, with no
                    // range checks.
                    value.BaseTextureTypeId = reader.ReadInt32();
                    break;
                case 6:
                    value.DirtTextureTypeId = reader.ReadInt32();
                    break;
                case 7:
                    value.RockTextureTypeId = reader.ReadInt32();
                    break;
                case 8:
                    value.RoadTextureTypeId = reader.ReadInt32();
                    break;
                case 9:
                    value.SandTextureTypeId = reader.ReadInt32();
                    break;
                case 10:
                    value.BlueTextureTypeId = reader.ReadInt32();
                    break;
                case 11:
                    // Fields 11 through 29 are single-precision floats read with ReadSingle and
                    // stored as is; no clamping is done here.
                    value.BaseSplatRandomizationChance = reader.ReadSingle();
                    break;
                case 12:
                    value.GrassDensity = reader.ReadSingle();
                    break;
                case 13:
                    value.TreeDensity = reader.ReadSingle();
                    break;
                case 14:
                    value.BushDensity = reader.ReadSingle();
                    break;
                case 15:
                    value.RockDensity = reader.ReadSingle();
                    break;
                case 16:
                    value.HillFrequencyScale = reader.ReadSingle();
                    break;
                case 17:
                    value.HillAmplitudeScale = reader.ReadSingle();
                    break;
                case 18:
                    value.BaseHillScale = reader.ReadSingle();
                    break;
                case 19:
                    value.WallHillScale = reader.ReadSingle();
                    break;
                case 20:
                    value.WallHillFrequency = reader.ReadSingle();
                    break;
                case 21:
                    value.MountainFrequency = reader.ReadSingle();
                    break;
                case 22:
                    value.RoadAffectedByDetailsPercent = reader.ReadSingle();
                    break;
                case 23:
                    value.BushPerlinFrequencyScale = reader.ReadSingle();
                    break;
                case 24:
                    value.TreePerlinFrequencyScale = reader.ReadSingle();
                    break;
                case 25:
                    value.GrassPerlinFrequencyScale = reader.ReadSingle();
                    break;
                case 26:
                    value.LowerAreaFrequencyScale = reader.ReadSingle();
                    break;
                case 27:
                    value.RoadDipScale = reader.ReadSingle();
                    break;
                case 28:
                    value.RoadBorderDirtScale = reader.ReadSingle();
                    break;
                case 29:
                    value.TerrainDetailSpikinessMult = reader.ReadSingle();
                    break;
                case 30:
                    {
                        // Repeated-field pattern: an existing list is reused so decoded items are
                        // appended to it, and a new list is created and assigned only when the
                        // property was null. For example, if ZoneNames already holds 2 entries and
                        // the stream carries 3, the result has 5.
                        var items = value.ZoneNames;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<WeightedName>();
                        }
                        // The delegate passes a null target, so each element is decoded into a
                        // fresh WeightedName instead of overwriting a shared one.
                        ReadZoneTypeItems(items, reader, r => Read((WeightedName)null, r));
                        if (created)
                        {
                            value.ZoneNames = items;
                        }
                        break;
                    }
                case 31:
                    {
                        var items = value.ZoneAdjectives;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<WeightedName>();
                        }
                        // Same append-or-create handling as ZoneNames, for ZoneAdjectives.
                        ReadZoneTypeItems(items, reader, r => Read((WeightedName)null, r));
                        if (created)
                        {
                            value.ZoneAdjectives = items;
                        }
                        break;
                    }
                case 32:
                    {
                        var items = value.BridgeTypes;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<ZoneBridgeType>();
                        }
                        // Bridge, fence, plant, rock and tree lists follow the same pattern, each
                        // with its own element type and Read overload.
                        ReadZoneTypeItems(items, reader, r => Read((ZoneBridgeType)null, r));
                        if (created)
                        {
                            value.BridgeTypes = items;
                        }
                        break;
                    }
                case 33:
                    {
                        var items = value.FenceTypes;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<ZoneFenceType>();
                        }
                        ReadZoneTypeItems(items, reader, r => Read((ZoneFenceType)null, r));
                        if (created)
                        {
                            value.FenceTypes = items;
                        }
                        break;
                    }
                case 34:
                    {
                        var items = value.PlantTypes;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<ZonePlantType>();
                        }
                        ReadZoneTypeItems(items, reader, r => Read((ZonePlantType)null, r));
                        if (created)
                        {
                            value.PlantTypes = items;
                        }
                        break;
                    }
                case 35:
                    {
                        var items = value.RockTypes;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<ZoneRockType>();
                        }
                        ReadZoneTypeItems(items, reader, r => Read((ZoneRockType)null, r));
                        if (created)
                        {
                            value.RockTypes = items;
                        }
                        break;
                    }
                case 36:
                    {
                        var items = value.TreeTypes;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<ZoneTreeType>();
                        }
                        ReadZoneTypeItems(items, reader, r => Read((ZoneTreeType)null, r));
                        if (created)
                        {
                            value.TreeTypes = items;
                        }
                        break;
                    }
                case 37:
                    {
                        var items = value.Overrides;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<ZoneTypeOverride>();
                        }
                        // Overrides are decoded as nested ZoneTypeOverride messages, one sub-item
                        // per element, and appended in stream order.
                        ReadZoneTypeItems(items, reader, r => Read((ZoneTypeOverride)null, r));
                        if (created)
                        {
                            value.Overrides = items;
                        }
                        break;
                    }
                case 38:
                    // FenceChance and TiltScale are floats even though they follow the list fields
                    // in numbering.
                    value.FenceChance = reader.ReadSingle();
                    break;
                case 39:
                    value.TiltScale = reader.ReadSingle();
                    break;
                case 40:
                    {
                        // The current color is passed in so the MyColorF reader can merge into it.
                        // A null result keeps the previous BasePlantColor, and every color field
                        // below works the same way.
                        MyColorF color = ReadZoneTypeColor(value.BasePlantColor, reader);
                        if (color != null)
                        {
                            value.BasePlantColor = color;
                        }
                        break;
                    }
                case 41:
                    {
                        MyColorF color = ReadZoneTypeColor(value.FogColor, reader);
                        if (color != null)
                        {
                            value.FogColor = color;
                        }
                        break;
                    }
                case 42:
                    value.FogDistanceScale = reader.ReadSingle();
                    break;
                case 43:
                    value.FogDensityScale = reader.ReadSingle();
                    break;
                case 44:
                    {
                        MyColorF color = ReadZoneTypeColor(value.SkyboxColor, reader);
                        if (color != null)
                        {
                            value.SkyboxColor = color;
                        }
                        break;
                    }
                case 45:
                    {
                        MyColorF color = ReadZoneTypeColor(value.SunlightColor, reader);
                        if (color != null)
                        {
                            value.SunlightColor = color;
                        }
                        break;
                    }
                case 46:
                    {
                        MyColorF color = ReadZoneTypeColor(value.AmbientLightColor, reader);
                        if (color != null)
                        {
                            value.AmbientLightColor = color;
                        }
                        break;
                    }
                case 47:
                    {
                        MyColorF color = ReadZoneTypeColor(value.BackgroundColor, reader);
                        if (color != null)
                        {
                            value.BackgroundColor = color;
                        }
                        break;
                    }
                case 48:
                    value.BloomThreshold = reader.ReadSingle();
                    break;
                case 49:
                    value.BloomIntensity = reader.ReadSingle();
                    break;
                case 50:
                    value.BloomBlurSize = reader.ReadSingle();
                    break;
                case 51:
                    // BloomIterations is the one integer in the bloom group; the other bloom
                    // settings are floats.
                    value.BloomIterations = reader.ReadInt32();
                    break;
                case 52:
                    value.WaterHeightOffset = reader.ReadSingle();
                    break;
                case 53:
                    value.SunlightIntensity = reader.ReadSingle();
                    break;
                case 54:
                    {
                        var items = value.CreatureNamePrefixes;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<WeightedName>();
                        }
                        // Creature name prefix lists reuse the WeightedName element reader, just
                        // like the zone name lists.
                        ReadZoneTypeItems(items, reader, r => Read((WeightedName)null, r));
                        if (created)
                        {
                            value.CreatureNamePrefixes = items;
                        }
                        break;
                    }
                case 55:
                    {
                        var items = value.CreatureDoubleNamePrefixes;
                        bool created = items == null;
                        if (created)
                        {
                            items = new List<WeightedName>();
                        }
                        ReadZoneTypeItems(items, reader, r => Read((WeightedName)null, r));
                        if (created)
                        {
                            value.CreatureDoubleNamePrefixes = items;
                        }
                        break;
                    }
                case 56:
                    value.GlobalFogStartDistance = reader.ReadSingle();
                    break;
                case 57:
                    value.GlobalFogDensity = reader.ReadSingle();
                    break;
                case 58:
                    {
                        MyColorF color = ReadZoneTypeColor(value.GlobalFogColor, reader);
                        if (color != null)
                        {
                            value.GlobalFogColor = color;
                        }
                        break;
                    }
                case 59:
                    // IsCivilized is read with ReadBoolean, so a field that is absent from the
                    // stream leaves the current value as it was.
                    value.IsCivilized = reader.ReadBoolean();
                    break;
                case 60:
                    {
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.ArtUrl = text;
                        }
                        break;
                    }
                case 61:
                    // Version is stored like any other integer; nothing in this method branches on
                    // it.
                    value.Version = reader.ReadInt32();
                    break;
                case 62:
                    {
                        MyColorF color = ReadZoneTypeColor(value.GroundColor, reader);
                        if (color != null)
                        {
                            value.GroundColor = color;
                        }
                        break;
                    }
                case 63:
                    value.SkyHDRScale = reader.ReadSingle();
                    break;
                case 64:
                    value.PoolAmount = reader.ReadSingle();
                    break;
                default:
                    // Unknown field numbers are skipped. SkipField consumes their payload so the
                    // next ReadFieldHeader starts on a real header, which lets data with extra
                    // fields still load.
                    reader.SkipField();
                    break;
            }
        }

        // With an empty message the loop body never runs. For example, a zero-length payload read
        // with a null value still returns a new default ZoneType, so callers never get null back.
        if (value == null)
        {
            value = new ZoneType();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Reads a run of repeated elements that share one field number. The precondition is that the
    /// outer loop has already consumed the header of the first element, which is why this is called
    /// from inside the switch.
    /// </summary>
    private static void ReadZoneTypeItems<T>(ICollection<T> items, ProtoReader reader, Func<ProtoReader, T> readItem)
    {
        // Remembers the field number of the header that was just read, so that later headers can
        // be matched against it.
        int field = reader.FieldNumber;
        // A do-while is used because the first element's header has already been read and that
        // element must be decoded unconditionally.
        do
        {
            // StartSubItem bounds the reader to this element's length-delimited payload. The token
            // must be handed back to EndSubItem, which checks that the payload was fully consumed
            // and restores the outer limit.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            T item = readItem(reader);
            ProtoReader.EndSubItem(token, reader);
            // Elements are added in the order they appear on the wire, after the sub-item has been
            // closed.
            items.Add(item);
        } while (reader.TryReadFieldHeader(field));
    }

    /// <summary>
    /// Decodes one length-delimited MyColorF field, scoping the reader to that field's bytes.
    /// </summary>
    private static MyColorF ReadZoneTypeColor(MyColorF color, ProtoReader reader)
    {
        SubItemToken token = ProtoReader.StartSubItem(reader);
        // Hands the existing color to the MyColorF Read overload, which may update it or build a
        // new one; whatever it returns is passed back to the caller.
        MyColorF result = Read(color, reader);
        // Closing the sub-item here, before returning, restores the enclosing ZoneType message's
        // bounds so the outer loop reads its next header correctly.
        ProtoReader.EndSubItem(token, reader);
        return result;
    }
}
