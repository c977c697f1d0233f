/*
 * A texture type entry of the game data, kept under an integer Id: a texture count, two color
 * strings, a list of float parameters, and name, text, art and version fields.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class TextureType : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public int TextureCount { get; set; }
        public string NonGrayColors { get; set; }
        public string ScaledColors { get; set; }
        public IList<TextureParam> FloatParams { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
    }
}
