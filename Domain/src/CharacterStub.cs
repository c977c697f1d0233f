using System;

namespace Domain
{
    /// <summary>
    /// The short form of a character kept in the user's character list.
    /// </summary>
    [Serializable]
    public class CharacterStub : IStringId
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
    }
}
