/*
 * An empty serializable class in Domain; it declares no members at all.
 */
using System;

namespace Domain
{
    [Serializable]
    public class BoardCellTypes
    {
    }
}
