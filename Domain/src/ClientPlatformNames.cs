/*
 * An empty class in the Domain namespace; it declares no members or behavior.
 */
namespace Domain
{
    public class ClientPlatformNames
    {
    }
}
