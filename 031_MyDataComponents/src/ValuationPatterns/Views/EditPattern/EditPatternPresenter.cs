/*
 * Loads a valuation pattern by its ID when the view is ready, hands it to the view, and then
 * forwards the view's edits to that pattern object. Save and the graph methods first check the
 * pattern's validation state, and Cancel discards unsaved changes by reloading it. The methods
 * after OnViewReady work on the loaded pattern, so OnViewReady must have found one before they are
 * called.
 */
using Cysalix.Data.Entity;
using Cysalix.Data.Entity.Validation;
using MyData.Components.ValuationPatterns.Data.Constants;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.Views.DegradationCurveViewer;
using System.Collections.Generic;

namespace MyData.Components.ValuationPatterns.Views.EditPattern
{
    internal class EditPatternPresenter
    {
        private readonly IEditPatternView view;
        private IValuationPattern pattern;
        
        private object valuationPatternID;
        public object ValuationPatternID
        {
            get { return valuationPatternID; }
            set { valuationPatternID = value; }
        }

        public EditPatternPresenter(IEditPatternView view)
        {
            this.view = view;
        }

        protected internal void OnViewReady()
        {
            // ValuationPatternID must be set before this lookup; if no pattern matches it, the
            // view is left without a data object.
            pattern = ValuationPatternManager.Manager.GetValuationPatternByUniqueId(ValuationPatternID);
            if (pattern == null) { return; }
            
            view.SetDataObject(pattern);
        }

        public bool Save()
        {
            // An invalid pattern is not saved, and false tells the caller nothing was persisted.
            if (!((ISupportValidation)pattern).IsValid) { return false; }
            ((IPersistenceObject)pattern).Save();
            return true;
        }

        public void Cancel()
        {
            ((IPersistenceObject)pattern).Reload();
        }

        public IValuationPatternState AddState()
        {
            return pattern.AddState();
        }

        public void DeleteState(IValuationPatternState patternState)
        {
            if (patternState == null) { return; }
            pattern.DeleteState(patternState);
        }


        public void ShowGraph()
        {
            if (!((ISupportValidation)pattern).IsValid) { return; }

            // Each state becomes one point built from its condition, score, and RUL and WDV rule
            // values, in the pattern's state order.
            var states = new List<DegradationPoint>();
            foreach (var state in pattern.States)
            {
                states.Add(new DegradationPoint(state.Condition, state.ConditionScore,
                                              state[PatternRules.RUL], state[PatternRules.WDV]));
            }

            view.ShowDegradationGraph(states);
        }

        public IList<DegradationPoint> GraphDataPoints()
        {
            // Returns null rather than an empty list when the pattern is invalid, so callers must
            // check for null.
            if (!((ISupportValidation)pattern).IsValid) { return null; }

            var states = new List<DegradationPoint>();
            foreach (var state in pattern.States)
            {
                states.Add(new DegradationPoint(state.Condition, state.ConditionScore,
                                              state[PatternRules.RUL], state[PatternRules.WDV]));
            }

            return states;
        }

        public void DecreaseSeverity(IValuationPatternState patternState)
        {
            // A null state is ignored rather than passed to the pattern.
            if (patternState == null) { return; }
            
            pattern.DecreasePatternStateSeverity(patternState);
        }

        public void IncreaseSeverity(IValuationPatternState patternState)
        {
            if (patternState == null) { return; }
            pattern.IncreasePatternStateSeverity(patternState);
        }
    }
}
