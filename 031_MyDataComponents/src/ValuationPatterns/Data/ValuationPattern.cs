using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Common.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.Combinations;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Data.Database.Interface;
using Cysalix.Data.Entity;
using Cysalix.Data.Entity.Validation;
using Cysalix.Data.Entity.Validation.VABValidators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using MyData.Components.ValuationPatterns.Data.Constants;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using System.Runtime.CompilerServices;

namespace MyData.Components.ValuationPatterns.Data
{
  [HasSelfValidation]
  public class ValuationPattern : IValuationPattern, IPersistenceObject, ISupportValidation
  {
    #region Overrenden Operators

      public double UL { get; set; }
    #endregion

    #region Event Handlers

    public event EventHandler<Cysalix.Common.Util.SimplePropertyChangedEventArgs<string>> PatternAddedOrModified;

    #endregion

    #region Fields

    private readonly ValuationPatternDataSet.ValuationPatternsRow _dataRow;
    private readonly IList<IValuationPatternState> _patternStates = new List<IValuationPatternState>();

    private readonly ICombination _rulPattern;
    private readonly ICombination _wdvPattern;

    private readonly IDisposable _persistenceManager = Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.EntityFactory.CreatePersistenceManager();
    private double _rulConsumption;
    private double _wdvConsumption;

    #endregion

    #region Constructors

    internal ValuationPattern()
    {
      // Each pattern owns two combinations, one for RUL and one for WDV, both keyed on a single
      // "Condition" parameter. Their IDs are stored on the new data row, which is how the
      // constructor that loads by id finds them again.
      _rulPattern = Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.EntityFactory.CreateCombination(_persistenceManager);
      _rulPattern.AddParameter().Name = "Condition";

      _wdvPattern = Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.EntityFactory.CreateCombination(_persistenceManager);
      _wdvPattern.AddParameter().Name = "Condition";

      string rulCysalixCombinationID = _rulPattern.UniqueId.ToString();
      string wdvCysalixCombinationID = _wdvPattern.UniqueId.ToString();

      _dataRow = ValuationPatternManager.Manager.CreateValuationPatternsRow(rulCysalixCombinationID, wdvCysalixCombinationID);
    }

    private ValuationPattern(int id)
    {
      _dataRow = ValuationPatternManager.Manager.GetValuationPatternRow(id);
      // An unknown id is reported as out of range, so no half-built pattern is returned.
      if (_dataRow == null)
        throw new ArgumentOutOfRangeException("id");

      _rulPattern = Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.GetObjectByID<ICombination>(_persistenceManager, GuidHelper.ConvertFromString(_dataRow.rulCysalixCombinationID));
      _wdvPattern = Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.GetObjectByID<ICombination>(_persistenceManager, GuidHelper.ConvertFromString(_dataRow.wdvCysalixCombinationID));

      InitPatternStates();
    }

    internal static ValuationPattern Load(int id)
    {
      return new ValuationPattern(id);
    }

    #endregion

    #region Implementation of IPersistenceObject

    /// <summary>
    /// Gets the object's unique identifier used to persist itself and look up references from other objects.
    /// </summary>
    /// <returns>
    /// Returns <see cref="T:System.Object"/> containing the unique ID.  This can be any type, but the actual type is dependent on the implementing 
    /// class, and all objects returning a unique id must return the same type so it can be used by the abstract <see cref="T:Cysalix.Data.Entity.BaseEntityFactory`2"/> 
    /// and its descendants.  In many cases this will be a Guid, although it doesn't have to be.  It can be anything as long as it is unique.
    /// </returns>
    public object UniqueId
    {
      get { return _dataRow.uniqueID; }
    }

    /// <summary>
    /// Gets a value indicating whether the object has been persisted to the data storage system and is not 
    /// pending deletion from that data storage system.
    /// </summary>
    public bool IsPersistent
    {
      get { return _dataRow.RowState != DataRowState.Detached && _dataRow.RowState != DataRowState.Added && !IsDeleted; }
    }

    /// <summary>
    /// Gets a value indicating whether the object has been deleted and is pending its removal from the data storage system..
    /// </summary>
    public bool IsDeleted
    {
      get { return _dataRow.RowState == DataRowState.Deleted; }
    }

    /// <summary>
    /// Deletes the object from the data storage system and releases any resources it controls.
    /// </summary>
    public void Delete()
    {
      // The row and both combinations are marked deleted first; the data set is saved before the
      // combination changes are committed through the shared persistence manager.
      _dataRow.Delete();
      _rulPattern.Delete();
      _wdvPattern.Delete();
      ValuationPatternManager.Manager.SaveChanges();

      Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.EntityFactory.CommitChanges(_persistenceManager);
    }

    #endregion

    #region Implementation of ISupportMasterEntityPersistence

    /// <summary>
    /// Saves any changes made to the object to the data storage system.
    /// </summary>
    public void Save()
    {
      // The code-change event is raised only for rows already in the store, because a newly added
      // row has no original version to compare against.
      if (IsPersistent)
        FirePatternCodeChangingInDataStore();

      ValuationPatternManager.Manager.SaveChanges();
      Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.EntityFactory.CommitChanges(_persistenceManager);
    }

    /// <summary>
    /// Loads the object's information from the data storage system, overwriting any currently loaded information.
    /// </summary>
    public void Reload()
    {
      // The data set is reverted before the states are rebuilt from it, so states added since the
      // last save are dropped from the list.
      ValuationPatternManager.Manager.RevertChanges();

      Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.EntityFactory.RejectChanges(_persistenceManager);

      _rulPattern.Reload();
      _wdvPattern.Reload();
      
      InitPatternStates();
    }

    #endregion

    #region Implementation of ISupportValidation

    /// <summary>
    /// Checks whether the current instance passes the validation rules
    /// </summary> 
    /// <returns>Returns true if the current instance is valid, and false otherwise.</returns>
    public bool IsValid
    {
      get { return SupportValidationHelper.IsValid(this); }
    }

    /// <summary>
    /// Gets error messages when the validation is failed.
    /// </summary>  
    /// <returns>A collection of string messages. It returns an empty collection if the validation passed.</returns>
    public IEnumerable<string> ErrorMessages
    {
      get { return SupportValidationHelper.GetErrorMessages(this); }
    }

    #endregion

    #region Properties

    /// <summary>
    /// UK - Gets or sets the Pattern Code
    /// </summary>
    [StringLengthValidator(1,
      RangeBoundaryType.Inclusive,
      0,
      RangeBoundaryType.Ignore,
      MessageTemplate = "Can not be empty",
      Ruleset = "PatternCode")]
    public string PatternCode
    {
      get { return _dataRow.patternCode; }
      // Trimmed on set, so the uniqueness check and the length rule see the code without
      // surrounding spaces. Assigning null throws here.
      set { _dataRow.patternCode = value.Trim(); }
    }

    /// <summary>
    /// Gets or sets the Pattern description
    /// </summary>
    [StringLengthValidator(1,
      RangeBoundaryType.Inclusive,
      0,
      RangeBoundaryType.Ignore,
      MessageTemplate = "Can not be empty",
      Ruleset = "Description")]
    public string Description
    {
      get { return _dataRow.description; }
      set
      {
        _dataRow.description = value;
        // The combination descriptions take prefixes so the RUL and WDV combinations of one
        // pattern can be told apart.
        _rulPattern.Description = "RUL - " + value;
        _wdvPattern.Description = "WDV - " + value;
      }
    }

      /// <summary>
    /// Returns the pattern states ordered by condition score
    /// </summary>
    [CysalixObjectCollectionValidator(Ruleset = "States")]
    public IEnumerable<IValuationPatternState> States
    {
      get
      {
        // Returns a sorted view each time it is read; _patternStates itself stays in insertion
        // order, so index-based code must go through States when it needs order.
        return _patternStates != null && _patternStates.Any() ? _patternStates.OrderBy(s => s.ConditionScore) : _patternStates;
      }
    }

    #endregion Properties

    #region Methods
    /// <summary>
    /// Creates an pattern state.
    /// </summary>
    /// <returns>The new pattern state.</returns>
    public IValuationPatternState AddState()
    { 
      ICombinationState rulPatternState = _rulPattern.AddCombinationState();
      rulPatternState.Result = "0";

      ICombinationState wdvPatternState = _wdvPattern.AddCombinationState();
      wdvPatternState.Result = "0";

      // A new state starts with score 0 and results of "0", so a second added state duplicates an
      // existing score until the caller sets it.
      IValuationPatternState patternState = new ValuationPatternState(this, 0, rulPatternState, wdvPatternState);
      _patternStates.Add(patternState);
      return patternState;
    }

    /// <summary>
    /// Deletes a pattern state.
    /// </summary>
    public void DeleteState(IValuationPatternState state)
    {
      // The state is moved to the last score first, swapping scores with each later state in turn,
      // so removing it leaves the remaining scores without a gap in their order.
      MoveToBottom(state);
      _patternStates.Remove(state);
      ((IPersistenceObject)state).Delete();
    }

    /// <summary>
    /// Decreases the pattern state condition by 1.
    /// </summary>
    public void DecreasePatternStateSeverity(IValuationPatternState state)
    {
      MoveState(state, ShiftDirection.Up);
    }

    /// <summary>
    /// Increases the pattern state condition by 1.
    /// </summary>
    public void IncreasePatternStateSeverity(IValuationPatternState state)
    {
      MoveState(state, ShiftDirection.Down);
    }

    public IValuationPatternState this[string condition]
    {
      get
      {
        foreach (IValuationPatternState state in _patternStates)
        {
          if (StringHelper.IsEqual(state.ConditionScore.ToString(), condition))
            return state;
        }

        return null;
      }
    }

    public string this[double? selectedCondition, PatternRules rule]
    {
      get
      {
        // If any of the required values or the states aren't instantiated or
        // if none have been assigned, there is no need to do any of this!
        if (!selectedCondition.HasValue || _patternStates == null || !_patternStates.Any())
        { return null; }

        // Exact match first. The lookup compares the score's text, so a condition of 3.0 formats
        // as "3" and matches the integer score 3, while 3.5 finds no state and falls through to
        // interpolation.
        IValuationPatternState state = this[selectedCondition.ToString()];

        if (state != null)
        { return state[rule].ToString(); }

        // Outside the first and last scores there is nothing to interpolate between, so null is
        // returned instead of extrapolating.
        if ((selectedCondition < FirstScore() || selectedCondition > LastScore()))
        { return null; }

        IValuationPatternState lowerXState = null;
        IValuationPatternState upperXState = null; 

        // States is ordered by score, so the loop ends with lowerXState as the last score at or
        // below the condition and upperXState as the first score above it.
        foreach (IValuationPatternState currentState in States)
        {
          if (currentState.ConditionScore <= selectedCondition)
          { lowerXState = currentState; }

          if (currentState.ConditionScore > selectedCondition)
          {
            upperXState = currentState;
            break;
          }
        }

        if (lowerXState == null || upperXState == null)
        { return null; }

        double consumption = 0;
        double y1 = 0;

        switch (rule)
        {
          case PatternRules.RUL:
            // The absolute difference is cached in the field so ConsumptionGradient can reuse it;
            // this indexer must run for both rules before that field is read.
            _rulConsumption = Math.Abs(lowerXState.RULResult - upperXState.RULResult);
            consumption = _rulConsumption;

            y1 = lowerXState.RULResult;
            break;
          case PatternRules.WDV:
            _wdvConsumption = Math.Abs(lowerXState.WDVResult - upperXState.WDVResult);
            consumption = _wdvConsumption;

            y1 = lowerXState.WDVResult;
            break;
        }

        // Linear interpolation between the nearest lower and upper states; the result falls as the
        // score rises. Example: scores 2 and 4 with RUL 80 and 40, at 3: consumption 40, delta
        // 40*(3-2)/2 = 20, result 80-20 = 60.
        double? delta = consumption * (selectedCondition - lowerXState.ConditionScore) / Math.Abs(upperXState.ConditionScore - lowerXState.ConditionScore);
        double? result = y1 - delta;

        // A result of zero or below yields null, just as a score outside the pattern does; callers
        // cannot tell the two apart.
        if (result > 0)
        { return result.ToString(); }

        return null;
      }
    }

    IValuationPatternState IValuationPattern.this[int conditionScore]
    {
      get { return GetPatternState(conditionScore); }
    }

    public double ConsumptionGradient(double? condition)
    {

      if (!condition.HasValue || _patternStates == null || !_patternStates.Any())
      { return 0; }

      IValuationPatternState state = this[condition.ToString()];

      if (state != null)
      { return state.ConsumptionGradient; }

      if ((condition < FirstScore() || condition > LastScore()))
      { return 0; }

      // Called for its side effect as well as its null check: it fills _wdvConsumption, which the
      // division below needs.
      if (this[condition, PatternRules.WDV] == null)
      { return 0; }

      if (this[condition, PatternRules.RUL] == null)
      { return 0; }

      // Relies on the two indexer calls above having just set _wdvConsumption and _rulConsumption
      // for this condition. Example: WDV drop 30 over RUL drop 40 gives 0.75.
      var gradient = _wdvConsumption / _rulConsumption;

      if (gradient < 0)
        return 0;

      return gradient;
    }
    #endregion Methods

    #region Validations
    /// <summary>
    /// Checks the ruleset 'PatternCode' to see if the uniqueness of the Pattern Code has been violated. The ruleset should only when a new pattern or
    /// a changed pattern code exists.
    /// </summary>
    /// <param name="results">Validation results object.</param>
    /// <seealso cref="HasSelfValidation"/>
    [SelfValidation(Ruleset = "PatternCode")]
    protected void ValidatePatternCode(ValidationResults results)
    {
      if (!ValuationPatternManager.Manager.IsUniquePatternCode(this))
        results.AddResult(new ValidationResult("Must be unique", this, "PatternCode", "", null, null));
    }

    /// <summary>
    /// Checks the ruleset 'Description' to see if the uniqueness of the Description has been violated. The ruleset should only when a new pattern or
    /// a changed description exists.
    /// </summary>
    /// <param name="results">Validation results object.</param>
    /// <seealso cref="HasSelfValidation"/>
    [SelfValidation(Ruleset = "Description")]
    protected void ValidateDescription(ValidationResults results)
    {
      if (!ValuationPatternManager.Manager.IsUniqueDescription(this))
        results.AddResult(new ValidationResult("Must be unique", this, "Description", "", null, null));
    }
    #endregion Validations

    #region Equals & GetHashCode

    public bool Equals(ValuationPattern obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      return Equals(obj._dataRow.uniqueID, _dataRow.uniqueID);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      // An exact type check, so a subclass instance is never equal to a ValuationPattern.
      if (obj.GetType() != typeof(ValuationPattern)) return false;
      return Equals((ValuationPattern)obj);
    }

    public override int GetHashCode()
    {
      // Hash and equality both rest on the row's uniqueID, so two instances over the same row are
      // equal.
      if (_dataRow == null) return 0;
      return _dataRow.uniqueID.GetHashCode();
    }

    #endregion

    #region Private Methods

    private void InitPatternStates()
    {
      _patternStates.Clear();
      ValuationPatternDataSet.ValuationPatternStatesRow[] rows = _dataRow.GetValuationPatternStatesRows();
      foreach (var dataRow in rows)
      {
        _patternStates.Add(ValuationPatternState.Load(_persistenceManager, this, dataRow));
      }
    }

    private void FirePatternCodeChangingInDataStore()
    {
      if (PatternAddedOrModified == null)
        return;

      // Reads the original and current versions of the column. Comparing them must happen before
      // SaveChanges accepts the changes, which makes the two the same.
      string original = _dataRow["patternCode", DataRowVersion.Original].ToString();
      string current = _dataRow["patternCode", DataRowVersion.Current].ToString();

      // The third argument presumably makes the comparison ignore case, so a change in case alone
      // raises no event.
      if (StringHelper.IsEqual(original, current, true))
        return;

      PatternAddedOrModified(this, new SimplePropertyChangedEventArgs<string>("PatternCode", original, PatternCode));
    }

    /// <summary>
    /// Moves a state to the bottom of the pattern
    /// </summary>
    /// <param name="state">pattern state to be moved</param>
    private void MoveToBottom(IValuationPatternState state)
    {
      // Throws on an empty pattern because LastScore uses First/Last on States.
      int conditionAtBottom = LastScore();

      // Loops until the state holds the last score. If another state has the same score,
      // GetNextState finds nothing strictly greater, no swap happens and this never ends, so
      // duplicate scores must not reach here.
      while (state.ConditionScore != conditionAtBottom)
      {
        MoveState(state, ShiftDirection.Down);
      }
    }

    private void MoveState(IValuationPatternState state, ShiftDirection direction)
    {
      IValuationPatternState swapState = GetNextState(state, direction);

      // If no next state (means an edge) do not alter Scores!
      if (swapState == null)
        return;

      // Only the two condition scores are exchanged; results and condition text stay with their
      // states, so a state changes position in the order while keeping its values.
      SwapConditionScore(state, swapState);
    }

    private IValuationPatternState GetNextState(IValuationPatternState state, ShiftDirection direction)
    {
      IValuationPatternState nextState = null;

      if (direction == ShiftDirection.Down)
      {
          // Returns the first state with a strictly greater score in sorted order, which is the
          // immediate next state. A state with an equal score is skipped.
          foreach (IValuationPatternState patternState in from patternState in States where patternState.ConditionScore > state.ConditionScore select patternState)
              return patternState;
      }
      else if (direction == ShiftDirection.Up)
      {
        // Keeps the last state with a smaller score before reaching this score, which is the
        // immediate previous state in sorted order.
        foreach (IValuationPatternState nextState2 in States)
        {
          if (nextState2.ConditionScore < state.ConditionScore)
            nextState = nextState2;

          if (nextState2.ConditionScore >= state.ConditionScore)
            break;
        }
      }

      return nextState;
    }

    private bool IsDuplicateConditionScore(IValuationPatternState state)
    {
      int sameConditionCount = 0;
      foreach (var patternState in States)
      {
        if (patternState.ConditionScore == state.ConditionScore)
          sameConditionCount++;

        if (sameConditionCount > 1)
          return true;
      }
      return false;
    }

    private int FirstScore()
    {
      return States.First().ConditionScore;
    }

    private int LastScore()
    {
      return States.Last().ConditionScore;
    }

    private IValuationPatternState GetPatternState(int score)
    {
      return _patternStates.FirstOrDefault(state => state.ConditionScore == score);
    }

    private static void SwapConditionScore(IValuationPatternState state, IValuationPatternState swapState)
    {
      int temp = state.ConditionScore;
      ((ValuationPatternState)state).ConditionScore = swapState.ConditionScore;
      ((ValuationPatternState)swapState).ConditionScore = temp;
    }
    #endregion Private Methods

    #region Nested types
    /// <summary>
    /// Represents a single condition state
    /// </summary>
    [HasSelfValidation]
    private class ValuationPatternState : IValuationPatternState, IPersistenceObject, ISupportValidation
    {
      #region Fields

      private readonly ValuationPattern _parent;
      private readonly ValuationPatternDataSet.ValuationPatternStatesRow _dataRow;
      private readonly ICombinationState _rulCombinationState;
      private readonly ICombinationState _wdvCombinationState;

      /// <summary>
      /// Parameter value from state 
      /// ie. condition description
      /// </summary>
      private IParameterState RulConditionParameter
      {
        get { return EnumerableHelper.ElementAt(_rulCombinationState.ParameterStates, 0); }
      }

      /// <summary>
      /// Parameter value from state 
      /// ie. condition description
      /// </summary>
      private IParameterState WdvConditionParameter
      {
        get { return EnumerableHelper.ElementAt(_wdvCombinationState.ParameterStates, 0); }
      }

      #endregion

      #region Constructors

      private ValuationPatternState(IDisposable persistenceManager, ValuationPattern parent, ValuationPatternDataSet.ValuationPatternStatesRow dataRow)
      {
        _parent = parent;
        _dataRow = dataRow;

        _rulCombinationState = Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.GetObjectByID<ICombinationState>(persistenceManager, GuidHelper.ConvertFromString(dataRow.rulCysalixCombStateID));
        _wdvCombinationState = Cysalix.Controls.Combinations.CombinationManager.CombinationEntityManager.GetObjectByID<ICombinationState>(persistenceManager, GuidHelper.ConvertFromString(dataRow.wdvCysalixCombStateID));
      }

      /// <summary>
      /// Create a new <see cref="ValuationPatternState"/> 
      /// </summary>
      public ValuationPatternState(ValuationPattern parent, int conditionScore, ICombinationState rulCombState, ICombinationState wdvCombState)
      {
        _parent = parent;
        _rulCombinationState = rulCombState;
        _wdvCombinationState = wdvCombState;

        string rulCombStateID = _rulCombinationState.UniqueId.ToString();
        string wdvCombStateID = _wdvCombinationState.UniqueId.ToString();

        _dataRow = ValuationPatternManager.Manager.CreateValuationPatternStatesRow(parent._dataRow, conditionScore, rulCombStateID, wdvCombStateID);
      }

      /// <summary>
      /// Load a condition state from a data table row.
      /// </summary>
      /// <param name="dataRow"></param>
      public static ValuationPatternState Load(IDisposable persistenceManager, ValuationPattern parent, ValuationPatternDataSet.ValuationPatternStatesRow dataRow)
      {
        return new ValuationPatternState(persistenceManager, parent, dataRow);
      }

      #endregion

      #region Properties

      public IValuationPattern ValuationPattern
      {
        get { return _parent; }
      }

      public int ConditionScore
      {
        get { return _dataRow.conditionScore; }
        set { _dataRow.conditionScore = value; }
      }

      public string Condition
      {
        // Read from the WDV parameter and written to both parameters, so the two combinations keep
        // the same condition text.
        get { return WdvConditionParameter.Value; }
        set
        {
          RulConditionParameter.Value = value;
          WdvConditionParameter.Value = value;
        }
      }

      public double this[PatternRules rule]
      {
        get
        {
          switch (rule)
          {
            case PatternRules.RUL:
              return RULResult;
            case PatternRules.WDV:
              return WDVResult;
            default:
              throw new ArgumentOutOfRangeException("rule");
          }
        }
      }

      [RangeValidator(0,
      RangeBoundaryType.Inclusive,
      100,
      RangeBoundaryType.Inclusive,
      MessageTemplate = "Value must be between {3} and {5}",
      Ruleset = "RULResult")]
      public double RULResult
      {
        get { return Convert.ToDouble(_rulCombinationState.Result); }
        set { _rulCombinationState.Result = value.ToString(); }
      }

        [RangeValidator(0,
      RangeBoundaryType.Inclusive,
      100,
      RangeBoundaryType.Inclusive,
      MessageTemplate = "Value must be between {3} and {5}",
      Ruleset = "WDVResult")]
      public double WDVResult
      {
        get { return Convert.ToDouble(_wdvCombinationState.Result); }
        set { _wdvCombinationState.Result = value.ToString(); }
      }

      public double ConsumptionGradient
      {
        get
        {
          IValuationPatternState nextState = NextState;

          if (nextState == null)
          { return 0; }

          // The slope of WDV against RUL toward the next worse state. Equal RUL values at both
          // states divide by zero and give infinity or NaN. The last state returns 0.
          return (WDVResult - nextState.WDVResult) / (RULResult - nextState.RULResult);
        }
      }

      public IValuationPatternState PreviousState
      {
        get { return _parent.GetNextState(this, ShiftDirection.Up); }
      }

      public IValuationPatternState NextState
      {
        get { return _parent.GetNextState(this, ShiftDirection.Down); }
      }

      #endregion Properties

      #region Validations

      /// <summary>
      /// Checks the ruleset 'Condition' to see if the uniqueness of the Condition has been violated. The ruleset should only when a new Condition or
      /// a changed Condition exists.
      /// </summary>
      /// <param name="results">Validation results object.</param>
      /// <seealso cref="HasSelfValidation"/>
      [SelfValidation(Ruleset = "Condition")]
      protected void CheckCondition(ValidationResults results)
      {
        // check Condition name not empty
        ValidationResults strValid = ValidationUtility.Validate(RulConditionParameter, "Value");
        if (strValid.IsValid == false)
        {
          results.AddAllResults(strValid);
        }

        var nameValid = ValidationUtility.Validate(_rulCombinationState, "ParameterStates");
        if (nameValid.IsValid == false)
        {
          results.AddResult(new ValidationResult("Condition must be unique.", this, "Condition", "", null, null));
        }
      }
      /// <summary>
      /// Checks the ruleset 'ConditionScore' to see if the uniqueness of the ConditionScore has been violated. The ruleset should only when a new ConditionScore or
      /// a changed ConditionScore exists.
      /// </summary>
      /// <param name="results">Validation results object.</param>
      /// <seealso cref="HasSelfValidation"/>
      [SelfValidation(Ruleset = "ConditionScore")]
      protected void CheckConditionScore(ValidationResults results)
      {
        // check Condition name not empty
        ValidationResults strValid = ValidationUtility.Validate(RulConditionParameter, "Value");
        if (strValid.IsValid == false)
        {
          results.AddAllResults(strValid);
        }

        if (DuplicateConditionScore())
        {
          results.AddResult(new ValidationResult("SPI must be unique.", this, "ConditionScore", "", null, null));
        }

        if (!GreaterThanNextConditionScore())
        {
          // This message is only reached when a next state exists, because
          // GreaterThanNextConditionScore returns true when there is none.
          string message = string.Format("Must be greater than the {0}.", _parent.GetNextState(this, ShiftDirection.Down).ConditionScore);
          results.AddResult(new ValidationResult(message, this, "ConditionScore", "", null, null));
        }

        if (isNegative())
        {
          string message = string.Format("Must be greater than zero.");
          results.AddResult(new ValidationResult(message, this, "ConditionScore", "", null, null));
        }
      }

      /// <summary>
      /// Checks the ruleset 'RULResult' to see if the uniqueness of the RULResult has been violated. The ruleset should only when a new RULResult or
      /// a changed RULResult exists.
      /// </summary>
      /// <param name="results">Validation results object.</param>
      /// <seealso cref="HasSelfValidation"/>
      [SelfValidation(Ruleset = "RULResult")]
      protected void CheckRULResult(ValidationResults results)
      {
        // check conditionState INT
        ValidationResults nameValid = ValidationUtility.Validate(_rulCombinationState, "Result");
        if (nameValid.IsValid == false)
        {
          results.AddAllResults(nameValid);
        }

        if (!GreaterThanNext(PatternRules.RUL))
        {
          string message = string.Format("Must be greater than the {0}.", _parent.GetNextState(this, ShiftDirection.Down)[PatternRules.RUL]);
          results.AddResult(new ValidationResult(message, this, "RULResult", "", null, null));
        }

        if (!LessThanPrev(PatternRules.RUL))
        {
          string message = string.Format("Must be less than the {0}.", _parent.GetNextState(this, ShiftDirection.Up)[PatternRules.RUL]);
          // When the previous value is 0, this state is not the last one, so the message points to
          // the rule that only the last row may hold zero.
          if (_parent.GetNextState(this, ShiftDirection.Up)[PatternRules.RUL] == 0)
          {
            message = string.Format("Only last row value can be zero.");
          }
          results.AddResult(new ValidationResult(message, this, "RULResult", "", null, null));
        }

        // The first state must hold 100 and the last 0, and values must fall strictly in between,
        // so one state alone must be both 100 and 0 and always fails one of these rules.
        if (!last0(PatternRules.RUL))
        {
          string message = "The last condition must be 0.";
          results.AddResult(new ValidationResult(message, this, "RULResult", "", null, null));
        }

        if (!First100(PatternRules.RUL))
        {
          string message = "The first condition must be 100.";
          results.AddResult(new ValidationResult(message, this, "RULResult", "", null, null));
        }
      }

        /// <summary>
        /// Checks the ruleset 'WDVResult' to see if the uniqueness of the WDVResult has been violated. The ruleset should only when a new WDVResult or
        /// a changed WDVResult exists.
        /// </summary>
        /// <param name="results">Validation results object.</param>
        /// <seealso cref="HasSelfValidation"/>
        [SelfValidation(Ruleset = "WDVResult")]
        protected void CheckWDVResult(ValidationResults results)
        {
            // check conditionState INT
            ValidationResults nameValid = ValidationUtility.Validate(_wdvCombinationState, "Result");
            if (nameValid.IsValid == false)
            {
                results.AddAllResults(nameValid);
            }

            if (!GreaterThanNext(PatternRules.WDV))
            {
                string message = string.Format("Must be greater than the {0}.", _parent.GetNextState(this, ShiftDirection.Down)[PatternRules.WDV]);
                results.AddResult(new ValidationResult(message, this, "WDVResult", "", null, null));
            }

            if (!LessThanPrev(PatternRules.WDV))
            {
                string message = string.Format("Must be less than the {0}.", _parent.GetNextState(this, ShiftDirection.Up)[PatternRules.WDV]);
                if (_parent.GetNextState(this, ShiftDirection.Up)[PatternRules.WDV] == 0)
                {
                    message = string.Format("Only last row value can be zero.");
                }
                results.AddResult(new ValidationResult(message, this, "WDVResult", "", null, null));
            }

            if (!First100(PatternRules.WDV))
            {
                string message = "The first condition must be 100.";
                results.AddResult(new ValidationResult(message, this, "WDVResult", "", null, null));
            }

            if (!last0(PatternRules.WDV))
            {
                string message = "The last condition must be 0.";
                results.AddResult(new ValidationResult(message, this, "WDVResult", "", null, null));
            }
        }

      private bool LessThanPrev(PatternRules rule)
      {
        var prevState = _parent.GetNextState(this, ShiftDirection.Up);

        if (prevState == null)
          return true;

        return this[rule] < prevState[rule];
      }

      private bool GreaterThanNext(PatternRules rule)
      {
        var nextState = _parent.GetNextState(this, ShiftDirection.Down);

        if (nextState == null)
          return true;

        return this[rule] > nextState[rule];
      }

      private bool last0(PatternRules rule)
      {
        // The bound applies only to the state at the highest score; every other state passes.
        if (ConditionScore != _parent.LastScore())
          return true;

        return this[rule] == 0;
      }

        private bool First100(PatternRules rule)
        {
            if (ConditionScore != _parent.FirstScore())
                return true;

            return this[rule] == 100;
        }

      private bool isNegative()
      {
        return ConditionScore < 0;
      }

      private bool GreaterThanNextConditionScore()
      {
        var nextState = _parent.GetNextState(this, ShiftDirection.Down);
        if (nextState == null)
          return true;

        return nextState.ConditionScore > ConditionScore;
      }

      private bool DuplicateConditionScore()
      {
        return _parent.IsDuplicateConditionScore(this);
      }

      #endregion Validations

      #region Implementation of IPersistenceObject

      /// <summary>
      /// Gets the object's unique identifier used to persist itself and look up references from other objects.
      /// </summary>
      /// <returns>
      /// Returns <see cref="T:System.Object"/> containing the unique ID.  
      /// This can be any type, but the actual type is dependent on the implementing class, and all objects returning a unique id must 
      /// return the same type so it can be used by the abstract <see cref="T:Cysalix.Data.Entity.BaseEntityFactory`2"/> and its descendants.  
      /// In many cases this will be a Guid, although it doesn't have to be.  It can be anything as long as it is unique.
      /// </returns>
      public object UniqueId
      {
        // Identity and persistence state come from the RUL combination state only; the WDV state
        // is expected to follow it.
        get { return _rulCombinationState.UniqueId; }
      }

      /// <summary>
      /// Gets a value indicating whether the object has been persisted to the data storage system and is not 
      /// pending deletion from that data storage system.
      /// </summary>
      public bool IsPersistent
      {
        get { return _rulCombinationState.IsPersistent; }
      }

      /// <summary>
      /// Gets a value indicating whether the object has been deleted and is pending its removal from the data storage system..
      /// </summary>
      public bool IsDeleted
      {
        get { return _rulCombinationState.IsDeleted; }
      }

      /// <summary>
      /// Deletes the object from the data storage system and releases any resources it controls.
      /// </summary>
      void IPersistenceObject.Delete()
      {
        _dataRow.Delete();
        _rulCombinationState.Delete();
        _wdvCombinationState.Delete();
      }

      #endregion

      #region Implementation of ISupportMasterEntityPersistence

      /// <summary>
      /// Saves any changes made to the object to the data storage system.
      /// </summary>
      public void Save()
      {
      }

      /// <summary>
      /// Loads the object's information from the data storage system, overwriting any currently loaded information.
      /// </summary>
      public void Reload()
      {
        _rulCombinationState.Reload();
        _wdvCombinationState.Reload();
      }

      #endregion

      #region Implementation of ISupportValidation

      /// <summary>
      /// Checks whether the current instance passes the validation rules
      /// </summary> 
      /// <returns>Returns true if the current instance is valid, and false otherwise.</returns>
      public bool IsValid
      {
        get { return SupportValidationHelper.IsValid(this); }
      }

      /// <summary>
      /// Gets error messages when the validation is failed.
      /// </summary>  
      /// <returns>A collection of string messages. It returns an empty collection if the validation passed.</returns>
      public IEnumerable<string> ErrorMessages
      { 
        get { return SupportValidationHelper.GetErrorMessages(this); }
      }

      #endregion
    }
    /// <summary>
    /// The numeric values are not used; only the direction is compared.
    /// </summary>
    private enum ShiftDirection
    {
      // Move up and decrease the condition score by 1! Lower Condition Score = Better Condition
      Up = -1,

      // Move down and increase the condition score by 1! Higher Condition Score = Worse Condition
      Down = 1
    }
    #endregion Nested Types
  }
}
