namespace MyData.Components.AssetImpair.DataModel
{
    using System;

    /// <summary>
    /// Impairment Data Interface
    /// </summary>
    public interface IImpairmentData
    {
        /// <summary>
        /// Gets or sets the impairment data id.
        /// </summary>
        int ImpairmentDataID { get; set; }

        /// <summary>
        /// Gets or sets the name of the component.
        /// </summary>
        string ComponentName { get; set; }

        /// <summary>
        /// Gets or sets the written down value before impairment.
        /// </summary>
        double BeforeWDV { get; set; }

        /// <summary>
        /// Gets or sets the written down value after impairment.
        /// </summary>
        double AfterWDV { get; set; }

        /// <summary>
        /// Gets or sets the impairment date.
        /// </summary>
        DateTime ImpairmentDate { get; set; }

        /// <summary>
        /// Gets or sets the created timestamp of the impairment data.
        /// </summary>
        DateTime ImpairmentDataCreatedTimeStamp { get; set; }
    }

    /// <summary>
    /// Impairment Record Interface
    /// </summary>
    public interface IImpairmentRecord
    {
        /// <summary>
        /// Gets or sets the impairment record id.
        /// </summary>
        int ImpairmentRecordID { get; set; }

        /// <summary>
        /// Gets or sets the created timestamp of the impairment record.
        /// </summary>
        DateTime ImpairmentCreatedTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the asset unique id.
        /// </summary>
        int AssetUniqueID { get; set; }

        /// <summary>
        /// Gets or sets the asset category identifier.
        /// </summary>
        string CategoryIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the associated impairment data.
        /// </summary>
        IImpairmentData[] AssociatedImpairmentData { get; set; }
    }
}
