/*
 * Defines a typed dataset with one table, Disposal. Its seven columns go to the ReportTable base
 * as name and type pairs, with a factory that builds DisposalRow objects.
 */
using System;
using System.Data;

namespace MyData.Core.CoreReporting.Data
{
    /// <summary>
    /// The asset disposal report: one row per disposed asset with its disposal details.
    /// </summary>
    public class AssetDisposalDataSet : DataSet
    {
        public AssetDisposalDataSet()
        {
            DataSetName = "AssetDisposalDataSet";
            Disposal = new DisposalDataTable();
            Tables.Add(Disposal);
        }

        public DisposalDataTable Disposal { get; private set; }

        public class DisposalDataTable : ReportTable<DisposalRow>
        {
            public DisposalDataTable()
                : base("Disposal", builder => new DisposalRow(builder),
                    "AssetCategory", typeof(string), "AssetId", typeof(string), "AssetName", typeof(string), "DisposalDate", typeof(DateTime),
                    "Buyer", typeof(string), "SellValue", typeof(double), "Comments", typeof(string))
            {
            }
        }

        public class DisposalRow : ReportTableRow
        {
            /// <summary>
            /// DisposalRow declares no typed properties, so the seven columns are read and written
            /// only through what its base offers.
            /// </summary>
            internal DisposalRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
