/*
 * Lets the user pick an Excel file and one of its worksheets, binding both editors to a
 * SelectSourceDataContext that it creates for itself. The file button sets the context's FilePath,
 * and the context calls back into SetAvailableWorksheet with the workbook's sheet names. Choosing
 * an entry in the combo writes Worksheet back to the context.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using MyData.Components.AssetRegister.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Data.Entity.Validation.VABValidators;
using Cysalix.DataExchange.Core;
using Cysalix.ExcelToolkit;
using MyData.Components.Services;

namespace MyData.Core.BulkDelete.SelectSource
{
    internal partial class SelectSourceUserControl : XtraUserControl
    {
        private readonly SelectSourceDataContext dataContext;                

        public SelectSourceUserControl()
        {
            InitializeComponent();

            // Replaces the designer's type-only data source with this instance, so the editors and
            // the error provider bind to live values.
            this.dataContext = new SelectSourceDataContext(this);
            this.bindingSource.DataSource = this.dataContext;
        }

        #region Properties

        public SelectSourceDataContext DataContext { get { return this.dataContext; } }
		
        #endregion

        #region Event handler

        private void filepathTB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DialogResult result = this.openFileDialog.ShowDialog(this);

            // Cancel leaves the current path and the worksheet list untouched.
            if (result == DialogResult.Cancel)
            {
                return;
            }

            this.dataContext.FilePath = this.openFileDialog.FileName;
        }

        /// <summary>
        /// Clearing the selection first raises SelectedIndexChanged if something was selected,
        /// which resets the context's Worksheet to null before the items are replaced.
        /// </summary>
        internal void SetAvailableWorksheet(string[] worksheetNames)
        {
            this.worksheetCB.SelectedIndex = -1;
            this.worksheetCB.Properties.Items.Clear();
            this.worksheetCB.Properties.Items.AddRange(worksheetNames);
        }

        private void worksheetCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.dataContext.Worksheet = this.worksheetCB.SelectedItem == null ? null : this.worksheetCB.SelectedItem.ToString();
        }

              
        #endregion
    }
}
