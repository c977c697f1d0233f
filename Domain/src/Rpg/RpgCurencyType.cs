/*
 * Rpg variant of CurrencyType that declares no members of its own.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class RpgCurencyType : CurrencyType
    {
    }
}
