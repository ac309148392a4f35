/*
 * Resolves a save conflict between a locally edited DataRow and the one row freshly read from the
 * database. ResolveConflict clears the row's errors, takes its column diffs from the overridable
 * GetDiffs, and compares each diff's original value with the database value. If none differ, it
 * merges silently and returns Merge. Otherwise the user picks Overwrite or Discard in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Common.Util;
using MyData.Components.Services;
using MyData.Metadata;

namespace MyData.Data.ConcurrencyResolver
{
    public class FieldConflictResolver : IConcurrencyResolver
    {
        private readonly IMessageService messageService;

        private readonly DataRow rowInConflict;
        private readonly DataRow databaseRow;

        public FieldConflictResolver(IMessageService messageService, DataRow rowInConflict, DataRow databaseRow)
        {
            if (messageService == null)
                throw new ArgumentNullException("messageService");

            if (rowInConflict == null)
                throw new ArgumentNullException("rowInConflict");

            if (databaseRow == null)
                throw new ArgumentNullException("databaseRow");

            // The whole table behind databaseRow is merged later, so it must hold only this row.
            if (databaseRow.Table.Rows.Count != 1)
            {
                const string message = "There is must be exactly 1 row from the database.";
                throw new ArgumentException(message, "databaseRow");
            }

            this.messageService = messageService;
            this.rowInConflict = rowInConflict;
            this.databaseRow = databaseRow;
        }

        /// <summary>
        /// Subclasses override this to drop columns from the comparison; each entry maps a column
        /// to its old and new values.
        /// </summary>
        protected virtual Dictionary<DataColumn, DataSetHelper.Diff> GetDiffs(DataRow row)
        {
            return DataSetHelper.GetModifications(row);
        }

        public Resolution ResolveConflict(DbConnection connection = null)
        {
            rowInConflict.ClearErrors();

            var diffs = GetDiffs(rowInConflict);

            // True when any changed column's original value differs from the database value.
            // Example: the user changed Name from A to B; if the database still holds A this is
            // false and the edit merges, and if it holds C the user is prompted.
            var valuesNotChanged = diffs
                .Select(diff => new {diff, originalValue = diff.Value.Old})
                .Select(c => new {c.diff, c.originalValue, databaseValue = databaseRow[c.diff.Key.ColumnName]})
                .Where(c => !c.originalValue.Equals(c.databaseValue))
                .Select(c => c.originalValue).Any();

            if (!valuesNotChanged)
            {
                autoResolve(diffs);
                return Resolution.Merge;
            }

            return promtUserForAction();
        }

        private void autoResolve(IEnumerable<KeyValuePair<DataColumn, DataSetHelper.Diff>> originalDiffs)
        {
            // Database newest we dump the users changes
            rowInConflict.Table.Merge(databaseRow.Table, false);

            // The merge above replaced the row's values with the database's, so the user's new
            // values are written back column by column.
            foreach (var diff in originalDiffs)
            {
                rowInConflict[diff.Key] = diff.Value.New;
            }

            var message = "Another user has also made changes to the current record." + Environment.NewLine +
                          "Your changes have been successfully merged.";

            messageService.ShowMessage(message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        private Resolution promtUserForAction()
        {
            const string promptMessage = "Another user has made changes to the current record." + "\r\n" +
                                          "Would you like to over write their changes?" + "\r\n" +
                                          "Click 'Yes' to overwrite their changes, 'No' to copy your changes to the Clipboard and reload the asset.";

            var result = messageService.ShowMessage(promptMessage, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);

            switch (result)
            {
                case System.Windows.Forms.DialogResult.Yes:
                    // preserveChanges true keeps the user's current values while taking the
                    // database values as the originals.
                    rowInConflict.Table.Merge(databaseRow.Table, true);
                    return Resolution.Overwrite;

                case System.Windows.Forms.DialogResult.No:
                    // Copied before the merge below replaces the user's values; internal columns
                    // are left out.
                    DataSetHelper.CopyPropertiesToClipboard(rowInConflict, column => !DataMetadata.IsInternal(column));
                    rowInConflict.Table.Merge(databaseRow.Table, false);
                    return Resolution.Discard;

                // Only Yes and No are offered; anything else throws.
                default:
                    throw new ArgumentOutOfRangeException("", "Unknown dialog result.");
            }
        }
    }
}
