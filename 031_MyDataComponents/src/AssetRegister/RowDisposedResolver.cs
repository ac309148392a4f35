/*
 * Handles a save conflict where another user has already disposed the record. It asks whether the
 * user's unsaved edits should go to the clipboard, then merges the database row into the local
 * table and returns Discard. The answer only decides whether anything is copied, because the merge
 * and the Discard result happen either way.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Cysalix.Common.Util;
using MyData.Components.Services;
using MyData.Data.ConcurrencyResolver;
using MyData.Metadata;

namespace MyData.Components.AssetRegister
{
    public class RowDisposedResolver : IConcurrencyResolver
    {
        private readonly IMessageService messageService;
        private readonly DataRow rowInConflict;
        private readonly DataRow databaseRow;

        public RowDisposedResolver(IMessageService messageService, DataRow rowInConflict, DataRow databaseRow)
        {
            this.messageService = messageService;
            this.rowInConflict = rowInConflict;
            this.databaseRow = databaseRow;
        }

        public Resolution ResolveConflict(DbConnection connection = null)
        {
            string message = "Another user has disposed the current record." + Environment.NewLine +
                             "Your changes can not applied." + Environment.NewLine +
                             "Do you want to save your changes to the Clipboard?";
            
            // Button1, the Yes button, is the default, so accepting the prompt copies the edits.
            var result = messageService.ShowMessage(message, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            switch (result)
            {
                // The copy has to come before the merge below, while the row still holds the
                // user's edits.
                case DialogResult.Yes:
                    // Internal fields are left out, so only user-facing properties reach the
                    // clipboard.
                    DataSetHelper.CopyPropertiesToClipboard(rowInConflict, column => !DataMetadata.IsInternal(column));
                    break;
                case DialogResult.No:
                    break;
            }

            // Commit the pending database row into the dataset in order to make changes visible to user
            rowInConflict.Table.Merge(databaseRow.Table, false);

            // Discard is returned whichever button was chosen, after the merge has overwritten the
            // local values.
            return Resolution.Discard;
        }
    }
}
