/*
 * Shows the target container of a MappingDetails in the embedded data container viewer, hiding
 * every table and column that the mapping does not write to. Assigning MappingDetails triggers the
 * refresh, while validity, focus and error navigation are passed straight to the viewer.
 */
#pragma warning disable 1591

using System.ComponentModel;
using DevExpress.XtraEditors;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.ImportPreviews.Raw
{
    /// <summary>
    /// Displays raw data from a MappingDetails and Import.
    /// </summary>
    public partial class PreviewImportRawDataUserControl : XtraUserControl
    {
        /// <summary> The data that will be previewed.</summary>
        private MappingDetails _mappingDetails;

        public PreviewImportRawDataUserControl()
        {
            InitializeComponent();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MappingDetails MappingDetails
        {
            get { return _mappingDetails; }
            set
            {
                // An equal value is ignored, but the first assignment always refreshes; the value
                // must be non-null because the refresh reads its Target.
                if (_mappingDetails != null && _mappingDetails.Equals(value)) return;

                _mappingDetails = value;
                OnMappingDetailsChanged();
            }
        }

        [Browsable(false)]
        public bool IsValid
        {
            get { return iDataContainerViewerUserControl.IsValid; }
        }

        public void Focus(IRow row, IColumn column)
        {
            iDataContainerViewerUserControl.Focus(row, column);
        }

        public void FocusError()
        {
            iDataContainerViewerUserControl.FocusFirstError();
        }

        protected void OnMappingDetailsChanged()
        {
            // Error tracking is turned off while the container is swapped and its columns are
            // hidden, then turned back on for the new content.
            iDataContainerViewerUserControl.UnmanageErrors();
            iDataContainerViewerUserControl.DataContainer = _mappingDetails.Target;
            HideUnmappedColumns(_mappingDetails.Target);
            iDataContainerViewerUserControl.ManageErrors();
        }

        private void HideUnmappedColumns(IDataContainer dataContainer)
        {
            foreach (ITable table in dataContainer.Tables)
            {
                // An unmapped table is hidden as a whole, so its columns need no check.
                if (!_mappingDetails.IsTargetMapped(table))
                {
                    iDataContainerViewerUserControl.SetVisible(table, false);
                    continue;
                }

                TableMapping mapping = _mappingDetails.GetMapping(table);

                foreach (IColumn column in table.Columns)
                {
                    // Within a mapped table, only the columns this mapping writes to stay visible.
                    if (!mapping.IsTargetMapped(column))
                        iDataContainerViewerUserControl.SetVisible(column, false);
                }
            }
        }
    }
}

#pragma warning restore 1591
