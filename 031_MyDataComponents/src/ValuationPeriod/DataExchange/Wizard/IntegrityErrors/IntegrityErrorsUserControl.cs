using System.Windows.Forms;
using Cysalix.Controls.DataExchange.IDataContainerViewer;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.IntegrityErrors
{
    /// <summary>
    /// The closing balance wizard's preview page: what is wrong with the balances about to be
    /// saved (an unknown asset ID, an empty or negative value), and the data itself to change
    /// before it is saved ("View Data Before Import").
    /// </summary>
    public class IntegrityErrorsUserControl : XtraUserControl
    {
        private readonly ListBox errorList;
        private ValidationResults results = new ValidationResults();

        public IntegrityErrorsUserControl()
        {
            errorList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Name = "errorList" };
            var viewButton = new SimpleButton { Text = "View Data Before Import", Dock = DockStyle.Bottom, Name = "viewButton" };
            viewButton.Click += delegate { viewData(); };
            Controls.Add(errorList);
            Controls.Add(viewButton);
        }

        public MappingDetails MappingDetails { get; set; }

        public bool HasErrors
        {
            get { return !results.IsValid; }
        }

        public void RefreshErrors()
        {
            results = MappingDetails == null ? new ValidationResults() : MappingDetails.Target.Validate();
            errorList.Items.Clear();
            foreach (var result in results)
            {
                var row = result.Target as IRow;
                errorList.Items.Add(row == null
                    ? string.Format("{0}: {1}", result.Key, result.Message)
                    : string.Format("{0}, {1} '{2}': {3}", row.Owner.TableName, result.Key, row[row.Owner[result.Key]], result.Message));
            }
        }

        private void viewData()
        {
            if (MappingDetails == null)
                return;
            using (var viewer = new DataContainerViewerForm(MappingDetails.Target))
                viewer.ShowDialog(this);
            RefreshErrors();
        }
    }
}
