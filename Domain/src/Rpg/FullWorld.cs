using System;

namespace Domain.Rpg
{
    /// <summary>
    /// A world together with its zone list, as the world simulation holds it.
    /// </summary>
    [Serializable]
    public class FullWorld
    {
        public World world { get; set; }
        public ZoneList zones { get; set; }
    }
}
