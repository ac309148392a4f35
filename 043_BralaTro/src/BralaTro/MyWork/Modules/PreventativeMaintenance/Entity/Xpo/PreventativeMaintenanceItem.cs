/*
 * Persistent link between one asset, identified by AssetCategory and UniqueID, and a preventative
 * maintenance program, together with the meter reading and date at which that work was last done.
 * It builds work orders for the asset either from a WorkTicketTemplate or from the program's own
 * settings, finding or creating the checklist, defect group and checklist defect item that the new
 * work item points at. The new order is held as CurrentWorkTicket. CloseWorkTicket advances the
 * last-done values, moves the order to PreviousWorkTicket and commits. The creating methods make
 * every object in the item's own UnitOfWork and do not commit it themselves.
 */
using System;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database.XPO.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Toolkit;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo
{
    public class PreventativeMaintenanceItem : ObjectBase, IPreventativeMaintenanceItem
    {
        private string assetCategory;
        private int uniqueID;
        private int? meterLastDone;
        private DateTime? dateLastDone;

        [Persistent("CurrentWorkTicket")]
        private WorkOrder currentWorkTicket;

        [Persistent("PreviousWorkTicket")]
        private WorkOrder previousWorkTicket;

        [Association, Persistent("PMProgram")]
        private PreventativeMaintenanceProgram pmProgram;

        /// <summary>
        /// A null program throws here, and the interface is cast to the concrete class, so any
        /// other IPreventativeMaintenanceProgram implementation fails with InvalidCastException.
        /// </summary>
        internal PreventativeMaintenanceItem(UnitOfWork unitOfWork, IPreventativeMaintenanceProgram pmProgram)
            : base(unitOfWork)
        {
            if (pmProgram == null)
            {
                throw new ArgumentNullException("pmProgram");
            }
            SetPropertyValue("pmProgram", ref this.pmProgram, (PreventativeMaintenanceProgram)pmProgram);
        }

        /// <summary>
        /// Leaves the program unset; CreateNewWorkTicket reads pmProgram on every path, so the
        /// program must be present before it is called.
        /// </summary>
        public PreventativeMaintenanceItem(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            
        }

        /// <summary>
        /// There is no setter; within this class the program is assigned only in the internal
        /// constructor.
        /// </summary>
        [PersistentAlias("pmProgram")]
        public IPreventativeMaintenanceProgram PMProgram
        {
            get { return pmProgram; }
        }

        public string AssetCategory
        {
            get { return assetCategory; }
            set
            {
                SetPropertyValue("AssetCategory", ref this.assetCategory, value);
            }
        }

        public int UniqueID
        {
            get { return uniqueID; }
            set
            {
                SetPropertyValue("UniqueID", ref this.uniqueID, value);
            }
        }

        public int? MeterLastDone
        {
            get { return meterLastDone; }
            set
            {
                SetPropertyValue("MeterLastDone", ref this.meterLastDone, value);
            }
        }

        public DateTime? DateLastDone
        {
            get { return dateLastDone; }
            set
            {
                SetPropertyValue("DateLastDone", ref this.dateLastDone, value);
            }
        }

        [PersistentAlias("currentWorkTicket")]
        public WorkOrder CurrentWorkTicket
        {
            get { return currentWorkTicket; }
        }

        [PersistentAlias("previousWorkTicket")]
        public WorkOrder PreviousWorkTicket
        {
            get { return previousWorkTicket; }
        }

        public MyWork.Entity.XPO.WorkOrder CreateNewWorkTicketFromTemplate(WorkTicketTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("workTicketTemplate");
            }

            // The field is replaced at once, so an order already in CurrentWorkTicket leaves this
            // slot without being moved to PreviousWorkTicket.
            currentWorkTicket = new WorkOrder(this.UnitOfWork);
            var asset = MyWorkUtility.GetWorkManagementAsset(this.UnitOfWork, this.AssetCategory, this.UniqueID);
            currentWorkTicket.Asset = asset;
            currentWorkTicket.WorkTicketType = "PM";
            // Stores this item's Oid as text so the order can be traced back to the item that
            // raised it.
            currentWorkTicket.ExternalSourceID = this.Oid.ToString();
            currentWorkTicket.WorkDetails = template.WorkDetails;
            currentWorkTicket.QAOfficer = template.QAOfficerId;
            currentWorkTicket.AuthorizedOfficer = template.AuthorizedOfficerId;
            currentWorkTicket.Checklist = template.Checklist;

            // Each template work item becomes a new WorkItem with its own InspectionDefectItem
            // built from the template's checklist defect item. A template without work items gives
            // an order with none.
            if (template.WorkItemTemplates.Count > 0)
            {
                var templateWorkItems = template.WorkItemTemplates;
                foreach (var templateWorkItem in templateWorkItems)
                {
                    var newWorkItem = new WorkItem(this.UnitOfWork);
                    newWorkItem.PlannedWorkActivity = templateWorkItem.WorkActivity;
                    var newDefectItem = new InspectionDefectItem(this.UnitOfWork, templateWorkItem.ChecklistDefectItem);
                    newWorkItem.DefectItem = newDefectItem;
                    newWorkItem.PlannedQuantity = templateWorkItem.EstimatedQuantity;
                    newWorkItem.Contact = templateWorkItem.Contact;
                    currentWorkTicket.WorkItems.Add(newWorkItem);
                }
            }

            SetPropertyValue("CurrentWorkTicket", currentWorkTicket);
            return CurrentWorkTicket;
        }

        /// <summary>
        /// The activity comes from the argument, reloaded by key so that it belongs to this unit of
        /// work; otherwise from the program's DefaultWorkActivity, and otherwise from its
        /// SafetyCheckWorkActivity, which may leave it null.
        /// </summary>
        public WorkOrder CreateNewWorkTicket(WorkActivity appliedWorkActivity = null)
        {
            currentWorkTicket = new WorkOrder(this.UnitOfWork);
            WorkActivity wTAC = null;

            if (appliedWorkActivity == null)
            {
                if (pmProgram.DefaultWorkActivity != null)
                {
                    wTAC = pmProgram.DefaultWorkActivity;
                }
                else
                {
                    wTAC = pmProgram.SafetyCheckWorkActivity;
                }
            }
            else
            {
                wTAC = UnitOfWork.GetObjectByKey<WorkActivity>(appliedWorkActivity.Oid);
            }
            var asset = MyWorkUtility.GetWorkManagementAsset(this.UnitOfWork, this.AssetCategory, this.UniqueID);
            currentWorkTicket.Asset = asset;
            // Looks for a checklist defect item named after the program in any defect group of a
            // checklist for this asset category.
            var cri = CriteriaOperator.Parse("DefectGroup.Checklist.AssetCategory = ? AND Name = ?", AssetCategory,PMProgram.Name);
            var wCDS = UnitOfWork.FindObject<ChecklistDefectItem>(cri);

            if (wCDS == null)
            {
                var checklistCriteria = CriteriaOperator.Parse("AssetCategory = ? AND Name = ?", AssetCategory, "Preventative Maintenance");
                var wCS = UnitOfWork.FindObject<Checklist>(checklistCriteria);
                if (wCS == null)
                {
                    wCS = new Checklist(this.UnitOfWork);
                    wCS.Name = "Preventative Maintenance";
                    wCS.AssetCategory = this.AssetCategory;
                }
                
                var name = pmProgram.GroupType;
                // The group is matched on asset category and name, not on the checklist just
                // found, so it may belong to a different checklist of that category.
                var wCGCri = CriteriaOperator.Parse("Checklist.AssetCategory = ? AND Name = ?", this.AssetCategory, name);
                var wCG = UnitOfWork.FindObject<DefectGroup>(wCGCri);

                if (wCG == null)
                {
                    wCG = new DefectGroup(this.UnitOfWork);
                    wCG.Name = name;
                    wCG.Checklist = wCS;
                }

                wCDS = new ChecklistDefectItem(this.UnitOfWork);
                wCDS.Name = this.PMProgram.Name;
                wCDS.DefectGroup = wCG;
            }

            // The activity is added to the planning and actual lists only when it is missing, so
            // repeated tickets do not add it twice.
            if (wTAC != null)
            {
                if (!wCDS.PlanningWorkActivites.Contains(wTAC))
                {
                    wCDS.PlanningWorkActivites.Add(wTAC);
                }
                if (!wCDS.ActualWorkActivites.Contains(wTAC))
                {
                    wCDS.ActualWorkActivites.Add(wTAC);
                }
            }
            var workItem = new WorkItem(this.UnitOfWork);
            var inspectionDefectItem = new InspectionDefectItem(this.UnitOfWork, wCDS);

            workItem.DefectItem = inspectionDefectItem;

            if (wTAC != null)
            {
                workItem.PlannedWorkActivity = wTAC;
                workItem.ActualWorkActivity = wTAC;
            }
            // With an EstimateQuantity of, say, 4, both planned and actual quantities become 4 and
            // both costs are recalculated; without one, neither quantity is set and no cost is
            // computed.
            if (PMProgram.EstimateQuantity.HasValue)
            {
                workItem.PlannedQuantity = PMProgram.EstimateQuantity;
                workItem.ActualQuantity = PMProgram.EstimateQuantity;
                workItem.CalculateEstimateCost();
                workItem.CalculateActualCost();

            }
            // The checklist is taken from the defect item's group, so a defect item that already
            // existed brings its own checklist instead of the Preventative Maintenance one.
            currentWorkTicket.Checklist = wCDS.DefectGroup.Checklist;
            currentWorkTicket.WorkDetails = PMProgram.Description;
            currentWorkTicket.WorkItems.Add(workItem);


            SetPropertyValue("CurrentWorkTicket", currentWorkTicket);
            return CurrentWorkTicket;
        }

        /// <summary>
        /// Remove ticket from 'CurrentTicket'
        /// </summary>
        public void RemoveCurrentWorkTicket()
        {
            // Clears only the link: the order is neither deleted nor moved to PreviousWorkTicket,
            // and nothing is committed.
            if (CurrentWorkTicket != null)
            {
                SetPropertyValue("CurrentWorkTicket", ref this.currentWorkTicket, null);
            }
        }

        public void CloseWorkTicket(int? currentMeter, DateTime? lastDoneDate, bool pushMeterForward)
        {
            // When pushMeterForward is false, MeterLastDone and DateLastDone stay unchanged and
            // only the ticket move and the commit happen.
            if (pushMeterForward)
            {
                if (PMProgram.MeterInterval != null && MeterLastDone != null)
                {
                    int interval = (int)PMProgram.MeterInterval; // for clarity
                    //Update meter last reached based on interval.  Do this quickly, without writing the object to db.
                    int newMeterLastDone = (int)MeterLastDone + interval;
                    if (currentMeter != null && interval > 0)
                    {
                        while (newMeterLastDone + interval <= (int)currentMeter) // safety check so we don't get stuck in a loop
                        {
                            newMeterLastDone = newMeterLastDone + interval;
                        }
                    }
                    MeterLastDone = newMeterLastDone;
                }

                // Only programs with a DaysInterval take the given date, and a null lastDoneDate
                // clears DateLastDone.
                if (PMProgram.DaysInterval != null)
                {
                    DateLastDone = lastDoneDate;
                }
            }

            // The open order replaces whatever was in PreviousWorkTicket, and then
            // CurrentWorkTicket is emptied.
            if (CurrentWorkTicket != null)
            {
                SetPropertyValue("PreviousWorkTicket", ref this.previousWorkTicket, CurrentWorkTicket);
                SetPropertyValue("CurrentWorkTicket", ref this.currentWorkTicket, null);
            }
            // Commits the whole unit of work, so any other pending changes in it, such as an order
            // built earlier, are saved as well.
            UnitOfWork.CommitChanges();
        }
    }
}
