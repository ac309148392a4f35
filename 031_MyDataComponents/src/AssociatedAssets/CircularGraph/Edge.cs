/*
 * Directed edge between two Vertex objects, as QuikGraph's IEdge requires; source and target are
 * fixed at construction and can't be changed.
 */
using QuikGraph;

namespace MyData.Components.AssociatedAssets.CircularGraph
{
    public class Edge : IEdge<Vertex>
    {
        private Vertex _source;
        private Vertex _target;
        
        public Edge(Vertex source, Vertex target)
        {
            _source = source;
            _target = target;
        }

        public Vertex Source
        {
            get { return _source; }
        }

        public Vertex Target
        {
            get { return _target; }
        }
    }
}
