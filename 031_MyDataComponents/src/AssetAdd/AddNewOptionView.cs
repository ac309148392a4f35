/*
 * Lets the user start a new asset of the presenter's category from a blank record, a template or a
 * copy of another asset. The user can then edit its asset ID, manage its immediate parents and add
 * it. The view holds no data of its own: the option, the current row, its binding source and the
 * parents list all live in the presenter. After every change there, the view rebinds and
 * re-enables its controls, and a loading flag keeps the change handlers from acting while the view
 * sets its own controls.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Control;

namespace MyData.Components.AssetAdd
{
    /// <summary>
    /// The add-new-asset screen: a blank record, one from a template or a copy of another asset;
    /// its asset ID (with the last one given as a hint) and its parent assets; Add hands it to the
    /// presenter, which adds it through the category's plug-ins.
    /// </summary>
    public class AddNewOptionView : MyDataBaseForm
    {
        private readonly AddNewOptionViewPresenter presenter;
        private readonly RadioGroup optionRadioGroup = new RadioGroup { Dock = DockStyle.Top, Height = 30 };
        private readonly ComboBoxEdit templateComboBoxEdit = new ComboBoxEdit { Width = 240 };
        private readonly TextEdit assetIdTextEdit = new TextEdit { Width = 240 };
        private readonly ListBoxControl parentsListBox = new ListBoxControl { Dock = DockStyle.Fill };
        /// <summary>
        /// True while the view itself sets the option or template, so the handlers do not pass the
        /// change to the presenter a second time.
        /// </summary>
        private bool loading;

        public AddNewOptionView(AddNewOptionViewPresenter presenter)
            : this(presenter, null)
        {
        }

        /// <summary>
        /// A template given here preselects the From-template option and loads it; otherwise the
        /// presenter's default option is used.
        /// </summary>
        public AddNewOptionView(AddNewOptionViewPresenter presenter, Template.Template template)
        {
            this.presenter = presenter;
            initializeComponent();

            templateComboBoxEdit.Properties.Items.AddRange(presenter.Templates.Cast<object>().ToArray());
            assetIdTextEdit.Properties.ReadOnly = presenter.IsAssetIDReadonly;
            parentsListBox.DataSource = presenter.ImmediateParents;
            parentsListBox.DisplayMember = "AssetID";

            // Setting the radio group and the combo box below raises their change events. The flag
            // makes those handlers return, so the template is loaded once, by the explicit call.
            loading = true;
            if (template != null)
            {
                optionRadioGroup.EditValue = AddNewOption.Template;
                presenter.AddNewOption = AddNewOption.Template;
                templateComboBoxEdit.SelectedItem = template;
                presenter.LoadTemplate(template);
            }
            else
            {
                optionRadioGroup.EditValue = presenter.DEFAULT_OPTION;
                presenter.AddNewOption = presenter.DEFAULT_OPTION;
            }
            loading = false;
            // The asset ID is bound only after the flag is cleared and the presenter's option is
            // settled.
            bindAssetId();
            updateOption();
        }

        private void initializeComponent()
        {
            Text = string.Format("Add New {0}", presenter.Metadata.UIMetadata.DisplayName);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(440, 320);

            optionRadioGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(AddNewOption.Blank, "Blank"));
            optionRadioGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(AddNewOption.Template, "From template"));
            optionRadioGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(AddNewOption.Asset, "Copy of an asset"));
            optionRadioGroup.EditValueChanged += optionRadioGroup_EditValueChanged;
            // A template the user picks is loaded into the presenter, and the asset ID is then
            // rebound, as the presenter's row may have changed.
            templateComboBoxEdit.SelectedIndexChanged += (sender, e) =>
            {
                var template = templateComboBoxEdit.SelectedItem as Template.Template;
                if (!loading && template != null)
                {
                    presenter.LoadTemplate(template);
                    bindAssetId();
                }
            };

            var fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            fields.Controls.Add(new LabelControl { Text = "Template:" }, 0, 0);
            fields.Controls.Add(templateComboBoxEdit, 1, 0);
            fields.Controls.Add(new LabelControl { Text = "Asset ID:" }, 0, 1);
            fields.Controls.Add(assetIdTextEdit, 1, 1);
            // The hint row stays empty when the presenter has no last asset ID.
            fields.Controls.Add(new LabelControl { Text = string.IsNullOrEmpty(presenter.AssetIDHint) ? string.Empty : "Last Asset ID: " + presenter.AssetIDHint }, 1, 2);
            fields.Controls.Add(new LabelControl { Text = "Parent assets:" }, 0, 3);

            var parentButtons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, AutoSize = true };
            var addParent = new SimpleButton { Text = "Add..." };
            var removeParent = new SimpleButton { Text = "Remove" };
            addParent.Click += (sender, e) =>
            {
                // ResetBindings makes the list box reread the parents after the presenter has
                // changed them.
                presenter.AddAssetParents();
                presenter.ImmediateParents.ResetBindings(false);
            };
            removeParent.Click += (sender, e) =>
            {
                var parent = parentsListBox.SelectedItem as AssetParent;
                // With nothing selected, the click does nothing.
                if (parent == null) return;
                presenter.RemoveAssetParent(parent);
                presenter.ImmediateParents.ResetBindings(false);
            };
            parentButtons.Controls.Add(addParent);
            parentButtons.Controls.Add(removeParent);
            var parents = new Panel { Dock = DockStyle.Fill };
            parents.Controls.Add(parentsListBox);
            parents.Controls.Add(parentButtons);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var add = new SimpleButton { Text = "Add" };
            add.Click += add_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(add);

            // The Fill panel is added first so the bottom buttons, the option group and the fields
            // take their space before it fills what is left. AcceptButton and CancelButton make
            // Enter press Add and Esc cancel.
            Controls.Add(parents);
            Controls.Add(fields);
            Controls.Add(optionRadioGroup);
            Controls.Add(buttons);
            AcceptButton = add;
            CancelButton = cancel;
        }

        private void optionRadioGroup_EditValueChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            // Handing the value to the presenter may leave its option unchanged, so the group is
            // set back to what the presenter holds, under the flag so this handler is not
            // re-entered.
            presenter.AddNewOption = (AddNewOption)optionRadioGroup.EditValue;
            // Choosing to copy an asset that the search then did not give keeps the previous option.
            loading = true;
            optionRadioGroup.EditValue = presenter.AddNewOption;
            loading = false;
            bindAssetId();
            updateOption();
        }

        private void updateOption()
        {
            // The template list is usable only under the template option, and the asset ID only
            // once there is a row to hold it.
            templateComboBoxEdit.Enabled = presenter.AddNewOption == AddNewOption.Template;
            assetIdTextEdit.Enabled = presenter.CurrentRow != null;
        }

        private void bindAssetId()
        {
            // Clearing first avoids binding EditValue twice, which Windows Forms rejects, and
            // removes the binding entirely when there is no row.
            assetIdTextEdit.DataBindings.Clear();
            if (presenter.CurrentRow != null)
                assetIdTextEdit.DataBindings.Add("EditValue", presenter.BindingSource, "assetID", true);
            updateOption();
        }

        private void add_Click(object sender, EventArgs e)
        {
            // Without a row there is nothing to add, so the form warns and stays open.
            if (presenter.CurrentRow == null)
            {
                XtraMessageBox.Show(this, "Please choose a template or an asset to copy.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Pushes a pending edit of the asset ID into the row before the presenter reads it.
            presenter.BindingSource.EndEdit();
            var response = presenter.AddNew();
            if (response.IsSuccessful)
            {
                // Setting DialogResult closes a modal form with OK; on failure the form stays
                // open.
                DialogResult = DialogResult.OK;
                return;
            }

            // Gathers the failed responses' messages and the row's column errors, drops empty ones
            // and duplicates, and shows the rest one per line.
            var messages = response.FailedResponses.Select(failed => failed.ErrorMessage)
                .Concat(presenter.CurrentRow.GetColumnsInError().Select(column => presenter.CurrentRow.GetColumnError(column)))
                .Where(message => !string.IsNullOrEmpty(message)).Distinct();
            XtraMessageBox.Show(this, string.Join(Environment.NewLine, messages), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
