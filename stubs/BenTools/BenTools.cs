// Small replacement for the missing pieces of the third-party BenTools Voronoi library whose other
// files stand in Services/src/BenTools. Only what those files name; nothing calls members of
// these types. Compiled into the Services library beside them.
namespace BenTools.Data
{
    public class HashSet<T> : System.Collections.Generic.HashSet<T>
    {
    }
}

namespace BenTools.Mathematics
{
    public class Vector
    {
    }

    public class VoronoiEdge
    {
    }

    internal abstract class VNode
    {
    }
}
