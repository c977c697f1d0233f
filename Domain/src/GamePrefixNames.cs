/*
 * Declares an empty public class in the Domain namespace, with no members.
 */
namespace Domain
{
    public class GamePrefixNames
    {
    }
}
