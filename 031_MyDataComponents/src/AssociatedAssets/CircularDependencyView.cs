/*
 * Form that shows the presenter's graph and lets the user delete highlighted edges with the Delete
 * key, keeping them in a pending list. Save hands that list to the presenter and clears it only if
 * the presenter reports success. Undo puts the last pending edge back, and View All asks the
 * presenter for the full graph and displays it. Undo and Save are enabled by a deletion and
 * disabled again once Save succeeds or Undo empties the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Control;
using DevExpress.XtraEditors;
using MyData.Components.AssociatedAssets.CircularGraph;
using System.Windows.Input;
using System.Windows.Controls;
using QuikGraph;

namespace MyData.Components.AssociatedAssets
{
    public partial class CircularDependencyView : MyDataBaseForm
    {
        /// <summary>
        /// Edges removed from the displayed graph but not yet saved, kept in deletion order so Undo
        /// can take the last one.
        /// </summary>
        List<Edge> _deletedEdges;
        ICircularDependencyPresenter _presenter;
        public CircularDependencyView(ICircularDependencyPresenter presenter)
        {
            InitializeComponent();
            _presenter = presenter;
            _deletedEdges = new List<Edge>();

            wpfCircularGraphControl1.KeyDown += new KeyEventHandler(DeleteEdge);
            UndoChangesBtn.Enabled = false;
            SaveBtn.Enabled = false;

            // An empty graph isn't handed to the control, which keeps its initial empty layout.
            if (presenter.Graph.Vertices.Count() > 0)
            {
                wpfCircularGraphControl1.DisplayGraph(presenter.Graph);
            }
        }

        void DeleteEdge(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // Reads the highlighted edges of the control that raised the event; each is
                // removed from the layout's graph and queued as pending.
                Edge[] selectedEdges = (from edge in (sender as WpfCircularGraphControl).graphLayout.HighlightedEdges select edge).ToArray();
                if (selectedEdges != null && selectedEdges.Count() > 0)
                {
                    UndoChangesBtn.Enabled = true;
                    SaveBtn.Enabled = true;
                    // Deletes the edges
                    foreach (Edge edge in selectedEdges)
                    {
                        wpfCircularGraphControl1.graphLayout.Graph.RemoveEdge(edge);
                        _deletedEdges.Add(edge);
                    }
                }
            }
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // On failure the pending edges and buttons stay as they are, so Save can be tried
            // again.
            if (_presenter.SaveChanges(_deletedEdges))
            {
                _deletedEdges.Clear();
                UndoChangesBtn.Enabled = false;
                SaveBtn.Enabled = false;
            }
        }
        private void ViewAllBtn_Click(object sender, EventArgs e)
        {
            // Pending deletions are dropped when the full graph is loaded.
            _deletedEdges = new List<Edge>();
            _presenter.GenerateFullGraph();
            if (_presenter.Graph.Vertices.Count() > 0)
            {
                wpfCircularGraphControl1.DisplayGraph(_presenter.Graph);
            }
            else
            {
                // With no vertices, a new empty control replaces the hosted one, and the Delete
                // handler must be attached again because the new instance has none.
                wpfCircularGraphControl1 = new WpfCircularGraphControl();
                wpfCircularGraphControl1.KeyDown += new KeyEventHandler(DeleteEdge);
                elementHost1.Child = wpfCircularGraphControl1;
            }
        }
        /// <summary>
        /// Undo the most recently deleted edge.
        /// </summary>
        private void UndoChangesBtn_Click(object sender, EventArgs e)
        {
            if (_deletedEdges != null && _deletedEdges.Count > 0)
            {
                Edge edge = _deletedEdges.LastOrDefault();
                // The edge goes back into the presenter's graph and leaves the pending list.
                _presenter.Graph.AddEdge(_deletedEdges.LastOrDefault());
                _deletedEdges.Remove(edge);
            }
            if(_deletedEdges.Count == 0) {
                UndoChangesBtn.Enabled = false;
                SaveBtn.Enabled = false;
            }
        }
    }
}
