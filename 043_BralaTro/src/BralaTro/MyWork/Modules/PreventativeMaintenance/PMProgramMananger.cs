/*
 * Gives callers one object for working with programs and items, all through a single persistence
 * unit created with the manager. Queries filter by asset category through parameterised criteria.
 * Create, remove, add-item and delete-item commit the unit straight away. Save and Cancel commit
 * or reject whatever is still pending. Item changes go through the program's own methods, so its
 * change events still fire.
 */
using System;
using System.Collections.Generic;

using Cysalix.Data.Database.Interface;

using MyData.MyWork.Modules.PreventativeMaintenance.Entity;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.MyWork.Modules.PreventativeMaintenance.Service;

using DevExpress.Data.Filtering;
using Cysalix.Data.Entity;
using Cysalix.Common.Util;

namespace MyData.MyWork.Modules.PreventativeMaintenance
{
    public class PMProgramMananger
    {
        /// <summary>
        /// Created once per manager instance. Every query, create and commit in this class uses
        /// this same unit, so objects loaded here belong to it.
        /// </summary>
        public readonly IDisposable Unit = PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();

        /// <summary>
        /// Looks up the shared XPO-backed manager on every access; it is static, so all instances
        /// use the same one.
        /// </summary>
        private static IEntityManager<IPreventativeMaintenanceProgramEntityFactory> PreventativeMaintenanceEntityManager
        {
            get { return Entity.PreventativeMaintenanceManagerXpo.PreventativeMaintenanceManager; }
        }

        public IEnumerable<IPreventativeMaintenanceProgram> GetPreventativeMaintenancePrograms(string assetCategory)
        {
            // The ? placeholder passes assetCategory as a criteria parameter, not as text spliced
            // into the filter.
            CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory = ?", assetCategory);
            return PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceProgram>(Unit, filter);
        }

        public IEnumerable<IPreventativeMaintenanceItem> GetPreventativeMaintenanceProgramItems()
        {
            // No filter, so this returns items for every category and program.
            return PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(Unit);
        }

        public IEnumerable<IPreventativeMaintenanceItem> GetPreventativeMaintenanceProgramItems(string assetCategory)
        {
            CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory = ?", assetCategory);
            return PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(Unit, filter);
        }

        public IEnumerable<IPreventativeMaintenanceItem> GetPreventativeMaintenanceProgramItems(string assetCategory, int internalID)
        {
            // Both conditions must hold. The result is still a sequence and can hold several
            // items, for example from different programs.
            CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory = ? AND UniqueID = ?", assetCategory, internalID);
            return PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(Unit, filter);
        }

        /// <summary>
        /// Commits right after setting the category, so the new program is saved without a later
        /// Save. Anything else pending in Unit is committed at the same time.
        /// </summary>
        public IPreventativeMaintenanceProgram CreatePreventativeMaintenanceProgram(string assetCategory)
        {
            IPreventativeMaintenanceProgram pmProgram = PreventativeMaintenanceEntityManager.EntityFactory.CreatePreventativeMaintenanceProgram(Unit);
            pmProgram.AssetCategory = assetCategory;
            PreventativeMaintenanceEntityManager.EntityFactory.CommitChanges(Unit);
            return pmProgram;
        }

        /// <summary>
        /// Loads by key into Unit, so later Save or Cancel calls cover edits made to it.
        /// </summary>
        public IPreventativeMaintenanceProgram LoadPreventativeMaintenanceProgram(object objectId)
        {
            return PreventativeMaintenanceEntityManager.GetObjectByID<IPreventativeMaintenanceProgram>(Unit, objectId);
        }

        /// <summary>
        /// Marks the program deleted through IPersistenceObject, then commits so the deletion
        /// reaches the database at once.
        /// </summary>
        public void RemovePreventativeMaintenanceProgram(IPreventativeMaintenanceProgram program)
        {
            (program as IPersistenceObject).Delete();
            PreventativeMaintenanceEntityManager.EntityFactory.CommitChanges(Unit);
        }

        /// <summary>
        /// The program builds the item and raises its Add event; the commit then stores the item
        /// and any other pending changes.
        /// </summary>
        public IPreventativeMaintenanceItem AddNewPmItem(IPreventativeMaintenanceProgram program, string assetCategory,int uniqueID)
        {
            IPreventativeMaintenanceItem pmItem = program.AddNewPMItem(assetCategory,uniqueID);
            PreventativeMaintenanceEntityManager.EntityFactory.CommitChanges(Unit);
            return pmItem;
        }

        /// <summary>
        /// RemovePMItem throws if the item is not in the program, and then this commit never runs.
        /// </summary>
        public void DeletePmItem(IPreventativeMaintenanceProgram program, IPreventativeMaintenanceItem pmItem)
        {
            program.RemovePMItem(pmItem);
            PreventativeMaintenanceEntityManager.EntityFactory.CommitChanges(Unit);
        }

        /// <summary>
        /// Searches the program's loaded items without a new database query.
        /// </summary>
        public IPreventativeMaintenanceItem GetPMItem(IPreventativeMaintenanceProgram program, string assetCategory, int uniqueID)
        {
            return program.GetPMItem(assetCategory, uniqueID);
        }

        public void Save()
        {
            PreventativeMaintenanceEntityManager.EntityFactory.CommitChanges(Unit);
        }

        /// <summary>
        /// Discards uncommitted changes held in Unit.
        /// </summary>
        public void Cancel()
        {
            PreventativeMaintenanceEntityManager.EntityFactory.RejectChanges(Unit);
        }

    }
}
