/*
 * Serializable achievement record that has no data members yet.
 */
using System;

namespace Domain
{
    [Serializable]
    public class Achievement
    {
        public Achievement() { }
    }
}
