/*
 * Lets the user pick a destination workbook and turns that choice into an export strategy. The
 * read-only button editor is filled from the save dialog, the validation provider requires it to
 * be non-blank, and GetStrategy copies its text into one lazily created ImportStrategy. After the
 * exchange, PostDataExchange asks whether to open the file. On yes, it starts a background worker
 * that passes the strategy's stored path to the default application. GetStrategy must therefore
 * have run before PostDataExchange for that path to exist.
 */
namespace Cysalix.Controls.DataExchange.Providers.Excel {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Cysalix.Common.Util;
    using Cysalix.DataExchange.Core;
    using Cysalix.ExcelToolkit.DataExchange;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Validation;

    public class ExcelTargetUserControl : TargetUserControlBase {
        /// <summary>
        /// Created on the first GetStrategy call and reused afterwards; doWork reads its FilePath,
        /// so it holds the last path handed out.
        /// </summary>
        private ImportStrategy importStrategy;

        #region [ Designer Generated Code ]

        public ExcelTargetUserControl() {
            InitializeComponent();
        }


        /// <summary>
        /// Cancelling the dialog leaves the current path unchanged; since the editor is ReadOnly,
        /// this button is how the user sets the path here.
        /// </summary>
        private void filepathTB_ButtonClick(object sender, ButtonPressedEventArgs e) {
            // show file file dialog
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                return;
            }
            filepathTB.Text = saveFileDialog1.FileName;
        }

        #endregion [ Designer Generated Code ]

        
        /// <summary>
        /// Returns true only when the not-blank rule on the file path editor passes.
        /// </summary>
        protected override bool ValidateInputs() {
            return dxValidationProvider1.Validate();          
        }

        /// <summary>
        /// Every call returns the same instance with FilePath refreshed from the editor, so a
        /// caller holding an earlier reference also sees the newest path.
        /// </summary>
        public override IDataContainerExchangeStrategy GetStrategy() {
            if (importStrategy == null) {
                importStrategy = new ImportStrategy();
            }
            importStrategy.FilePath = filepathTB.Text;
            return importStrategy;
        }

        public override void PreDataExchange() {
        }


        /// <summary>
        /// The file is launched on a worker thread, so this method returns as soon as the worker
        /// has started.
        /// </summary>
        public override void PostDataExchange() {
            DialogResult result = XtraMessageBox.Show(this, "Open the exported file?", "Open file", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes) {
                launchInBackground();
            }
        }

        /// <summary>
        /// Nothing waits for the worker or reads its result; it only runs doWork once.
        /// </summary>
        private void launchInBackground() {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += doWork;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a thread-pool thread and uses the FilePath set by the most recent GetStrategy
        /// call.
        /// </summary>
        private void doWork(object sender, DoWorkEventArgs e) {
            FileHelper.LaunchFileUsingDefaultApp(null, importStrategy.FilePath);
        }

        public override String GetDescription() {
            return "Select the Excel file to export to";
        }

        public override string GetSummaryText() {
            return "Select Excel file";
        }

        /// <summary>
        /// Re-validates just this editor after each path change, so the error mark clears as soon
        /// as a file is chosen.
        /// </summary>
        private void filepathTB_EditValueChanged(object sender, EventArgs e) {
            dxValidationProvider1.Validate((Control)sender);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ButtonEdit filepathTB;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.filepathTB = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filepathTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.filepathTB);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(285, 231);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // filepathTB
            // 
            this.filepathTB.Location = new System.Drawing.Point(62, 12);
            this.filepathTB.Name = "filepathTB";
            this.filepathTB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.filepathTB.Properties.ReadOnly = true;
            this.filepathTB.Size = new System.Drawing.Size(211, 20);
            this.filepathTB.StyleController = this.layoutControl1;
            this.filepathTB.TabIndex = 4;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Can not be empty";
            this.dxValidationProvider1.SetValidationRule(this.filepathTB, conditionValidationRule1);
            this.filepathTB.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filepathTB_ButtonClick);
            this.filepathTB.EditValueChanged += new System.EventHandler(this.filepathTB_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(285, 231);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.filepathTB;
            this.layoutControlItem1.CustomizationFormText = "Excel file";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(265, 211);
            this.layoutControlItem1.Text = "Excel file:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(46, 13);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Excel Files|*.xlsx|Excel 97-2003 Files|*.xls";
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // ExcelTargetUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ExcelTargetUserControl";
            this.Size = new System.Drawing.Size(285, 231);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filepathTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
