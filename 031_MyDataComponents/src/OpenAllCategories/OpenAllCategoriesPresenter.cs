/*
 * Builds a presenter that keeps the three services it is given and opens a view bound to itself.
 * The view receives only the presenter, so it reaches the services through the read-only
 * properties and the field list through GetCommonTable. The constructor must run first, because it
 * is the only place the service fields are set. GetCommonTable builds a fixed table with a key, a
 * display label and a numeric id for each asset field, and it builds a new copy on every call.
 */
using Cysalix.Plugin;
using log4net;
using MyData.Components.Services;
using System;
using System.Data;

namespace MyData.Components.OpenAllCategories
{
    /// <summary>
    /// The attribute puts the key and its description text on this class through the plugin
    /// library, with the two boolean flags passed as written.
    /// </summary>
    [RegisterKey("Debug.ServiceTools", "Enable service menu for debugging", false, true)]
    public class OpenAllCategoriesPresenter : IOpenAllCategoriesPresenter
    {
        /// <summary>
        /// One logger is shared by every instance and named after this type, so its output can be
        /// filtered by class.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(OpenAllCategoriesPresenter));
        /// <summary>
        /// The three service fields are set only in the constructor and are read back only through
        /// the matching properties below.
        /// </summary>
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IMessageService _messageService;
        private IAssetNavigationService _assetNavigationService;

        /// <summary>
        /// The constructor stores each argument exactly as given and checks none of them for null,
        /// so a missing service shows up only when a caller reads the property and uses the result.
        /// </summary>
        public OpenAllCategoriesPresenter(IAssetRegisterService assetRegisterService, IMessageService messageService,
            IAssetNavigationService assetNavigationService)
        {
            _messageService = messageService;
            _assetRegisterService = assetRegisterService;
            _assetNavigationService = assetNavigationService;
        }

        /// <summary>
        /// The view holds nothing but the presenter, so these properties are how it gets to the
        /// services. They return the same instances that were passed to the constructor.
        /// </summary>
        public IAssetRegisterService PresenterAssetRegisterService
        {
            get { return _assetRegisterService; }
        }

        public IMessageService PresenterMessageService
        {
            get { return _messageService; }
        }

        public IAssetNavigationService PresenterAssetNavigationService
        {
            get { return _assetNavigationService; }
        }

        /// <summary>
        /// Each call creates a new view and passes it this presenter, so two calls open two
        /// separate windows that share the same three services. The parent window is handed
        /// straight to the view's Show method.
        /// </summary>
        public void showForm(System.Windows.Forms.IWin32Window parentForm)
        {
            OpenAllCategoriesView openAllCategoriesView = new OpenAllCategoriesView(this);
            openAllCategoriesView.Show(parentForm);
        }

        /// <summary>
        /// Builds the field list from scratch on every call, so a caller can add, remove or sort
        /// rows without changing what the next caller gets. Rows keep the order they are added
        /// here, not the order of their ids.
        /// </summary>
        public DataTable GetCommonTable()
        {

            DataTable dtbl = new DataTable();
            // The columns must stay in this order. Rows.Add with an object array fills columns by
            // position, so each array below is read as key, label, id.
            dtbl.Columns.Add("ref", typeof(string));
            dtbl.Columns.Add("description", typeof(string));
            // The id column is typed Int32, so every third array element must convert to an
            // integer. A value that cannot be converted makes Rows.Add throw.
            dtbl.Columns.Add("id", typeof(Int32));

            // The ids start at 14 and go up by one per row through userText10 at 82. For example,
            // a lookup of id 15 finds the key roadNumber with the label "Number:".
            dtbl.Rows.Add(new object[] { "segmentID", "Segment / Group:", 14 });
            dtbl.Rows.Add(new object[] { "roadNumber", "Number:", 15 });
            dtbl.Rows.Add(new object[] { "roadName", "Road Name:", 16 });
            dtbl.Rows.Add(new object[] { "roadType", "Road Type:", 17 });
            dtbl.Rows.Add(new object[] { "ward", "Ward:", 18 });
            dtbl.Rows.Add(new object[] { "locality", "Locality:", 19 });
            dtbl.Rows.Add(new object[] { "suburb", "Suburb:", 20 });
            dtbl.Rows.Add(new object[] { "postcode", "Postcode:", 21 });
            dtbl.Rows.Add(new object[] { "crossing", "Crossing:", 22 });
            dtbl.Rows.Add(new object[] { "startNode", "Start Node:", 23 });
            dtbl.Rows.Add(new object[] { "endNode", "End Node:", 24 });
            dtbl.Rows.Add(new object[] { "startChainage", "Start Chainage:", 25 });
            dtbl.Rows.Add(new object[] { "endChainage", "End Chainage:", 26 });
            dtbl.Rows.Add(new object[] { "link", "Link:", 27 });
            dtbl.Rows.Add(new object[] { "GID", "GID:", 28 });
            dtbl.Rows.Add(new object[] { "mapReference", "Map Reference:", 29 });
            dtbl.Rows.Add(new object[] { "location", "Location:", 30 });
            dtbl.Rows.Add(new object[] { "userText1", "User Text 1:", 31 });
            dtbl.Rows.Add(new object[] { "userText2", "User Text 2:", 32 });
            dtbl.Rows.Add(new object[] { "userNumeric1", "User Numeric 1:", 33 });
            dtbl.Rows.Add(new object[] { "userText3", "User Text 3:", 34 });
            dtbl.Rows.Add(new object[] { "userText4", "User Text 4:", 35 });
            dtbl.Rows.Add(new object[] { "userNumeric2", "User Numeric 2:", 36 });
            dtbl.Rows.Add(new object[] { "userText5", "User Text 5:", 37 });
            dtbl.Rows.Add(new object[] { "assetClass", "Asset Class:", 38 });
            dtbl.Rows.Add(new object[] { "assetSubClass", "Asset Sub Class:", 39 });
            dtbl.Rows.Add(new object[] { "assetType", "Asset Type:", 40 });
            dtbl.Rows.Add(new object[] { "assetSubType", "Asset Sub Type:", 41 });
            dtbl.Rows.Add(new object[] { "significance", "Significance:", 42 });
            dtbl.Rows.Add(new object[] { "heritage", "Heritage:", 43 });
            dtbl.Rows.Add(new object[] { "material", "Material:", 44 });
            dtbl.Rows.Add(new object[] { "brand", "Brand/Model:", 45 });
            dtbl.Rows.Add(new object[] { "code", "Code:", 46 });
            dtbl.Rows.Add(new object[] { "manufManualNo", "Manufacturer's Manual #:", 47 });
            dtbl.Rows.Add(new object[] { "ausStandard", "Australian Standard:", 48 });
            dtbl.Rows.Add(new object[] { "serviceDetails", "Service Details:", 49 });
            dtbl.Rows.Add(new object[] { "addInfo", "Additional Info:", 50 });
            dtbl.Rows.Add(new object[] { "financialClass", "Financial Class:", 51 });
            dtbl.Rows.Add(new object[] { "financialSubClass", "Financial Sub Class:", 52 });
            // The label does not always repeat the key. Here the key budgetCode is shown as "GL
            // Number:", so lookups should match on the ref column rather than on the visible text.
            dtbl.Rows.Add(new object[] { "budgetCode", "GL Number:", 53 });
            dtbl.Rows.Add(new object[] { "jobNumber", "Job Number:", 54 });
            dtbl.Rows.Add(new object[] { "depreciationNumber", "Depreciation Number:", 55 });
            dtbl.Rows.Add(new object[] { "control", "Control:", 56 });
            dtbl.Rows.Add(new object[] { "costCentre", "Cost Centre:", 57 });
            dtbl.Rows.Add(new object[] { "projectCode", "Project Code:", 58 });
            dtbl.Rows.Add(new object[] { "assetStatus", "Asset Status:", 59 });
            dtbl.Rows.Add(new object[] { "financialNotes", "Financial Notes:", 60 });
            dtbl.Rows.Add(new object[] { "dimensionsQuantity", "Quantity:", 61 });
            dtbl.Rows.Add(new object[] { "dimensionsDiameter", "Diameter:", 62 });
            dtbl.Rows.Add(new object[] { "dimensionsWidth", "Width:", 63 });
            dtbl.Rows.Add(new object[] { "dimensionsHeight", "Height:", 64 });
            dtbl.Rows.Add(new object[] { "dimensionsLength", "Length:", 65 });
            dtbl.Rows.Add(new object[] { "dimensionsSize", "Area:", 66 });
            dtbl.Rows.Add(new object[] { "dimensionsDepth", "Depth:", 67 });
            dtbl.Rows.Add(new object[] { "dimensionsCapacity", "Volume Capacity:", 68 });
            dtbl.Rows.Add(new object[] { "dimensionsDetails", "Details:", 69 });
            dtbl.Rows.Add(new object[] { "ownership", "Ownership:", 70 });
            dtbl.Rows.Add(new object[] { "legislationResponsibility", "Responsibility:", 71 });
            dtbl.Rows.Add(new object[] { "acquiredFrom", "Acquired From:", 72 });
            dtbl.Rows.Add(new object[] { "maintainedBy", "Maintained By:", 73 });
            dtbl.Rows.Add(new object[] { "munsStatus", "Muns Status:", 74 });
            dtbl.Rows.Add(new object[] { "legislationDemarcationDetails", "Demarcation Details:", 75 });
            dtbl.Rows.Add(new object[] { "userText6", "User Text 6:", 76 });
            dtbl.Rows.Add(new object[] { "userText7", "User Text 7:", 77 });
            dtbl.Rows.Add(new object[] { "userNumeric3", "User Numeric 3:", 78 });
            dtbl.Rows.Add(new object[] { "userText8", "User Text 8:", 79 });
            dtbl.Rows.Add(new object[] { "userText9", "User Text 9:", 80 });
            dtbl.Rows.Add(new object[] { "userNumeric4", "User Numeric 4:", 81 });
            dtbl.Rows.Add(new object[] { "userText10", "User Text 10:", 82 });
            // These two rows break the run of ids with 820 and 830, yet they sit between 82 and
            // 83. When the table is sorted by id, they move to the very end, after 157.
            dtbl.Rows.Add(new object[] { "LTFPClass", "LTFP Class:", 820 });
            dtbl.Rows.Add(new object[] { "LTFPSubClass", "LTFP Sub Class:", 830 });
            // The numbering picks up again at 83 after the two larger ids.
            dtbl.Rows.Add(new object[] { "degradationID", "Degradation ID:", 83 });
            dtbl.Rows.Add(new object[] { "lifeCycleVariation", "Life Cycle Variation (%):", 84 });
            dtbl.Rows.Add(new object[] { "unitCostVariation", "Unit Cost Variation (%):", 85 });
            dtbl.Rows.Add(new object[] { "treatmentHierarchy", "Treatment Hierarchy:", 86 });
            // The ids jump here from 86 to 91, so 87 through 90 match no row. A search for those
            // ids finds nothing.
            dtbl.Rows.Add(new object[] { "Sub_Name", "Subdivision Name:", 91 });
            dtbl.Rows.Add(new object[] { "Stage_No", "Subdivision Stage No:", 92 });
            dtbl.Rows.Add(new object[] { "subCertNum", "Subdivision Cert No:", 93 });
            dtbl.Rows.Add(new object[] { "Design_Co", "Design Co:", 94 });
            dtbl.Rows.Add(new object[] { "planNumber", "Plan Number:", 95 });
            dtbl.Rows.Add(new object[] { "constructedBy", "Constructed By:", 96 });
            dtbl.Rows.Add(new object[] { "constructionDate", "Date of Construction:", 97 });
            dtbl.Rows.Add(new object[] { "constDateAccuracy", "Construction Date Accuracy:", 98 });
            dtbl.Rows.Add(new object[] { "originCoord", "Origin Coord.:", 99 });
            dtbl.Rows.Add(new object[] { "Transfrm", "Transform Coord.:", 100 });
            dtbl.Rows.Add(new object[] { "Transf_by", "Coord. Transferred by:", 101 });
            dtbl.Rows.Add(new object[] { "Source", "Source:", 102 });
            dtbl.Rows.Add(new object[] { "functionalityHolisticRaw", "Functionality:", 103 });
            dtbl.Rows.Add(new object[] { "capacityHolisticRaw", "Capacity:", 104 });
            dtbl.Rows.Add(new object[] { "aestheticsHolisticRaw", "Aesthetics:", 105 });
            dtbl.Rows.Add(new object[] { "obsolescenceHolisticRaw", "Obsolescence:", 106 });
            dtbl.Rows.Add(new object[] { "utilisationHolisticRaw", "Utilisation:", 107 });
            dtbl.Rows.Add(new object[] { "safetyHolisticRaw", "Safety:", 108 });
            dtbl.Rows.Add(new object[] { "equitableAccessHolisticRaw", "Equitable Access:", 109 });
            dtbl.Rows.Add(new object[] { "fatigueFactorHolisticRaw", "Fatigue Factor:", 110 });
            // The key totalCondition is shown as "OCI:", and the two rows after it show their keys
            // as "ORI" labels. Code that reads a value should use the key, because the label is
            // only display text.
            dtbl.Rows.Add(new object[] { "totalCondition", "OCI:", 111 });
            dtbl.Rows.Add(new object[] { "overallRiskIndex", "ORI:", 112 });
            dtbl.Rows.Add(new object[] { "overallRiskIndexRaw", "ORI Raw:", 113 });
            dtbl.Rows.Add(new object[] { "typeOfCustomer", "Type of Customer:", 114 });
            dtbl.Rows.Add(new object[] { "difficultyOfRepair", "Difficulty Of Repair:", 115 });
            // The key probabilityFailure is shown as "Consequence of Failure:", and the next row
            // uses a likelihood label. Anyone matching rows by meaning should go by the ref column
            // as written.
            dtbl.Rows.Add(new object[] { "probabilityFailure", "Consequence of Failure:", 116 });
            dtbl.Rows.Add(new object[] { "likelihoodFailure", "Likelihood of Failure:", 117 });
            dtbl.Rows.Add(new object[] { "criticality", "Transportation Criticality:", 118 });
            dtbl.Rows.Add(new object[] { "environmentalCriticality", "Environmental Criticality:", 119 });
            dtbl.Rows.Add(new object[] { "socialCriticality", "Social Criticality:", 120 });
            dtbl.Rows.Add(new object[] { "economicCriticality", "Economical Criticality:", 121 });
            dtbl.Rows.Add(new object[] { "publicHSCriticality", "Public H and S Criticality:", 122 });
            dtbl.Rows.Add(new object[] { "costOfRepair", "Cost of Repair:", 123 });
            dtbl.Rows.Add(new object[] { "assetLocation", "Asset Location:", 124 });
            dtbl.Rows.Add(new object[] { "rated", "Rated:", 125 });
            dtbl.Rows.Add(new object[] { "rater", "Rater:", 126 });
            dtbl.Rows.Add(new object[] { "rateDate", "Rating Date:", 127 });
            dtbl.Rows.Add(new object[] { "conditionSystem", "Condition System:", 128 });
            dtbl.Rows.Add(new object[] { "recommendedAction", "Recommended Action:", 129 });
            dtbl.Rows.Add(new object[] { "estimatedCost", "Estimated Cost:", 130 });
            dtbl.Rows.Add(new object[] { "actionPriority", "Action Priority:", 131 });
            dtbl.Rows.Add(new object[] { "actionProposedYear", "Action Proposed Year:", 132 });
            dtbl.Rows.Add(new object[] { "raterComments", "Rating Comments:", 133 });
            // The money rows show their unit only in the label text, as "($)". The table itself
            // stores no unit or type for the field values.
            dtbl.Rows.Add(new object[] { "InsuranceValue", "Insurance ($):", 134 });
            dtbl.Rows.Add(new object[] { "TotalRV", "Replacement Value ($):", 135 });
            dtbl.Rows.Add(new object[] { "TotalWDV", "Written Down Value ($):", 136 });
            dtbl.Rows.Add(new object[] { "assetFAR", "Asset FAR:", 137 });
            dtbl.Rows.Add(new object[] { "assetAccuDep", "Accum Depreciation:", 138 });
            dtbl.Rows.Add(new object[] { "assetDep", "Deprication:", 139 });
            dtbl.Rows.Add(new object[] { "assetProfit", "Sale Profit:", 140 });
            dtbl.Rows.Add(new object[] { "assetLoss", "Sale Loss:", 141 });
            dtbl.Rows.Add(new object[] { "assetCapSales", "Capital Sales:", 142 });
            dtbl.Rows.Add(new object[] { "assetCapAdd", "Capital Addition:", 143 });
            dtbl.Rows.Add(new object[] { "assetDispLoss", "Disposal Loss:", 144 });
            dtbl.Rows.Add(new object[] { "assetRVRes", "Reval Reserve:", 145 });
            dtbl.Rows.Add(new object[] { "assetRVExp", "Reval Expense:", 146 });
            dtbl.Rows.Add(new object[] { "assetImpLoss", "Impare. Loss:", 147 });
            dtbl.Rows.Add(new object[] { "assetFairValueClass", "Asset Fair Value Class:", 148 });
            dtbl.Rows.Add(new object[] { "assetRecurrence", "Asset Recurrence:", 149 });
            dtbl.Rows.Add(new object[] { "assetAccuImpare", "Accu Impare:", 150 });
            dtbl.Rows.Add(new object[] { "assetValMethod", "Asset Valuation Method:", 151 });
            dtbl.Rows.Add(new object[] { "assetHighestBest", "Asset Highest and Best:", 152 });
            dtbl.Rows.Add(new object[] { "changeReason", "Change Reason:", 153 });
            dtbl.Rows.Add(new object[] { "changeType", "Change Type:", 154 });
            dtbl.Rows.Add(new object[] { "impact", "Impact:", 155 });
            dtbl.Rows.Add(new object[] { "originalAssetID", "Original Asset ID:", 156 });
            // This is the last row, with the highest id in the regular run, 157. Only the two rows
            // at 820 and 830 sort after it.
            dtbl.Rows.Add(new object[] { "auditComment", "Audit Comments:", 157 });

            // The caller gets the new table with all rows added. It is kept nowhere on the
            // presenter, so nothing here holds a reference to it afterwards.
            return dtbl;
        }
    }
}
