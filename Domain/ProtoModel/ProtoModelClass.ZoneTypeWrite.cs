/*
 * Serializes a Domain.Rpg.ZoneType into protobuf wire format through protobuf-net's low-level
 * ProtoWriter, as one partial piece of the ProtoModelClass type model. The single static Write
 * method emits fields 1 to 64 in a fixed order in the code. Scalars are written unconditionally.
 * Strings and colour objects are written only when non-null. Each list element is written as its
 * own length-delimited sub-message. Nested objects are handed to other Write overloads of the same
 * class, each wrapped in a StartSubItem/EndSubItem pair on the same dest writer, so the output is
 * one nested message tree built in a single pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel
{
    /// <summary>
    /// Writes only the body of the message; it emits no header or length for obj itself, so a
    /// caller that nests a ZoneType must wrap this call in its own field header and sub-item token,
    /// the same way this method wraps its children. The field numbers used here are the wire
    /// contract. Renumbering or reusing a number makes previously written data decode into the
    /// wrong members.
    /// </summary>
    private static void Write(Domain.Rpg.ZoneType obj, ProtoWriter dest)
    {
        // The exact-type comparison rejects any subclass of ZoneType, which would otherwise be
        // silently written with only the base members listed below. A null obj fails at the
        // GetType call before this check can run.
        if((object)obj.GetType() != (object)typeof(Domain.Rpg.ZoneType)) TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ZoneType), obj.GetType());
        { int num = obj.Id;
            // Each header is a varint of (field number << 3) | wire type. For example, field 1
            // with Variant gives 1<<3|0 = 8, written as the single byte 0x08, followed by the Id
            // as a varint (Id 300 becomes 0xAC 0x02).
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        string var_Name = obj.Name;
        // A null string produces no bytes at all, so the field is simply absent from the output.
        // An empty string is different: it is still written as a header plus a zero length, so
        // null and "" stay distinguishable on the wire.
        if(var_Name != null)
        { 
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(var_Name, dest);
        }
        string var_Description = obj.Description;
        if(var_Description != null)
        { 
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(var_Description, dest);
        }
        string var_IconUrl = obj.IconUrl;
        if(var_IconUrl != null)
        { 
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(var_IconUrl, dest);
        }
        { int num = obj.BaseTextureTypeId;
            // The texture ids use plain int32 varint encoding, not zigzag. Small non-negative
            // values take one or two bytes, but any negative id is sign-extended to the full
            // ten-byte varint that the protobuf standard prescribes for int32.
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        { int num = obj.DirtTextureTypeId;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        { int num = obj.RockTextureTypeId;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        { int num = obj.RoadTextureTypeId;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        { int num = obj.SandTextureTypeId;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        { int num = obj.BlueTextureTypeId;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        { float num = obj.BaseSplatRandomizationChance;
            // Floats use Fixed32, so each takes exactly four little-endian bytes after its tag,
            // whatever the value. For example, GrassDensity 0.5 below is written as tag (12<<3)|5
            // = 101 (0x65), then 00 00 00 3F. Zero values are still written, because value-type
            // fields have no null check.
            ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.GrassDensity;
            ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.TreeDensity;
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.BushDensity;
            ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.RockDensity;
            ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.HillFrequencyScale;
            ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest);
            // From field 16 onward every tag needs two varint bytes, since (16<<3)|5 = 133 exceeds
            // 127. The tag encodes as 0x85 0x01, so each float from here costs six bytes rather
            // than five.
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.HillAmplitudeScale;
            ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.BaseHillScale;
            ProtoWriter.WriteFieldHeader(18, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.WallHillScale;
            ProtoWriter.WriteFieldHeader(19, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.WallHillFrequency;
            ProtoWriter.WriteFieldHeader(20, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.MountainFrequency;
            ProtoWriter.WriteFieldHeader(21, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.RoadAffectedByDetailsPercent;
            ProtoWriter.WriteFieldHeader(22, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.BushPerlinFrequencyScale;
            ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.TreePerlinFrequencyScale;
            ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.GrassPerlinFrequencyScale;
            ProtoWriter.WriteFieldHeader(25, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.LowerAreaFrequencyScale;
            ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.RoadDipScale;
            ProtoWriter.WriteFieldHeader(27, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.RoadBorderDirtScale;
            ProtoWriter.WriteFieldHeader(28, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.TerrainDetailSpikinessMult;
            ProtoWriter.WriteFieldHeader(29, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        // ZoneNames is written as a repeated, unpacked field. Every element gets its own field-30
        // header and length-delimited body, in list order. A null list and an empty list both
        // write nothing, so the two cannot be told apart in the output.
        System.Collections.Generic.IList<Domain.WeightedName> lst_ZoneNames = obj.ZoneNames;
        if (lst_ZoneNames != null)
        {
            // Driving the enumerator by hand with try/finally and Dispose behaves like the foreach
            // loops used for the later lists. Both forms produce identical bytes, and the
            // enumerator is disposed even if a nested Write throws part way through.
            System.Collections.Generic.IEnumerator<Domain.WeightedName> en_ZoneNames = lst_ZoneNames.GetEnumerator();
            try
            {
                while (en_ZoneNames.MoveNext())
                {
                    Domain.WeightedName obj2 = en_ZoneNames.Current;
                    // Field 30 with wire type String encodes as (30<<3)|2 = 242, giving the
                    // two-byte tag 0xF2 0x01.
                    ProtoWriter.WriteFieldHeader(30, WireType.String, dest);            
                    // The order is fixed: header first, then StartSubItem to open the
                    // length-prefixed body, then the nested Write, then EndSubItem with the same
                    // token to close and size that body. Tokens must be closed in reverse order of
                    // opening, which the strict nesting here guarantees, since each child's own
                    // sub-items open and close inside its Write call.
                    SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                    Write(obj2, dest);
                    ProtoWriter.EndSubItem(sit, dest);
                }
            }
            finally
            {
                if (en_ZoneNames != null)
                    en_ZoneNames.Dispose();
            }
        }
        System.Collections.Generic.IList<Domain.WeightedName> lst_ZoneAdjectives = obj.ZoneAdjectives;
        // Same shape as ZoneNames, but under field 31. Elements from the two lists stay separate
        // on the wire only by their field numbers, not by any grouping.
        if (lst_ZoneAdjectives != null)
        {
            System.Collections.Generic.IEnumerator<Domain.WeightedName> en_ZoneAdjectives = lst_ZoneAdjectives.GetEnumerator();
            try
            {
                while (en_ZoneAdjectives.MoveNext())
                {
                    Domain.WeightedName obj2 = en_ZoneAdjectives.Current;
                    ProtoWriter.WriteFieldHeader(31, WireType.String, dest);            
                    SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                    Write(obj2, dest);
                    ProtoWriter.EndSubItem(sit, dest);
                }
            }
            finally
            {
                if (en_ZoneAdjectives != null)
                    en_ZoneAdjectives.Dispose();
            }
        }
        System.Collections.Generic.IList<Domain.Rpg.ZoneBridgeType> lst_BridgeTypes = obj.BridgeTypes;
        if (lst_BridgeTypes != null)
        {
            System.Collections.Generic.IList<Domain.Rpg.ZoneBridgeType> col_BridgeTypes = lst_BridgeTypes;
            // Each ZoneBridgeType element is written with its own Write overload as a field-32
            // sub-message. The list is walked once, in its own iteration order, and a null list
            // contributes no bytes.
            foreach (Domain.Rpg.ZoneBridgeType obj2  in col_BridgeTypes)
            {
                ProtoWriter.WriteFieldHeader(32, WireType.String, dest);          
                SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                ProtoWriter.EndSubItem(sit, dest);
            }
        }
        System.Collections.Generic.IList<Domain.Rpg.ZoneFenceType> lst_FenceTypes = obj.FenceTypes;
        if (lst_FenceTypes != null)
        {
            System.Collections.Generic.IList<Domain.Rpg.ZoneFenceType> col_FenceTypes = lst_FenceTypes;
            // Fence, plant, rock and tree lists repeat the pattern under fields 33 to 36. A list
            // modified during iteration would surface as whatever exception its enumerator raises,
            // in the middle of the output.
            foreach (Domain.Rpg.ZoneFenceType obj2  in col_FenceTypes)
            {
                ProtoWriter.WriteFieldHeader(33, WireType.String, dest);          
                SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                ProtoWriter.EndSubItem(sit, dest);
            }
        }
        System.Collections.Generic.IList<Domain.Rpg.ZonePlantType> lst_PlantTypes = obj.PlantTypes;
        if (lst_PlantTypes != null)
        {
            System.Collections.Generic.IList<Domain.Rpg.ZonePlantType> col_PlantTypes = lst_PlantTypes;
            foreach (Domain.Rpg.ZonePlantType obj2  in col_PlantTypes)
            {
                ProtoWriter.WriteFieldHeader(34, WireType.String, dest);          
                SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                ProtoWriter.EndSubItem(sit, dest);
            }
        }
        System.Collections.Generic.IList<Domain.Rpg.ZoneRockType> lst_RockTypes = obj.RockTypes;
        if (lst_RockTypes != null)
        {
            System.Collections.Generic.IList<Domain.Rpg.ZoneRockType> col_RockTypes = lst_RockTypes;
            foreach (Domain.Rpg.ZoneRockType obj2  in col_RockTypes)
            {
                ProtoWriter.WriteFieldHeader(35, WireType.String, dest);          
                SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                ProtoWriter.EndSubItem(sit, dest);
            }
        }
        System.Collections.Generic.IList<Domain.Rpg.ZoneTreeType> lst_TreeTypes = obj.TreeTypes;
        if (lst_TreeTypes != null)
        {
            System.Collections.Generic.IList<Domain.Rpg.ZoneTreeType> col_TreeTypes = lst_TreeTypes;
            foreach (Domain.Rpg.ZoneTreeType obj2  in col_TreeTypes)
            {
                ProtoWriter.WriteFieldHeader(36, WireType.String, dest);          
                SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                ProtoWriter.EndSubItem(sit, dest);
            }
        }
        System.Collections.Generic.IList<Domain.Rpg.ZoneTypeOverride> lst_Overrides = obj.Overrides;
        if (lst_Overrides != null)
        {
            System.Collections.Generic.IList<Domain.Rpg.ZoneTypeOverride> col_Overrides = lst_Overrides;
            // Override entries become field-37 sub-messages, each written through the
            // ZoneTypeOverride overload. Their content is nested inside this message rather than
            // merged into it.
            foreach (Domain.Rpg.ZoneTypeOverride obj2  in col_Overrides)
            {
                ProtoWriter.WriteFieldHeader(37, WireType.String, dest);          
                SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                ProtoWriter.EndSubItem(sit, dest);
            }
        }
        { float num = obj.FenceChance;
            // Scalar fields resume here after the lists. The byte order of the output simply
            // follows the order of the statements in this method, so moving code changes the
            // layout but not the field numbers.
            ProtoWriter.WriteFieldHeader(38, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.TiltScale;
            ProtoWriter.WriteFieldHeader(39, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        Domain.MyColorF var_BasePlantColor = obj.BasePlantColor;
        // Casting to object makes this a pure reference-null test, which ignores any == operator
        // that MyColorF might overload. When the colour is null, field 40 is omitted entirely,
        // unlike the floats, which are always present.
        if((object) var_BasePlantColor != null)
        { 
            ProtoWriter.WriteFieldHeader(40, WireType.String, dest);          
            SubItemToken token_BasePlantColor = ProtoWriter.StartSubItem(var_BasePlantColor, dest);
            Write(var_BasePlantColor, dest);
            ProtoWriter.EndSubItem(token_BasePlantColor, dest);
        }
        Domain.MyColorF var_FogColor = obj.FogColor;
        if((object) var_FogColor != null)
        { 
            ProtoWriter.WriteFieldHeader(41, WireType.String, dest);          
            // FogColor, and each colour below, is handled independently. Any mix of present and
            // absent colours is possible, and the presence of each depends only on its own null
            // check.
            SubItemToken token_FogColor = ProtoWriter.StartSubItem(var_FogColor, dest);
            Write(var_FogColor, dest);
            ProtoWriter.EndSubItem(token_FogColor, dest);
        }
        { float num = obj.FogDistanceScale;
            ProtoWriter.WriteFieldHeader(42, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.FogDensityScale;
            ProtoWriter.WriteFieldHeader(43, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        Domain.MyColorF var_SkyboxColor = obj.SkyboxColor;
        if((object) var_SkyboxColor != null)
        { 
            ProtoWriter.WriteFieldHeader(44, WireType.String, dest);          
            SubItemToken token_SkyboxColor = ProtoWriter.StartSubItem(var_SkyboxColor, dest);
            Write(var_SkyboxColor, dest);
            ProtoWriter.EndSubItem(token_SkyboxColor, dest);
        }
        Domain.MyColorF var_SunlightColor = obj.SunlightColor;
        if((object) var_SunlightColor != null)
        { 
            ProtoWriter.WriteFieldHeader(45, WireType.String, dest);          
            SubItemToken token_SunlightColor = ProtoWriter.StartSubItem(var_SunlightColor, dest);
            Write(var_SunlightColor, dest);
            ProtoWriter.EndSubItem(token_SunlightColor, dest);
        }
        Domain.MyColorF var_AmbientLightColor = obj.AmbientLightColor;
        if((object) var_AmbientLightColor != null)
        { 
            ProtoWriter.WriteFieldHeader(46, WireType.String, dest);          
            SubItemToken token_AmbientLightColor = ProtoWriter.StartSubItem(var_AmbientLightColor, dest);
            Write(var_AmbientLightColor, dest);
            ProtoWriter.EndSubItem(token_AmbientLightColor, dest);
        }
        Domain.MyColorF var_BackgroundColor = obj.BackgroundColor;
        if((object) var_BackgroundColor != null)
        { 
            ProtoWriter.WriteFieldHeader(47, WireType.String, dest);          
            SubItemToken token_BackgroundColor = ProtoWriter.StartSubItem(var_BackgroundColor, dest);
            Write(var_BackgroundColor, dest);
            ProtoWriter.EndSubItem(token_BackgroundColor, dest);
        }
        { float num = obj.BloomThreshold;
            ProtoWriter.WriteFieldHeader(48, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.BloomIntensity;
            ProtoWriter.WriteFieldHeader(49, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.BloomBlurSize;
            ProtoWriter.WriteFieldHeader(50, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { int num = obj.BloomIterations;
            // BloomIterations is the one integer among the bloom settings. It is a varint with tag
            // (51<<3)|0 = 408, encoded as 0x98 0x03, followed by the value, for example 0x04 for 4
            // iterations.
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        { float num = obj.WaterHeightOffset;
            ProtoWriter.WriteFieldHeader(52, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.SunlightIntensity;
            ProtoWriter.WriteFieldHeader(53, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        // The two creature-name lists reuse the WeightedName sub-message format of fields 30 and
        // 31, under fields 54 and 55, with the same rule that null or empty lists write nothing.
        System.Collections.Generic.IList<Domain.WeightedName> lst_CreatureNamePrefixes = obj.CreatureNamePrefixes;
        if (lst_CreatureNamePrefixes != null)
        {
            System.Collections.Generic.IEnumerator<Domain.WeightedName> en_CreatureNamePrefixes = lst_CreatureNamePrefixes.GetEnumerator();
            try
            {
                while (en_CreatureNamePrefixes.MoveNext())
                {
                    Domain.WeightedName obj2 = en_CreatureNamePrefixes.Current;
                    ProtoWriter.WriteFieldHeader(54, WireType.String, dest);            
                    SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                    Write(obj2, dest);
                    ProtoWriter.EndSubItem(sit, dest);
                }
            }
            finally
            {
                if (en_CreatureNamePrefixes != null)
                    en_CreatureNamePrefixes.Dispose();
            }
        }
        System.Collections.Generic.IList<Domain.WeightedName> lst_CreatureDoubleNamePrefixes = obj.CreatureDoubleNamePrefixes;
        if (lst_CreatureDoubleNamePrefixes != null)
        {
            System.Collections.Generic.IEnumerator<Domain.WeightedName> en_CreatureDoubleNamePrefixes = lst_CreatureDoubleNamePrefixes.GetEnumerator();
            try
            {
                while (en_CreatureDoubleNamePrefixes.MoveNext())
                {
                    Domain.WeightedName obj2 = en_CreatureDoubleNamePrefixes.Current;
                    ProtoWriter.WriteFieldHeader(55, WireType.String, dest);            
                    SubItemToken sit = ProtoWriter.StartSubItem(obj2, dest);
                    Write(obj2, dest);
                    ProtoWriter.EndSubItem(sit, dest);
                }
            }
            finally
            {
                if (en_CreatureDoubleNamePrefixes != null)
                    en_CreatureDoubleNamePrefixes.Dispose();
            }
        }
        { float num = obj.GlobalFogStartDistance;
            ProtoWriter.WriteFieldHeader(56, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.GlobalFogDensity;
            ProtoWriter.WriteFieldHeader(57, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        Domain.MyColorF var_GlobalFogColor = obj.GlobalFogColor;
        if((object) var_GlobalFogColor != null)
        { 
            ProtoWriter.WriteFieldHeader(58, WireType.String, dest);          
            SubItemToken token_GlobalFogColor = ProtoWriter.StartSubItem(var_GlobalFogColor, dest);
            Write(var_GlobalFogColor, dest);
            ProtoWriter.EndSubItem(token_GlobalFogColor, dest);
        }
        { bool num = obj.IsCivilized;
            // A boolean is a Variant field whose value byte is 1 for true or 0 for false. With the
            // tag (59<<3)|0 = 472, encoded as 0xD8 0x03, a false IsCivilized still costs three
            // bytes, because it is always written.
            ProtoWriter.WriteFieldHeader(59, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(num, dest);}
        string var_ArtUrl = obj.ArtUrl;
        if(var_ArtUrl != null)
        { 
            ProtoWriter.WriteFieldHeader(60, WireType.String, dest);
            ProtoWriter.WriteString(var_ArtUrl, dest);
        }
        { int num = obj.Version;
            // Version is written like any other int32 field; nothing in this method reads,
            // compares or branches on it.
            ProtoWriter.WriteFieldHeader(61, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);}
        Domain.MyColorF var_GroundColor = obj.GroundColor;
        if((object) var_GroundColor != null)
        { 
            ProtoWriter.WriteFieldHeader(62, WireType.String, dest);          
            SubItemToken token_GroundColor = ProtoWriter.StartSubItem(var_GroundColor, dest);
            Write(var_GroundColor, dest);
            ProtoWriter.EndSubItem(token_GroundColor, dest);
        }
        { float num = obj.SkyHDRScale;
            // These last two floats close the message. Nothing follows PoolAmount, so adding a
            // member means appending a new, unused field number here rather than inserting one
            // into the existing sequence.
            ProtoWriter.WriteFieldHeader(63, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
        { float num = obj.PoolAmount;
            ProtoWriter.WriteFieldHeader(64, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);}
    }
}
