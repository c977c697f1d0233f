/*
 * Interface with no members; implementing it requires no methods.
 */
namespace Domain
{
    public interface IRealtimeGame
    {
    }
}
