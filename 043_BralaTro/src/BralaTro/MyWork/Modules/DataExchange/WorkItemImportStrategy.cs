/*
 * Gathers the work items produced by a mapped data import, then commits them and adds their text
 * values to combo box lists. The constructor wraps an empty work item list and the database
 * service in a WorkItemDataContainer, and the mapping's target must be that container.
 * PostExchange checks the target, takes the items for the first mapping and holds them in an
 * XPCollection bound to the first item's unit of work. DoObjectDataExchange must run after it: it
 * counts new and existing items, adds each non-empty LocalPriorityFactor and Cause to its combo
 * box collection, commits the unit of work and pushes the collections to the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using Cysalix.ExcelToolkit;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;
using Cysalix.Common;
using Cysalix.Common.Util;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace MyData.MyWork.Modules.DataExchange
{
    internal class WorkItemImportStrategy : IDataContainerExchangeStrategy
    {
        private readonly WorkItemDataContainer dataContainer;
        private readonly IDatabaseService databaseService;

        /// <summary>
        /// Set only by PostExchange and stays null until an exchange returns at least one item;
        /// DoObjectDataExchange returns early while it is null.
        /// </summary>
        private XPCollection<WorkItem> importedWorkItems;

        /// <summary>
        /// Set by DoObjectDataExchange; together the two counts equal the number of items in
        /// importedWorkItems after a run.
        /// </summary>
        public int NewRecordsCount;
        public int UpdateRecordsCount;

        public XPCollection<WorkItem> ImportedWorkItems { get { return this.importedWorkItems; } }

        /// <summary>
        /// Reads the collection directly, so PostExchange must have filled it first.
        /// </summary>
        public int TotalImportedItems { get { return this.importedWorkItems.Count; } }
        
        public WorkItemImportStrategy(IDatabaseService databaseService)
        {
            this.databaseService = databaseService;
            this.dataContainer = new WorkItemDataContainer(new List<WorkItem>(), databaseService);
        }


        #region Implementation of IDataContainerExchangeStrategy

        void IDataContainerExchangeStrategy.PreExchange(MappingDetails mappingDetails)
        {
        }

        void IDataContainerExchangeStrategy.PostExchange(MappingDetails mappingDetails)
        {
            if (mappingDetails.Target != this.DataContainer)
            {
                string message = string.Format("Mapping details is invalid.");
                throw new ArgumentException(message, "mappingDetails");
            }

            // Only the first mapping is read, and an empty Mappings sequence makes ElementAt
            // throw. With no items the method returns and leaves importedWorkItems as it was.
            var it = dataContainer.GetWorkItems(mappingDetails.Mappings.ElementAt(0));
            if (it.Count() == 0)
            {
                return;
            }
            var session = it.ElementAt(0).UnitOfWork;


            // With loadingEnabled false, the collection holds just the added items and does not
            // query the database.
            importedWorkItems = new XPCollection<WorkItem>(session, false);
            foreach (var item in it)
            {
                importedWorkItems.Add(item);
            }
        }

        #endregion

        #region Implementation of IStrategy<MappingDetails>

        public IDataContainer DataContainer { get { return this.dataContainer; } }

        // Legacy, because MappingDetails is no longer used anywhere but in WorkItem importing, it makes sense to insert directly comboboxitems here, instead of waiting till Validate() in form1
        public void DoObjectDataExchange()
        {
            // The counts are reset before the null check, so a call with nothing imported reports
            // zero new and zero updated.
            NewRecordsCount = 0;
            UpdateRecordsCount = 0;

            IComboBoxItemCollectionManager cbimanager = new ComboBoxItemCollectionManager(databaseService);
            cbimanager.Reload();
            ComboBoxCollectionIdentifier localFactorCollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "localPriorityFactorMDCB", true);
            IComboBoxItemCollection localFactorCollection = cbimanager.GetItemsCollection(localFactorCollectionIdentifier);
            ComboBoxCollectionIdentifier causeCollectionIdentifier = new ComboBoxCollectionIdentifier("WorkItem", "causeMDCB", true);
            IComboBoxItemCollection causeCollection = cbimanager.GetItemsCollection(causeCollectionIdentifier);

            // before this method is called there would be no need for checks.
            //but if this method is called wat for user to supply the  mapping.none exists,then do nothing
            if (importedWorkItems == null)
            {
                return;
            }
            if (importedWorkItems.Count > 0)
            {
                var session = importedWorkItems[0].UnitOfWork;
                foreach (var item in importedWorkItems)
                {
                    // IsNewObject is true for objects not yet saved in this session, so an object
                    // loaded from the database counts as an update.
                    if (session.IsNewObject(item))
                    {
                        NewRecordsCount++;
                    }
                    else
                    {
                        UpdateRecordsCount++;
                    }

                    if (!string.IsNullOrEmpty(item.LocalPriorityFactor))
                    {
                        localFactorCollection.AddItem(item.LocalPriorityFactor);
                    }

                    if (!string.IsNullOrEmpty(item.Cause))
                    {
                        causeCollection.AddItem(item.Cause);
                    }
                }
                // A single commit covers every item, and it comes after counting because once
                // saved no item is new any more; the combo box values are written after it.
                session.CommitTransaction();
                cbimanager.Update();//force the collections in the database
            }
        }

        #endregion

    }
}
