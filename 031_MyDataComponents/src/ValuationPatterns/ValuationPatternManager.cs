/*
 * Manages valuation patterns (matrices): it keeps a cache of pattern objects keyed by code and a
 * sorted list of codes, both built from a ValuationPatternDataSet. Initialise or
 * RefreshValuationPatterns fill the data set, then LoadPatterns seeds the code list with reserved
 * system codes and wraps each data row as a pattern through GetValuationPattern and InitPattern.
 * InitPattern subscribes to each pattern's change event, so renames flow back through
 * UpdatePatternCodes and out as PatternListChanged and PatternCodeChanged. Deletion removes a
 * pattern from both collections before raising PatternListChanged and PatternDeleted. Pending row
 * edits are written back with SaveChanges or discarded with RevertChanges.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.Combinations;
using Cysalix.Data.Database;
using Cysalix.Data.Entity;
using Cysalix.Plugin;
using log4net;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.ValuationPatterns.Data;
using MyData.Components.ValuationPatterns.Data.Age;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.Views.SelectPattern;
using MyData.Data;

namespace MyData.Components.ValuationPatterns
{
    /// <summary>
    /// Registers the variable key that LoadPatterns reads to decide whether every reserved pattern
    /// code is listed or only the first.
    /// </summary>
    [RegisterKey("Debug.EnableBetaFeature", "Enable beta features for experimental purpose. They may change, break or disappear at any time.", false, true)]
    public class ValuationPatternManager : IDBFactory
    {
        #region Constants

        public const ComponentType AccessControlComponentType = ComponentType.System;
        public const AccessRight AccessControlSupportedRights = AccessRight.Full;

        #endregion

        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ValuationPatternManager));
        private bool _allowAllPattern;

        /// <summary>
        /// Declares this component to access control under the name "Valuation Matrices", as a
        /// system component with full rights.
        /// </summary>
        public static readonly AccessControlDescriptor AccessControlDescriptor = new AccessControlDescriptor("Valuation Matrices", 
        "Valuation Matrices", ComponentType.System, AccessRight.Full);
        
        /// <summary>
        /// The public constructor uses this creator; the private constructor accepts any creator
        /// and hands it on to the data set.
        /// </summary>
        protected static ICysalixDataTableHelperCreator DefaultDataTableHelperCreator = MDDataTableHelper.DefaultCreator.Instance;
        private readonly ICysalixDataTableHelperCreator _dataTableHelperCreator;
        
        public ICysalixDataTableHelperCreator DataTableHelperCreator {
            get { return _dataTableHelperCreator; }
        }

        /// <summary>
        /// The shared instance must be assigned through Manager before first use, since the getter
        /// throws rather than returning null.
        /// </summary>
        private static ValuationPatternManager _manager;
        /// <summary>
        ///  Gets or sets the valuation matrix manager.
        /// </summary>
        public static ValuationPatternManager Manager
        {
            get
            {
                if (_manager == null)
                {
                    throw new Exception("Valuation Matrix Manger is null");
                }
                return _manager;
                
            }
            set
            {
                _manager = value;
            }
        }
        
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets the valuation rule patterns.
        /// </summary>
        /// <value>The defined rule patterns.</value>
        internal IEnumerable<IValuationPattern> ValuationPatterns { get { return _loadedPatterns.Values; } } 

        /// <summary>
        /// Gets the pattern codes.
        /// </summary>
        /// <value>The pattern codes.</value>
        internal IEnumerable<string> PatternCodes { get { _patternCodes.Sort(); return _patternCodes; } }
        
        /// <summary>
        /// Gets or sets the database service.
        /// </summary>
        /// <value>The database service.</value>
        public IDatabaseService DatabaseService { get; set; }

        /// <summary>
        /// Goes through the private constructor with DefaultDataTableHelperCreator, so callers
        /// never choose the table helper themselves.
        /// </summary>
        public ValuationPatternManager(IDatabaseService databaseService, IVariableManagerService variableManagerService)
            : this(DefaultDataTableHelperCreator, databaseService, variableManagerService)
        {
        }

        #endregion

        #region Private fields

        private readonly ValuationPatternDataSet _dataSet;
        private readonly IVariableManagerService _variableManagerService;

        /// <summary>
        /// Codes listed when the beta variable is off: only the straight line method.
        /// </summary>
        private readonly List<string> _reservedPatternCodes = new List<string>()
        {
            "Age Based (Straight line method)"
        };
        /// <summary>
        /// The full set of reserved codes, listed when the beta variable matches and always used by
        /// IsReservedPatternCode, whatever the flag.
        /// </summary>
        private readonly List<string> _allReservedPatternCodes = new List<string> 
        {
            "Age Based (Straight line method)",
            "Age Based (Long Life method)",
            "Age Based (Short Life method)",
            "Age Based (Diminishing Value method 200)",
            "Age Based (Diminishing Value method 150)",
            "Units of Production"
        };
        /// <summary>
        /// Holds one description per reserved code, in the same order; IsReservedDescription checks
        /// all six.
        /// </summary>
        private readonly List<string> _allReservedDescriptions = new List<string>()
        {
            "myData age based straight line depreciation.",
            "myData age based long life pattern.",
            "myData age based short life pattern.",
            "myData age based diminishing value depreciation at 200% / Usefull Life.",
            "myData age based diminishing value depreciation at 150% / Usefull Life.",
            "myData Units of Production, uses UL and SPI (as units) as drivers."
        };
        /// <summary>
        /// Cache of pattern objects keyed by pattern code; reserved system codes appear in
        /// _patternCodes but get no entry here.
        /// </summary>
        private readonly Dictionary<string, IValuationPattern> _loadedPatterns = new Dictionary<string, IValuationPattern>();
        /// <summary>
        /// Every cached code plus the reserved codes; kept sorted after each change, and the
        /// PatternCodes getter sorts it again on each read.
        /// </summary>
        private readonly List<string> _patternCodes = new List<string>();

        #endregion

        #region Constructors

        private ValuationPatternManager(ICysalixDataTableHelperCreator cysalixDataTableHelperCreator,
            IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            _dataTableHelperCreator = cysalixDataTableHelperCreator;
            DatabaseService = databaseService;
            _variableManagerService = variableManagerService;
            _dataSet = new ValuationPatternDataSet(cysalixDataTableHelperCreator, databaseService);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Order matters: the data set must be created and filled before LoadPatterns walks its
        /// rows. LoadPatterns appends to the collections without clearing them.
        /// </summary>
        public void Initialise(DbConnection connection = null)
        {
            _dataSet.InitDataSet();
            _dataSet.FillDataSet();
            CombinationManager.ConfigDataStore(connection, false);
            LoadPatterns();
        }

        /// <summary>
        /// Writes pending row changes to the database only when the data set reports changes, so an
        /// unchanged set causes no update call.
        /// </summary>
        public void SaveChanges()
        {
            if (!_dataSet.HasChanges()) return;
            _dataSet.UpdateDataSet();

        }

        /// <summary>
        /// Rolls back every unsaved row change in the data set; the cached pattern objects are left
        /// as they are.
        /// </summary>
        public void RevertChanges()
        {

            if (!_dataSet.HasChanges()) return;
            _dataSet.RejectChanges();
        }

        /// <summary>
        /// Gets the valuation rule pattern.
        /// </summary>
        /// <param name="patternCode">The pattern code.</param>
        /// <returns></returns>
        public IValuationPattern GetValuationPattern(string patternCode)
        {
            // Null or empty codes return null rather than throwing, so callers must check the
            // result.
            if (string.IsNullOrEmpty(patternCode))
            {
                Logger.Debug("Can not use empty matrix code.");
                return null;
            }

            // System patterns are built anew on each call and never cached, so two calls with the
            // same system code give two separate objects.
            if (SystemPatterns.IsSystemPattern(patternCode))
            {
                return SystemPatterns.GetNewSystemValuationPattern(patternCode);
            }

            // FindByPatternCode returning null makes the row overload return null, so an unknown
            // code yields null.
            return GetValuationPattern(_dataSet.ValuationPatterns.FindByPatternCode(patternCode));
        }


        /// <summary>
        /// Edits the valuation rule patterns. Returns true if one or more patterns have been created or edited.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns><c>true</c> if ok, otherwise, <c>false</c></returns>
        public bool EditValuationPatterns(IWin32Window parent)
        {
            // The dialog is modal; the result reflects only what the form reports as changed once
            // it closes.
            using (SelectPatternForm selectPatternForm = new SelectPatternForm())
            {
                selectPatternForm.ShowDialog(parent);
                return selectPatternForm.ChangedValuationPatterns.Count() != 0;
            }
        }


        /// <summary>
        /// Creates the valuation rule pattern.
        /// </summary>
        /// <param name="patternCode">The pattern code.</param>
        /// <param name="description">The description.</param>
        /// <returns>The new valuation rule pattern.</returns>
        public IValuationPattern CreateValuationPattern(string patternCode, string description = null)
        {
            // The pattern is saved before it is cached, so InitPattern registers it under its
            // stored code. A code already in _loadedPatterns makes Dictionary.Add inside
            // InitPattern throw.
            ValuationPattern pattern = new ValuationPattern();
            pattern.PatternCode = patternCode;
            if (description != null)
            {
                pattern.Description = description;
            }
            pattern.Save();
            InitPattern(pattern);
            return  pattern;
        }

        /// <summary>
        /// Deletes the valuation rule pattern.
        /// </summary>
        /// <param name="pattern">The pattern.</param>
        public void DeleteValuationPattern(IValuationPattern pattern)
        {
            // The code is captured first because the caches are cleared and the object deleted
            // before listeners are told which code went away.
            string deletedPatternCode = pattern.PatternCode;
            _loadedPatterns.Remove(deletedPatternCode);
            _patternCodes.Remove(deletedPatternCode);
            _patternCodes.Sort();
            ((IPersistenceObject)pattern).Delete();
            OnPatternDeleted(deletedPatternCode);
        }


        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        public void RefreshValuationPatterns()
        {
            // Both collections are cleared because LoadPatterns only appends; without this every
            // code would appear twice after a reload.
            _loadedPatterns.Clear();
            _patternCodes.Clear();

            _dataSet.ReloadDataSet();
            LoadPatterns();
        }

        /// <summary>
        /// Determines whether [is reserved description] [the specified description].
        /// </summary>
        /// <param name="description">The description.</param>
        /// <returns>
        ///   <c>true</c> if [is reserved description] [the specified description]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsReservedDescription(string description)
        {
            return _allReservedDescriptions.Contains(description);
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when pattern code changed.
        /// </summary>
        public event EventHandler<PatternCodeChangedEventArgs> PatternCodeChanged;

        /// <summary>
        /// Occurs when pattern list changed.
        /// </summary>
        internal event EventHandler PatternListChanged;


        #endregion

        #region Event Handlers


        /// <summary>
        /// Runs when a cached pattern changes its code. The caches are updated before any event is
        /// raised, so listeners already see the new code.
        /// </summary>
        private void pattern_PatternCodeChangingInDataStore(object sender, SimplePropertyChangedEventArgs<string> e)
        {
            var pattern = (IValuationPattern)sender;
            
            UpdatePatternCodes(e.OldValue, e.NewValue);
            var patternListChangedEventArgs = new EventArgs();
            if (PatternListChanged != null)
            {
                PatternListChanged(this, patternListChangedEventArgs);
            }
            
            // A pattern with no previous code is new rather than renamed, so only
            // PatternListChanged is raised for it.
            if (string.IsNullOrEmpty(e.OldValue))
            {
                // When null originally set, no events triggered
                return;
            }

            var patternCodeChangedEventArgs = new PatternCodeChangedEventArgs(pattern, e.OldValue, e.NewValue);
            if (PatternCodeChanged != null)
            {
                PatternCodeChanged(this, patternCodeChangedEventArgs);
            }

        }
        #endregion

        /// <summary>
        /// Occurs when pattern is deleted.
        /// </summary>
        public event EventHandler<PatternCodeDeletedEventArgs> PatternDeleted;

        /// <summary>
        /// Raises the list change before the deletion event, matching the order used for renames.
        /// </summary>
        private void OnPatternDeleted(string deletedPatternCode)
        {
            var patternListChangedEventArgs = new EventArgs();
            if (PatternListChanged != null)
            {
                PatternListChanged(this, patternListChangedEventArgs);
            }

            if(PatternDeleted != null)
            {
                PatternDeleted(this, new PatternCodeDeletedEventArgs(deletedPatternCode));
            }
        }

        #region IsUniquePatternCode

        /// <summary>
        /// Checks against all six reserved codes even when only one of them is listed, so a hidden
        /// system code still cannot be reused.
        /// </summary>
        internal bool IsReservedPatternCode(string patternCode)
        {
            return  _allReservedPatternCodes.Contains(patternCode);
        }

        /// <summary>
        /// A count of at most one is accepted, so a single row carrying the code, such as the
        /// pattern's own, still counts as unique; two rows mean a duplicate.
        /// </summary>
        internal bool IsUniquePatternCode(IValuationPattern pattern)
        {
            if (IsReservedPatternCode(pattern.PatternCode))
            {
                return false;
            }
            int matchNumber = _dataSet.ValuationPatterns.GetPatternOccurenceByPatternCode(pattern.PatternCode);
            return (matchNumber <= 1);
        }

        #endregion

        #region IsUniqueDescription

        /// <summary>
        /// Works like IsUniquePatternCode but on descriptions: a reserved description is rejected
        /// outright, otherwise at most one matching row is allowed.
        /// </summary>
        internal bool IsUniqueDescription(IValuationPattern pattern)
        {
            if (IsReservedDescription(pattern.Description))
            {
                return false;
            }
            int matchNumber = _dataSet.ValuationPatterns.GetPatternOccurenceByDescription(pattern.Description);
            return (matchNumber <= 1);
        }

        #endregion

        #region GetValuationPatternByUniqueId

        /// <summary>
        /// Gets the valuation rule pattern by unique id.
        /// </summary>
        /// <param name="uniqueId">The unique id.</param>
        /// <returns></returns>
        internal IValuationPattern GetValuationPatternByUniqueId(object uniqueId)
        {
            // Any id Convert.ToInt32 can handle is accepted, such as the string "42" or a long
            // value; text like "abc" throws, is logged and returns null. A null id converts to 0
            // and is then looked up.
            int id;
            try
            {
                id = Convert.ToInt32(uniqueId);
            }
            catch (Exception)
            {
                Logger.WarnFormat("Given id: '{0}'\n Valuation Matrix id must be an integer.", uniqueId);
                return null;
            }

            return GetValuationPattern(_dataSet.ValuationPatterns.FindByuniqueID(id));
            
        }

        /// <summary>
        /// Returns the raw row, or null when no row has that id, without building or caching a
        /// pattern object.
        /// </summary>
        internal ValuationPatternDataSet.ValuationPatternsRow GetValuationPatternRow(int id)
        {
            ValuationPatternDataSet.ValuationPatternsRow row = _dataSet.ValuationPatterns.FindByuniqueID(id);
            return row;
        }

        #endregion

        #region LoadPatterns

        /// <summary>
        /// Loads the rule patterns.
        /// </summary>
        private void LoadPatterns()
        {
            // Beta mode is on only when the variable equals this exact literal; any other value,
            // including empty, lists the single reserved code.
            _allowAllPattern = _variableManagerService.GetValue("Debug.EnableBetaFeature") == "rocketscience";
            _patternCodes.AddRange(_allowAllPattern ? _allReservedPatternCodes : _reservedPatternCodes);
            _patternCodes.Sort();
            // Each row is passed through the caching overload, which creates, caches and
            // subscribes to a pattern for every code not yet loaded.
            foreach (ValuationPatternDataSet.ValuationPatternsRow match in _dataSet.ValuationPatterns.Rows)
            {
                GetValuationPattern(match);
            }
        }

        /// <summary>
        /// Adds the pattern to both collections and subscribes to its change event; the
        /// subscription is what keeps the caches in step with later renames.
        /// </summary>
        private void InitPattern(IValuationPattern pattern)
        {
            _loadedPatterns.Add(pattern.PatternCode, pattern);
            _patternCodes.Add(pattern.PatternCode);
            ((ValuationPattern) pattern).PatternAddedOrModified +=
                pattern_PatternCodeChangingInDataStore;
        }

        /// <summary>
        /// Requires oldValue to be cached and newValue not to be, otherwise the indexer or Add
        /// throws. Example: codes ["Alpha", "Beta"] with "Alpha" renamed to "Zeta" move the object
        /// to key "Zeta", give ["Zeta", "Beta"], then ["Beta", "Zeta"] after sorting.
        /// </summary>
        private void UpdatePatternCodes(string oldValue, string newValue)
        {
            _loadedPatterns.Add(newValue, _loadedPatterns[oldValue]);
            _loadedPatterns.Remove(oldValue);
            _patternCodes[_patternCodes.IndexOf(oldValue)] = newValue;

            // Keep list sorted
            _patternCodes.Sort();
        }
        #endregion

        #region CreateValuationPatternsRow

        /// <summary>
        /// The row is built and then attached to the table, so it counts as a pending change that
        /// SaveChanges will write.
        /// </summary>
        internal ValuationPatternDataSet.ValuationPatternsRow CreateValuationPatternsRow(string rulCombinationId, string wdvCombinationId)
        {
            ValuationPatternDataSet.ValuationPatternsRow newRow = _dataSet.ValuationPatterns.NewValuationPatternsRow(rulCombinationId, wdvCombinationId);
            _dataSet.ValuationPatterns.AddValuationPatternsRow(newRow);
            return newRow;
        }

        /// <summary>
        /// Builds a state row linked to its parent pattern row, holding a condition score and the
        /// two combination state ids, and attaches it to the states table.
        /// </summary>
        internal ValuationPatternDataSet.ValuationPatternStatesRow CreateValuationPatternStatesRow(ValuationPatternDataSet.ValuationPatternsRow parent, int conditionScore, string rulCombStateID, string wdvCombStateID)
        {
            ValuationPatternDataSet.ValuationPatternStatesRow newRow = _dataSet.ValuationPatternStates.NewValuationPatternStatesRow(parent, conditionScore, rulCombStateID, wdvCombStateID);
            _dataSet.ValuationPatternStates.AddValuationPatternStatesRow(newRow);
            return newRow;
        }

        #endregion

        #region GetValuationPattern

        /// <summary>
        /// Cache hits are found by the row's pattern code; a miss loads the pattern by the row's
        /// unique id and caches it. Example: a row with code "X" and id 7 loads pattern 7 once, and
        /// later calls for "X" return that same object.
        /// </summary>
        private IValuationPattern GetValuationPattern(ValuationPatternDataSet.ValuationPatternsRow row)
        {

            if (row == null)
            {
                return null;
            }
            if (_loadedPatterns.ContainsKey(row.patternCode))
            {
                return _loadedPatterns[row.patternCode];
            }

            IValuationPattern pattern = ValuationPattern.Load(row.uniqueID);
            InitPattern(pattern);
            return pattern;
        }
        #endregion
    }
}
