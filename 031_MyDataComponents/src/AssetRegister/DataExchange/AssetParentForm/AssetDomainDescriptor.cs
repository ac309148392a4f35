/*
 * Specialises the data-exchange domain descriptor for the asset parent form. It replaces whatever
 * validators metadata registered for the assetID field with a single AssetIdValidator. That
 * validator follows two flags fixed at construction: whether this category is the asset-ID master,
 * and whether asset-ID generation is on. The base constructor builds the domain rules, and this
 * class edits them in place, so the replacement applies to every later MetadataRule call for
 * assetID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Cysalix.DataExchange.Core;
using MyData.Data;
using MyData.Metadata;
using PropertyDescriptor = System.ComponentModel.PropertyDescriptor;
using PropertySetter = Cysalix.DataExchange.Core.PropertySetter;

namespace MyData.Components.AssetRegister.DataExchange.AssetParentForm
{
    public class AssetDomainDescriptor : DomainDescriptor
    {
        /// <summary>
        /// Validates the assetID column of a DataRow. On failure it leaves its reason in
        /// ErrorMessage, which the domain rules copy into the validation result.
        /// </summary>
        class AssetIdValidator : IValidator
        {
            private readonly string assetCategoryTableName;

            private readonly bool isAssetIdMaster;
            private readonly bool isAssetIdGenerationOn;
            private readonly string[] parameters;

            public AssetIdValidator(string assetCategoryTableName, bool isAssetIdMaster, bool isAssetIdGenerationOn)
            {
                this.assetCategoryTableName = assetCategoryTableName;
                this.isAssetIdMaster = isAssetIdMaster;
                this.isAssetIdGenerationOn = isAssetIdGenerationOn;
                // Parameters names only assetID, the one field this validator is registered under.
                parameters = new[] {"assetID"};
            }

            #region Implementation of IValidator

            /// <summary>
            /// Not master: any ID passes. Master with generation off: the ID must be non-empty, and
            /// a null or empty ID fails with "Can not be empty". Master with generation on: the
            /// check goes to validatePatternOn, where a null or empty ID passes.
            /// </summary>
            public bool Validate(DataRow dataRow)
            {
                if (!isAssetIdMaster)
                {
                    return true;
                }

                string assetId = AssetDataRowHelper.GetAssetID(dataRow);
                if (!isAssetIdGenerationOn)
                {
                    return validatePatternOff(assetId);
                }

                return validatePatternOn(assetId);
                
            }

            public IEnumerable<string> Parameters
            {
                get { return parameters; }
            }

            private bool validatePatternOn(string assetId)
            {
                if (string.IsNullOrEmpty(assetId))
                {
                    return true;
                }
                
                if (isAssetIdGenerationOn)
                {
                    return true;
                }

                var parameters = new Dictionary<string, object>();
                parameters.Add("assetID", assetId);
                var wherePackage = new Cysalix.Data.Database.WherePackage(String.Format("{0} = @assetId", "assetID"), parameters);

                if (CommandProvider.RowCount(assetCategoryTableName, wherePackage) > 0)
                {
                    return true;
                }

                ErrorMessage = "Asset was not found.";
                return false;
            }

            private bool validatePatternOff(string assetId)
            {
                if (!string.IsNullOrEmpty(assetId))
                {
                    return true;
                }

                ErrorMessage = "Can not be empty";
                return false;
            }

            /// <summary>
            /// Set only on failure and never reset, so after a later success it still holds the
            /// earlier failure's text. DomainRules reads it only right after a false result.
            /// </summary>
            public string ErrorMessage { get; private set; }
            #endregion
        }

        public AssetDomainDescriptor(IXmlFormDataContainer dataContainer, bool isAssetIdMaster, bool isAssetIdGenerationOn)
            : base(dataContainer)
        {
            //Overwrite the validation for the assetID parameter
            IList<IValidator> ruleValidators = rules.ValidatorsByParameterName["assetID"];
            // The list lives inside the base rules, so clearing and refilling it changes
            // validation directly. If the metadata has no assetID field, the dictionary lookup
            // above throws KeyNotFoundException.
            ruleValidators.Clear();
            ruleValidators.Add(new AssetIdValidator(dataContainer.Metadata.DataMetadata.TableName, isAssetIdMaster, isAssetIdGenerationOn));
        }
    }
}
