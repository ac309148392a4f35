using System;

namespace MyData.Components.AssetDisposal.Data
{
    /// <summary>
    /// A disposal as the disposal validators read it: the disposed asset's values and, when known,
    /// the range of dates its disposal may take (MinDate and MaxDate, unset as DateTime.MinValue).
    /// </summary>
    public class DisposedAssetWrapper
    {
        public DisposedAssetWrapper(DisposedAsset disposedAsset)
        {
            Username = disposedAsset.Username;
            ParentName = disposedAsset.ParentName;
            ParentUniqueId = disposedAsset.ParentUniqueId;
            Comments = disposedAsset.Comments;
            Buyer = disposedAsset.Buyer;
            SellValue = disposedAsset.SellValue;
            DisposalDate = disposedAsset.DisposalDate;
        }

        public string Username { get; set; }

        public string ParentName { get; set; }

        public int ParentUniqueId { get; set; }

        public string Comments { get; set; }

        public string Buyer { get; set; }

        public double SellValue { get; set; }

        public DateTime DisposalDate { get; set; }

        public DateTime MinDate { get; set; }

        public DateTime MaxDate { get; set; }
    }
}
