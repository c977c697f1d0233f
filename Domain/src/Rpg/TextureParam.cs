/*
 * Describes one named texture parameter with a float range and an integer flag.
 */
namespace Domain.Rpg
{
    public class TextureParam
    {
        public string Name { get; set; }
        public float MinVal { get; set; }
        public float MaxVal { get; set; }
        public bool IsInteger { get; set; }
    }
}
