/*
 * Turns one XML node into a ValuationComponentDescriptor by copying attributes onto its Builder.
 * The name attribute is required. A missing description falls back to the category label given to
 * the constructor. Before building, each explicitly given field attribute is passed to the
 * optional validateRef function, and any rejected reference is only logged, so parsing continues.
 * The builder then resolves any missing names from the prefix and runs its own checks.
 */
using System;
using log4net;
using MyData.Components.AssetRegister;
using Cysalix.Common.Xml;
using System.Xml;

namespace MyData.Components.Component
{
    /// <summary>
    /// This class parse XmlNode to <see cref="ValuationComponentDescriptor"/>
    /// </summary>
    public class ValuationComponentDescriptorParser : XmlExtensionParser
    {

        #region Variables

        /// <summary>
        /// Guard function to check control name.
        /// </summary>
        private readonly Func<string, bool> _validateRef;

        /// <summary>
        /// Label of category
        /// </summary>
        private readonly string _categoryLabel;

        #endregion

        #region Constructors

        /// <inheritdoc />
        public ValuationComponentDescriptorParser(string categoryLabel, Func<string, bool> validateRef)
        {
            // validateRef may be null; guardRef then skips all reference checks.
            _validateRef = validateRef;
            _categoryLabel = categoryLabel;
        }

        #endregion

        protected override IExtensionObject PerformParse(XmlNode node)
        {
            // Checked here first, so a nameless node throws before any other attribute is read.
            var name = XmlHelper.GetAttributeValue(node, "name");
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Component name can not be empty.");
            }

            var des = XmlHelper.GetAttributeValue(node, "description");
            // Because of this fallback, the builder's description check fails only when the
            // category label is also empty.
            if (String.IsNullOrEmpty(des))
            {
                des = _categoryLabel;
            }
            // If this is null or empty, the names filled in by default carry no prefix.
            string prefix = XmlHelper.GetAttributeValue(node, "prefix");
            ValuationComponentDescriptor.Builder builder = new ValuationComponentDescriptor.Builder();
            builder.ComponentName = name;
            builder.Description = des;
            builder.Prefix = prefix;
            builder.Age = XmlHelper.GetAttributeValue(node, "age");
            builder.RUL = XmlHelper.GetAttributeValue(node, "rul");
            builder.RV= XmlHelper.GetAttributeValue(node, "rv");
            builder.WDV = XmlHelper.GetAttributeValue(node, "wdv");
            builder.DailyDepreciation = XmlHelper.GetAttributeValue(node, "dailyDep");
            builder.ResidualValue = XmlHelper.GetAttributeValue(node, "residualValue");
            builder.FairValue = XmlHelper.GetAttributeValue(node, "fairValue");
            builder.ConstructionDate = XmlHelper.GetAttributeValue(node, "constructionDate");
            builder.AcqusitionDate = XmlHelper.GetAttributeValue(node, "acquisitionDate");
            builder.AcqusitionType = XmlHelper.GetAttributeValue(node, "acquisitionType");
            builder.ValuationDate = XmlHelper.GetAttributeValue(node, "valuationDate");
            builder.OpenWDV = XmlHelper.GetAttributeValue(node, "openWDV");
            builder.Unit = XmlHelper.GetAttributeValue(node, "unit");
            builder.URR = XmlHelper.GetAttributeValue(node, "urr");
            // The SPI name comes from the attribute "condition", not "spi".
            builder.SPI = XmlHelper.GetAttributeValue(node, "condition");
            builder.Pattern = XmlHelper.GetAttributeValue(node, "pattern");
            builder.ResidualPercentage = XmlHelper.GetAttributeValue(node, "residualPercentage");
            builder.UL = XmlHelper.GetAttributeValue(node, "ul");
            builder.FarNumber = XmlHelper.GetAttributeValue(node, "farNumber");
            builder.FAClass = XmlHelper.GetAttributeValue(node, "faClass");
            builder.FASubClass = XmlHelper.GetAttributeValue(node, "faSubClass");
            builder.WorkInProgress = XmlHelper.GetAttributeValue(node, "workInProgress");
            builder.CapitalExpenditure = XmlHelper.GetAttributeValue(node, "capitalExpenditure");
            // XML attribute names are case-sensitive, so these two must be written "UnitType" and
            // "ConsumptionRate" exactly; "unitType" would be treated as missing.
            builder.UnitType = XmlHelper.GetAttributeValue(node, "UnitType");
            builder.ConsumptionRate = XmlHelper.GetAttributeValue(node, "ConsumptionRate");
            // Runs on the raw attribute values before the builder resolves defaults, so names made
            // from the prefix are never validated.
            guardRef(builder);
            return builder.ToValuationOutput();
        }


        /// <summary>
        /// Checks 24 of the builder's values, one at a time and in this order; each failure
        /// produces its own log entry.
        /// </summary>
        private void guardRef(ValuationComponentDescriptor.Builder builder)
        {
            guardRef(builder.AcqusitionDate);
            guardRef(builder.AcqusitionType);
            guardRef(builder.Age);
            guardRef(builder.CapitalExpenditure);
            guardRef(builder.SPI);
            guardRef(builder.ConstructionDate);
            guardRef(builder.DailyDepreciation);
            guardRef(builder.FAClass);
            guardRef(builder.FASubClass);
            guardRef(builder.FarNumber);
            guardRef(builder.OpenWDV);
            guardRef(builder.Pattern);
            guardRef(builder.RUL);
            guardRef(builder.RV);
            guardRef(builder.ResidualPercentage);
            guardRef(builder.ResidualValue);
            guardRef(builder.UL);
            guardRef(builder.URR);
            guardRef(builder.Unit);
            guardRef(builder.ValuationDate);
            guardRef(builder.WDV);
            guardRef(builder.WorkInProgress);
            guardRef(builder.UnitType);
            guardRef(builder.ConsumptionRate);
            
        }

        /// <summary>
        /// Empty references and a missing validator are skipped. A rejected reference is logged as
        /// an error and nothing is thrown.
        /// </summary>
        private void guardRef(string cdiRef)
        {
            if (string.IsNullOrEmpty(cdiRef))
                return;

            if (_validateRef == null)
                return;

            if (!_validateRef(cdiRef))
            {
                // The message starts with a fixed identifier string, followed by the rejected
                // reference and the category label.
                var message = string.Format("{0}: Control with reference '{1}' is not found in '{2}'", "{FD554297-FA42-490d-A6C7-F534410A565C}", cdiRef, _categoryLabel);
                Logger.Error(message);
            }
        }


        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ValuationComponentDescriptorParser));
    }
}
