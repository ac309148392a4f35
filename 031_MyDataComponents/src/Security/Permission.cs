/*
 * Wraps one permission row, exposing its access type and identifier and converting its stored
 * integer right to and from AccessRight, with writes going straight into the row.
 */
using System;

namespace MyData.Components.Security
{
    public class Permission
    {
        private readonly AccessControlDataSet.PermissionRow _row;

        public Permission(AccessControlDataSet.PermissionRow row)
        {
            _row = row;
        }

        public string AccessType
        {
            get { return _row.accessType; }
        }

        public string Identifier
        {
            get { return _row.identifier; }
        }

        public AccessRight GetAccessRight()
        {
            return (AccessRight)_row.accessRight;
        }

        /// <summary>
        /// Internal, so only this assembly changes rights; like other row edits, the change reaches
        /// the database only when the dataset is saved.
        /// </summary>
        internal void SetAccessRight(AccessRight right)
        {
            _row.accessRight = (Int32)right;
        }
    }
}
