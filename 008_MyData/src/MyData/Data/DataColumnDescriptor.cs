/*
 * Describes one table column by name, type, length, default and key flags, and turns that
 * description into a DataColumn through GetDataColumn. GetDataColumn sets nullability, length, key
 * and auto-increment settings before it calls setDefaultValue, because the default it chooses
 * depends on whether the column has become auto-increment.
 */
using System;
using System.Data;
using Cysalix.Common.Util;
using log4net;

namespace MyData.Data
{
    public class DataColumnDescriptor
    {
        private string columnName;
        private Type type;
        private int length;
        private bool primaryKey;
        private bool unique;

        public string ColumnName
        { 
            get { return columnName; }
            set { columnName = value; }
        }
        public Type Type
        {
            get { return type; }
            set { type = value; }
        }
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        public string DefaultValue { get; set; }
        public bool PrimaryKey
        {
            get { return primaryKey; }
            set { primaryKey = value; }
        }
        public bool Unique
        {
            get { return unique; }
            set { unique = value; }
        }

        public DataColumnDescriptor(string cName, string defaultValue, Type type, int length, bool pKey, bool unique)
        {
            columnName = cName;
            this.DefaultValue = defaultValue;
            this.type = type;
            this.length = length;
            primaryKey = pKey;
            this.unique = unique;
        }

        public DataColumn GetDataColumn()
        {
            var dc = new DataColumn();

            dc.AllowDBNull = true;
            dc.ColumnName = columnName;
            dc.DataType = type;

            // MaxLength applies only to strings; Length is ignored for every other type.
            if (type == typeof(string))
            {
                dc.MaxLength = length;
            }

            if (primaryKey)
            {
                // Writes to the descriptor's own field, so after this call the Unique property
                // also reads true for a primary key, even if the descriptor was created with
                // unique false.
                unique = true;
                dc.AllowDBNull = false;

                if (type == typeof(int))
                {
                    // These values must be assigned to generate negative numbers, which we need, as they indicate a new record.
                    dc.AutoIncrement = true;
                    // With seed -1 and step -1 the first new row gets -1, the second -2, and so
                    // on.
                    dc.AutoIncrementSeed = -1;
                    dc.AutoIncrementStep = -1;
                }
            }

            dc.Unique = unique;

            setDefaultValue(dc, this.DefaultValue);

            return dc;
        }

        /// <summary>
        /// Chooses the DataColumn default in one of three ways: none for auto-increment columns, a
        /// converted value when the descriptor supplies a non-empty string, and otherwise a fixed
        /// default per data type.
        /// </summary>
        private static void setDefaultValue(DataColumn dc, string defaultValue)
        {
            // Auto increment columns do not have default values unless you explicitly specify one.
            if (dc.AutoIncrement)
            {
                // If a default value was specified for an auto-increment column, log a warning:
                if (!String.IsNullOrEmpty(defaultValue))
                    logger.WarnFormat("DefaultValue can not be used with AutoIncrement. ColumnName = {0}", dc.ColumnName);
            }
            else if (!String.IsNullOrEmpty(defaultValue))
            {
                // This is a string, so we must convert it to the correct type, here
                dc.DefaultValue = DataConverter.ConvertData(typeof(string), dc.DataType, defaultValue);
            }
            else
            {
                // DataType.ToString yields the full type name, so an int column matches
                // System.Int32. Date and Guid columns get DBNull rather than a value.
                switch (dc.DataType.ToString())
                {
                    case "System.String":
                        dc.DefaultValue = String.Empty;
                        break;
                    case "System.Int32":
                        if (!dc.AutoIncrement)
                        {
                            dc.DefaultValue = 0;
                        }
                        break;
                    case "System.Double":
                        if (!dc.AutoIncrement)
                        {
                            dc.DefaultValue = 0.0;
                        }
                        break;
                    case "System.DateTime":
                        dc.DefaultValue = DBNull.Value;
                        break;
                    case "System.Guid":
                        dc.DefaultValue = DBNull.Value;
                        break;
                    case "System.Boolean":
                        dc.DefaultValue = false;
                        break;
                    // Any other type only gets a message box naming it and keeps no default; the
                    // column is still returned.
                    default:
                        System.Windows.Forms.MessageBox.Show("No matching datatype in GetDataColumn(), data type is: " + dc.DataType);
                        break;
                }
            }
        }

        /// <summary>
        /// Shared by all instances; used only to warn about a default given for an auto-increment
        /// column.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(DataColumnDescriptor));
    }
}
