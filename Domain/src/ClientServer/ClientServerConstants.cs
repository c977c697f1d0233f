/*
 * An empty class in Domain.ClientServer; it declares no members or behavior.
 */
namespace Domain.ClientServer
{
    public class ClientServerConstants
    {
    }
}
