/*
 * Collects case details in a small dialog and sends them as one Focus case, built either from an
 * inspection or from a set of work orders. Both public constructors chain to a private one that
 * fixes the source kind and builds the layout, and then fill the fields from their source.
 * BuildCase combines the entered fields with the source's assets or work items into an ICase that
 * has one task for each. CreateCase sends that case through WebServiceManager, stores the returned
 * case ID on the source records and commits them. The dialog closes with OK only after a
 * successful create; any failure is shown and the dialog stays open for another try.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Integration.Focus;
using DevExpress.XtraEditors;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;

namespace MyData.MyWork.DataIntegration.Focus
{
    /// <summary>
    /// Creates a Focus case from an inspection (a task for each of its assets) or from work
    /// tickets (a task for each work item). The case is sent to the Focus web service (the address
    /// of variable Focus.WebServiceUrl); the inspection or tickets then keep the case's ID as their
    /// external ID, with the external type "Focus", which locks them against removal.
    /// </summary>
    public class CreateCaseXtraForm : XtraForm
    {
        internal const string ExternalTypeFocus = "Focus";
        internal const string WebServiceUrlKey = "Focus.WebServiceUrl";

        /// <summary>
        /// Decides which of _inspection and _workOrders is used. Only the one that matches the
        /// source is ever set.
        /// </summary>
        private readonly CreateCaseSource _source;
        private readonly Inspection _inspection;
        private readonly WorkOrder[] _workOrders;
        private readonly IVariableManagerService _variableManagerService;
        private readonly TextEdit caseTypeTextEdit = new TextEdit { Name = "caseTypeTextEdit" };
        private readonly TextEdit suburbTextEdit = new TextEdit { Name = "suburbTextEdit" };
        private readonly TextEdit locationTextEdit = new TextEdit { Name = "locationTextEdit" };
        private readonly MemoEdit descriptionMemoEdit = new MemoEdit { Name = "descriptionMemoEdit", Height = 60 };
        private readonly DateEdit expectedResolutionDateEdit = new DateEdit { Name = "expectedResolutionDateEdit" };

        /// <summary>
        /// Runs after the private constructor has built the layout, so the edits already exist when
        /// they are filled here.
        /// </summary>
        public CreateCaseXtraForm(Inspection inspection, IVariableManagerService variableManagerService)
            : this(CreateCaseSource.Inspection, variableManagerService)
        {
            _inspection = inspection;
            // Suburb and location come from the first inspection asset that has a linked asset. If
            // there is none, they stay empty.
            var asset = inspection.Assets.Select(a => a.Assets).FirstOrDefault(a => a != null);
            descriptionMemoEdit.Text = string.Format("{0} {1}: {2}", SMPTerminologyProvider.TerminologySource.Inspection, inspection.InspectionID, inspection.InspectionName);
            expectedResolutionDateEdit.EditValue = inspection.ScheduledDueDate;
            Prefill(asset);
        }

        public CreateCaseXtraForm(WorkOrder[] workOrders, IVariableManagerService variableManagerService)
            : this(CreateCaseSource.WorkTicket, variableManagerService)
        {
            // A null array becomes an empty one, so the description, the due date and the task
            // list come out empty instead of throwing.
            _workOrders = workOrders ?? new WorkOrder[0];
            descriptionMemoEdit.Text = string.Join(Environment.NewLine, _workOrders.Select(w => string.Format("{0} {1}: {2}",
                SMPTerminologyProvider.TerminologySource.WorkTicket, w.WorkOrderID, w.WorkDetails)));
            // Takes the earliest NextDueDate among the orders that have one. When none has a date,
            // FirstOrDefault on the nullable dates gives null and the date edit stays empty.
            expectedResolutionDateEdit.EditValue = _workOrders.Select(w => w.NextDueDate).Where(d => d.HasValue).OrderBy(d => d).FirstOrDefault();
            Prefill(_workOrders.Select(w => w.Asset).FirstOrDefault(a => a != null));
        }

        private CreateCaseXtraForm(CreateCaseSource source, IVariableManagerService variableManagerService)
        {
            _source = source;
            _variableManagerService = variableManagerService;
            Text = "Create Focus Case";
            ClientSize = new System.Drawing.Size(460, 260);
            // With two columns, each label lands in the first column and its editor, docked to
            // fill, in the second column of the same row.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            foreach (var row in new[] { Tuple.Create("Case type:", (Control)caseTypeTextEdit), Tuple.Create("Suburb:", (Control)suburbTextEdit),
                Tuple.Create("Location:", (Control)locationTextEdit), Tuple.Create("Description:", (Control)descriptionMemoEdit),
                Tuple.Create("Expected resolution:", (Control)expectedResolutionDateEdit) })
            {
                row.Item2.Dock = DockStyle.Fill;
                table.Controls.Add(new LabelControl { Text = row.Item1, AutoSize = true });
                table.Controls.Add(row.Item2);
            }
            Controls.Add(table);
            // The right-to-left flow puts the first button added, Cancel, at the right edge, with
            // Create Case to its left.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // Its DialogResult closes a modally shown dialog on click without any handler.
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var create = new SimpleButton { Text = "Create Case" };
            create.Click += (sender, e) => CreateCase();
            panel.Controls.Add(cancel);
            panel.Controls.Add(create);
            Controls.Add(panel);
        }

        private void Prefill(WorkManagementAsset asset)
        {
            if (asset == null) return;
            suburbTextEdit.Text = asset.Suburb;
            locationTextEdit.Text = asset.Location;
        }

        /// <summary>The case to send: its details and one task per asset or work item.</summary>
        internal ICase BuildCase()
        {
            // Ties the case back to its source. It is the inspection's ID, or the work order IDs
            // joined by commas: orders 12 and 15 give '12,15'.
            string externalId = _source == CreateCaseSource.Inspection
                ? _inspection.ID.ToString(CultureInfo.InvariantCulture)
                : string.Join(",", _workOrders.Select(w => w.WorkOrderID.ToString(CultureInfo.InvariantCulture)));
            // The source passed to the case and to each task is the enum member's name,
            // 'Inspection' or 'WorkTicket'.
            var focusCase = new Case(_source.ToString(), externalId)
            {
                ReportedCaseType = caseTypeTextEdit.Text,
                Suburb = suburbTextEdit.Text,
                LocationDescription = locationTextEdit.Text,
                CaseDescription = descriptionMemoEdit.Text,
                CaseDateTime = DateTime.Now,
                ExpectedResolution = expectedResolutionDateEdit.EditValue as DateTime?
            };
            var tasks = new List<ITask>();
            if (_source == CreateCaseSource.Inspection)
            {
                // Inspection assets without a linked asset are skipped. Each task's ExtTaskID is
                // the ID of the inspection-asset entry, not the asset's ID.
                foreach (var asset in _inspection.Assets.Where(a => a.Assets != null))
                {
                    tasks.Add(new Task { Source = _source.ToString(), ExtTaskID = asset.ID.ToString(CultureInfo.InvariantCulture), ExtAssetID = asset.Assets.AssetID,
                        ExtAssetType = asset.Assets.AssetCategory, ExtAssetDesc = asset.Assets.AssetName, TaskDesc = asset.Comments, DueDate = _inspection.ScheduledDueDate });
                }
            }
            else
            {
                // The work items of all orders are flattened into one task list. The asset
                // category comes from the item's own work order and is null when that order has no
                // asset.
                foreach (var workItem in _workOrders.SelectMany(w => w.WorkItems))
                {
                    tasks.Add(new Task { Source = _source.ToString(), ExtTaskID = workItem.WorkItemID.ToString(CultureInfo.InvariantCulture), ExtAssetID = workItem.AssetID,
                        ExtAssetType = workItem.WorkOrder.Asset == null ? null : workItem.WorkOrder.Asset.AssetCategory, TaskDesc = workItem.DefectName,
                        TaskType = workItem.PlannedWorkActivityName, ScheduledDate = workItem.ScheduledDate, DueDate = workItem.DueDate });
                }
            }
            focusCase.AddTasks(tasks.ToArray());
            return focusCase;
        }

        private void CreateCase()
        {
            try
            {
                // Without a variable service, the URL passed on is null.
                string url = _variableManagerService == null ? null : _variableManagerService.GetValue(WebServiceUrlKey);
                var created = new WebServiceManager(url).CreateCase(BuildCase());
                // When the service returns no case, caseId is null, and null is what gets stored
                // as the external ID.
                string caseId = created == null ? null : created.ID.ToString(CultureInfo.InvariantCulture);
                // Records are changed only after the service call has returned, so an error from
                // the service leaves them untouched.
                if (_source == CreateCaseSource.Inspection)
                {
                    _inspection.ExternalID = caseId;
                    _inspection.ExternalType = ExternalTypeFocus;
                    _inspection.Save();
                    _inspection.UnitOfWork.CommitChanges();
                }
                else
                {
                    foreach (var workOrder in _workOrders)
                    {
                        // Every order gets the same case ID, and each one is committed through its
                        // own UnitOfWork. An error part way through leaves the earlier orders
                        // already committed.
                        workOrder.ExternalID = caseId;
                        workOrder.ExternalType = ExternalTypeFocus;
                        workOrder.Save();
                        workOrder.UnitOfWork.CommitChanges();
                    }
                }
                XtraMessageBox.Show(this, string.Format("Focus case {0} is created.", caseId), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes the modal dialog. The catch path does not set it, so
                // the dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "The case could not be created: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
