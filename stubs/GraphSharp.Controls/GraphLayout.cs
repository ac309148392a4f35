// Stand-in for GraphSharp's GraphLayout (GraphSharp.Controls), the WPF control that lays out and
// draws a QuikGraph graph: it holds the graph and the edges the user highlighted, and draws nothing.
using System.Collections.Generic;
using System.Windows.Controls;
using QuikGraph;

namespace GraphSharp.Controls
{
    public class GraphLayout<TVertex, TEdge, TGraph> : Control
        where TEdge : IEdge<TVertex>
        where TGraph : class, IBidirectionalGraph<TVertex, TEdge>
    {
        private readonly List<TEdge> highlightedEdges = new List<TEdge>();
        private TGraph graph;

        /// <summary>The graph shown; setting another one clears the highlight.</summary>
        public TGraph Graph
        {
            get { return graph; }
            set { graph = value; highlightedEdges.Clear(); }
        }

        public IEnumerable<TEdge> HighlightedEdges
        {
            get { return highlightedEdges; }
        }
    }
}
