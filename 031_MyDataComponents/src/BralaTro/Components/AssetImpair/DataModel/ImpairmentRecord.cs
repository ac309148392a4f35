/*
 * Plain data holder for one impairment header and its per-component rows; ImpairmentManager builds
 * it when reading and reads its values when saving.
 */
using System;


namespace MyData.Components.AssetImpair.DataModel
{
    public class ImpairmentRecord : IImpairmentRecord
    {
        public int ImpairmentRecordID { get; set; }
        public DateTime ImpairmentCreatedTimeStamp { get; set; }
        public int AssetUniqueID { get; set; }
        public string CategoryIdentifier { get; set; }
        public IImpairmentData[] AssociatedImpairmentData { get; set; }

        /// <summary>
        /// Nested and internal, so code outside this assembly sees component rows only through
        /// IImpairmentData.
        /// </summary>
        internal class ImpairmentData : IImpairmentData
        {
            public int ImpairmentDataID { get; set; }

            public string ComponentName { get; set; }

            public double BeforeWDV { get; set; }

            public double AfterWDV { get; set; }

            public DateTime ImpairmentDate { get; set; }
            public DateTime ImpairmentDataCreatedTimeStamp { get; set; }

        }

    }
}
