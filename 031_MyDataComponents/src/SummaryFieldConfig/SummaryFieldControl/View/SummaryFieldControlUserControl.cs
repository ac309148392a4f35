/*
 * A list of field names and values with Refresh and Configure buttons, all driven by a presenter.
 * The Presenter setter is the one place that hooks and unhooks the presenter's events, redraws the
 * list and sets the buttons. Every assignment keeps the view in step: from the factory on handle
 * creation, from outside, or null on dispose. The list is rebuilt whole from the model when the
 * model list changes, when the presenter's refreshing state changes, or when the configuration
 * dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.SummaryFieldConfig.SummaryFieldControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldControl.View
{
    /// <summary>
    /// The summary fields of the record's category, each with its value worked out for the record
    /// shown (a value in error in red), the buttons to refresh them and to configure them. The
    /// presenter is made when the control is first shown (PresenterFactory) or handed in
    /// (Presenter); it is disposed with the control.
    /// </summary>
    public class SummaryFieldControlUserControl : XtraUserControl
    {
        private readonly ListView listFields = new ListView
        {
            Name = "listFields", Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable
        };
        private readonly SimpleButton buttonRefresh = new SimpleButton { Name = "buttonRefresh", Text = "Refresh" };
        private readonly SimpleButton buttonConfigure = new SimpleButton { Name = "buttonConfigure", Text = "Configure..." };
        private ISummaryFieldControlPresenter presenter;
        private bool readOnly;

        public SummaryFieldControlUserControl()
        {
            // Two columns in Details view: the field name, then its value.
            listFields.Columns.Add("Field", 160);
            listFields.Columns.Add("Value", 200);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { buttonConfigure, buttonRefresh });
            Controls.Add(listFields);
            Controls.Add(buttons);
            // Refresh only asks the presenter; the list is redrawn by the events the presenter
            // raises, not here.
            buttonRefresh.Click += (s, e) => { if (presenter != null) presenter.RefreshAll(); };
            buttonConfigure.Click += (s, e) =>
            {
                if (presenter != null)
                {
                    // Modal over the containing form. The list is redrawn afterwards because the
                    // configuration may have changed the fields.
                    presenter.EditSummaryFieldConfig(FindForm());
                    showModel();
                }
            };
            enableButtons();
        }

        /// <summary>Makes the presenter when the control is first shown, if none was handed in.</summary>
        public Func<ISummaryFieldControlPresenter> PresenterFactory { get; set; }

        public ISummaryFieldControlPresenter Presenter
        {
            get { return presenter; }
            set
            {
                // The old presenter is unhooked first so it stops redrawing this control.
                // Assigning the same presenter again is harmless: it is unhooked, then hooked
                // once.
                if (presenter != null)
                {
                    presenter.Model.ListChanged -= model_ListChanged;
                    var notifying = presenter as INotifyPropertyChanged;
                    if (notifying != null)
                        notifying.PropertyChanged -= presenter_PropertyChanged;
                }
                presenter = value;
                if (presenter != null)
                {
                    presenter.Model.ListChanged += model_ListChanged;
                    var notifying = presenter as INotifyPropertyChanged;
                    if (notifying != null)
                        notifying.PropertyChanged += presenter_PropertyChanged;
                }
                // Also runs for a null presenter, which leaves the list empty.
                showModel();
                enableButtons();
            }
        }

        /// <summary>A read-only record may not change the configuration.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                enableButtons();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The factory is called only while there is no presenter and never in the designer. If
            // the factory yields null, a later handle creation tries it again.
            if (presenter == null && PresenterFactory != null && !DesignMode)
            {
                Presenter = PresenterFactory();
            }
        }

        private void enableButtons()
        {
            buttonRefresh.Enabled = presenter != null;
            // Configure also needs a writable record; Refresh does not.
            buttonConfigure.Enabled = presenter != null && !readOnly;
        }

        private void model_ListChanged(object sender, ListChangedEventArgs e)
        {
            showModel();
        }

        private void presenter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The values are written by the presenter's worker when it completes: show them then.
            if (e.PropertyName == "IsModelInRefreshingState")
            {
                // The event may come from another thread. BeginInvoke moves the redraw onto the UI
                // thread without waiting for it.
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(showModel));
                else
                    showModel();
            }
        }

        private void showModel()
        {
            // BeginUpdate and EndUpdate hold off painting while the items are rebuilt.
            listFields.BeginUpdate();
            listFields.Items.Clear();
            if (presenter != null)
            {
                foreach (SummaryFieldModel model in presenter.Model)
                {
                    // A null value shows blank; Tag keeps each row's model with it.
                    var item = new ListViewItem(new[] { model.FieldName, model.FieldValue ?? string.Empty }) { Tag = model, UseItemStyleForSubItems = true };
                    // Only a value that exists and is invalid turns red; a missing value keeps the
                    // default colour.
                    if (model.FieldValue != null && !model.IsValidValueField)
                        item.ForeColor = Color.Red;
                    listFields.Items.Add(item);
                }
            }
            listFields.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Kept before clearing. Setting Presenter to null unhooks the events and empties
                // the list, and the old presenter is disposed afterwards if it is disposable.
                var disposable = presenter as IDisposable;
                Presenter = null;
                if (disposable != null)
                    disposable.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
