/*
 * A dialog that lets the user change one tracked combo-box field of an asset and record that
 * change, with its date, time and reason, as a new field track. Either constructor works out the
 * asset category, asset id and field item, then Initialize loads the last track and the asset's
 * current value through FieldTrackerManager.Instance. On Load a new tracker seeded from the last
 * track is wrapped and data-bound to the combo box, date, time and memo editors. On OK, a valid
 * tracker is stored and, if the chosen value differs from the loaded one, the value is also
 * written back to the asset's row. If fieldItem is still null at Load, the dialog cancels itself
 * at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Cysalix.Controls.Validation.ErrorManager;
using DevExpress.XtraEditors;
using MyData.Components.Control;
using MyData.Components.MDComboBoxNS;
using MyData.Components.AssetRegister.Data.Metadata;
using DevExpress.XtraEditors.Controls;
using MyData.Components.FieldTracker.Data;
using MyData.Components.FieldTracker.View;
using Cysalix.Data.Database;
using MyData.Util;
using MyData.Metadata;
using MyData.Components.Component.GuiComponents;

namespace MyData.Components.FieldTracker
{
    /// <summary>
    /// Provides Update Form for mdFieldTrackerComboBox controls.  
    /// </summary>
    public class FieldValueUpdateForm : MyDataBaseForm
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(FieldValueUpdateForm));
        private readonly string assetCategory;
        private readonly int assetUniqueID;
        /// <summary>
        /// Most recent stored track for this field, or null when the field has never been tracked;
        /// it fills the header label and seeds the new tracker's value.
        /// </summary>
        private FieldTracker.Data.FieldTracker lastTracker;
        private readonly IFieldItem fieldItem;
        /// <summary>
        /// Bound to the editors; created in the Load handler, so it is null before the form has
        /// loaded.
        /// </summary>
        private FieldTrackerWrapper currentFieldTracker;
        /// <summary>
        /// The asset's single row from GetFieldTable; it stays null when the query does not return
        /// exactly one row.
        /// </summary>
        private DataRow currentRow;
        /// <summary>
        /// Saves changes made to currentRow back to the asset table; set only together with
        /// currentRow.
        /// </summary>
        private ICysalixDataTableHelper tableHepler;
        /// <summary>
        /// Field value as loaded, or null for DBNull; compared with newValue to decide whether the
        /// asset row needs writing.
        /// </summary>
        private string oldValue;
        private string newValue;

        /// <summary>
        /// Returns the new selection of the combobox override
        /// release to the underlying asset table.
        /// </summary>
        public string NewValue
        {
            get { return newValue; }
        }
        /// <summary>
        /// Builds only the designer controls; without one of the other constructors fieldItem stays
        /// null and the Load handler cancels the dialog.
        /// </summary>
        public FieldValueUpdateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the combobox control and pulls out the information required to populate the 
        /// combo box.
        /// </summary>
        /// <param name="comboBox"></param>
        public FieldValueUpdateForm(MDFieldTrackComboBox comboBox)
            : this()
        {

            // Only works when the combo box sits on an AssetRecordView; otherwise fieldItem is
            // left null, which makes the Load handler cancel.
            AssetRecordView av = comboBox.FindForm() as AssetRecordView;
            if (av == null)
            {
                logger.Warn("This form only support Asset Record View");
                return;
            }
            assetCategory = av.AssetCategoryName;
            assetUniqueID = av.AssetInternalId;
            // An id of -1 stops setup before fieldItem is set, so this case also ends in a cancel
            // on load.
            if (assetUniqueID == -1)
                return;
            fieldItem = comboBox.FieldItem;          
            Initialize();
        }

        public FieldValueUpdateForm(IAssetCategoryMetadata metaData, int uniqueId, string fieldName)
            : this()
        {
            // Logs the warning and then throws, so a caller gets an exception rather than a
            // half-built form.
            if (metaData == null)
            {
                string message = "{F49F79B2-699E-4e32-BD60-4408F962F6F4} meta data is null";
                logger.Warn(message);
                throw new NullReferenceException(message);
            }
            assetCategory = metaData.DataMetadata.TableName;
            
            assetUniqueID = uniqueId;
            fieldItem = metaData.DataMetadata.GetFieldItem(fieldName);
            if (!fieldItem.IsComboBoxField)
            {
                logger.Warn("{EEBBABFE-1E18-460a-A1DC-8C667FC8EE81} component is null");
                return;
            }

            IEnumerable<GuiComponent> comps = metaData.UIMetadata.Search(fieldName);
            // Takes the second search result, and ElementAt throws if the search returns fewer
            // than two components.
            GuiComponent comp = comps.ElementAt(1);
            if (comp.ComponentTag != "mdFieldTrackCombobox")
            {
                logger.WarnFormat("{0} is not field track field {1}",fieldName,"{C416A091-4B1B-4daa-B74A-98395D204E5C}");
                return;
            }
            Initialize();
        }


        /// <summary>
        /// Needs FieldTrackerManager.Instance to be set, since each of its three manager calls goes
        /// through it.
        /// </summary>
        private void Initialize()
        {                
            lastTracker = FieldTrackerManager.Instance.GetLastTracker(assetCategory, assetUniqueID, fieldItem.RefName);
            
            DataTable dt = FieldTrackerManager.Instance.GetFieldTable(assetUniqueID, fieldItem.RefName, assetCategory);
            // get field name
            if (dt.Rows.Count == 1)
            {
                tableHepler = FieldTrackerManager.Instance.CreateDataTableHelper(dt);
                currentRow = dt.Rows[0];
            }
            else
            {
                logger.WarnFormat("Asset {0} {1} not existed in the database {2}", assetCategory, assetUniqueID, "{4CD2BFD1-A7AD-4acb-B939-B591A8FA8314}");
            }

            // Button index 1 is the second, plain button added to the combo box by the designer;
            // it stays visible only for collections that come from the database.
            fieldValueMdComboBox.Properties.CollectionIdentifier = fieldItem.ComboBoxCollectionIdentifier;
            // not database-driven combobox, disable it.
            if (!fieldItem.ComboBoxCollectionIdentifier.IsDatabaseSource)                
            {
                fieldValueMdComboBox.Properties.Buttons[1].Visible = false;
            }
            
            // DBNull and a missing row both become null, so an empty field and an absent asset
            // both show an empty combo box.
            oldValue = currentRow == null || currentRow[fieldItem.RefName] == DBNull.Value ? null : currentRow[fieldItem.RefName].ToString();

            fieldValueMdComboBox.EditValue = oldValue;
        }

        #region Event Methods
        private void okButton_Click(object sender, EventArgs e)
        {
            // Nothing happens while the wrapper reports invalid input, so the dialog stays open.
            if (currentFieldTracker.IsValid)
            {
                // The track is stored before the asset row is written, so a failed row save below
                // still leaves the new track in place.
                FieldTrackerManager.Instance.TrackField(currentFieldTracker.FieldTracker);
                // store new value for retrieval from the calling function.
                newValue = MDUtilities.ConvertToString(fieldValueMdComboBox.EditValue, null);
                // Compared as strings, so only a real change of value touches the asset table; an
                // unchanged value skips the write but still closes with OK.
                if (oldValue != newValue)
                {
                    if (currentRow != null)
                    {
                        // store to the db referenced asset.
                        if (fieldValueMdComboBox.EditValue == null) currentRow[fieldItem.RefName] = DBNull.Value;
                        else currentRow[fieldItem.RefName] = fieldValueMdComboBox.EditValue;
                        try
                        {
                            // A failed save is logged and the dialog stays open.
                            tableHepler.UpdateDataTable(null, true);
                        }
                        catch (Exception ex)
                        {
                            logger.Warn("value not updated");
                            logger.Warn(ex.Message);
                            return;
                        }
                    }
                    else
                    {
                        logger.WarnFormat("Asset {0} {1} not existed in the database {2}", assetCategory, assetUniqueID, "{4CD2BFD1-A7AD-4acb-B939-B591A8FA8314}");
                    }
                }
                // Reached both after a successful write and after the missing-row warning, so OK
                // does not by itself mean the asset row was updated.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Runs after a constructor has called Initialize, so lastTracker, assetCategory and
        /// assetUniqueID are already known here.
        /// </summary>
        private void FieldValueUpdateForm_Load(object sender, EventArgs e)
        {
            // now create our wrapper
            // create a new fieldtracker based on the existing values. 
            if (fieldItem == null)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                return;
            }

            FieldTracker.Data.FieldTracker tracker = new MyData.Components.FieldTracker.Data.FieldTracker(assetCategory, assetUniqueID, fieldItem.RefName);
            tracker.ChangeDate = DateTime.Now;
            // The new tracker starts with the last tracked value and the current time, so an
            // untouched OK would repeat the old value with a newer date.
            tracker.ChangedValue = lastTracker == null ? null: lastTracker.ChangedValue;
            currentFieldTracker = new FieldTrackerWrapper(tracker, lastTracker);

            bindingSource1.DataSource = currentFieldTracker;

            // databind the lot.
            fieldValueMdComboBox.DataBindings.Add("EditValue", bindingSource1, "ChangedValue", true, DataSourceUpdateMode.OnPropertyChanged);
            // The date and time editors share the single ChangeDate property, so each one edits
            // part of the same DateTime.
            changeDateDateEdit.DataBindings.Add("EditValue", bindingSource1, "ChangeDate", true, DataSourceUpdateMode.OnPropertyChanged);
            changeTimeEdit.DataBindings.Add("EditValue", bindingSource1, "ChangeDate", true, DataSourceUpdateMode.OnPropertyChanged);
            memoEdit1.DataBindings.Add("EditValue", bindingSource1, "Comments", true, DataSourceUpdateMode.OnPropertyChanged);
            labelControl2.Text = fieldItem.Description + ":";
            // Shows, for example, " Open " at the last change date, or a fixed message when
            // lastTracker is null.
            labelControl5.Text = lastTracker != null ? string.Format("\" {0} \" at {1}", lastTracker.ChangedValue, lastTracker.ChangeDate)
                : "The value has never been tracked.";
            errorManager1.ManagerAllErrors();


            // The handlers are attached only after the bindings have pushed their first values in,
            // so that setup does not run them.
            changeDateDateEdit.EditValueChanged += changeDateDateEdit_EditValueChanged;
            fieldValueMdComboBox.EditValueChanged += fieldValueMdComboBox_EditValueChanged;
            changeTimeEdit.EditValueChanged += changeTimeEdit_EditValueChanged;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        void fieldValueMdComboBox_EditValueChanged(object sender, EventArgs e)
        {
            // Pushes the value into the wrapper at once, then refreshes the error display for the
            // new value.
            fieldValueMdComboBox.DataBindings[0].WriteValue();
            errorProvider1.UpdateBinding();
        }

        void changeDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The time handler is detached while ChangeDate is written and read back into the time
            // editor; without this the read-back would raise the time handler, which would write
            // and re-read the date editor in turn.
            changeTimeEdit.EditValueChanged -= changeTimeEdit_EditValueChanged;
            changeDateDateEdit.DataBindings[0].WriteValue();
            changeTimeEdit.DataBindings[0].ReadValue();
            errorProvider1.UpdateBinding();
            changeTimeEdit.EditValueChanged += changeTimeEdit_EditValueChanged;            
        }

        void changeTimeEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Mirrors the date handler: the date editor re-reads ChangeDate while its own handler
            // is detached, so the two editors do not keep updating each other.
            changeDateDateEdit.EditValueChanged -= changeDateDateEdit_EditValueChanged;
            changeTimeEdit.DataBindings[0].WriteValue();
            changeDateDateEdit.DataBindings[0].ReadValue();
            errorProvider1.UpdateBinding();
            changeDateDateEdit.EditValueChanged += changeDateDateEdit_EditValueChanged;
        }
        #endregion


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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.changeDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.changeTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.errorManager1 = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.errorProvider1 = new Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.fieldValueMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.changeDateDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldValueMdComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(92, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Last Tracking Time:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 50);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Field Name:";
            // 
            // changeDateDateEdit
            // 
            this.changeDateDateEdit.EditValue = null;
            this.changeDateDateEdit.Location = new System.Drawing.Point(112, 88);
            this.changeDateDateEdit.Name = "changeDateDateEdit";
            this.changeDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.changeDateDateEdit.Properties.ReadOnly = false;
            this.changeDateDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.changeDateDateEdit.Size = new System.Drawing.Size(180, 20);
            this.changeDateDateEdit.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 91);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(99, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Change Date / Time:";
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(112, 127);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(375, 79);
            this.memoEdit1.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 129);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(80, 13);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Change Reason:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(112, 15);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(107, 13);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "original value sits here";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(331, 212);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(412, 212);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // changeTimeEdit
            // 
            this.changeTimeEdit.EditValue = new System.DateTime(2011, 5, 24, 0, 0, 0, 0);
            this.changeTimeEdit.Location = new System.Drawing.Point(307, 88);
            this.changeTimeEdit.Name = "changeTimeEdit";
            this.changeTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.changeTimeEdit.Size = new System.Drawing.Size(180, 20);
            this.changeTimeEdit.TabIndex = 2;
            // 
            // errorManager1
            // 
            this.errorManager1.ParentContainer = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.bindingSource1;
            // 
            // fieldValueMdComboBox
            // 
            this.fieldValueMdComboBox.Location = new System.Drawing.Point(112, 47);
            this.fieldValueMdComboBox.Name = "fieldValueMdComboBox";
            this.fieldValueMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fieldValueMdComboBox.Size = new System.Drawing.Size(180, 20);
            this.fieldValueMdComboBox.TabIndex = 0;
            // 
            // FieldValueUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 245);
            this.Controls.Add(this.changeTimeEdit);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.changeDateDateEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.fieldValueMdComboBox);
            this.Name = "FieldValueUpdateForm";
            this.Text = "Field Value Update Form";
            this.Load += new System.EventHandler(this.FieldValueUpdateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.changeDateDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldValueMdComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Gets two buttons from the designer, a drop-down and a plain one; Initialize hides the
        /// plain one for collections that do not come from the database.
        /// </summary>
        private MDComboBox fieldValueMdComboBox;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private DateEdit changeDateDateEdit;
        private LabelControl labelControl3;
        private MemoEdit memoEdit1;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        /// <summary>
        /// Bound to the same ChangeDate property as the date editor; the two editors are kept in
        /// step through the EditValueChanged handlers.
        /// </summary>
        private TimeEdit changeTimeEdit;
        private ErrorManager errorManager1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorProvider.ErrorProvider errorProvider1;
        private BindingSource bindingSource1;
        #endregion
    }
}
