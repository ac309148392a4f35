/*
 * Builds and shows a dependency graph over a parent form, and saves a list of deleted edges,
 * returning a bool.
 */
using System.Windows.Forms;
using MyData.Components.AssociatedAssets.CircularGraph;

namespace MyData.Components.AssociatedAssets
{
  public interface ICircularDependencyPresenter
  {
    void ShowCircularView(Form parentForm);
    void GenerateFullGraph();
    Graph Graph { get; }
    bool SaveChanges(System.Collections.Generic.List<Edge> _deletedEdges);
  }
}
