namespace MyData.Core.CoreReporting.OLD_Implementation.AFR.XtraReporting
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;

    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraLayout;
    using MyData.Components.Reporting.SSAS.AFR;
    using MyData.Core.CoreReporting.SSAS_implementation.AFR;
    using MyData.Core.XtraReporting;

    public partial class AFR_DatasetDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StatusStrip stsStatusStrip;
        private ToolStripStatusLabel tslblReportRequestedTimeStamp;
        private ToolStripStatusLabel tsslblReportgenerationTime;
        private LayoutControlItem layoutControlItemStatusBar;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Private_Methods
        private void InitializeComponent()
        {
            this.stsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.tslblReportRequestedTimeStamp = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslblReportgenerationTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.layoutControlItemStatusBar = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.stsStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.stsStatusStrip);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(553, 221, 250, 350);
            this.layoutControl1.Size = new System.Drawing.Size(956, 541);
            this.layoutControl1.Controls.SetChildIndex(this.stsStatusStrip, 0);
            // 
            // fieldValueType
            // 
            this.fieldValueType.Options.AllowExpand = DevExpress.Utils.DefaultBoolean.True;
            // 
            // fieldValue
            // 
            this.fieldValue.CellFormat.FormatString = "c2";
            this.fieldValue.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldValue.GrandTotalCellFormat.FormatString = "c2";
            this.fieldValue.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldValue.TotalCellFormat.FormatString = "c2";
            this.fieldValue.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Size = new System.Drawing.Size(954, 487);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemStatusBar});
            this.layoutControlGroup1.Size = new System.Drawing.Size(956, 541);
            // 
            // stsStatusStrip
            // 
            this.stsStatusStrip.AutoSize = false;
            this.stsStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.stsStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblReportRequestedTimeStamp,
            this.tsslblReportgenerationTime});
            this.stsStatusStrip.Location = new System.Drawing.Point(3, 516);
            this.stsStatusStrip.MaximumSize = new System.Drawing.Size(0, 22);
            this.stsStatusStrip.MinimumSize = new System.Drawing.Size(0, 22);
            this.stsStatusStrip.Name = "stsStatusStrip";
            this.stsStatusStrip.ShowItemToolTips = true;
            this.stsStatusStrip.Size = new System.Drawing.Size(950, 22);
            this.stsStatusStrip.SizingGrip = false;
            this.stsStatusStrip.TabIndex = 8;
            // 
            // tslblReportRequestedTimeStamp
            // 
            this.tslblReportRequestedTimeStamp.Name = "tslblReportRequestedTimeStamp";
            this.tslblReportRequestedTimeStamp.Size = new System.Drawing.Size(864, 17);
            this.tslblReportRequestedTimeStamp.Spring = true;
            this.tslblReportRequestedTimeStamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslblReportgenerationTime
            // 
            this.tsslblReportgenerationTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslblReportgenerationTime.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslblReportgenerationTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsslblReportgenerationTime.Name = "tsslblReportgenerationTime";
            this.tsslblReportgenerationTime.Size = new System.Drawing.Size(71, 17);
            this.tsslblReportgenerationTime.Text = "Generated: ";
            this.tsslblReportgenerationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // layoutControlItemStatusBar
            // 
            this.layoutControlItemStatusBar.Control = this.stsStatusStrip;
            this.layoutControlItemStatusBar.CustomizationFormText = "layoutControlItemStatusBar";
            this.layoutControlItemStatusBar.Location = new System.Drawing.Point(0, 513);
            this.layoutControlItemStatusBar.Name = "layoutControlItemStatusBar";
            this.layoutControlItemStatusBar.Size = new System.Drawing.Size(954, 26);
            this.layoutControlItemStatusBar.Text = "layoutControlItemStatusBar";
            this.layoutControlItemStatusBar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemStatusBar.TextToControlDistance = 0;
            this.layoutControlItemStatusBar.TextVisible = false;
            // 
            // AFR_DatasetDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(956, 541);
            this.Name = "AFR_DatasetDialog";
            this.Text = "AFR_DatasetDialog";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.stsStatusStrip.ResumeLayout(false);
            this.stsStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatusBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
