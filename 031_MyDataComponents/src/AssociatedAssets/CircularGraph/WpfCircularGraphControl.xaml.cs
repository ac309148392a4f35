/*
 * WPF user control that shows a Graph through its graphLayout element. DisplayGraph stores the
 * graph, exposed read-only through GraphToVisualize, and hands the same instance to the layout,
 * replacing any graph shown before.
 */
using System.Windows;
using System.Windows.Controls;
using MyData.Components.Control;

namespace MyData.Components.AssociatedAssets.CircularGraph
{
   /// <summary>
   ///  Interaction logic for WpfCircularGraphControl.xaml
   /// </summary>
    public partial class WpfCircularGraphControl : UserControl
    {
        private Graph _graphToVisualize;
        public Graph GraphToVisualize
        {
            get { return _graphToVisualize; }
        }

        public WpfCircularGraphControl()
        {
            InitializeComponent();
        }

        public void DisplayGraph(Graph graph)
        {
            _graphToVisualize = graph;
            graphLayout.Graph = this.GraphToVisualize;
        }        
    }
}
