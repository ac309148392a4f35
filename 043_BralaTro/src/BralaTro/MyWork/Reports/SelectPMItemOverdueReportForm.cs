/*
 * Shows the preventative maintenance overdue report as a window filled by a
 * PMItemDueReportUserControl. The constructor builds the layout and then passes the asset category
 * metadata, navigation service and database service to that control. When the window closes, the
 * control is asked to save its grid layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using MyData.Components;
using MyData.Components.Control;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using Cysalix.Data.Database;
using MyData.MyWork.Modules.PreventativeMaintenance.Views;

namespace MyData.MyWork.Reports
{
    public class SelectPMItemOverdueReportForm : MyDataBaseForm
    {
        private System.ComponentModel.IContainer components;
        private PMItemDueReportUserControl selectPMItemDueReportUserControl;

        public SelectPMItemOverdueReportForm(IAssetNavigationService assetNavigationService, IEnumerable<IAssetCategoryMetadata> metadatas, IDatabaseService databaseService)
        {
            // InitializeComponent creates the user control, so it must run before Initialize is
            // called on it.
            this.InitializeComponent();
            this.selectPMItemDueReportUserControl.Initialize(metadatas, assetNavigationService, databaseService);
        }

        /// <summary>
        /// Wired to the Closing event in InitializeComponent, so the grid layout is saved each time
        /// the form starts to close.
        /// </summary>
        private void SelectPMItemOverdueReportForm_Closing(object sender, CancelEventArgs e)
        {
            this.selectPMItemDueReportUserControl.SaveGridViewLayout();
        }

        #region IDisposable
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing here assigns components, so the null check keeps disposal from failing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectPMItemDueReportUserControl = new PMItemDueReportUserControl();
            this.SuspendLayout();
            // 
            // selectPMItemDueReportUserControl
            // 
            this.selectPMItemDueReportUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectPMItemDueReportUserControl.Location = new System.Drawing.Point(0, 0);
            this.selectPMItemDueReportUserControl.Name = "selectPMItemDueReportUserControl";
            this.selectPMItemDueReportUserControl.Size = new System.Drawing.Size(1090, 601);
            this.selectPMItemDueReportUserControl.TabIndex = 0;
            // 
            // SelectPMItemOverdueReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 601);
            this.Controls.Add(this.selectPMItemDueReportUserControl);
            this.Name = "SelectPMItemOverdueReportForm";
            this.Text = "Preventative Maintenance Overdue Report";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SelectPMItemOverdueReportForm_Closing);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
