/*
 * Wraps any IAsset in a read-only object. The constructor rejects null, and every property
 * forwards to the wrapped instance on each read, so each value reflects what the wrapped object
 * returns at that moment.
 */
using System;

namespace MyData.Data
{
    public class Asset
    {
        /// <summary>
        /// The only state, set once by the constructor and never replaced.
        /// </summary>
        private readonly IAsset asset;

        public Asset(IAsset asset)
        {
            // Failing fast here means none of the forwarding getters below need their own null
            // check.
            if (asset == null)
            {
                throw new ArgumentNullException("asset");
            }

            this.asset = asset;
        }

        /// <summary>
        /// Each getter returns whatever the wrapped IAsset gives back, including null; no
        /// conversion or defaulting happens in this class.
        /// </summary>
        public string AssetCategory
        {
            get { return this.asset.AssetCategory; }
        }

        public int UniqueId
        {
            get { return this.asset.UniqueId; }
        }

        public string AssetID
        {
            get { return this.asset.AssetID; }
        }

        public string AssetName
        {
            get { return this.asset.AssetName; }
        }

        public string RoadNumber
        {
            get { return this.asset.RoadNumber; }
        }

        public string RoadName
        {
            get { return this.asset.RoadName; }
        }

        public string RoadType
        {
            get { return this.asset.RoadType; }
        }

        public string Suburb
        {
            get { return this.asset.Suburb; }
        }

        public string Segment
        {
            get { return this.asset.Segment; }
        }

        public string Locality
        {
            get { return this.asset.Locality; }
        }

        public string Zone
        {
            get { return this.asset.Zone; }
        }

        public string Description
        {
            get { return this.asset.Description; }
        }

        public string Location
        {
            get { return this.asset.Location; }
        }

        public string Hierarchy
        {
            get { return this.asset.Hierarchy; }
        }

        public string Link
        {
            get { return this.asset.Link; }
        }

        public string GID
        {
            get { return this.asset.GID; }
        }
    }
}
