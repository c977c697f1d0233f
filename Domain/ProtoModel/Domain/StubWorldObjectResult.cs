/*
 * Specializes the generic typed result for StubWorldObject payloads, adding no members.
 */
using Domain.Rpg;

namespace Domain
{
    public class StubWorldObjectResult : TypedResult<StubWorldObject>
    {
    }
}
