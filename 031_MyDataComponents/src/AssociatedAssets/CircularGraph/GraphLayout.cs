/*
 * Fixes the GraphSharp layout control's type arguments to Vertex, Edge and Graph.
 */
namespace MyData.Components.AssociatedAssets.CircularGraph
{
    public class GraphLayout : GraphSharp.Controls.GraphLayout<Vertex, Edge, Graph>
    {
        public GraphLayout()
        {
        }
    }
}
