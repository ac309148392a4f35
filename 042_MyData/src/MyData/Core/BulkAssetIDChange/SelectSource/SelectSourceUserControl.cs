using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Common.Util;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using Cysalix.DataExchange.Core;
using MyData.Core.BulkAssetIDChange.DataExchange;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraVerticalGrid.Rows;

namespace MyData.Core.BulkAssetIDChange.SelectSource
{
    /// <summary>
    /// 
    /// </summary>
    public partial class SelectSourceUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 
        /// </summary>
        private readonly SelectSourceDataContext _dataContext;
        /// <summary>
        /// Instantiates the <see cref="SelectSourceUserControl"/>.
        /// </summary>
        public SelectSourceUserControl()
        {
            InitializeComponent();
            _dataContext = new SelectSourceDataContext(this);
            bindingSource.DataSource = _dataContext;
        }

        /// <summary>
        /// Gets the data context.
        /// </summary>
        /// <value>The data context.</value>
        public SelectSourceDataContext DataContext
        {
            get { return _dataContext; }
        }


        private void filepathTB_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A cancelled dialog keeps the current path and worksheet list.
            if (openFileDialog.ShowDialog(this) == DialogResult.Cancel)
                return ;

            // Setting the path reloads the worksheet list through the data context.
            _dataContext.FilePath = openFileDialog.FileName;
        }
        /// <summary>
        /// Sets the available worksheet.
        /// </summary>
        /// <param name="worksheetNames">The worksheet names.</param>
        internal void SetAvailableWorksheet(object[] worksheetNames)
        {
            // The selection is cleared before the items are replaced; this raises
            // SelectedIndexChanged, which sets Worksheet to null, so no old sheet name outlives
            // the new file.
            worksheetCB.SelectedIndex = -1;
            // Set ComboBox's current value to null.
            worksheetCB.Properties.Items.Clear();
            worksheetCB.Properties.Items.AddRange(worksheetNames);
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the worksheetCB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void worksheetCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection becomes a null Worksheet, which fails its NotEmptyValidator.
            _dataContext.Worksheet = worksheetCB.SelectedItem == null ? null : worksheetCB.SelectedItem.ToString();
        }

    }
}
