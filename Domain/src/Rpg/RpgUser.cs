/*
 * Serializable Rpg variant of User that adds no members of its own.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class RpgUser : User
    {
    }
}
