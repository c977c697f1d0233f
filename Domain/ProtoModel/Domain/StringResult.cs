/*
 * Specializes the generic typed result for string payloads, adding no members.
 */
namespace Domain
{
    public class StringResult : TypedResult<string>
    {

    }
}
