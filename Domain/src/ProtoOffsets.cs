/*
 * Empty class with no fields, properties or methods of its own.
 */
namespace Domain
{
    public class ProtoOffsets
    {
    }
}
