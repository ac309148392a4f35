/*
 * Lists the rows of one table whose parentName and parentID columns match a parent record, through
 * a BindingSource that is given a fresh table on each requery. UpdateRelationship sets the parent
 * and requeries. Add, edit and delete first pass the Can flags and the BeforePerformAction
 * handlers. They then work through the record presenter: the record is made current, edited in a
 * modal form built from its metadata, and saved or rolled back, after which the list is requeried.
 * This object owns the record presenter and the last table it listed, and Dispose frees both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;

namespace MyData.Components.MDList
{
    /// <summary>
    /// Presenter of a record's sub-list (risks, treatments, assessments…): the rows of the list's
    /// table that belong to the current parent record, and adding, editing and deleting one of
    /// them in the sub-list's own form, through the form presenter of its metadata.
    /// </summary>
    public class ListViewPresenter : IDisposable
    {
        public const string ParentNameField = "parentName";
        public const string ParentIdField = "parentID";

        private readonly XmlBasedFormPresenter recordPresenter;
        private readonly BindingSource bindingSource = new BindingSource();
        private string parentName;
        private int parentUniqueId;

        public ListViewPresenter(IDataManagerFactory dataManagerFactory, XmlBasedFormPresenter recordPresenter)
        {
            this.recordPresenter = recordPresenter;
            CanAdd = CanEdit = CanDelete = true;
            // The initial source is the same metadata-built table that Refresh uses while no
            // parent is set.
            bindingSource.DataSource = DataManager.Repository.Metadata.ToDataTable();
        }

        /// <summary>Handlers return true to stop an add, edit or delete (unsaved changes of the parent not resolved).</summary>
        public event Func<bool> BeforePerformAction;

        /// <summary>The data manager of the sub-list's records, on the record being edited.</summary>
        public DataManager DataManager
        {
            get { return recordPresenter.DataManager; }
        }

        public BindingSource BindingSource
        {
            get { return bindingSource; }
        }

        public bool CanAdd { get; set; }
        public bool CanEdit { get; set; }
        public bool CanDelete { get; set; }

        /// <summary>Lists the rows of the given parent record.</summary>
        public void UpdateRelationship(string parentCategoryName, int uniqueId)
        {
            parentName = parentCategoryName;
            parentUniqueId = uniqueId;
            Refresh();
        }

        public void Refresh()
        {
            // The filter values are passed as parameters; a null parentName goes in as an empty
            // string, but in that case the query is not run and the metadata table is bound
            // instead.
            var where = new WherePackage(string.Format("{0} = @parentName AND {1} = @parentID", ParentNameField, ParentIdField),
                new Dictionary<string, object> { { "@parentName", parentName ?? string.Empty }, { "@parentID", parentUniqueId } });
            // The previous table is kept until the new one is bound, so the BindingSource never
            // points at a disposed table.
            var old = bindingSource.DataSource as IDisposable;
            bindingSource.DataSource = parentName == null ? DataManager.Repository.Metadata.ToDataTable() : DataManager.Repository.GetRows(where);
            if (old != null) old.Dispose();
        }

        public void AddNew()
        {
            if (!CanAdd || stopped()) return;
            var record = DataManager.AddNewAndSetToCurrent();
            // Ties the new record to the current parent; before any UpdateRelationship call this
            // writes a null name and an id of 0.
            record[ParentNameField] = parentName;
            record[ParentIdField] = parentUniqueId;
            editCurrent();
        }

        public void Edit(DataRowView row)
        {
            if (!CanEdit || stopped()) return;
            // Makes the clicked row the presenter's current record by its uniqueID, so the form
            // opened next edits that record.
            recordPresenter.ShowRecord((int)row["uniqueID"]);
            editCurrent();
        }

        public void Delete(IEnumerable<DataRowView> rows)
        {
            if (!CanDelete || stopped()) return;
            // The ids are copied into a list first, so deleting records does not change the
            // sequence being read.
            foreach (var uniqueId in rows.Select(row => (int)row["uniqueID"]).ToList())
            {
                recordPresenter.ShowRecord(uniqueId);
                recordPresenter.Delete();
            }
            Refresh();
        }

        private bool stopped()
        {
            // Calls each handler on its own and stops at the first that returns true; invoking the
            // delegate directly would give only the last handler's answer.
            return BeforePerformAction != null && BeforePerformAction.GetInvocationList().Cast<Func<bool>>().Any(handler => handler());
        }

        /// <summary>Shows the current record in the sub-list's form; Save keeps it, Cancel drops the changes.</summary>
        private void editCurrent()
        {
            using (var form = new XmlBasedForm(recordPresenter))
            {
                var metadata = recordPresenter.Metadata;
                var panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var save = new Button { Text = "Save" };
                // The dialog closes with OK only when validation passes and the save succeeds;
                // otherwise it stays open for the user to correct the record.
                save.Click += (sender, e) =>
                {
                    if (recordPresenter.Validate(true) && recordPresenter.SaveChanges())
                        form.DialogResult = DialogResult.OK;
                };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(save);
                form.Controls.Add(panel);
                form.Controls.Add(buttons);
                form.CancelButton = cancel;
                form.MainControl = panel;
                // The editors are built into the panel and bound to the presenter's binding
                // source, so edits go straight into the current record's row.
                form.SetControlReferences(metadata.UIMetadata.BuildForm(panel, metadata.DataMetadata, recordPresenter.BindingService.BindingSource, recordPresenter.ControlBuilderService));

                // Any close other than a successful Save, such as Cancel, Escape or the close box,
                // rolls back the row; for a row made by AddNew this detaches it from its table.
                if (form.ShowDialog() != DialogResult.OK && DataManager.CurrentRecord != null)
                    DataManager.CurrentRecord.Row.RejectChanges();
            }
            // Requeries whatever the outcome, so the list shows saved rows and drops rolled-back
            // ones.
            Refresh();
        }

        public void Dispose()
        {
            // The table is taken before the BindingSource is disposed, and disposed after it,
            // because the BindingSource stops referring to it once disposed.
            var table = bindingSource.DataSource as IDisposable;
            bindingSource.Dispose();
            if (table != null) table.Dispose();
            recordPresenter.Dispose();
        }
    }
}
