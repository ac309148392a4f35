/*
 * Wraps a ColumnMappingTabPresenter, which it creates with itself as the view, together with a
 * MappingListControl whose delegates read and write the BindingObject rows. The public members
 * only forward to the presenter. The internal members form the view side: they take the source and
 * target options and the list of bindings, and show or hide the add button. The grid follows that
 * BindingList through its ListChanged event, so bindings added or removed there appear without a
 * full reload. Disposing detaches the handler and disposes the presenter.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraEditors;

namespace Cysalix.DataExchange.Views.ColumnMapping.Tabs
{
    /// <summary>
    /// Maps the columns of one table mapping: one row a column of the side in focus, with the
    /// column of the other side it goes to. Where the target table may create columns, a target
    /// can be typed and rows can be added. Auto map pairs the columns whose names match.
    /// </summary>
    public class ColumnMappingTabUserControl : XtraUserControl
    {
        private readonly ColumnMappingTabPresenter presenter;
        private readonly MappingListControl mappingList;
        private readonly SimpleButton addMappingButton;
        private BindingList<BindingObject> bindingObjects;

        public ColumnMappingTabUserControl()
        {
            // The presenter is created before the list, so the field is set before any list
            // delegate can use it.
            presenter = new ColumnMappingTabPresenter(this);

            // Display shows a column by DisplayName and falls back to FieldName when that is null,
            // so a column with no DisplayName and FieldName "Price" shows "Price". Other items are
            // shown with ToString. Sources are cast to IColumn and targets to
            // BindingObject.TargetBO, so passing any other type throws.
            mappingList = new MappingListControl
            {
                Dock = DockStyle.Fill,
                Name = "mappingList",
                Display = item => item is IColumn ? ((IColumn)item).DisplayName ?? ((IColumn)item).FieldName : item.ToString(),
                GetSource = item => ((BindingObject)item).Source,
                SetSource = (item, source) => ((BindingObject)item).Source = (IColumn)source,
                GetTarget = item => ((BindingObject)item).Target,
                SetTarget = (item, target) => ((BindingObject)item).Target = (BindingObject.TargetBO)target,
                CreateTarget = createTarget,
                GetError = item => targetError((BindingObject)item),
                Remove = item => presenter.UnMap((BindingObject)item),
            };
            // Hidden until SetVisibleMappingControlButtons(true).
            addMappingButton = new SimpleButton { Text = "Add mapping", Dock = DockStyle.Bottom, Visible = false, Name = "addMappingButton" };
            addMappingButton.Click += delegate { presenter.AddMapping(); };

            Controls.Add(mappingList);
            Controls.Add(addMappingButton);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Core.TableMapping TableMapping
        {
            get { return presenter.TableMapping; }
            set { presenter.TableMapping = value; }
        }

        public DataFocus DataFocus
        {
            get { return presenter.DataFocus; }
            set { presenter.DataFocus = value; }
        }

        public bool IgnoreEmptyData
        {
            get { return presenter.IgnoreEmptyData; }
            set { presenter.IgnoreEmptyData = value; }
        }

        [Browsable(false)]
        public bool IsValid
        {
            get { return presenter.IsValid; }
        }

        public void PerformMapping()
        {
            presenter.PerformMapping();
        }

        public void ReloadMappings()
        {
            presenter.ReloadMappings();
        }

        public void AutoMapping()
        {
            presenter.AutoMapping();
        }

        public void UnmapAll()
        {
            presenter.UnmapAll();
        }

        /// <summary>
        /// Focuses the target of the row of the column.
        /// </summary>
        public void FocusMapping(IColumn column)
        {
            // When the column has no binding, or its row has no target editor, the focus stays
            // where it is.
            var bindingObject = presenter.GetBindingObject(column);
            var editor = bindingObject == null ? null : mappingList.GetTargetEditor(bindingObject);
            if (editor != null) editor.Focus();
        }

        internal void DataFocusChanged()
        {
            // Nothing is reloaded until a TableMapping has been set.
            if (presenter.TableMapping != null) presenter.ReloadMappings();
        }

        internal void SetSourceOptions(BindingList<IColumn> sourceOptions)
        {
            mappingList.SetSourceOptions(sourceOptions);
        }

        internal void SetTargetOptions(BindingList<BindingObject.TargetBO> targetOptions)
        {
            // Requires presenter.TableMapping and its Target to be set. Whether targets can be
            // typed follows that target table's AllowCreateColumn.
            mappingList.SetTargetOptions(targetOptions, presenter.TableMapping.Target.AllowCreateColumn);
        }

        /// <summary>
        /// The rows follow the list: added and removed bindings add and remove rows.
        /// </summary>
        internal void InitMappingGrid(BindingList<BindingObject> bindingObjects)
        {
            // The handler is removed from the previous list first, so changes to a replaced list
            // no longer add rows to this grid.
            if (this.bindingObjects != null) this.bindingObjects.ListChanged -= bindingObjects_ListChanged;
            this.bindingObjects = bindingObjects;
            bindingObjects.ListChanged += bindingObjects_ListChanged;
            // ToList passes a snapshot of the bindings as the full set of rows.
            mappingList.SetRows(bindingObjects.ToList());
        }

        internal void SetVisibleMappingControlButtons(bool visible)
        {
            addMappingButton.Visible = visible;
        }

        private void bindingObjects_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A change inside one binding leaves the set of rows unchanged, so it is ignored here.
            if (e.ListChangedType == ListChangedType.ItemChanged) return;
            // An added binding is read at e.NewIndex and appended as a row. Any other change, such
            // as a delete, reset or move, rebuilds all rows from the list, because a removed item
            // can no longer be read from it.
            if (e.ListChangedType == ListChangedType.ItemAdded)
                mappingList.AddRow(bindingObjects[e.NewIndex]);
            else
                mappingList.SetRows(bindingObjects.ToList());
        }

        private object createTarget(string text)
        {
            // A typed target is first registered with the presenter as an option. It is then
            // returned as a TargetBO that holds only the text.
            presenter.AddTargetOption(text);
            return new BindingObject.TargetBO { TargetText = text };
        }

        private static string targetError(BindingObject bindingObject)
        {
            // The binding writes its error for the "Target" property into the ErrorInfo, and its
            // ErrorText is the row's error returned to the list through GetError.
            var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
            bindingObject.GetPropertyError("Target", info);
            return info.ErrorText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is detached before the presenter is disposed, so later list changes
                // no longer reach this control.
                if (bindingObjects != null) bindingObjects.ListChanged -= bindingObjects_ListChanged;
                presenter.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
