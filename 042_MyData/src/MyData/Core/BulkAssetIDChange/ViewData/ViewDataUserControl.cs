/*
 * Shows an ITable in a docked DevExpress table viewer and reports validation state through an
 * error manager. The constructor builds the designer controls first, then creates a
 * ViewDataDataContext and gives it this control. UpdateData swaps the table that is shown.
 * ValidateData is true only when the error manager holds no errors, and FocusError moves focus to
 * the first of them.
 */
using System;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;

namespace MyData.Core.BulkAssetIDChange.ViewData{
    internal class ViewDataUserControl : XtraUserControl{

        private readonly ViewDataDataContext dataContext;
        private System.ComponentModel.IContainer components;
        private Cysalix.Controls.DataExchange.ITableViewer.ITableViewerUserControl iTableViewerUserControl1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager;

        public ViewDataUserControl(){
            InitializeComponent();

            // The context is created after InitializeComponent, so it receives a control whose
            // child controls already exist.
            this.dataContext = new ViewDataDataContext(this);
        }

        protected override void OnLoad(EventArgs e){
            base.OnLoad(e);
            errorManager.ManagerAllErrors();
        }

        public ViewDataDataContext DataContext{
            get { return dataContext; }
        }

        internal bool ValidateData(){
            return !errorManager.HasErrors;
        }

        internal void UpdateData(ITable table){
            this.iTableViewerUserControl1.Table = table;
        }

        public void FocusError(){
            errorManager.FocusFirstError();
        }

        protected override void Dispose(bool disposing){
            if (disposing && components != null){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            this.iTableViewerUserControl1 = new Cysalix.Controls.DataExchange.ITableViewer.ITableViewerUserControl();
            this.errorManager = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.SuspendLayout();
            // 
            // iTableViewerUserControl1
            // 
            this.iTableViewerUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iTableViewerUserControl1.Location = new System.Drawing.Point(0, 0);
            this.iTableViewerUserControl1.Name = "iTableViewerUserControl1";
            this.iTableViewerUserControl1.Size = new System.Drawing.Size(570, 381);
            this.iTableViewerUserControl1.TabIndex = 1;
            // 
            // errorManager
            // 
            this.errorManager.ParentContainer = this;
            // 
            // ViewDataUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iTableViewerUserControl1);
            this.Name = "ViewDataUserControl";
            this.Size = new System.Drawing.Size(570, 381);
            this.ResumeLayout(false);
        }

    }
}
