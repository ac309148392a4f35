/*
 * Tells the user that the edited row was deleted by someone else and offers to copy their edits,
 * excluding internal columns, to the clipboard. Whatever the answer, the resolver returns Discard,
 * so the local changes are not saved.
 */
using System;
using System.Data;
using System.Data.Common;
using MyData.Components.Services;
using MyData.Metadata;
using System.Windows.Forms;
using Cysalix.Common.Util;

namespace MyData.Data.ConcurrencyResolver
{
    public class RowDeletedResolver : IConcurrencyResolver
    {
        private readonly IMessageService messageService;

        private readonly DataRow rowInConflict;

        public RowDeletedResolver(IMessageService messageService, DataRow rowInConflict)
        {
            this.messageService = messageService;
            this.rowInConflict = rowInConflict;
        }

        public Resolution ResolveConflict(DbConnection connection = null)
        {
            var message = "Another user has deleted the current record." + Environment.NewLine +
                          "Your changes can not applied." + Environment.NewLine +
                          "Do you want to save your changes to the Clipboard?";

            var result = messageService.ShowMessage(message, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);

            // Yes copies the row before it is discarded; No, or any other result, skips the copy
            // and reaches the same return.
            switch (result)
            {
                case DialogResult.Yes:
                    DataSetHelper.CopyPropertiesToClipboard(rowInConflict, column => !DataMetadata.IsInternal(column));
                    break;

                case DialogResult.No:
                    break;
            }

            return Resolution.Discard;
        }
    }
}
