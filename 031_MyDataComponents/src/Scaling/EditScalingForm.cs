/*
 * Dialog for editing the index values of a ScalingCalculator and the scaling rules attached to
 * each index. The upper list binds to the calculator's items collection. Selecting an index
 * expands the form and fills a grouped list view with that index's range and raw-value rules from
 * ScalingRulesManager.Manager. Index edits call calculator.EditIndex on a BackgroundWorker, and
 * _workerArgs carries the edit from the click handler to the completion handler. Each change sets
 * one of two flags, and the Close button saves the items collection and raises
 * ScalingRuleChangedEvent only when a flag is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using MyData.Components.Control;
using MyData.Components.Scaling.Data;
using MyData.Components.XmlCalculations.Calculators;

using Cysalix.Data;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Controls.ComboBox;
using Cysalix.Controls;
using Cysalix.Controls.Utilities;

namespace MyData.Components.Scaling
{
    internal class EditScalingForm : MyDataBaseForm
    {
        private readonly ScalingCalculator calculator;
        /// <summary>
        /// Client height used while no index is selected, taken from the split container's
        /// first-panel minimum size on Load.
        /// </summary>
        private int shrunkHeight;
        /// <summary>
        /// Outer form height captured on Load, before the form is first shrunk, and restored
        /// whenever the rules area is shown.
        /// </summary>
        private int fullHeight;
        /// <summary>
        /// Neither flag is ever reset, so once any change is made HasScalingChanged stays true for
        /// the life of the form.
        /// </summary>
        private bool hasIndexChanged;
        private bool hasRulesChanged;
        /// <summary>
        /// Holds the pending edit while a save runs; it is null when no save is outstanding.
        /// </summary>
        private ComboBoxItemArgs _workerArgs;
        /// <summary>
        /// Both groups are created in initRulesLV during Load, and every rule item is placed in one
        /// of them.
        /// </summary>
        private ListViewGroup rangeGroup;
        private ListViewGroup rawGroup;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView rulesLV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.ListBox indexListBox;
        private DevExpress.XtraEditors.GroupControl indexGB;
        private DevExpress.XtraEditors.GroupControl rulesGB;
        private DevExpress.XtraEditors.SimpleButton deleteIndexButton;
        private DevExpress.XtraEditors.SimpleButton addIndexButton;
        private DevExpress.XtraEditors.SimpleButton editIndexButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton deleteRuleButton;
        private DevExpress.XtraEditors.SimpleButton editRuleButton;
        private DevExpress.XtraEditors.SimpleButton addRawButton;
        private DevExpress.XtraEditors.SimpleButton addRangeButton;

        #region Properties
        /// <summary>
        /// True once any index or rule was added, edited or deleted through this form.
        /// </summary>
        internal bool HasScalingChanged
        {
            get { return hasIndexChanged || hasRulesChanged; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The list box is bound here, before Load, and the Load handler does the size and
        /// list-view setup that needs the final layout.
        /// </summary>
        public EditScalingForm(ScalingCalculator calculator)
        {
            InitializeComponent();

            this.calculator = calculator;
            hasIndexChanged = false;
            hasRulesChanged = false;
            // Sizes the single header-less column to fill the view, e.g. a 203-pixel list gives a
            // 199-pixel column.
            rulesLV.Columns[0].Width = rulesLV.Width - 4;
            refreshDataSource();
            this.Load += EditScalingForm_Load;
        }
        #endregion
        #region Events
        //Triggers when the indexes or the rules are changed
        public event ScalingRuleChangedEventHandler ScalingRuleChangedEvent;

        /// <summary>
        /// Passes the calculator to subscribers, and stays silent when nothing changed.
        /// </summary>
        protected void OnScalingRuleChanged()
        {
            if (ScalingRuleChangedEvent != null && HasScalingChanged)
                ScalingRuleChangedEvent(calculator);
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// The heights must be read before showRulesArea(false) shrinks the form. The minimum size
        /// is lowered to the shrunk height, since the designer minimum of 330x500 would block the
        /// shrink.
        /// </summary>
        private void EditScalingForm_Load(object sender, EventArgs e)
        {
            UIHelper.DisableSplitter(splitContainerControl1);
            shrunkHeight = splitContainerControl1.Panel1.MinSize;
            fullHeight = Size.Height;
            MinimumSize = new System.Drawing.Size(Width, shrunkHeight);
            initRulesLV();
            showRulesArea(false);
            // Leaves the form with no index selected, so it opens collapsed to the index panel.
            indexListBox.SelectedIndex = -1;
        }

        /// <summary>
        /// The form is closed first, then the items collection is saved, and only then are
        /// subscribers notified.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
            calculator.GetItemsCollection().SaveChanges();
            OnScalingRuleChanged();
        }

        /// <summary>
        /// The dialog validates against the items collection. AddIndex returns the new row, and
        /// selectItem selects it so its empty rules area opens at once.
        /// </summary>
        private void addIndexButton_Click(object sender, EventArgs e)
        {
            var form = new EditComboBoxItemValueForm(calculator.GetItemsCollection());
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            var index = calculator.AddIndex(form.TextValue);
            selectItem(index);
            hasIndexChanged = true;
        }

        /// <summary>
        /// Also wired to double-click on the index list. The rename runs on a BackgroundWorker
        /// while a marquee progress form is shown over the edit dialog, and
        /// SavingComboxItemCompleted finishes the work.
        /// </summary>
        private void editIndexButton_Click(object sender, EventArgs e)
        {
            if (indexListBox.SelectedItem == null)
                return;
            var index = (ComboBoxRowItem) indexListBox.SelectedItem;

            using(var form = new EditComboBoxItemValueForm(calculator.GetItemsCollection(), index))
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                //show waiting bar
                var saveWorkerThread = new System.ComponentModel.BackgroundWorker();
                saveWorkerThread.DoWork += SaveModifiedItem;
                saveWorkerThread.RunWorkerCompleted += SavingComboxItemCompleted;

                // The args are built for each edit, so an edit never saves the item and text of an
                // earlier one whose completion left them set; the completion handler clears them.
                _workerArgs = new ComboBoxItemArgs()
                    {
                        ModelItem = index,
                        TextValueToBeReplaced = form.TextValue,
                        ParentForm = form
                    };

                saveWorkerThread.RunWorkerAsync(_workerArgs);
                Cysalix.Controls.ProgressControl.MarqueeProgressHelper.ShowProgressForm(form, "Saving modified entry...");
            }
        }

        /// <summary>
        /// Rebinds the list so the deleted row disappears, then clears the selection, which
        /// collapses the rules area.
        /// </summary>
        private void deleteIndexButton_Click(object sender, EventArgs e)
        {
            if (indexListBox.SelectedItem == null)
                return;
            calculator.DeleteIndex((ComboBoxRowItem) indexListBox.SelectedItem);
            refreshDataSource();
            indexListBox.SelectedItem = null;
            hasIndexChanged = true;
        }

        private void indexListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshRulesArea();
        }

        private void initRulesLV()
        {
            rangeGroup = new ListViewGroup("Range", "Range");
            rawGroup = new ListViewGroup("Raw", "Raw Value");
            rulesLV.Groups.Add(rangeGroup);
            rulesLV.Groups.Add(rawGroup);
        }

        private void refreshRulesList(ComboBoxRowItem index)
        {
            fillRulesList(index);
        }

        /// <summary>
        /// BeginUpdate and EndUpdate suppress repainting while the list is cleared and refilled.
        /// Any rule whose type is not Range goes into the raw-value group.
        /// </summary>
        private void fillRulesList(ComboBoxRowItem index)
        {
            rulesLV.BeginUpdate();
            rulesLV.Items.Clear();
            var rules = ScalingRulesManager.Manager.GetRules(index);
            foreach (var rule in rules)
            {
                if (rule.Type == ScaleRuleType.Range)
                {
                    addNewRuleLVI(rule, rangeGroup);
                }
                else
                {
                    addNewRuleLVI(rule, rawGroup);
                }
            }
            rulesLV.EndUpdate();
        }

        private void addNewRuleLVI(IScaleRule rule, ListViewGroup g)
        {
            // The leading spaces indent the text under the group header. Tag keeps the rule object
            // so edit and delete can get it back from the item.
            var item = new ListViewItem("      " + rule.DisplayString);
            item.Tag = rule;
            item.Group = g;
            rulesLV.Items.Add(item);
        }

        /// <summary>
        /// Rule edit and delete are enabled only while a rule is selected; MultiSelect is off, so
        /// at most one can be.
        /// </summary>
        private void rulesLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rulesLV.SelectedItems.Count == 0)
            {
                deleteRuleButton.Enabled = false;
                editRuleButton.Enabled = false;
            }
            else
            {
                deleteRuleButton.Enabled = true;
                editRuleButton.Enabled = true;
            }
        }

        /// <summary>
        /// Removes the rule from the manager and the single item from the view without refilling
        /// the list.
        /// </summary>
        private void deleteRuleButton_Click(object sender, EventArgs e)
        {
            if (rulesLV.SelectedItems.Count == 0)
                return;
            var item = rulesLV.SelectedItems[0];
            ScalingRulesManager.Manager.DeleteRule((IScaleRule) item.Tag);
            rulesLV.Items.Remove(item);
            hasRulesChanged = true;
        }

        /// <summary>
        /// Also wired to double-click on the rules list. An edit replaces the rule: the old one is
        /// deleted, a new one is added for the same index row, found by rule.Index, and the list
        /// item is swapped. A rule of any other type is left unchanged.
        /// </summary>
        private void editRuleButton_Click(object sender, EventArgs e)
        {
            if (rulesLV.SelectedItems.Count == 0)
                return;
            var item = rulesLV.SelectedItems[0];
            var rule = (IScaleRule) item.Tag;
            var indexRow = calculator.GetItemsCollection()[rule.Index];
            if (rule.Type == ScaleRuleType.Range)
            {
                var range = (Range) item.Tag;
                var form = new RangeEditor(range, calculator);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ScalingRulesManager.Manager.DeleteRule(range);
                    var newRange = ScalingRulesManager.Manager.AddRange(form.Min, form.Max, indexRow);
                    item.Remove();
                    addNewRuleLVI(newRange, rangeGroup);
                    hasRulesChanged = true;
                }
            }
            else if (rule.Type == ScaleRuleType.Raw)
            {
                var rawValue = (RawValue) item.Tag;
                var form = new RawValueEditor(rawValue, calculator);
                if(form.ShowDialog(this) == DialogResult.OK)
                {
                    ScalingRulesManager.Manager.DeleteRule(rawValue);
                    var newRaw = ScalingRulesManager.Manager.AddRawValue(form.RawValue, indexRow);
                    item.Remove();
                    addNewRuleLVI(newRaw, rawGroup);
                    hasRulesChanged = true;
                }
            }
        }

        /// <summary>
        /// The new rule is tied to the currently selected index row and appended to the range group
        /// without refilling the list.
        /// </summary>
        private void addRangeButton_Click(object sender, EventArgs e)
        {
            var form = new RangeEditor(calculator);
            var index = (ComboBoxRowItem)indexListBox.SelectedItem;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                var range = ScalingRulesManager.Manager.AddRange(form.Min, form.Max, index);
                addNewRuleLVI(range, rangeGroup);
                hasRulesChanged = true;
            }
        }

        /// <summary>
        /// Same flow as adding a range, but with a single raw value placed in the raw-value group.
        /// </summary>
        private void addRawButton_Click(object sender, EventArgs e)
        {
            var form = new RawValueEditor(calculator);
            var index = (ComboBoxRowItem)indexListBox.SelectedItem;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                var rawValue = ScalingRulesManager.Manager.AddRawValue(form.RawValue, index);
                addNewRuleLVI(rawValue, rawGroup);
                hasRulesChanged = true;
            }
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Showing restores the full outer height. Hiding sets the client height to shrunkHeight so
        /// only the index panel remains visible.
        /// </summary>
        private void showRulesArea(bool show)
        {
            if (show) Size = new System.Drawing.Size(Size.Width, fullHeight);
            else SetClientSizeCore(ClientSize.Width, shrunkHeight);
        }

        private void selectItem(ComboBoxRowItem item)
        {
            // Yields the passed item when some list entry equals it, and null otherwise, which
            // clears the selection.
            var comparer = indexListBox.Items.Cast<ComboBoxRowItem>().Where(rowItem => rowItem.Equals(item)).Select(rowItem => item).FirstOrDefault();
            indexListBox.SelectedItem = comparer;
            // Called directly because assigning the same SelectedItem again does not raise
            // SelectedIndexChanged, and the rules area must still follow.
            refreshRulesArea();
        }

        private void refreshDataSource()
        {
            indexListBox.BeginUpdate();
            //For some reason, without clearing the datasource first, the values get duplicated every time the datasource is refreshed.
            indexListBox.DataSource = null;
            indexListBox.DataSource = calculator.GetItemsCollection();
            // DisplayMember is set after each rebind so the list shows each row's value.
            indexListBox.DisplayMember = ComboBoxRowItem.Value_PropertyName;
            indexListBox.EndUpdate();
        }

        /// <summary>
        /// The buttons are updated before the early return, so an empty selection still disables
        /// edit and delete. Otherwise the rules are reloaded and the group title shows the selected
        /// value, e.g. "Rules for index value = 5".
        /// </summary>
        private void refreshRulesArea()
        {
            enableDeleteIndex();
            enableEditIndex();
            if (indexListBox.SelectedIndices.Count == 0)
            {
                showRulesArea(false);
                return;
            }
            refreshRulesList((ComboBoxRowItem)indexListBox.SelectedItem);
            rulesGB.Text = String.Format("Rules for index value = {0}",
                     ((ComboBoxRowItem)indexListBox.SelectedItem).Value);
            showRulesArea(true);
        }

        /// <summary>
        /// Edit is enabled exactly when some index is selected.
        /// </summary>
        private void enableEditIndex()
        {
            if (indexListBox.SelectedIndex == -1)
                editIndexButton.Enabled = false;
            else
                editIndexButton.Enabled = true;
        }
        private void enableDeleteIndex()
        {
            if (indexListBox.SelectedIndex == -1)
                deleteIndexButton.Enabled = false;
            else
                deleteIndexButton.Enabled = true;
        }

        #endregion

        /// <summary>
        /// Runs on the worker thread. A missing or wrong-typed argument throws, and the exception
        /// reaches the completion handler as e.Error. Setting e.Result to true tells the completion
        /// handler that the edit ran.
        /// </summary>
        private void SaveModifiedItem(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var args = e.Argument as ComboBoxItemArgs;
            if (args == null)
            {
                throw new ArgumentNullException("e", @"Missing required arguments");
            }
            calculator.EditIndex(args.ModelItem, args.TextValueToBeReplaced);
            e.Result = true;
        }

        /// <summary>
        /// Runs after the worker ends. On error it closes the progress form and shows the message.
        /// On success it closes the progress form and selects the renamed row. In every case it
        /// then detaches the handlers and disposes the worker.
        /// </summary>
        private void SavingComboxItemCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null && _workerArgs != null)
                Cysalix.Controls.ProgressControl.MarqueeProgressHelper.CloseProgressForm(_workerArgs.ParentForm);
            if (e.Error != null)
                MessageBox.Show(this, e.Error.Message);
            if (!e.Cancelled && e.Error == null)
            {
                if (e.Result == null)
                    throw new ArgumentException(@"No results returned. Check WorkerOnDoWork.");
                if (_workerArgs != null)
                {
                    Cysalix.Controls.ProgressControl.MarqueeProgressHelper.CloseProgressForm(_workerArgs.ParentForm);
                    // The collection is indexed by the new text, so the edited row is found under
                    // its replaced value.
                    var index = calculator.GetItemsCollection()[_workerArgs.TextValueToBeReplaced];
                    selectItem(index);
                    hasIndexChanged = true;
                }
            }

            // Unsubscribing and disposing here means each edit's worker is released once it
            // finishes.
            var worker = (System.ComponentModel.BackgroundWorker)sender;
            worker.DoWork -= SaveModifiedItem;
            worker.RunWorkerCompleted -= SavingComboxItemCompleted;
            worker.Dispose();

            // Clearing the args drops the finished edit's item and text; the next edit builds its
            // own.
            _workerArgs = null;
        }

        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: a 324x476 client split at 208 pixels into the index panel and the rules
        /// panel. Both lists are sorted, and double-clicking either list runs its edit handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.rulesLV = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.indexListBox = new System.Windows.Forms.ListBox();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.indexGB = new DevExpress.XtraEditors.GroupControl();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteIndexButton = new DevExpress.XtraEditors.SimpleButton();
            this.addIndexButton = new DevExpress.XtraEditors.SimpleButton();
            this.editIndexButton = new DevExpress.XtraEditors.SimpleButton();
            this.rulesGB = new DevExpress.XtraEditors.GroupControl();
            this.deleteRuleButton = new DevExpress.XtraEditors.SimpleButton();
            this.editRuleButton = new DevExpress.XtraEditors.SimpleButton();
            this.addRawButton = new DevExpress.XtraEditors.SimpleButton();
            this.addRangeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.indexGB)).BeginInit();
            this.indexGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rulesGB)).BeginInit();
            this.rulesGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // rulesLV
            // 
            this.rulesLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.rulesLV.FullRowSelect = true;
            this.rulesLV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.rulesLV.HideSelection = false;
            this.rulesLV.Location = new System.Drawing.Point(10, 23);
            this.rulesLV.MultiSelect = false;
            this.rulesLV.Name = "rulesLV";
            this.rulesLV.Size = new System.Drawing.Size(203, 226);
            this.rulesLV.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.rulesLV.TabIndex = 0;
            this.rulesLV.UseCompatibleStateImageBehavior = false;
            this.rulesLV.View = System.Windows.Forms.View.Details;
            this.rulesLV.SelectedIndexChanged += new System.EventHandler(this.rulesLV_SelectedIndexChanged);
            this.rulesLV.DoubleClick += new System.EventHandler(this.editRuleButton_Click);
            // 
            // indexListBox
            // 
            this.indexListBox.FormattingEnabled = true;
            this.indexListBox.Location = new System.Drawing.Point(10, 23);
            this.indexListBox.MinimumSize = new System.Drawing.Size(203, 173);
            this.indexListBox.Name = "indexListBox";
            this.indexListBox.Size = new System.Drawing.Size(203, 173);
            this.indexListBox.Sorted = true;
            this.indexListBox.TabIndex = 12;
            this.indexListBox.SelectedIndexChanged += new System.EventHandler(this.indexListBox_SelectedIndexChanged);
            this.indexListBox.DoubleClick += new System.EventHandler(this.editIndexButton_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.indexGB);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.rulesGB);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(324, 476);
            this.splitContainerControl1.SplitterPosition = 208;
            this.splitContainerControl1.TabIndex = 13;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // indexGB
            // 
            this.indexGB.Controls.Add(this.closeButton);
            this.indexGB.Controls.Add(this.deleteIndexButton);
            this.indexGB.Controls.Add(this.addIndexButton);
            this.indexGB.Controls.Add(this.editIndexButton);
            this.indexGB.Controls.Add(this.indexListBox);
            this.indexGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexGB.Location = new System.Drawing.Point(0, 0);
            this.indexGB.MinimumSize = new System.Drawing.Size(320, 204);
            this.indexGB.Name = "indexGB";
            this.indexGB.Size = new System.Drawing.Size(324, 208);
            this.indexGB.TabIndex = 13;
            this.indexGB.Text = "Available Indexes";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(219, 173);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(89, 23);
            this.closeButton.TabIndex = 16;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // deleteIndexButton
            // 
            this.deleteIndexButton.Enabled = false;
            this.deleteIndexButton.Location = new System.Drawing.Point(219, 81);
            this.deleteIndexButton.Name = "deleteIndexButton";
            this.deleteIndexButton.Size = new System.Drawing.Size(89, 23);
            this.deleteIndexButton.TabIndex = 15;
            this.deleteIndexButton.Text = "Delete";
            this.deleteIndexButton.Click += new System.EventHandler(this.deleteIndexButton_Click);
            // 
            // addIndexButton
            // 
            this.addIndexButton.Location = new System.Drawing.Point(219, 23);
            this.addIndexButton.Name = "addIndexButton";
            this.addIndexButton.Size = new System.Drawing.Size(89, 23);
            this.addIndexButton.TabIndex = 14;
            this.addIndexButton.Text = "Add";
            this.addIndexButton.Click += new System.EventHandler(this.addIndexButton_Click);
            // 
            // editIndexButton
            // 
            this.editIndexButton.Enabled = false;
            this.editIndexButton.Location = new System.Drawing.Point(219, 52);
            this.editIndexButton.Name = "editIndexButton";
            this.editIndexButton.Size = new System.Drawing.Size(89, 23);
            this.editIndexButton.TabIndex = 13;
            this.editIndexButton.Text = "Edit";
            this.editIndexButton.Click += new System.EventHandler(this.editIndexButton_Click);
            // 
            // rulesGB
            // 
            this.rulesGB.Controls.Add(this.deleteRuleButton);
            this.rulesGB.Controls.Add(this.editRuleButton);
            this.rulesGB.Controls.Add(this.addRawButton);
            this.rulesGB.Controls.Add(this.addRangeButton);
            this.rulesGB.Controls.Add(this.rulesLV);
            this.rulesGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rulesGB.Location = new System.Drawing.Point(0, 0);
            this.rulesGB.Name = "rulesGB";
            this.rulesGB.Size = new System.Drawing.Size(324, 263);
            this.rulesGB.TabIndex = 8;
            this.rulesGB.Text = "Rules";
            // 
            // deleteRuleButton
            // 
            this.deleteRuleButton.Enabled = false;
            this.deleteRuleButton.Location = new System.Drawing.Point(219, 110);
            this.deleteRuleButton.Name = "deleteRuleButton";
            this.deleteRuleButton.Size = new System.Drawing.Size(89, 23);
            this.deleteRuleButton.TabIndex = 11;
            this.deleteRuleButton.Text = "Delete";
            this.deleteRuleButton.Click += new System.EventHandler(this.deleteRuleButton_Click);
            // 
            // editRuleButton
            // 
            this.editRuleButton.Enabled = false;
            this.editRuleButton.Location = new System.Drawing.Point(219, 81);
            this.editRuleButton.Name = "editRuleButton";
            this.editRuleButton.Size = new System.Drawing.Size(89, 23);
            this.editRuleButton.TabIndex = 10;
            this.editRuleButton.Text = "Edit";
            this.editRuleButton.Click += new System.EventHandler(this.editRuleButton_Click);
            // 
            // addRawButton
            // 
            this.addRawButton.Location = new System.Drawing.Point(219, 52);
            this.addRawButton.Name = "addRawButton";
            this.addRawButton.Size = new System.Drawing.Size(89, 23);
            this.addRawButton.TabIndex = 9;
            this.addRawButton.Text = "Add Raw Value";
            this.addRawButton.Click += new System.EventHandler(this.addRawButton_Click);
            // 
            // addRangeButton
            // 
            this.addRangeButton.Location = new System.Drawing.Point(219, 23);
            this.addRangeButton.Name = "addRangeButton";
            this.addRangeButton.Size = new System.Drawing.Size(89, 23);
            this.addRangeButton.TabIndex = 8;
            this.addRangeButton.Text = "Add Range";
            this.addRangeButton.Click += new System.EventHandler(this.addRangeButton_Click);
            // 
            // EditScalingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 476);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(334, 506);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(330, 500);
            this.Name = "EditScalingForm";
            this.Text = "Available mappings";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.indexGB)).EndInit();
            this.indexGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rulesGB)).EndInit();
            this.rulesGB.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
