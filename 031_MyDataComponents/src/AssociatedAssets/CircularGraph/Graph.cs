/*
 * QuikGraph bidirectional graph of Vertex and Edge; the constructor flag decides whether parallel
 * edges are allowed.
 */
using QuikGraph;

namespace MyData.Components.AssociatedAssets.CircularGraph
{
    public class Graph : BidirectionalGraph<Vertex, Edge>
    {
        public Graph(bool allowParallelEdges)
            : base(allowParallelEdges)
        {
        }
    }
}
