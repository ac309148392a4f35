/*
 * Builds the metadata for one asset category and the validation rules applied to its data rows.
 * The constructor only stores the table name, display name, XML file names and category
 * attributes, and queues four associated lists; ApplyCustomisation must be called afterwards to
 * relabel and show or hide the core fields, tag them for the Standard tab, register validators,
 * bind the zone combo box and load each queued list from its view and database XML. Validators are
 * built per valuation component from ValuationOutputs by nesting small IValidator wrappers:
 * PredicateValidator runs a predicate against a DataRow, while FieldChangeValidator,
 * InRevalPhaseValidator, PreRequisiteValidator and OrValidator decide whether, and in which
 * combination, inner rules run. Most predicates compare a row's Original and current versions and
 * test dates against the current financial year read from the shared FinancialYearHelper.Instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using MyData.Resource;
using MyData.Util;
using log4net;
using Cysalix.Common.Util;
using MyData.Data;
using MyData.Components.Component;
using System.Xml;
using MyData.Components.Services;
using MyData.Components.Validation;
using Cysalix.Data.ComboBox.Data;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// Instances compare equal and hash by Identifier alone, so two category objects with different
    /// files or display names but the same Identifier are treated as the same category.
    /// </summary>
    public class AssetCategoryMetadata : Metadata, IAssetCategoryMetadata, IMetadata
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetCategoryMetadata));

        /// <summary>
        /// Identifiers of combo box collections that fields can be bound to; ApplyCustomisation
        /// binds Zone to the zone field.
        /// </summary>
        public static class Constants
        {
            public static class CollectionIdentifiers
            {
                public static readonly ComboBoxCollectionIdentifier Zone = new ComboBoxCollectionIdentifier("globalZone");
                public static readonly ComboBoxCollectionIdentifier FinancialClass = new ComboBoxCollectionIdentifier("financialClassCollection");
            }
        }

        /// <summary>
        /// DB_File and GUI_File are set only by the constructor, because their setters are private.
        /// </summary>
        public string DB_File { get; private set; }
        public string GUI_File { get; private set; }

        /// <summary>
        /// Associated lists queued by the constructor; they become metadata only when
        /// ApplyCustomisation walks this list, in the order the entries were added.
        /// </summary>
        private readonly List<MDListDetails> mdListDetails = new List<MDListDetails>();

        /// <summary>
        /// Nothing is loaded or parsed here: the arguments are copied into DataMetadata and
        /// UIMetadata inherited from Metadata, and the four associated lists are only queued, so
        /// the object is incomplete until ApplyCustomisation runs.
        /// </summary>
        public AssetCategoryMetadata(string assetName, string labelName, string dbFile, string guiFile, [Optional] string xmlModule, [Optional] string xmlParent, [Optional] string xmlCategoryType, [Optional] string xml_categoryHelpString, [Optional] string xmlAspec, [Optional] string xmlAdac, [Optional] string xmlValuationType)
        {

            DataMetadata.TableName = assetName;
            UIMetadata.DisplayName = labelName;

            DB_File = dbFile;
            GUI_File = guiFile;
            UIMetadata.CategoryModules = xmlModule;
            UIMetadata.CategoryParent = xmlParent;
            UIMetadata.CategoryType = xmlCategoryType;
            UIMetadata.CategoryHelpString = xml_categoryHelpString;
            UIMetadata.ASPECMapping = xmlAspec;
            UIMetadata.ADACMapping = xmlAdac;
            UIMetadata.ValuationType = xmlValuationType;

            // Each entry pairs a view XML resource name with a database XML resource name; the
            // Title becomes the display name of the list built from them.
            mdListDetails.Add(new MDListDetails
            {
                Title = "Depr. Schedule",
                GuiXml = "GUITaxation.FormView.xml",
                DbXml = "System.Taxation.xml",
            });

            mdListDetails.Add(new MDListDetails
            {
                Title = "Risk Management",
                GuiXml = "GUIRisks.FormView.xml",
                DbXml = "System.Risks.xml",
            });

            mdListDetails.Add(new MDListDetails
            {
                Title = "Treatments",
                GuiXml = "GUITreatments.FormView.xml",
                DbXml = "System.Treatments.xml",
            });
            
            mdListDetails.Add(new MDListDetails
            {
                Title = "Assessments",
                GuiXml = "GUIAssessments.FormView.xml",
                DbXml = "System.Assessments.xml",
            });

        }

        /// <summary>
        /// Appends the rule suffix straight onto the component name with no separator, e.g.
        /// component name "Roof" and "-has_change_rule1" give "Roof-has_change_rule1", so the same
        /// rule gets a distinct id for each component.
        /// </summary>
        public static string GetComponentRuleId(ValuationComponentDescriptor componentDescriptor, string ruleId)
        {
            return componentDescriptor.ComponentName + ruleId;
        }

        /// <summary>
        /// Customises AssetCategoryMetadata for each individual assets
        /// </summary>
        /// <param name="xmlResourceService"> </param>
        /// <param name="builderService"> </param>
        public void ApplyCustomisation(IXmlResourceService xmlResourceService, IControlBuilderService builderService)
        {
            // Field labels, internal flags and tab tags are applied before validators are
            // registered; assetID, assetName and zone are used without a presence check, so a
            // table lacking any of them fails here.
            setDescriptions();
            setIsInternal();
            setTabTags();

            addCustomValidations();

            // Binds the zone field to the collection named in
            // Constants.CollectionIdentifiers.Zone, so its combo box draws its items from that
            // collection.
            getMutableFieldItem("zone").SetComboBoxCollectionIdentifier(Constants.CollectionIdentifiers.Zone);

            // Load association MDList meta data
            foreach (MDListDetails mdDetails in mdListDetails)
            {
                // Each queued list is loaded from its own view and database documents and added to
                // this metadata in queue order.
                IMetadata mdMetadata = createMDListMetadata(xmlResourceService, builderService, mdDetails.GuiXml, mdDetails.DbXml, mdDetails.Title);
                AddMDListMetadata(mdMetadata);
            }

            // Set only here, so IsPmMetreSupported reads false until ApplyCustomisation has run;
            // afterwards it holds whatever ContainsMDList reports for "Status" once the queued
            // lists have been added.
            _isPmMetreSupported = ContainsMDList("Status");

        }

        /// <summary>
        /// Builds a separate Metadata object for one associated list: both XML documents come from
        /// the resource service, the title becomes its display name, then the decorator runs over
        /// the database and view documents before the view parser runs on the same object.
        /// </summary>
        private IMetadata createMDListMetadata(IXmlResourceService xmlResourceService, IControlBuilderService builderService, string guiXmlName, string dbXmlName, string title)
        {
            Metadata metadata = new Metadata();

            // View and database documents are fetched by XmlType, so the same resource name could
            // resolve differently for each type.
            XmlDocument guiXmlDocument = xmlResourceService.GetDocument(XmlType.View, guiXmlName);
            XmlDocument dbXmlDocument = xmlResourceService.GetDocument(XmlType.Database, dbXmlName);

            metadata.UIMetadata.DisplayName = title;

            new MetadataXmlDecorator(metadata, dbXmlDocument, guiXmlDocument).Decorate();
            new GuiXmlParser(guiXmlDocument, metadata, xmlResourceService, builderService).Parse();

            return metadata;
        }

        /// <summary>
        /// The as cast yields null when the field item is not an IMutableFieldItem, which is why
        /// the opening WDV loops test the result for null before using it.
        /// </summary>
        private IMutableFieldItem getMutableFieldItem(string refName)
        {
            return DataMetadata.GetFieldItem(refName) as IMutableFieldItem;
        }

        /// <summary>
        /// Customises metdata for each individual assets, linking them to thier RefName i.e. customizes the control itself e.g. its label, and toggles whether its internal or in back of house. 
        /// </summary>
        private void setDescriptions()
        {
            // These three labels are set without a ContainsField check, unlike the two period date
            // fields below.
            getMutableFieldItem("assetID").SetDescription("Asset ID");
            getMutableFieldItem("assetName").SetDescription("Asset Name");
            getMutableFieldItem("zone").SetDescription("Zone");

            // The financial period start date is optional per table; when it is absent only an
            // error is logged and customisation continues.
            if (DataMetadata.ContainsField("financialPeriodStartDate"))
            {
                getMutableFieldItem("financialPeriodStartDate").SetDescription("Financial Year Start Date");
            }
            else
            {
                // A missing field is only logged here, and setIsInternal skips the same field
                // when it is missing.
                logger.ErrorFormat("Can not get financialPeriodStartDate from table " + DataMetadata.TableName);
            }

            // Same optional handling as the start date: a table without valuationPeriodEndDate
            // keeps going after the error is logged.
            if (DataMetadata.ContainsField("valuationPeriodEndDate"))
            {
                getMutableFieldItem("valuationPeriodEndDate").SetDescription("Date and Time of Valuation Calculations");
            }
            else
            {
                logger.ErrorFormat("Can not get valuationPeriodEndDate from table " + DataMetadata.TableName);
            }

            // Each valuation component labels its opening WDV field from its Description, e.g. a
            // component described as "Structure" gets "Structure Opening WDV".
            foreach (ValuationComponentDescriptor componentDescriptor in ValuationOutputs)
            {
                IMutableFieldItem openWDVField = getMutableFieldItem(componentDescriptor.OpenWDV);

                // Currently asset types Rr and Ro do not have openWDV and dateOpenWDV fields
                if (openWDVField == null)
                {
                    // Logged at debug level, not error, because a component without this field is
                    // an expected case here.
                    logger.DebugFormat("OpenWDV field '{0}' not found in '{1}'", componentDescriptor.OpenWDV, Identifier);
                    continue;
                }

                openWDVField.SetDescription(string.Format("{0} Opening WDV", componentDescriptor.Description));
            }
        }

        /// <summary>
        /// Mirrors setDescriptions field for field: the three identity fields are made visible (not
        /// internal), while the two period dates and each component's opening WDV field are marked
        /// internal, with the same presence checks so missing fields are skipped.
        /// </summary>
        private void setIsInternal()
        {
            getMutableFieldItem("assetID").SetIsInternal(false);
            getMutableFieldItem("assetName").SetIsInternal(false);
            getMutableFieldItem("zone").SetIsInternal(false);
            if (DataMetadata.ContainsField("financialPeriodStartDate"))
            {
                getMutableFieldItem("financialPeriodStartDate").SetIsInternal(true);
            }
            if (DataMetadata.ContainsField("valuationPeriodEndDate"))
            {
                getMutableFieldItem("valuationPeriodEndDate").SetIsInternal(true);
            }

            foreach (ValuationComponentDescriptor componentDescriptor in ValuationOutputs)
            {
                IMutableFieldItem openWDVField = getMutableFieldItem(componentDescriptor.OpenWDV);

                // Currently asset types Rr and Ro do not have openWDV and dateOpenWDV fields
                if (openWDVField == null)
                {
                    logger.DebugFormat("OpenWDV field '{0}' not found in '{1}'", componentDescriptor.OpenWDV, Identifier);
                    continue;
                }

                openWDVField.SetIsInternal(true);
            }


        }

        /// <summary>
        /// Puts the three identity fields under the "Standard" tab; these use GetFieldItem
        /// directly, since tagging needs no mutable cast.
        /// </summary>
        private void setTabTags()
        {
            DataMetadata.AddFieldItemTabTag("Standard", DataMetadata.GetFieldItem("assetID"));
            DataMetadata.AddFieldItemTabTag("Standard", DataMetadata.GetFieldItem("assetName"));
            DataMetadata.AddFieldItemTabTag("Standard", DataMetadata.GetFieldItem("zone"));
        }

        #region Custom Validations

        /// <summary>
        /// Each helper loops over ValuationOutputs and registers rules on DataMetadata, so the
        /// order of these calls is the order in which their validators are added.
        /// </summary>
        private void addCustomValidations()
        {
            addAcquisitionTypeValidators();
            addAcquisitionDateValidators();
            addValuationDateValidators();
            addDateBuiltValidators();
            addAssetIdValidators();
            addSpiValidators();
        }

        /// <summary>
        /// Added only for components whose construction date and pattern fields both exist, as the
        /// validator reads both columns.
        /// </summary>
        private void addDateBuiltValidators()
        {
            foreach (ValuationComponentDescriptor componentDescriptor in ValuationOutputs)
            {
                //if the fields exist in the metadata, then add the Age Base Date Built appropriately
                if (DataMetadata.ContainsField(componentDescriptor.ConstructionDate) && DataMetadata.ContainsField(componentDescriptor.Pattern))
                {
                    addValidator(new AgeBaseDateBuiltNotEmptValidator(componentDescriptor.ConstructionDate, componentDescriptor.Pattern));
                }
            }
        }

        /// <summary>
        /// #19725: SPI must be between configured Matrix min and max
        /// </summary>
        private void addSpiValidators()
        {
            // Added only when both the SPI and pattern fields exist; the validator also rechecks
            // both columns on the row's table at validation time.
            foreach (ValuationComponentDescriptor componentDescriptor in ValuationOutputs)
            {
                //if the fields exist in the metadata, then add the SPI Out of Range Validator appropriately
                if (DataMetadata.ContainsField(componentDescriptor.Spi) && DataMetadata.ContainsField(componentDescriptor.Pattern))
                {
                    // One SPIWithinRangeValidator instance per component is registered and keeps
                    // the last error message it computed between calls.
                    var validator = new SPIWithinRangeValidator(componentDescriptor.Spi, componentDescriptor.Pattern);
                    addValidator(validator);
                }
            }
        }

        /// <summary>
        /// Builds the rules that govern a change of acquisition type for each component that has an
        /// acquisition date field.
        /// </summary>
        private void addAcquisitionTypeValidators()
        {
            foreach (ValuationComponentDescriptor componentDescriptor in ValuationOutputs)
            {
                #region aquisitionType validation
                // Components without an acquisition date field get no acquisition type rules at
                // all.
                if (DataMetadata.ContainsField(componentDescriptor.AcqusitionDate))
                {
                    // Each predicate reads only the first parameter, the acquisition date; the
                    // acquisition type is listed so it appears in the validator's Parameters.
                    var acqusitionDateEmptyPredicateValidator =
                        new PredicateValidator(currentNull, new[] { componentDescriptor.AcqusitionDate, componentDescriptor.AcqusitionType },
                                                                       "Can not change value.");
                    // Reading the original version is safe here because this sits inside a
                    // FieldChangeValidator, which returns before calling inner rules on rows that
                    // have no Original version.
                    var originalNullValidator =
                        new PredicateValidator(originalNull, new[] { componentDescriptor.AcqusitionDate, componentDescriptor.AcqusitionType },
                                                                     "Can not change value.");
                    // Passes when the original acquisition date is empty or on or after the row's
                    // financialPeriodStartDate, and otherwise reports the closed financial year.
                    var originalDateInFYearValidator =
                        new PredicateValidator(originalDateInFYearPredicate, new[] { componentDescriptor.AcqusitionDate, componentDescriptor.AcqusitionType });
                    
                    // Using 'Or' since both needs to be unit testable
                    var or = new OrValidator(new[] { acqusitionDateEmptyPredicateValidator, originalNullValidator, originalDateInFYearValidator });

                    // 15165: At present when 'acquisitionType' is changed no changes are made to the values affecting the value of 'acquisitionDate' and 'valuationDate'.
                    var fieldChangeValidator = new FieldChangeValidator(componentDescriptor.AcqusitionType, or);

                    // The combined rule only runs when the acquisition type differs between the
                    // Original and current versions, and passes if the current date is empty, the
                    // original date is empty, or the original date is in an open year.
                    addValidator(fieldChangeValidator, GetComponentRuleId(componentDescriptor, "-has_change_rule1"));

                    var notEmpty = new RelatedFieldNotEmptyRuleValidator(DataMetadata.GetFieldItem(componentDescriptor.AcqusitionDate),
                                                                            DataMetadata.GetFieldItem(componentDescriptor.AcqusitionType));
                    addValidator(notEmpty);


                    // #16225: add validation to disallow changing from Split or Merge via edit
                    var errorMessage =
                        "Please use the Split or Merge Record Wizard to change Recognition Type to or from Asset Split or Asset Merge.";
                    // Fails a change into or out of "Asset Split" or "Asset Merge", and passes a
                    // change between any two other values.
                    var isSplitOrMergeValidator = new PredicateValidator(isSplitOrMerge, new[] { componentDescriptor.AcqusitionType }, errorMessage);
                    var splitOrMergeValidator = new FieldChangeValidator(componentDescriptor.AcqusitionType, isSplitOrMergeValidator);
                    // Registered under its own per-component id, distinct from the first
                    // acquisition type rule.
                    addValidator(splitOrMergeValidator, GetComponentRuleId(componentDescriptor, "-has_change_rule2"));

                }
                #endregion
            }

        }

        /// <summary>
        /// Builds the rules that govern a change of the acquisition date for each component that
        /// has an acquisition date field.
        /// </summary>
        private void addAcquisitionDateValidators()
        {

            foreach (ValuationComponentDescriptor componentDescriptor in ValuationOutputs)
            {
                #region acquisitionDate validation
                if (DataMetadata.ContainsField(componentDescriptor.AcqusitionDate))
                {
                    // A changed acquisition date is rejected when its original value lies before
                    // the row's financialPeriodStartDate; an empty original passes.
                    var setPreviousFinancalYearPredicate =
                        new PredicateValidator(originalDateInFYearPredicate, new[] { componentDescriptor.AcqusitionDate });
                    var fieldChangeValidator = new FieldChangeValidator(componentDescriptor.AcqusitionDate, setPreviousFinancalYearPredicate);
                    addValidator(fieldChangeValidator);

                    var relatedFieldNotEmptyRuleValidator = new RelatedFieldNotEmptyRuleValidator(DataMetadata.GetFieldItem(componentDescriptor.URR),
                                                                            DataMetadata.GetFieldItem(componentDescriptor.AcqusitionDate));
                    addValidator(relatedFieldNotEmptyRuleValidator);

                    // A changed acquisition date must fall within the range computed by
                    // currDateInFinancialYear from the financial year, the split date and the
                    // valuation period end date.
                    var predicateValidator = new PredicateValidator(currDateInFinancialYear, new[] { componentDescriptor.AcqusitionDate });
                    fieldChangeValidator = new FieldChangeValidator(componentDescriptor.AcqusitionDate, predicateValidator);
                    addValidator(fieldChangeValidator);

                    // Not wrapped in FieldChangeValidator, because added rows have no Original
                    // version and would skip every change rule; the predicate itself limits the
                    // check to added rows.
                    var currDateInFinancialYearNewAssetValidator = new PredicateValidator(currDateInFinancialYearNewAsset, new[] { componentDescriptor.AcqusitionDate });
                    addValidator(currDateInFinancialYearNewAssetValidator);

                    // 18041: both must be the same date
                    if (DataMetadata.ContainsField(componentDescriptor.AcqusitionDate) &&
                        DataMetadata.ContainsField(componentDescriptor.ValuationDate))
                    {
                        // The message uses each field's Description, so it shows the labels the
                        // user sees rather than the ref names.
                        var fieldItem = DataMetadata.GetFieldItem(componentDescriptor.AcqusitionDate);
                        var valItem = DataMetadata.GetFieldItem(componentDescriptor.ValuationDate);
                        var msg = string.Format("When '{0}' is changed, '{1}' must be the same date.", fieldItem.Description, valItem.Description);
                        // fieldsEquals requires the current acquisition date and valuation date
                        // values to be equal.
                        var fieldsEqualPredicate = new PredicateValidator(fieldsEquals, new[] { componentDescriptor.AcqusitionDate, componentDescriptor.ValuationDate }, msg);
                        var acqDateHasChange = new FieldChangeValidator(componentDescriptor.AcqusitionDate, fieldsEqualPredicate);

                        addValidator(acqDateHasChange);
                    }
                    #region #18292 Financial year change 20/12/2012
                    // try to change the acquisitionDate - T0.11
                    var acqDatePredicateValidator = new PredicateValidator(equals30JunePredicate, new[] { componentDescriptor.AcqusitionDate });
                    // Only during the revaluation adjustment phase, a changed acquisition date
                    // must equal the current financial year end date.
                    var acqFieldChangeValidator = new FieldChangeValidator(componentDescriptor.AcqusitionDate, acqDatePredicateValidator);
                    var inRevalPhaseValidator = new InRevalPhaseValidator(acqFieldChangeValidator);
                    addValidator(inRevalPhaseValidator);

                    #endregion

                }
                #endregion
            }
        }

        /// <summary>
        /// Builds the valuation date rules for every component; unlike the acquisition date rules,
        /// these are not gated on the acquisition date field existing.
        /// </summary>
        private void addValuationDateValidators()
        {
            foreach (ValuationComponentDescriptor componentDescriptor in ValuationOutputs)
            {
                #region add validation for Valuation Date

                // Valuation Date is the greater of URR Date or Valuation Date
                var relatedFieldNotEmptyRuleValidator = new RelatedFieldNotEmptyRuleValidator(DataMetadata.GetFieldItem(componentDescriptor.URR),
                                                                            DataMetadata.GetFieldItem(componentDescriptor.ValuationDate));
                addValidator(relatedFieldNotEmptyRuleValidator);

                // The range predicate reads only the first parameter; "splitDate" is listed
                // because the predicate reads that column too, so it appears in the validator's
                // Parameters.
                var predicateValidator = new PredicateValidator(currDateInFinancialYear, new[] { componentDescriptor.ValuationDate, "splitDate" });
                var fieldChangeValidator = new FieldChangeValidator(componentDescriptor.ValuationDate, predicateValidator);
                addValidator(fieldChangeValidator);

                // For each listed input field that exists, a change to any of its user input
                // parameters requires the valuation date to pass
                // FieldChanged_ValuationDateNotInPreviousYear; missing fields are skipped inside
                // the helper.
                addFieldChangedRuleFor(componentDescriptor.URR, componentDescriptor.ValuationDate, componentDescriptor.ToString());
                addFieldChangedRuleFor(componentDescriptor.Unit, componentDescriptor.ValuationDate, componentDescriptor.ToString());
                addFieldChangedRuleFor(componentDescriptor.Pattern, componentDescriptor.ValuationDate, componentDescriptor.ToString());
                addFieldChangedRuleFor(componentDescriptor.Spi, componentDescriptor.ValuationDate, componentDescriptor.ToString());
                addFieldChangedRuleFor(componentDescriptor.UL, componentDescriptor.ValuationDate, componentDescriptor.ToString());
                addFieldChangedRuleFor(componentDescriptor.ConstructionDate, componentDescriptor.ValuationDate, componentDescriptor.ToString());
                addFieldChangedRuleFor(componentDescriptor.ResidualPercentage, componentDescriptor.ValuationDate, componentDescriptor.ToString());

                // During the revaluation adjustment phase, a changed valuation date must equal the
                // current financial year end date.
                var valuationDatePredicateValidator = new PredicateValidator(equals30JunePredicate, new[] { componentDescriptor.ValuationDate });
                var valuationDateFieldChange = new FieldChangeValidator(componentDescriptor.ValuationDate, valuationDatePredicateValidator);
                var inRevalPhaseValidator = new InRevalPhaseValidator(valuationDateFieldChange);
                addValidator(inRevalPhaseValidator);

                var acqusitionDateNotEmpty = new RelatedFieldNotEmptyRuleValidator(DataMetadata.GetFieldItem(componentDescriptor.ValuationDate),
                                                                    DataMetadata.GetFieldItem(componentDescriptor.AcqusitionDate));
                addValidator(acqusitionDateNotEmpty);


                //11537: ValuationDate cannot be changed if less than original ValDate
                //19740: Validation doesn't work when original ValDate is null and changes to ValuationDate
                var valuationGreaterThanOrEqualPredicate = new PredicateValidator(isValDateGreaterThanEqualToCurrentValDate, new[] { componentDescriptor.ValuationDate });
                // Registered with its own per-component id; the predicate also runs the financial
                // year range check before comparing the new date with the latest earlier date.
                addValidator(new FieldChangeValidator(componentDescriptor.ValuationDate, valuationGreaterThanOrEqualPredicate),
                             GetComponentRuleId(componentDescriptor, "-has_valuation_date_rule1"));

                // Revaluation phase rules for the same input fields except the residual
                // percentage: when the phase is active, the acquisition date is set and an input
                // changed, the valuation date must equal the year end date.
                addRevalPhaseValuationFieldChangedRulesFor(componentDescriptor.URR, componentDescriptor.ValuationDate, componentDescriptor.AcqusitionDate, componentDescriptor.ToString());
                addRevalPhaseValuationFieldChangedRulesFor(componentDescriptor.Unit, componentDescriptor.ValuationDate, componentDescriptor.AcqusitionDate, componentDescriptor.ToString());
                addRevalPhaseValuationFieldChangedRulesFor(componentDescriptor.Pattern, componentDescriptor.ValuationDate, componentDescriptor.AcqusitionDate, componentDescriptor.ToString());
                addRevalPhaseValuationFieldChangedRulesFor(componentDescriptor.Spi, componentDescriptor.ValuationDate, componentDescriptor.AcqusitionDate, componentDescriptor.ToString());
                addRevalPhaseValuationFieldChangedRulesFor(componentDescriptor.UL, componentDescriptor.ValuationDate, componentDescriptor.AcqusitionDate, componentDescriptor.ToString());
                addRevalPhaseValuationFieldChangedRulesFor(componentDescriptor.ConstructionDate, componentDescriptor.ValuationDate, componentDescriptor.AcqusitionDate, componentDescriptor.ToString());


                #endregion

            }
        }

        /// <summary>
        /// Registers a rule for one input field that passes at once unless all three preconditions
        /// hold (revaluation phase active, acquisition date not empty, at least one user input
        /// parameter of the field changed), and then requires the applied rule field to equal the
        /// current financial year end date.
        /// </summary>
        private void addRevalPhaseValuationFieldChangedRulesFor(string changedField_ref, string appliedRuleField_ref,string acquisitionDate_ref, string componentName)
        {
            //if the field doesn't exist then don't add the validator
            if (!DataMetadata.ContainsField(changedField_ref))
            {
                // Fields absent from this table get no rule, so callers can pass every possible
                // input field.
                return;
            }

            // isInRevalPhase ignores its parameter; appliedRuleField_ref is passed only so the
            // validator has one.
            var isInRevalPhaseValidator = new PredicateValidator(isInRevalPhase, new[] { appliedRuleField_ref });
            var acqDateNotEmpty = new PredicateValidator(currentNotNull, new[] { acquisitionDate_ref });
            var endDate30June = new PredicateValidator(equals30JunePredicate, new[] { appliedRuleField_ref});

            // Each user input parameter of the changed field becomes its own change check, and
            // these are OR-ed below so a change to any one of them counts.
            var userInputParameters = DataMetadata.GetUserInputParameters(changedField_ref)
                .Select(parameter => new PredicateValidator(fieldChanged, new[] { parameter }))
                .Cast<IValidator>()
                .ToList();

            // An empty list is only logged here; the OrValidator constructor below then throws
            // ArgumentException for it, so customisation stops at this field.
            if(userInputParameters.Count() == 0)
            {
                logger.Error(string.Format("{0} [{1}] must have at least 1 validator.", componentName, changedField_ref));
            }

            var isAnyUserInputFieldChanged = new OrValidator(userInputParameters);

            var shouldInvokeInRevalPhaseValidator = new List<IValidator>
                                              {
                                                  isInRevalPhaseValidator,
                                                  acqDateNotEmpty,
                                                  isAnyUserInputFieldChanged,
                                              };

            // PreRequisiteValidator checks the preconditions in list order and stops at the first
            // that fails, so the later checks are skipped.
            var preRequisites = new PreRequisiteValidator(endDate30June, shouldInvokeInRevalPhaseValidator);

            addValidator(preRequisites);
        }

        /// <summary>
        /// Registers a rule for one input field: when any of its user input parameters changed, the
        /// valuation date must pass FieldChanged_ValuationDateNotInPreviousYear; otherwise the rule
        /// passes.
        /// </summary>
        private void addFieldChangedRuleFor(string changedField_ref, string valuationDate_ref, string componentName)
        {
            //if the field doesn't exist then don't add the validator
            if (!DataMetadata.ContainsField(changedField_ref))
            {
                return;
            }

            var valDateReasonableCheck = new PredicateValidator(FieldChanged_ValuationDateNotInPreviousYear, new[] { valuationDate_ref });
            var userInputParameters = DataMetadata.GetUserInputParameters(changedField_ref)
                                                    .Select(parameter => new PredicateValidator(fieldChanged, new[] { parameter }))
                                                    .Cast<IValidator>()
                                                    .ToList();

            // As in the revaluation variant, an empty parameter list is logged and then makes the
            // OrValidator constructor throw.
            if(!userInputParameters.Any()){
                logger.Error(string.Format("{0} [{1}] must have at least 1 validator.", componentName, changedField_ref));
            }

            var isAnyUserInputFieldChanged = new OrValidator(userInputParameters);

            var shouldInvokeValidators = new List<IValidator>{isAnyUserInputFieldChanged};
            var preRequisiteValidator = new PreRequisiteValidator(valDateReasonableCheck, shouldInvokeValidators);

            addValidator(preRequisiteValidator);
        }

        /// <summary>
        /// assetID must be a string field, because both validators throw ArgumentException from
        /// their constructors otherwise.
        /// </summary>
        private void addAssetIdValidators()
        {
            //cache fieldItem as it will be used multiple times in calls to addValidator() here.
            var fieldItem = DataMetadata.GetFieldItem("assetID");
            var notEmptyValidator = new StringFieldNotEmptyValidator(fieldItem);
            addValidator(notEmptyValidator);
            var notContainInvalidChars = new NotContainInvalidCharactersValidator(fieldItem);
            // InvalidChars must be set before the validator runs, since Validate and ErrorMessage
            // both read it; here it takes the set from FileHelper.InvalidWindowsFileChars.
            notContainInvalidChars.InvalidChars = FileHelper.InvalidWindowsFileChars;
            addValidator(notContainInvalidChars);
        }

        /// <summary>
        /// Adds validator for current asset types.
        /// </summary>
        /// <param name="validator"></param>
        private void addValidator(IValidator validator)
        {
            // Rules registered through this overload all share the empty id; rules that must be
            // told apart use the overload that takes an id.
            DataMetadata.AddValidation(validator, "");
        }

        /// <summary>
        /// Adds validator for current asset types.
        /// </summary>
        /// <param name="validator"></param>
        /// <param name="id"></param>
        private void addValidator(IValidator validator, string id)
        {
            // Used for rules that need a named id, which GetComponentRuleId makes unique per
            // component.
            DataMetadata.AddValidation(validator, id);
        }
        #endregion

        #region static methods
        /// <summary>
        /// Returns the later of the row's split date and the most recent valuation date among the
        /// components that have an acquisition date, e.g. a split date one year after every
        /// component's valuation date wins.
        /// </summary>
        public static DateTime GetLatestValDateFromValuedComponents(DataRow dataRow,
                                                                    IAssetCategoryMetadata assetCategoryMetaData)
        {

            var splitDatetTime = DataSetHelper.GetPropertyValue<DateTime>(dataRow, "splitDate");

            // Components whose acquisition date is empty in this row are left out, so their
            // valuation dates are ignored.
            var validComponents = assetCategoryMetaData.ValuationOutputs
                                      .Where(valuationOutput => !assetCategoryMetaData.IsEmptyValuationComponent(dataRow, valuationOutput))
                                      .ToList();

            // With no valued component, the split date alone is the answer.
            if (validComponents.Count <= 0)
                return splitDatetTime;

            // Keyed by Description, so two components sharing a Description make ToDictionary
            // throw ArgumentException.
            var valueByComponents = validComponents.ToDictionary(component => component.Description,
                                                                 component =>
                                                                 DataSetHelper.GetPropertyValue<DateTime>(dataRow,
                                                                                                          component.
                                                                                                              ValuationDate));

            // Sorting descending and taking the first gives the largest valuation date; the
            // dictionary is never empty here because validComponents has at least one entry.
            var latestDate =
                valueByComponents.ToList().OrderByDescending(o => o.Value).Take(1).FirstOrDefault().Value;

            if (splitDatetTime > latestDate)
                return splitDatetTime;

            return latestDate;
        }

        /// <summary>
        /// Order matters: the financial year range check runs first and can fail even when the date
        /// is unchanged; only a changed value is then compared with the later of the split date and
        /// the original valuation date.
        /// </summary>
        private bool isValDateGreaterThanEqualToCurrentValDate(PredicateValidator validator, DataRow dataRow)
        {
            //#19897: Check valuation date valid in financial year
            var valDateInCurrentFinancialYear = currDateInFinancialYear(validator, dataRow);
            if(!valDateInCurrentFinancialYear)
                return false;

            // fieldChanged returns false for rows with no Original version, so added rows never
            // reach the originalNull call, which needs that version.
            var hasValuationDateChange = fieldChanged(validator, dataRow);
            if (hasValuationDateChange)
            {
                var originalInvalid = originalNull(validator, dataRow);
                var currentInvalid = currentNull(validator, dataRow);

                // Clearing a date that had an original value fails with its own message.
                if (!originalInvalid && currentInvalid)
                {
                    string msg = string.Format(
                        "Valuation date can not be left empty when previous Valuation date exists.");
                    validator.ErrorMessage = msg;

                    return false;
                }

                // Setting a date for the first time passes without any comparison to earlier
                // dates.
                if (originalInvalid && !currentInvalid)
                {
                    return true;
                }

                // At this point both original and current values are non-null, because two null
                // values count as unchanged, so the DateTime casts below have values to work on.
                string valDateRef = validator.Parameters.ElementAt(0);
                // The row must have an allowEqual column; its text decides whether an equal date
                // passes, and any text other than "false" in any case, including the empty text of
                // a null value, allows equality.
                var allowEqual = dataRow["allowEqual"].ToString();
                object targetValue = dataRow[valDateRef];
                var latestDate = GetLatestDate(dataRow, valDateRef);

                // A date strictly later than the latest earlier date passes; e.g. latest at day 10
                // and new date at day 11 passes, while day 9 fails with the message below.
                var valDateIsGreaterThanLatest = latestDate.CompareTo((DateTime)targetValue) < 0;
                if (valDateIsGreaterThanLatest)
                {
                    return true;
                }
                if (latestDate.CompareTo((DateTime)targetValue) == 0 && allowEqual.ToLower() != "false")
                {
                    return true;
                }
                string errMsg = string.Format("Selected Valuation date must be greater than or equal to date: {0}",
                                              latestDate.ToShortDateString());
                validator.ErrorMessage = errMsg;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the later of the split date, truncated to its date, and the original value of
        /// the field, which keeps its time of day; e.g. on the same day an original at 15:00 beats
        /// the split date at midnight.
        /// </summary>
        private DateTime GetLatestDate(DataRow dataRow, string fieldRef)
        {
            var splitDate = MDUtilities.ConvertToDateTime(dataRow["splitDate"]).Date;

            // Reading the Original version throws when the row has none; callers reach this only
            // after fieldChanged has confirmed that version exists.
            var originalValDate = dataRow[fieldRef, DataRowVersion.Original];
            // With no original value, the split date alone is the lower bound.
            if (originalValDate == null || originalValDate == DBNull.Value)
            {
                return splitDate;

            }
            var originalDt = (DateTime)originalValDate;

            if (splitDate > originalDt)
            {
                return splitDate;
            }

            return originalDt;
        }

        /// <summary>
        /// Passes when neither the original nor the current value is "Asset Split" or "Asset
        /// Merge", or when both are the same one of those two, and fails when either side is one of
        /// them and the other side differs.
        /// </summary>
        private bool isSplitOrMerge(PredicateValidator predicateValidator, DataRow datarow)
        {
            string splitString = "Asset Split";
            string mergeString = "Asset Merge";

            string refName = predicateValidator.Parameters.ElementAt(0);

            // Rows without an Original version fail here, but FieldChangeValidator returns true
            // for such rows before calling this predicate.
            if (!datarow.HasVersion(DataRowVersion.Original))
                return false;

            var original = datarow[refName, DataRowVersion.Original];
            var current = datarow[refName];

            // With an empty original, only a new value of Split or Merge fails.
            if (original == null || original == DBNull.Value)
            {
                return !(((string)current == splitString || (string)current == mergeString));
            }
            // With an empty current value, only an original of Split or Merge fails.
            if (current == null || current == DBNull.Value)
            {
                return !((string)original == splitString || (string)original == mergeString);
            }

            // These four checks reject a move from Split or Merge to anything else and a move from
            // anything else to Split or Merge.
            if ((string)original == splitString && (string)current != splitString) return false;
            if ((string)original == mergeString && (string)current != mergeString) return false;
            if ((string)current == splitString && (string)original != splitString) return false;
            if ((string)current == mergeString && (string)original != mergeString) return false;

            return true;
        }

        /// <summary>
        /// Ignores its arguments and reads the phase from FinancialYearHelper each time it is
        /// called, so a phase change takes effect without rebuilding validators.
        /// </summary>
        private bool isInRevalPhase(PredicateValidator predicateValidator, DataRow datarow)
        {
            return FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase;
        }

        /// <summary>
        /// Returns false for rows with no Original version, so added rows never count as changed.
        /// </summary>
        private bool fieldChanged(PredicateValidator predicateValidator, DataRow datarow)
        {
            var refName = predicateValidator.Parameters.ElementAt(0);

            if (!datarow.HasVersion(DataRowVersion.Original))
                return false;

            var original = datarow[refName, DataRowVersion.Original];
            var current = datarow[refName];

            // Compares with object Equals, so two DBNull values count as unchanged and boxed dates
            // compare by value.
            return !original.Equals(current);
        }

        /// <summary>
        /// True when every parameter's current value equals the first one's; the first is also
        /// compared with itself, and all-DBNull values count as equal.
        /// </summary>
        private bool fieldsEquals(PredicateValidator predicateValidator, DataRow row)
        {
            if (predicateValidator.Parameters.Count() < 2)
                throw new ArgumentException("There needs to be at least 2 fields to compare.");
            var first = row[predicateValidator.Parameters.ElementAt(0)];
            return predicateValidator.Parameters.Select(parameter => row[parameter]).All(first.Equals);
        }

        /// <summary>
        /// Used as a revaluation precondition, so the end date rule is skipped while the checked
        /// field is empty.
        /// </summary>
        private static bool currentNotNull(PredicateValidator predicateValidator, DataRow row)
        {
            return !currentNull(predicateValidator, row);
        }

        /// <summary>
        /// Reads only the first parameter's current value; both a null reference and DBNull count
        /// as empty.
        /// </summary>
        private static bool currentNull(PredicateValidator predicateValidator, DataRow row)
        {
            string refName = predicateValidator.Parameters.ElementAt(0);
            var obj = row[refName];
            return obj == null || obj == DBNull.Value;
        }
        
        /// <summary>
        /// Reading the Original version throws on a row that has none; each use here sits behind
        /// FieldChangeValidator or fieldChanged, which return early for such rows.
        /// </summary>
        private static bool originalNull(PredicateValidator predicateValidator, DataRow row)
        {
            string refName = predicateValidator.Parameters.ElementAt(0);
            var obj = row[refName, DataRowVersion.Original];
            return obj == null || obj == DBNull.Value;
        }

        /// <summary>
        /// Sets the closed-year message, naming the financial year of the original date, before
        /// returning, so the message is ready whenever the result is false.
        /// </summary>
        private static bool originalDateInFYearPredicate(PredicateValidator predicateValidator, DataRow row)
        {
            string refName = predicateValidator.Parameters.ElementAt(0);
            var obj = row[refName, DataRowVersion.Original];
            // An empty original value passes, since there is no earlier date to protect.
            if (obj == null || obj == DBNull.Value) return true;

            var dateTime = (DateTime)obj;
            predicateValidator.ErrorMessage = string.Format(
                "The '{0}' financial year has already been close. Can not change this value.",
                FinancialYearHelper.Instance.GetFinancialYear(dateTime));
            // Only original dates on or after the row's own financialPeriodStartDate may change.
            // Earlier dates belong to a closed year. A row without one is in the current year, as
            // the defaults of a new row (AssetDataRowHelper.SetDefaults) put it.
            return dateTime >= MDUtilities.ConvertToDateTime(row["financialPeriodStartDate"], FinancialYearHelper.Instance.CurrentStartDate);
        }

        /// <summary>
        /// Computes the allowed range from the current financial year: the lower bound is the later
        /// of the year start and the split date, and the upper bound is the valuation period end
        /// date when it lies on or after the year start and before the year end, otherwise the year
        /// end.
        /// </summary>
        private static bool currDateInFinancialYear(PredicateValidator validator, DataRow row)
        {
            DateTime start = FinancialYearHelper.Instance.CurrentStartDate;
            DateTime end = FinancialYearHelper.Instance.CurrentEndDate;

            var valuationPeriodEndDateTime = MDUtilities.ConvertToDateTime(row["valuationPeriodEndDate"]);
            var valuationPeriodEndDate = valuationPeriodEndDateTime.Date;

            //get the acquisitionDate
            var acquisitionDate = MDUtilities.ConvertToDateTime(row["splitDate"]).Date;

            //if the acquisitionDate is later than financial year start date
            var newMin = start;
            if (acquisitionDate > start)
            {
                newMin = acquisitionDate;
            }

            //it must be between the current valuation period end date and the acqusitionDate.
            var newMax = start > valuationPeriodEndDate ? end : (end > valuationPeriodEndDate ? valuationPeriodEndDate : end);

            if (newMin < start)
            {
                newMin = end;
            }

            // The message is set before the value is checked, so it describes the range even when
            // the value passes.
            validator.ErrorMessage = string.Format("Must be between '{0}' and '{1}'",
                                                   newMin.ToShortDateString(),
                                                   newMax.ToShortDateString());
            var obj = row[validator.Parameters.ElementAt(0)];
            // An empty value passes; emptiness is left to other rules.
            if (obj == null || obj == DBNull.Value)
                return true;
            var val = (DateTime)obj;
            // Continuing the example with a split date on day 50: a value on day 100 is tested
            // against days 50 to 200, and a value on day 250 fails.
            return val.IsBetween(newMin, newMax, true, true);
        }

        /// <summary>
        /// 18175: Valuation Date invalid when in previous year.
        /// 19897: and should be in current financial year period
        /// 18661: Loosen validation to allow future dates for data migration purpose
        /// </summary>
        /// <param name="validator"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private static bool FieldChanged_ValuationDateNotInPreviousYear(PredicateValidator validator, DataRow row)
        {
            var targetRefName = validator.Parameters.ElementAt(0);
            var obj = row[targetRefName];
            // An empty valuation date passes.
            if (obj == null || obj == DBNull.Value)
                return true;

            var val = (DateTime)obj;
            int valDateFinYear = FinancialYearHelper.Instance.GetFinancialYear(val);
            int currentFinYear = FinancialYearHelper.Instance.CurrentFinancialYear;

            return valDateFinYear == currentFinYear || currDateInFinancialYear(validator, row);
        }

        /// <summary>
        /// Required to handle a new asset when financial period change just happened
        /// </summary>
        /// <param name="validator"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private static bool currDateInFinancialYearNewAsset(PredicateValidator validator, DataRow row)
        {
            // Rows that are not newly added pass at once; added rows must satisfy the same range
            // check as changed rows.
            return row.RowState != DataRowState.Added || currDateInFinancialYear(validator, row);
        }

        /// <summary>
        /// Compares the checked field's current value with the date part of the current financial
        /// year end date, so a value with a time of day or an empty value fails.
        /// </summary>
        private static bool equals30JunePredicate(PredicateValidator predicateValidator, DataRow row)
        {
            // The message names the date the field must be changed to and is set before the
            // comparison.
            string msg = string.Format("Must be changed to '{0}'", FinancialYearHelper.Instance.CurrentEndDate.ToShortDateString());
            predicateValidator.ErrorMessage = msg;

            string refName = predicateValidator.Parameters.ElementAt(0);
            var value = row[refName];
            var endDate30June = FinancialYearHelper.Instance.CurrentEndDate.Date;
            // DateTime.Equals with a boxed value is true only for a DateTime with the same ticks,
            // so a DBNull value fails.
            return endDate30June.Equals(value);
        }

        /// <summary>
        /// Passes when any inner validator passes, checking them in order and stopping at the first
        /// pass; the error message and parameters are taken from the last validator, so on failure
        /// the user sees its message, such as the closed-year message in the acquisition type rule.
        /// </summary>
        private class OrValidator : IValidator
        {
            private readonly IEnumerable<IValidator> orderedValidators;
            private readonly IValidator lastValidator;

            public OrValidator(IEnumerable<IValidator> orderedValidators)
            {
                if (orderedValidators == null) throw new ArgumentNullException("orderedValidators");
                // Rejects an empty list, because with nothing to pass the rule could never succeed
                // and there would be no last validator for its message.
                if (orderedValidators.Count() == 0) throw new ArgumentException("Must have at least 1 validator");
                this.orderedValidators = orderedValidators;

                lastValidator = orderedValidators.Last();
            }

            public string ErrorMessage
            {
                get
                {
                    return lastValidator.ErrorMessage;
                }
            }

            public bool Validate(DataRow dataRow)
            {
                return orderedValidators.Any(validator => validator.Validate(dataRow));
            }

            public IEnumerable<string> Parameters
            {
                get
                {
                    return lastValidator.Parameters;
                }
            }
        }

        /// <summary>
        /// Runs the wrapped validator only when every precondition passes; if any precondition
        /// fails the whole rule passes, and message and parameters come from the wrapped validator.
        /// </summary>
        private class PreRequisiteValidator : IValidator
        {
            private readonly IValidator validator;
            private readonly IEnumerable<IValidator> shouldInvokeValidators;

            public PreRequisiteValidator(IValidator validator, IEnumerable<IValidator> shouldInvokeValidators)
            {
                if (validator == null) throw new ArgumentNullException("validator");
                this.validator = validator;
                this.shouldInvokeValidators = shouldInvokeValidators;
            }

            public string ErrorMessage
            {
                get
                {
                    return validator.ErrorMessage;
                }
            }

            public bool Validate(DataRow dataRow)
            {
                // Preconditions are evaluated in list order and evaluation stops at the first that
                // fails.
                foreach (IValidator shouldInvokeValidator in shouldInvokeValidators)
                {
                    if (!shouldInvokeValidator.Validate(dataRow))
                    {
                        return true;
                    }
                }

                return validator.Validate(dataRow);
            }

            public IEnumerable<string> Parameters
            {
                get
                {
                    return validator.Parameters;
                }
            }

        }

        /// <summary>
        /// Runs a predicate that receives the validator itself, so the predicate can read
        /// Parameters (usually only the first) and overwrite ErrorMessage while validating.
        /// </summary>
        public class PredicateValidator : IValidator
        {
            private readonly IEnumerable<string> parameters;
            private readonly Func<PredicateValidator, DataRow, bool> predicate;

            public PredicateValidator(Func<PredicateValidator, DataRow, bool> predicate, IEnumerable<string> parameters, string errMsg = null)
            {
                this.parameters = parameters;
                this.predicate = predicate;
                ErrorMessage = errMsg;
                // A null or empty message falls back to "Invalid value"; predicates that set their
                // own message replace it on each run.
                if (string.IsNullOrEmpty(ErrorMessage))
                {
                    ErrorMessage = "Invalid value";
                }
            }

            public string ErrorMessage
            {
                get;
                set;
            }

            public bool Validate(DataRow dataRow)
            {
                return predicate(this, dataRow);
            }

            public IEnumerable<String> Parameters
            {
                get
                {
                    return parameters;
                }
            }
        }

        /// <summary>
        ///  #12450: RRV - AGEBASED validation when Date Built is empty
        /// </summary>
        private class AgeBaseDateBuiltNotEmptValidator : IValidator
        {
            private readonly string dateBuiltRef;
            private readonly string patternRef;
            private readonly IEnumerable<string> parameters;
            public AgeBaseDateBuiltNotEmptValidator(string dateBuiltRef, string patternRef)
            {
                this.dateBuiltRef = dateBuiltRef;
                this.patternRef = patternRef;
                // Both refs are exposed as parameters, so the rule is tied to either field.
                this.parameters = new[] { dateBuiltRef, patternRef };
            }

            public IEnumerable<string> Parameters
            {
                get
                {
                    return parameters;
                }
            }

            public string ErrorMessage
            {
                get
                {
                    return "Must have Date Built when using Age Based depreciation.";
                }
            }

            public bool Validate(DataRow dataRow)
            {
                //if the necessary columns don't exist return true
                if (!dataRow.Table.Columns.Contains(patternRef)) return true;
                if (!dataRow.Table.Columns.Contains(dateBuiltRef)) return true;

                var dateBuilt = dataRow[dateBuiltRef];
                var pattern = dataRow[patternRef];


                //first check the validity only if the pattern is age based.
                if (!MyData.Components.ValuationPatterns.Data.Age.SystemPatterns.IsSystemPattern(pattern.ToString()))
                    return true;

                //check whether is null and empty
                if (dateBuilt == DBNull.Value || dateBuilt == null) return false;
                if (string.IsNullOrEmpty(dateBuilt.ToString())) return false;


                return true;
            }
        }

        /// <summary>
        /// Runs the inner validator only when the watched field's Original and current values
        /// differ; rows without an Original version and unchanged values pass.
        /// </summary>
        public class FieldChangeValidator : IValidator
        {
            private readonly string fieldRef;
            private readonly IValidator validator;
            private readonly List<string> parameters;

            public string ErrorMessage
            {
                get
                {
                    return validator.ErrorMessage;
                }
            }

            public IEnumerable<string> Parameters
            {
                get
                {
                    return parameters;
                }
            }

            public FieldChangeValidator(string fieldRef, IValidator validator)
            {
                // Parameters are the inner validator's plus the watched field, appended only if
                // missing; e.g. inner [acquisitionDate, acquisitionType] watched on
                // acquisitionType stays as two entries.
                parameters = new List<string>();
                parameters.AddRange(validator.Parameters);
                if (!parameters.Contains(fieldRef))
                {
                    parameters.Add(fieldRef);
                }
                this.fieldRef = fieldRef;
                this.validator = validator;
            }

            public bool Validate(DataRow dataRow)
            {
                if (!dataRow.HasVersion(DataRowVersion.Original)) return true;
                var originalObj = dataRow[fieldRef, DataRowVersion.Original];
                var currentObj = dataRow[fieldRef];

                // Uses object Equals, so two DBNull values count as unchanged and skip the inner
                // rule.
                if (originalObj.Equals(currentObj))
                {
                    return true;
                }

                return validator.Validate(dataRow);
            }
        }

        /// <summary>
        /// Fails when the field's value is DBNull or empty text; text made of spaces passes.
        /// </summary>
        internal class StringFieldNotEmptyValidator : IValidator
        {
            private string _paraRefs;

            public string ErrorMessage
            {
                get
                {
                    return "Can not be empty";
                }
            }

            public IEnumerable<string> Parameters
            {
                get
                {
                    return new[] { _paraRefs };
                }
            }

            public StringFieldNotEmptyValidator(IFieldItem fieldItem)
            {
                // The constructor accepts only string fields, so a field of another type fails
                // when the rule is built rather than when it runs.
                if (fieldItem.FieldType != typeof(string))
                {
                    throw new ArgumentException("Field must be of type string.", "fieldItem");
                }
                _paraRefs = fieldItem.RefName;
            }

            public bool Validate(DataRow dataRow)
            {
                if (dataRow[_paraRefs] == DBNull.Value) return false;
                if (string.IsNullOrEmpty(dataRow[_paraRefs].ToString())) return false;

                //otherwise it's fine, return true
                return true;
            }
        }

        /// <summary>
        /// Fails when the string value contains any character of InvalidChars, and passes for
        /// DBNull, leaving emptiness to StringFieldNotEmptyValidator.
        /// </summary>
        internal class NotContainInvalidCharactersValidator : IValidator
        {
            private string _paraRefs;
            public string ErrorMessage
            {
                get
                {
                    // The message lists the invalid characters themselves after a line break and
                    // two tabs.
                    return "Can not contain the following invalid characters:\n\t\t" + new string(InvalidChars);
                }
            }

            public IEnumerable<string> Parameters
            {
                get
                {
                    return new[] { _paraRefs };
                }
            }

            public NotContainInvalidCharactersValidator(IFieldItem fieldItem)
            {
                if (fieldItem.FieldType != typeof(string))
                {
                    throw new ArgumentException("Field must be of type string.", "fieldItem");
                }
                _paraRefs = fieldItem.RefName;
            }
            public char[] InvalidChars { get; set; }

            public bool Validate(DataRow dataRow)
            {
                //since other rules handle emptyness (e.g. StringFieldNotEmptyValidator), so if it's empty return true
                if (dataRow[_paraRefs] == DBNull.Value) return true;

                // The value is cast straight to string, so this rule assumes the column holds
                // text, which the constructor's type check supports.
                var val = (string)dataRow[_paraRefs];

                if (val.IndexOfAny(InvalidChars) != -1) return false;

                //otherwise it's fine, return true
                return true;
            }

        }

        /// <summary>
        /// Passes outside the revaluation adjustment phase and defers to the wrapped validator
        /// inside it; the phase is read on each Validate call.
        /// </summary>
        internal class InRevalPhaseValidator : IValidator
        {
            private readonly IValidator validator;
            public InRevalPhaseValidator(IValidator validator)
            {
                this.validator = validator;
            }

            public string ErrorMessage
            {
                get
                {
                    return validator.ErrorMessage;
                }

            }
            public bool Validate(DataRow dataRow)
            {
                // return true if not in reval phase
                if (!FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase)
                {
                    return true;
                }

                // if in reval phase, invoke validator
                return validator.Validate(dataRow);
            }

            public IEnumerable<string> Parameters
            {
                get
                {
                    return validator.Parameters;
                }
            }
        }

        /// <summary>
        /// Checks that a numeric SPI lies between the first and last condition scores of the row's
        /// configured valuation pattern; system age patterns, blank patterns, unknown patterns and
        /// empty SPI values all pass.
        /// </summary>
        private class SPIWithinRangeValidator : IValidator
        {
            /// <summary>
            /// The error message is rebuilt on every Validate call, so ErrorMessage reflects the
            /// most recent row validated and is null before the first failure.
            /// </summary>
            private string _errMsg;
            private readonly IEnumerable<string> _parameters;
            private readonly string _spiRef, _patternRef;
            public SPIWithinRangeValidator(string spiRef, string patternRef)
            {
                _spiRef = spiRef;
                _patternRef = patternRef;
                _parameters = new[] { _spiRef };
            }

            public IEnumerable<string> Parameters
            {
                get
                {
                    return _parameters;
                }
            }

            public string ErrorMessage
            {
                get
                {
                    return _errMsg;
                }
            }

            public bool Validate(DataRow dataRow)
            {
                //if the necessary columns don't exist return true
                if (!dataRow.Table.Columns.Contains(_patternRef)) return true;
                if (!dataRow.Table.Columns.Contains(_spiRef)) return true;

                var spi = dataRow[_spiRef];
                var pattern = dataRow[_patternRef];

                //first check the validity only if the pattern is a valid valuation pattern with configuration
                if (MyData.Components.ValuationPatterns.Data.Age.SystemPatterns.IsSystemPattern(pattern.ToString())) return true;
                if (pattern == null || string.IsNullOrWhiteSpace(pattern.ToString())) return true;
                var valuationPattern = MyData.Components.ValuationPatterns.ValuationPatternManager.Manager.GetValuationPattern(pattern.ToString());
                if (valuationPattern == null) return true;


                //validation of whether the spi is null or empty
                if (spi == DBNull.Value || spi == null || string.IsNullOrWhiteSpace(spi.ToString())) return true;

                // A configured pattern with no states cannot bound the SPI, so any non-empty SPI
                // fails.
                if (!valuationPattern.States.Any())
                {
                    _errMsg = "Selected valuation matrix does not contain any SPI config.";
                    return false;
                }

                // The bounds are taken from the first and last states, so the range depends on the
                // order of States; e.g. states scored 1 to 5 give "SPI must be in between 1 to 5."
                int minSPI = valuationPattern.States.First().ConditionScore;
                int maxSPI = valuationPattern.States.Last().ConditionScore;
                _errMsg = string.Format("SPI must be in between {0} to {1}.", minSPI, maxSPI);

                var spiNumeric = MDUtilities.ConvertToDouble(spi, null);
                // A value that ConvertToDouble cannot turn into a number fails with the range
                // message.
                if (!spiNumeric.HasValue) return false;

                // Bounds are inclusive: with bounds 1 and 5, SPI 5 and 3.5 pass while 6 fails.
                if (spiNumeric < minSPI || spiNumeric > maxSPI)
                    return false;

                //otherwise it is fine, return true
                return true;
            }
        }

        #endregion

        /// <summary>
        /// A component counts as empty when its acquisition date in the row's current version is
        /// null or DBNull; GetLatestValDateFromValuedComponents uses this to skip components.
        /// </summary>
        public bool IsEmptyValuationComponent(DataRow original, ValuationComponentDescriptor valuationComponentDescriptor)
        {
            return (original[valuationComponentDescriptor.AcqusitionDate] == DBNull.Value || original[valuationComponentDescriptor.AcqusitionDate] == null);

        }

        #region MDM Specific Interface Impl
        /// <summary>
        /// Fetched from the extension objects on each access, so every loop in this class reads the
        /// components present at the time it runs.
        /// </summary>
        public IEnumerable<ValuationComponentDescriptor> ValuationOutputs
        {
            get
            {
                return GetExtensionObjects<ValuationComponentDescriptor>();
            }
        }

        /// <summary>
        /// Written only by ApplyCustomisation.
        /// </summary>
        private bool _isPmMetreSupported = false;

        public bool IsPmMetreSupported
        {
            get
            {
                return _isPmMetreSupported;
            }
        }

    
        /// <summary>
        /// Also fetched from the extension objects on each access.
        /// </summary>
        public IEnumerable<ReportField> ReportFields
        {
            get
            {
                return GetExtensionObjects<ReportField>();
            }
        }

        /// <summary>
        /// The display name set from the constructor's label name.
        /// </summary>
        public override string ToString()
        {
            return UIMetadata.DisplayName;
        }


        /// <summary>
        /// Any AssetCategoryMetadata, including a subclass instance, with the same Identifier is
        /// equal; display name and files are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is AssetCategoryMetadata))
            {
                return false;
            }

            var metadata = obj as AssetCategoryMetadata;
            return metadata.Identifier == Identifier;

        }

        /// <summary>
        /// Hashes Identifier so instances that Equals treats as equal share a hash code in
        /// dictionaries and sets.
        /// </summary>
        public override int GetHashCode()
        {
            return Identifier.GetHashCode();
        }

        #endregion


        /// <summary>
        /// This class holds a list of MD List metadata details that will need to be added to the metadata.
        /// </summary>
        private class MDListDetails
        {
            /// <summary>
            /// Resource name of the view XML passed to the resource service as XmlType.View.
            /// </summary>
            public string GuiXml { get; set; }
            /// <summary>
            /// Resource name of the database XML passed to the resource service as
            /// XmlType.Database.
            /// </summary>
            public string DbXml { get; set; }
            /// <summary>
            /// Becomes the display name of the associated list's metadata.
            /// </summary>
            public string Title { get; set; }
        }
    }
}
