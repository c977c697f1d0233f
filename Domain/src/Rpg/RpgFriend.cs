/*
 * Serializable RPG-specific subclass of Friend that adds no members.
 */
using System;

namespace Domain.Rpg {
    [Serializable]
    public class RpgFriend : Friend {

    }

}
