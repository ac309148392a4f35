/*
 * Rebuilds a tree of an asset's hierarchy each time the bound record changes, asking the
 * association service for the assets related to that record's uniqueID in the control's category.
 * HierarchyTreeControl wires this up when the form is decorated: it sets the category from the
 * component's metadata and hands over the form's binding source. ShowHierarchy can also be called
 * directly with a list of assets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssociatedAssets.DataModel;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Services;
using MyData.Util;

namespace MyData.Components.Component.GuiComponents
{
    /// <summary>
    /// The hierarchy of associated assets the record belongs to: its ancestors and descendants as a
    /// tree, the record itself marked, disposed assets greyed.
    /// </summary>
    public class HierarchyTreeUserControl : XtraUserControl
    {
        private readonly System.Windows.Forms.TreeView tree = new System.Windows.Forms.TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private BindingSource bindingSource;

        public HierarchyTreeUserControl()
        {
            Controls.Add(tree);
        }

        /// <summary>The category of the records shown.</summary>
        public string CategoryIdentifier { get; set; }

        public bool ReadOnly
        {
            get { return !tree.Enabled; }
            // Read-only is the tree's Enabled flag inverted, so a read-only tree also stops
            // responding to clicks and keys.
            set { tree.Enabled = !value; }
        }

        /// <summary>The record whose hierarchy is shown follows the source's current record.</summary>
        public BindingSource BindingSource
        {
            get { return bindingSource; }
            set
            {
                // The old source is unhooked first, so only the current source drives the tree.
                if (bindingSource != null)
                    bindingSource.CurrentChanged -= bindingSource_CurrentChanged;
                bindingSource = value;
                if (bindingSource != null)
                    bindingSource.CurrentChanged += bindingSource_CurrentChanged;
            }
        }

        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            var record = bindingSource.Current as DataRowView;
            // If there is no current record, or its uniqueID is not an int, the tree is emptied.
            if (record == null || !(record["uniqueID"] is int))
            {
                ShowHierarchy(new TreeStructure[0], null);
                return;
            }
            // The services are looked up again on every record change.
            var assetRegisterService = AppToolKit.GetInstance().GetComponent("AssetRegisterService") as IAssetRegisterService;
            var service = new AssetAssociationService(DatabaseService.TEMPHACK, assetRegisterService);
            ShowHierarchy(service.GetAssetAssociation((int)record["uniqueID"], CategoryIdentifier), ((int)record["uniqueID"]).ToString());
        }

        /// <summary>Shows the assets of a hierarchy, each under its parent, the record's own node selected.</summary>
        public void ShowHierarchy(IEnumerable<TreeStructure> assets, string selectedUniqueId)
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            // A first pass creates every node, keyed by LocalID, so the second pass can attach a
            // child to a parent that appears later in the list.
            var nodes = new Dictionary<string, TreeNode>();
            var list = assets.ToList();
            foreach (var asset in list)
            {
                var node = new TreeNode(string.Format("{0}: {1} {2}", asset.CategoryDisplayName, asset.AssetID, asset.AssetName)) { Tag = asset };
                if (asset.IsDisposed)
                    node.ForeColor = System.Drawing.SystemColors.GrayText;
                nodes[asset.LocalID] = node;
            }
            foreach (var asset in list)
            {
                TreeNode parent;
                // An asset whose parent is null or not in the list becomes a root. For example,
                // with 1 (no parent), 2 (parent 1) and 3 (parent 9), 2 hangs under 1 while 1 and 3
                // are roots.
                if (asset.LocalParentID != null && nodes.TryGetValue(asset.LocalParentID, out parent))
                    parent.Nodes.Add(nodes[asset.LocalID]);
                else
                    tree.Nodes.Add(nodes[asset.LocalID]);
                // Both uniqueID and category must match, so an asset of another category with the
                // same uniqueID is not selected.
                if (asset.UniqueID == selectedUniqueId && asset.CategoryIdentifier == CategoryIdentifier)
                    tree.SelectedNode = nodes[asset.LocalID];
            }
            tree.ExpandAll();
            tree.EndUpdate();
        }
    }

    /// <summary>Builds the "hierarchyTree" tag: the hierarchy of associated assets of the form's record.</summary>
    public class HierarchyTreeControl : GuiControl<HierarchyTreeUserControl>
    {
        public override string ComponentTag
        {
            get { return "hierarchyTree"; }
        }

        public override string DataBindingProperty
        {
            // No property is bound; the control follows the binding source's current record
            // instead.
            get { return string.Empty; }
        }

        public override void Decorate(IGuiComponent component, System.Windows.Forms.Control control, BindingSource bindingSource)
        {
            base.Decorate(component, control, bindingSource);
            var hierarchy = control as HierarchyTreeUserControl;
            // Any other control type gets only the base decoration.
            if (hierarchy == null)
                return;
            hierarchy.CategoryIdentifier = component.Metadata.Identifier;
            hierarchy.BindingSource = bindingSource;
        }

        protected override void DecorateDefaults(IGuiComponent component, HierarchyTreeUserControl control)
        {
            control.Dock = DockStyle.Fill;
        }
    }
}
