/*
 * Holds the column or field names for one asset component's valuation values, resolved once when
 * the object is built and then read-only. Names are gathered on the nested Builder, and
 * ToValuationOutput rejects an empty component name or description before calling the private
 * constructor. The constructor stores the prefix first, then resolves each name: a supplied
 * builder value is kept as is, and an empty one becomes the prefix plus a fixed suffix.
 * GetAllFields and GetAllPersistentFields return two fixed selections of those resolved names, and
 * ToString returns the description.
 */
using System;
using MyData.Components.Component;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Common.Xml;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// Describes the fields that hold the valuation values of an asset component
    /// </summary>
    public sealed class ValuationComponentDescriptor : IExtensionObject
    {
        


        #region Private properties



        /// <summary>
        /// Component name, description and prefix are copied from the builder unchanged; every
        /// other field holds a resolved name.
        /// </summary>
        private readonly string _componentName;
        private readonly string _description;
        private readonly string _prefix;
        /// <summary>
        /// These fields are never null or empty after construction, because getFieldName falls back
        /// to a non-empty literal suffix.
        /// </summary>
        private readonly string _age;
        private readonly string _rul;
        private readonly string _rv;
        private readonly string _wdv;
        private readonly string _ad;
        private readonly string _dailyDepreciation;
        private readonly string _residualValue;
        private readonly string _fairValue;
        private readonly string _farNumber;
        private readonly string _faClass;
        private readonly string _faSubClass;
        private readonly string _acqusitionDate;
        private readonly string _acqusitionType;
        private readonly string _valuationDate;
        private readonly string _openWdv;
        private readonly string _workInProgress;
        private readonly string _capitalExpenditure;
        private readonly string _unit;
        private readonly string _urr;
        private readonly string _spi;
        private readonly string _pattern;
        private readonly string _residualPercentage;
        private readonly string _ul;
        private readonly string _constructionDate;
        private readonly string _unitType;
        private readonly string _consumptionRate;




        #endregion

        #region Constructors



        /// <summary>
        /// Private, so instances come only through Builder.ToValuationOutput, which has already
        /// checked the component name and description.
        /// </summary>
        private ValuationComponentDescriptor(Builder builder)
        {
            _componentName = builder.ComponentName;
            _description = builder.Description;
            // _prefix must be set before any getFieldName call, since getFieldName reads Prefix;
            // assigning it later would leave every default name without its prefix.
            _prefix = builder.Prefix;
            // Example: with Prefix "Roof", an empty builder.Age resolves to "RoofAge", while
            // builder.Age "MyAge" stays "MyAge" with no prefix added.
            _age = getFieldName(builder.Age,"Age");
            _rul = getFieldName(builder.RUL , "RUL");
            _rv = getFieldName(builder.RV , "RV");
            _wdv = getFieldName(builder.WDV , "WDV");
            _ad = getFieldName(builder.AD , "AD");
            _dailyDepreciation = getFieldName(builder.DailyDepreciation , "DailyDep");
            _residualValue = getFieldName(builder.ResidualValue, "ResidualValue");
            _fairValue = getFieldName(builder.FairValue, "FairValue");
            _farNumber = getFieldName(builder.FarNumber, "Far");
            _faClass = getFieldName(builder.FAClass, "FAClass");
            _faSubClass = getFieldName(builder.FASubClass, "FASubclass");
            _acqusitionDate = getFieldName(builder.AcqusitionDate, "DateAcquisition");
            _acqusitionType = getFieldName(builder.AcqusitionType, "AcquisitionType");
            // Several suffixes differ from the property names, e.g. ValuationDate defaults to
            // prefix + "ValDate" and OpenWDV to prefix + "WdvAtValuationOpen".
            _valuationDate = getFieldName(builder.ValuationDate, "ValDate");
            _openWdv = getFieldName(builder.OpenWDV, "WdvAtValuationOpen");
            _workInProgress = getFieldName(builder.WorkInProgress, "WIP");
            _capitalExpenditure = getFieldName(builder.CapitalExpenditure, "Capex"); 
            _unit = getFieldName(builder.Unit, "Unit");
            _urr = getFieldName(builder.URR, "URR");
            _spi = getFieldName(builder.SPI , "SPI");
            _pattern = getFieldName(builder.Pattern, "Pattern");
            // ResidualPercentage defaults to prefix + "Residual", which is a different name from
            // ResidualValue's prefix + "ResidualValue".
            _residualPercentage = getFieldName(builder.ResidualPercentage, "Residual");
            _ul = getFieldName(builder.UL, "UL");
            // ConstructionDate defaults to prefix + "DateBuilt", not to a name that matches the
            // property.
            _constructionDate = getFieldName(builder.ConstructionDate, "DateBuilt");
            _unitType = getFieldName(builder.UnitType, "UnitType");
            _consumptionRate = getFieldName(builder.ConsumptionRate, "ConsumptionRate");
        }



        #endregion

        #region Public properties

        public string ComponentName
        {
            get { return _componentName; }
        }


        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Returned as given to the builder, so it can be null or empty; in that case every
        /// defaulted name is the bare suffix.
        /// </summary>
        public string Prefix
        {

            get { return _prefix; }
        }

        public string Age
        {
            get { return _age; }
        }

        public string RUL
        {
            get { return _rul; }
        }

        public string RV
        {
            get { return _rv; }
        }

        public string WDV
        {
            get { return _wdv; }
        }

        public string AD
        {
            get { return _ad; }
        }

        public string DailyDepreciation
        {
            get { return _dailyDepreciation; }
        }

        public string ResidualValue
        {
            get { return _residualValue; }
        }


        public string ConsumptionRate
        {
            get { return _consumptionRate; }
        }
        public string FarNumber
        {
            get { return _farNumber; }
        }

        public string FairValue
        {
            get { return _fairValue; }
        }

        public string FAClass
        {
            get { return _faClass; }
        }

        public string FASubClass
        {
            get { return _faSubClass; }
        }

        public string AcqusitionDate
        {
            get { return _acqusitionDate; }
        }
        public string AcqusitionType
        {
            get { return _acqusitionType; }
        }

        public string ValuationDate
        {
            get { return _valuationDate; }
        }
        public string OpenWDV
        {
            get { return _openWdv; }
        }

        public string WorkInProgress
        {
            get { return _workInProgress; }
        }
        public string CapitalExpenditure
        {
            get { return _capitalExpenditure; }
        }
        public string Unit
        {
            get { return _unit; }
        }
        public string URR
        {
            get { return _urr; }
        }
        /// <summary>
        /// Holds the name resolved from Builder.SPI, whose default suffix is "SPI".
        /// </summary>
        public string Spi
        {
            get { return _spi; }
        }
        public string Pattern
        {
            get { return _pattern; }
        }
        public string ResidualPercentage
        {
            get { return _residualPercentage; }
        }
        public string UL
        {
            get { return _ul; }
        }
        public string ConstructionDate
        {
            get { return _constructionDate; }
        }
        public string UnitType
        {
            get { return _unitType; }
        }

        /// <summary>
        /// Resolves one name: a non-null, non-empty supplied value wins untouched, otherwise the
        /// prefix is joined to the default suffix.
        /// </summary>
        private string getFieldName(string fieldValue, string defaultValue)
        {
            if (!String.IsNullOrEmpty(fieldValue))
                return fieldValue;
            // C# concatenation treats a null Prefix as an empty string, so a null prefix gives
            // e.g. "Age" rather than throwing.
            return Prefix + defaultValue;
        }


        /// <summary>
        /// Gets all fields that defined in this attributes
        /// </summary>
        /// <returns></returns>
        public string[] GetAllFields()
        {
            // Builds a new array of 23 resolved names in this fixed order on every call. Names
            // that resolve to the same string are not merged.
            List<string> fields = new List<string>();
            fields.Add(AcqusitionDate);
            fields.Add(AcqusitionType);
            fields.Add(Age);
            fields.Add(CapitalExpenditure);
            fields.Add(Spi);
            fields.Add(ConstructionDate);
            fields.Add(DailyDepreciation);
            fields.Add(FAClass);
            fields.Add(FarNumber);
            fields.Add(FASubClass);
            fields.Add(Pattern);
            fields.Add(ResidualPercentage);
            fields.Add(ResidualValue);
            fields.Add(FairValue);
            fields.Add(RUL);
            fields.Add(RV);
            fields.Add(AD);
            fields.Add(UL);
            fields.Add(Unit);
            fields.Add(URR);
            fields.Add(ValuationDate);
            fields.Add(WDV);
            fields.Add(WorkInProgress);
            return fields.ToArray();
        }

        /// <summary>
        /// Returns 15 names, each of which also appears in GetAllFields. Age, RUL, RV, WDV, AD,
        /// DailyDepreciation, ResidualValue and Unit are left out of this set.
        /// </summary>
        public string[] GetAllPersistentFields()
        {
            List<string> fields = new List<string>();
            fields.Add(AcqusitionDate);
            fields.Add(AcqusitionType);
            fields.Add(CapitalExpenditure);
            fields.Add(Spi);
            fields.Add(ConstructionDate);
            fields.Add(FAClass);
            fields.Add(FarNumber);
            fields.Add(FASubClass);
            fields.Add(Pattern);
            fields.Add(ResidualPercentage);
            fields.Add(FairValue);
            fields.Add(UL);
            fields.Add(URR);
            fields.Add(ValuationDate);
            fields.Add(WorkInProgress);
            return fields.ToArray();
        }

        /// <summary>
        /// Non-empty for any instance made through the builder, since ToValuationOutput rejects an
        /// empty description.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }

        #endregion

        /// <summary>
        /// A mutable collector: set the properties, then call ToValuationOutput. Any name left null
        /// or empty means "use prefix plus default suffix".
        /// </summary>
        public class Builder
        {

            #region Properties

            public string ComponentName { get; set; }
            public string Description { get; set; }

            public string Prefix { get; set; }
            public string Age { get; set; }
            public string RUL { get; set; }
            public string RV { get; set; }
            public string WDV { get; set; }
            public string DailyDepreciation { get; set; }
            public string ResidualValue { get; set; }
            public string AD { get; set; }
            public string FairValue { get; set; }
            public string FairValueClass { get; set; }
            public string FarNumber { get; set; }
            public string FAClass { get; set; }
            public string FASubClass { get; set; }
            public string ConstructionDate { get; set; }
            public string AcqusitionDate { get; set; }
            public string AcqusitionType { get; set; }
            public string ValuationDate { get; set; }
            public string OpenWDV { get; set; }
            public string Unit { get; set; }
            public string URR { get; set; }
            public string SPI { get; set; }
            public string Pattern { get; set; }
            public string ResidualPercentage { get; set; }
            public string UL { get; set; }
            public string WorkInProgress { get; set; }
            public string CapitalExpenditure { get; set; }
            public string UnitType { get; set; }
            public string ConsumptionRate { get; set; }

            #endregion


            /// <summary>
            /// Checks only the component name and description; prefix and field names may be
            /// missing. Every call creates a new descriptor from the current values, so changing
            /// the builder afterwards does not alter descriptors already built.
            /// </summary>
            public ValuationComponentDescriptor ToValuationOutput()
            {

                
                // IsNullOrEmpty lets a whitespace-only name through.
                if (String.IsNullOrEmpty(ComponentName))
                {
                    throw new ArgumentException("Component name can not be empty.");
                }

                if (String.IsNullOrEmpty(Description))
                {
                    throw new ArgumentException("Description can not be empty.");
                }


                return new ValuationComponentDescriptor(this);
            }



        }
    }
}
