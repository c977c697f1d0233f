/*
 * Character subclass for Combinat; its constructor only calls the base.
 */
using System;

namespace Domain.Combinat
{
    [Serializable]
    public class CombinatCharacter : Character
    {
        public CombinatCharacter()
            : base()
        {
        }
    }
}
