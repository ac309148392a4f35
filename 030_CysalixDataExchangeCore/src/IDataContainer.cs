using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Common.Util;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// A named group of tables that can be exchanged, with events for tables being added or
    /// removed.
    /// </summary>
    public interface IDataContainer
    {
        /// <summary>
        /// The domain of this data container, all tables and columns are in this domain,
        /// the localized string shall be got from this domain.
        /// </summary>
        string DomainName { get; }

        /// <summary>
        /// A brief description of the tables and columns. Tables and columns are defined in DataModelAttribute.
        /// </summary>
        string TableDescription { get; }

        /// <summary>
        /// The tables
        /// </summary>
        IEnumerable<ITable> Tables { get; }

        /// <summary>
        /// Indexer for get a data table by its name.
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        ITable this[string tableName] { get; }

        /// <summary>
        /// When this is false, tables cannot be added to the container.
        /// </summary>
        bool AllowCreateTable { get; }
        ITable AddNewTable(string tableName);
        void RemoveTable(ITable table);
        bool ContainsTable(ITable table);

        //Check if table name is unique and a table has at least one column.
        ValidationResults MetadataValidation();
        /// <summary>
        /// Validates the data in the tables, whereas MetadataValidation checks their structure.
        /// </summary>
        ValidationResults Validate();

        event EventHandler<EventArgs<ITable>> TableAdded;
        event EventHandler<EventArgs<ITable>> TableRemoved;
    }
}
