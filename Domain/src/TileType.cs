/*
 * Catalogue entry for a tile kind, found by Id; Dx and Dy default to 1, and Layer picks one of the
 * MapLayer values.
 */
using System;

namespace Domain
{
    [Serializable]
    public class TileType : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public string Description {  get; set; }

        public string IconUrl {  get; set; }

        public string ArtUrl { get; set; }

        public int Dx { get; set; }
        public int Dy { get; set; }

        public MapLayer Layer { get; set; }

        public int SellMoney { get; set; }

        public int EntityTypeId { get; set; }

        public int EntityKey { get; set; }

        public int Version { get; set; }
        
        public TileType()
        {
            Dx = 1;
            Dy = 1;
        }


        public enum MapLayer
        {
            None = 0, // Anything can be on this layer

            Ground = 1, // Grass, Ice

            Objects = 6, // Trees Stones

            Max = 7,
            // Names the protobuf model (ProtoModel) uses for these values.
            gNoSo = None,
            /// <summary>
            /// Each alias shares its number with a member above, so it compares equal to that
            /// member and cannot be a second case label beside it in a switch.
            /// </summary>
            gBacg = Ground,
            gObj = Objects,
            gObjT = Max,
            Terrain = None,
            Decoration = Ground,
            jldkjfh = Objects,
            Gao = Max,
        }
    }
}
