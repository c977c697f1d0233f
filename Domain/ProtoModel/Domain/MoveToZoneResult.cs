/*
 * Specializes the generic typed result for MoveToZoneData payloads, adding no members.
 */
using Domain.Rpg;

namespace Domain
{
    public class MoveToZoneResult : TypedResult<MoveToZoneData>
    {
    }
}
