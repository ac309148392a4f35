/*
 * Flattens a work order entity into a read-only tree for the work activity action report: the
 * order, its work items, and each item's planned activity actions. Each level copies its scalar
 * fields from the entity in its constructor and wraps the child entities in the nested type below
 * it. The whole tree is therefore built in one pass from the WorkOrderActionItem constructor.
 */
using System;
using System.Collections.Generic;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.WorkActivityActionReport
{
    public class WorkOrderActionItem
    {
        public int WorkTicketID { get; private set; }
        public string AssetCategory { get; private set; }
        public string AssetID { get; private set; }
        public string AssetName { get; private set; }
        public IEnumerable<WorkItem> WorkItems { get; private set; }
        
        /// <summary>
        /// Without an asset, all asset fields and WorkItems stay null. Work items are read only
        /// when the asset exists. WorkItems is also null, never an empty list, when the order has
        /// no work items.
        /// </summary>
        public WorkOrderActionItem(WorkOrder workOrder)
        {
            WorkTicketID = workOrder.ID;

            if (workOrder.Asset != null)
            {
                AssetCategory = workOrder.Asset.AssetCategoryLabel;
                AssetID = workOrder.Asset.AssetID;
                AssetName = workOrder.Asset.AssetName;

                if (workOrder.WorkItems.Count > 0)
                {
                    // The capacity is preset to the source count. For example, three source work
                    // items give a list of exactly three wrappers, in source order.
                    var items = new List<WorkItem>(workOrder.WorkItems.Count);

                    foreach (var item in workOrder.WorkItems)
                    {
                        items.Add(new WorkItem(item));
                    }

                    WorkItems = items;
                }
            }
        }

        /// <summary>
        /// Without a planned activity, the name and Actions stay null. Actions is also null when
        /// the activity has no actions.
        /// </summary>
        public class WorkItem
        {
            public int WorkItemID { get; private set; }
            public string PlannedWorkActivityName { get; private set; }
            public IEnumerable<Action> Actions { get; private set; }

            public WorkItem(MyData.MyWork.Entity.XPO.WorkItem sourceItem)
            {
                WorkItemID = sourceItem.ID;

                if (sourceItem.PlannedWorkActivity != null)
                {
                    PlannedWorkActivityName = sourceItem.PlannedWorkActivity.WorkActivityName;

                    if (sourceItem.PlannedWorkActivity.Actions.Count > 0)
                    {
                        var actions = new List<Action>(sourceItem.PlannedWorkActivity.Actions.Count);

                        foreach (var action in sourceItem.PlannedWorkActivity.Actions)
                        {
                            actions.Add(new Action(action));
                        }

                        Actions = actions;
                    }
                }
            }

            public class Action
            {
                public string Type { get; private set; }
                public string Code { get; private set; }
                public string ActionName { get; private set; }
                public string Description { get; private set; }
                public int Index { get; private set; }

                /// <summary>
                /// The four text fields are read through actionItem.Action, so that link must be
                /// set. Index comes from the link row itself.
                /// </summary>
                public Action(WorkActivitiesActions actionItem)
                {
                    Type = actionItem.Action.Type;
                    Code = actionItem.Action.Code;
                    ActionName = actionItem.Action.Name;
                    Description = actionItem.Action.Description;
                    Index = actionItem.Index;
                }
            }
        }
    }
}
