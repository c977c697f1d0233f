namespace Domain
{
    /// <summary>
    /// Marker for everything the object factory hands out or takes in by type; it has no members.
    /// </summary>
    public interface IService
    {
    }
}
