/*
 * Loads the combination whose ID the view reports, through a fresh persistence manager, and gives
 * it to the view. The presenter owns that manager until the next load or until it is disposed.
 */
using System;
using Cysalix.Controls.Combinations;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Combinations.Views.EditCombination;

namespace MyData.Components.Combinations.Views.EditMDCombination
{
    /// <summary>
    /// Loads the combination the view edits (by its ID) from the combination store and hands it to
    /// the view.
    /// </summary>
    internal class EditCombinationPresenter : IDisposable
    {
        private readonly IEditCombinationView view;
        private IDisposable persistenceManager;

        public EditCombinationPresenter(IEditCombinationView view)
        {
            this.view = view;
        }

        protected internal void OnViewReady()
        {
            var combinationID = view.DataObjectID;
            // With no ID, nothing is loaded and any earlier manager stays open.
            if (combinationID == null) return;
            var manager = CombinationManager.CombinationEntityManager;
            // The previous load's manager is released first, so at most one is open at a time.
            Dispose();
            persistenceManager = manager.EntityFactory.CreatePersistenceManager();
            view.SetDataObject(manager.GetObjectByID<ICombination>(persistenceManager, combinationID));
        }

        public void Dispose()
        {
            // Calls after the first do nothing, because the field has been cleared.
            if (persistenceManager == null) return;
            persistenceManager.Dispose();
            persistenceManager = null;
        }
    }
}
