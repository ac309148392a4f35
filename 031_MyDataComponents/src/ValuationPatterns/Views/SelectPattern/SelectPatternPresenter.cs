using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Controls.DataExchange.ImportPreviews;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Data.Entity;
using Cysalix.DataExchange.Core;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using MyData.Components.ValuationPatterns.DataExchange;
using MyData.Util.DataExchange;
using System.Windows.Forms;


namespace MyData.Components.ValuationPatterns.Views.SelectPattern
{
    /// <summary>
    /// Presenter for selecting a valuation pattern. Not a View-Presenter, but a user-interaction controller.
    /// </summary>
    public class SelectPatternPresenter
    {
        private readonly ISelectPatternView view;
        /// <summary>
        /// Holds each changed pattern once; Edit checks for duplicates before adding.
        /// </summary>
        private readonly List<IValuationPattern> changedPatterns = new List<IValuationPattern>();

        public SelectPatternPresenter( ISelectPatternView view )
        {
            this.view = view;
        }

        protected internal void OnViewReady()
        {
            Refresh();
        }

        /// <summary>
        /// Gets Patterns which are inserted/updated by the view.
        /// </summary>
        public IEnumerable<IValuationPattern> ChangedValuationPatterns
        {
            get { return changedPatterns; }
        }

        /// <summary>
        /// Refreshes the data shown in the view.
        /// </summary>
        public void Refresh()
        {
            // Reloads from the manager before showing so the view never lists stale patterns.
            ValuationPatternManager.Manager.RefreshValuationPatterns();
            view.SetData( ValuationPatternManager.Manager.ValuationPatterns );
        }

        /// <summary>
        /// Shows an edit form for given <paramref name="pattern"/>.
        /// </summary>
        /// <param name="pattern">The pattern to edit.</param>
        public bool Edit( IValuationPattern pattern )
        {
            // Any result other than Cancel counts as accepted.
            bool retVal = view.ShowEditPatternForm( pattern ) != DialogResult.Cancel;
            if( retVal )
            {
                if( !changedPatterns.Contains( pattern ) )
                    changedPatterns.Add( pattern );
            }
            else
            {
                // Reload after cancelling so the in-memory pattern drops the discarded edits.
                ( (IPersistenceObject)pattern ).Reload();
            }

            return retVal;
        }

        /// <summary>
        /// Performs action for add-button.
        /// </summary>
        public IValuationPattern Add()
        {
            // A new pattern starts with an empty code; if its edit is cancelled it is deleted
            // again so no blank pattern remains.
            IValuationPattern pattern = ValuationPatternManager.Manager.CreateValuationPattern( String.Empty, null );
            if( Edit( pattern ) )
                return pattern;
            Delete( pattern );
            return null;
        }

        /// <summary>
        /// Performs action for delete-button.
        /// </summary>
        public void Delete( IValuationPattern pattern )
        {
            // Removed from the changed list first so a deleted pattern is never reported as
            // changed.
            if( changedPatterns.Contains( pattern ) )
                changedPatterns.Remove( pattern );
            ValuationPatternManager.Manager.DeleteValuationPattern( pattern );
        }

        /// <summary>
        /// Imports the old Valuation Pattern files.
        /// </summary>
        public void Import()
        {
            var strategy = new ImportStrategy();
            strategy.PreviewProvider = new DefaultImportPreviewFormProvider( view.ParentForm );
            var wizard = new GenericImportWizard( strategy, new MDWizardOptions() );
            wizard.Run( view.ParentForm );

            // After import every pattern is treated as changed, since the wizard may have inserted
            // or updated any of them.
            Refresh();
            changedPatterns.Clear();
            changedPatterns.AddRange( ValuationPatternManager.Manager.ValuationPatterns );
        }

        /// <summary>
        /// Performs action for export-button.
        /// </summary>
        public void Export()
        {
            // Refresh first so the export holds the stored patterns, not stale view data.
            Refresh();

            IEnumerable<IValuationPattern> patterns;

            var allPatterns = ValuationPatternManager.Manager.ValuationPatterns;
            // Sort by code only when there are patterns; a null or empty set goes to the container
            // unchanged.
            if( allPatterns != null && allPatterns.Any() )
            {
                patterns = allPatterns.OrderBy( x => x.PatternCode );
            }
            else
            {
                patterns = allPatterns;
            }

            var container = new ValuationPatternDataContainer( patterns );
            var strategy = new ExportStrategy( container );
            var wizard = new ExportWizard( strategy, new MDWizardOptions() );
            wizard.Run( view.ParentForm );
        }
    }
}
