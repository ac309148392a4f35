/*
 * Supplies display metadata for ContactRecord. It is shown as its own type under the label
 * "Address Book", its display-object getter is null, and it gets one display descriptor per column
 * of the contact table.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace MyData.Components.Contact.DataExchange
{
    /// <summary>
    /// Helper class for methods.
    /// </summary>
    internal class DomainDisplayHelper : DomainDisplayHelperBase
    {
        public DomainDisplayHelper(IDomainDescriptorBase domainDescriptor) : base(domainDescriptor) { }

        protected override void DefineDisplayObjectGetters()
        {
            displayObjectGetter.Add(typeof(ContactRecord), null);
        }

        protected override void DefineDisplayType()
        {
            displayType.Add(typeof(ContactRecord), typeof(ContactRecord));
        }

        protected override void DefineTypeDescriptions()
        {
            typeDescriptions.Add(typeof(ContactRecord), "Address Book");
        }

        protected override void DefineDisplayDescriptors()
        {
            displayDescriptors.Add(typeof(ContactRecord), GetDisplayDescriptors());
        }

        /// <summary>
        /// Uses a fresh ContactDataSet, so the descriptors reflect the full table schema, even
        /// columns that FilterImportData removed from a container. Each descriptor takes the
        /// column's caption, name and read-only flag.
        /// </summary>
        private IEnumerable<DisplayDescriptor> GetDisplayDescriptors()
        {
            var assetsTable = new ContactDataSet().ContactList;
            return assetsTable.Columns.Cast<DataColumn>().Select(column => new DisplayDescriptor(column.Caption, column.ColumnName, column.ReadOnly)).ToList();
        }
    }
}
