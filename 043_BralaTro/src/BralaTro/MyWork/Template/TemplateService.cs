/*
 * Stores work ticket templates through DevExpress XPO and converts them to and from the Template
 * view model. Each write method opens its own UnitOfWork, builds or changes the persistent objects
 * inside it and commits once at the end, so a failure before the commit leaves the database
 * unchanged and the method logs the exception and returns false. Read methods query
 * WorkTicketTemplate rows with XPO criteria and map each one through ConvertToTemplate and
 * ConvertToWorkItem. The private Ge* helpers resolve checklist, defect item and work activity IDs
 * into objects of the same unit of work, so new references belong to the session being committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using log4net;
using MyData.Components.Contact;
using MyData.MyWork.Entity.XPO;
using WorkActivity = MyData.MyWork.Entity.XPO.WorkActivity;
using MyData.MyWork.Entity;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using DevExpress.Data.Filtering;

namespace MyData.MyWork.Template
{
	using MyData.MyWork.Template.ViewModel;
	public class TemplateService : ITemplateService
	{
		/// <summary>
		/// Maps display names to TemplateType values, for example "Standard" to
		/// TemplateType.Standard.
		/// </summary>
		public static Dictionary<string, TemplateType> TemplateTypeDictionary = new Dictionary<string, TemplateType>()
		{
			{"Preventitive Maintenance", TemplateType.PreventitiveMaintenance},
			{"Standard", TemplateType.Standard}
		};

		private static readonly ILog logger = LogManager.GetLogger(typeof(TemplateService));


		/// <summary>
		/// Returns true only after CommitChanges succeeds. The officers are copied only when they
		/// have values, and a checklist ID with no matching row leaves Checklist null.
		/// </summary>
		public bool CreateTemplate(Template template)
		{
			try
			{
				using (var uow = new UnitOfWork())
				{
					var xpWorkTicketTemplate = new WorkTicketTemplate(uow);
					xpWorkTicketTemplate.TemplateName = template.TemplateName;

					foreach (var type in template.WorkTicketTypes)
					{
						var xpTemplateType = new WorkTicketTemplateType(uow);
						xpTemplateType.TemplateType = type;
						xpWorkTicketTemplate.TemplateTypes.Add(xpTemplateType);
					}

					xpWorkTicketTemplate.AssetCategory = template.AssetCategoryIdentifier;
					xpWorkTicketTemplate.Description = template.Description;

					//setting new wrokticket template
					if (template.WorkTicket != null)
					{
						if (template.WorkTicket.AuthorisedOfficer.HasValue)
						{
							xpWorkTicketTemplate.AuthorizedOfficerId = template.WorkTicket.AuthorisedOfficer;
						}
						if (template.WorkTicket.QAOfficer.HasValue)
						{
							xpWorkTicketTemplate.QAOfficerId = template.WorkTicket.QAOfficer;
						}
						if (template.WorkTicket.Checklist != null)
						{
							xpWorkTicketTemplate.Checklist = GeCheckList(uow, template.WorkTicket.Checklist.Id);
						}
						xpWorkTicketTemplate.WorkDetails = template.WorkTicket.WorkDetails;


						// Each work item must carry a DefectItem and PlannedWorkActivity, because
						// ConvertToXPOWorkItemTemplate reads their Id without a null check.
						foreach (var workItem in template.WorkTicket.WorkItems)
						{
							xpWorkTicketTemplate.WorkItemTemplates.Add(ConvertToXPOWorkItemTemplate(workItem, uow));
						}
					}

					uow.CommitChanges();
				}
				return true;
			}
			catch (Exception exception)
			{
				logger.Error(exception);
				return false;
			}
		}

		/// <summary>
		/// Returns false when no row has the template's ID; leaving the using block then disposes
		/// the unit of work without committing.
		/// </summary>
		public bool UpdateTemplate(Template template)
		{
			try
			{
				using (var unitOfWork = new UnitOfWork())
				{
					var id = template.ID;
					var collection = new XPCollection(unitOfWork, typeof(WorkTicketTemplate), CriteriaOperator.Parse("ID=?", id));

					//trying to update deleted or not existing record
					if (collection.Count == 0)
					{
						return false;
					}

					var dbTemplate = (WorkTicketTemplate)collection[0];
					//changing template
					dbTemplate.AssetCategory = template.AssetCategoryIdentifier;
					dbTemplate.TemplateName = template.TemplateName;

					// adding template types
					foreach (var type in template.WorkTicketTypes)
					{
						var tt = dbTemplate.TemplateTypes.FirstOrDefault(x => x.TemplateType == type);
						if (tt == null)
						{
							var xpTemplateType = new WorkTicketTemplateType(unitOfWork);
							xpTemplateType.TemplateType = type;
							dbTemplate.TemplateTypes.Add(xpTemplateType);
						}
					}
					//deleting template types
					var deletedItems =
						dbTemplate.TemplateTypes.Select(tt => new { tt, contain = template.WorkTicketTypes.Any(x => x == tt.TemplateType) })
							.Where(a => !a.contain)
							.Select(a => a.tt)
							.ToList();
					foreach (var deletedTemplateType in deletedItems)
					{
						dbTemplate.TemplateTypes.Remove(deletedTemplateType);
						deletedTemplateType.Delete();
					}


					dbTemplate.Description = template.Description;

					//changing worktcicket template

					if (template.WorkTicket != null)
					{
						dbTemplate.WorkDetails = template.WorkTicket.WorkDetails;
						// Unlike CreateTemplate, the officers and checklist are overwritten even
						// when the incoming values are null, which clears them.
						dbTemplate.AuthorizedOfficerId = template.WorkTicket.AuthorisedOfficer;
						dbTemplate.QAOfficerId = template.WorkTicket.QAOfficer;
						dbTemplate.Checklist = template.WorkTicket.Checklist != null ? GeCheckList(unitOfWork, template.WorkTicket.Checklist.Id) : null;

						var deletedWorkItems = new List<WorkItemTemplate>();

						// Stored work items whose ID matches no incoming item are removed and
						// deleted.
						deletedWorkItems.AddRange(dbTemplate.WorkItemTemplates.Where(wi => template.WorkTicket.WorkItems.All(x => x.ID != wi.ID)));

						foreach (var deletedWorkItem in deletedWorkItems)
						{
							dbTemplate.WorkItemTemplates.Remove(deletedWorkItem);
							deletedWorkItem.Delete();
						}

						// An incoming item whose ID matches a stored one updates that row in
						// place; any other ID, such as one for an item not yet saved, creates a
						// new row.
						foreach (var workItem in template.WorkTicket.WorkItems)
						{
							var wi = dbTemplate.WorkItemTemplates.FirstOrDefault(x => x.ID == workItem.ID);
							if (wi == null)
							{
								dbTemplate.WorkItemTemplates.Add(ConvertToXPOWorkItemTemplate(workItem, unitOfWork));
							}
							else
							{
								wi.Save();
								UpdateXPOWorkItemTemplate(workItem, wi, unitOfWork);
							}
						}
					}
					dbTemplate.Save();
					unitOfWork.CommitChanges();
				}
				return true;
			}
			catch (Exception exception)
			{
				logger.Error(exception);
				return false;
			}

		}

		/// <summary>
		/// Returns the persistent object itself, still bound to its unit of work, rather than a
		/// converted Template.
		/// </summary>
		public WorkTicketTemplate GetTemplateData(int templateId)
		{
			try
			{
				UnitOfWork unitOfWork = new UnitOfWork();
				var collection = new XPCollection(unitOfWork, typeof(WorkTicketTemplate), CriteriaOperator.Parse("ID=?", templateId));
				return (WorkTicketTemplate)collection[0];
			}
			catch (Exception ex)
			{
				logger.Error(ex);
				return null;
			}

		}
		public IEnumerable<Template> GetTemplateList()
		{
			UnitOfWork unitOfWork = new UnitOfWork();

			var collection = new XPCollection(unitOfWork, typeof(WorkTicketTemplate));
			return collection.Cast<WorkTicketTemplate>().Select(wtTemplate => ConvertToTemplate(wtTemplate)).ToList();
		}


		public IEnumerable<Template> GetTemplatesByWorkOrderType(TemplateType tt)
		{
			UnitOfWork unitOfWork = new UnitOfWork();
			// The criteria match templates with at least one TemplateTypes entry equal to the
			// type, which is passed as its int value.
			var collection = new XPCollection(unitOfWork, typeof(WorkTicketTemplate), CriteriaOperator.Parse("TemplateTypes[TemplateType == ?]", (int)tt));
			return collection.Cast<WorkTicketTemplate>().Select(wtTemplate => ConvertToTemplate(wtTemplate)).ToList();

		}
		public IEnumerable<Template> GetTemplatesByWorkOrderType(TemplateType tt, string assetCategoryIdentifier)
		{
			UnitOfWork unitOfWork = new UnitOfWork();
			// Also requires the template's AssetCategory to equal the given identifier.
			var collection = new XPCollection(unitOfWork, typeof(WorkTicketTemplate), CriteriaOperator.Parse("AssetCategory==? and TemplateTypes[TemplateType == ?]", assetCategoryIdentifier, (int)tt));
			return collection.Cast<WorkTicketTemplate>().Select(wtTemplate => ConvertToTemplate(wtTemplate)).ToList();
		}

		/// <summary>
		/// Returns null both when no row matches and when the lookup or conversion throws.
		/// </summary>
		public Template GetTemplate(int templateId)
		{
			try
			{
				UnitOfWork unitOfWork = new UnitOfWork();
				var collection = new XPCollection(unitOfWork, typeof(WorkTicketTemplate), CriteriaOperator.Parse("ID=?", templateId));
				if (collection.Count == 0)
				{
					return null;
				}
				return ConvertToTemplate((WorkTicketTemplate)collection[0]);
			}
			catch (Exception ex)
			{
				logger.Error(ex);
				return null;
			}
		}

		

		public bool RemoveTemplate(int templateId)
		{
			try
			{
				var unitOfWork = new UnitOfWork();
				var collection = new XPCollection(unitOfWork, typeof(WorkTicketTemplate), CriteriaOperator.Parse("ID=?", templateId));

				var template = (WorkTicketTemplate)collection[0];
				// Clears the Template reference on each associated program so that, once the same
				// commit deletes the template, no program still points to it.
				if (template.AssociatedPmPrograms != null && template.AssociatedPmPrograms.Count>0)
				{
					foreach (PreventativeMaintenanceProgram pmp in template.AssociatedPmPrograms)
					{
						pmp.Template = null;
					}
				}

				template.Delete();
				unitOfWork.CommitChanges();

				return true;
			}
			catch (Exception exception)
			{
				logger.Error(exception);
				return false;
			}
		}

		/// <summary>
		/// Contact is set only when it has a value, so the new object otherwise keeps its default;
		/// defect item and work activity become null when their IDs match no row.
		/// </summary>
		WorkItemTemplate ConvertToXPOWorkItemTemplate(TemplateWorkItem workItem, UnitOfWork uow)
		{
			var xpWorkItem = new WorkItemTemplate(uow);
			if (workItem.Contact.HasValue)
			{
				xpWorkItem.Contact = workItem.Contact;
			}
			xpWorkItem.ChecklistDefectItem = GeCheckListDefectItem(uow, workItem.DefectItem.Id);
			xpWorkItem.EstimatedQuantity = workItem.EstimatedQuantity;
			xpWorkItem.WorkActivity = GeCheckListWorkActivity(uow, workItem.PlannedWorkActivity.Id);

			return xpWorkItem;
		}

		/// <summary>
		/// Unlike the create path, Contact is copied even when null.
		/// </summary>
		void UpdateXPOWorkItemTemplate(TemplateWorkItem workItem, WorkItemTemplate wi, UnitOfWork uow)
		{
			wi.Contact = workItem.Contact;
			wi.ChecklistDefectItem = GeCheckListDefectItem(uow, workItem.DefectItem.Id);
			wi.EstimatedQuantity = workItem.EstimatedQuantity;
			wi.WorkActivity = GeCheckListWorkActivity(uow, workItem.PlannedWorkActivity.Id);
		}

		/// <summary>
		/// Builds a detached view model; for example a stored template with two work items gives a
		/// Template whose WorkTicket holds two TemplateWorkItem entries with their stored IDs,
		/// which UpdateTemplate later uses to match rows.
		/// </summary>
		Template ConvertToTemplate(WorkTicketTemplate workTicketTemplate)
		{
			var template = new Template();

			template.AssetCategoryIdentifier = workTicketTemplate.AssetCategory;
			template.TemplateName = workTicketTemplate.TemplateName;


			foreach (var workTicketTemplateType in workTicketTemplate.TemplateTypes)
			{
				template.WorkTicketTypes.Add(workTicketTemplateType.TemplateType);
			}


			template.Description = workTicketTemplate.Description;
			template.ID = workTicketTemplate.ID;

			//Work ticket template


			template.WorkTicket.WorkDetails = workTicketTemplate.WorkDetails;

			if (workTicketTemplate.Checklist != null)
			{
				template.WorkTicket.Checklist = new TemplateCheckListItem(workTicketTemplate.Checklist.Name, workTicketTemplate.Checklist.ID);
			}

			// The officer IDs are copied only when a contact locator instance exists; otherwise
			// they keep the view model's defaults.
			if (MyDataContactLocator.Instance != null)
			{
				template.WorkTicket.AuthorisedOfficer = workTicketTemplate.AuthorizedOfficerId;
				template.WorkTicket.QAOfficer = workTicketTemplate.QAOfficerId;
			}

			//adding WorkItems
			foreach (var occ in workTicketTemplate.WorkItemTemplates.Select(ConvertToWorkItem))
			{

				template.WorkTicket.AddWorkItem(occ);
			}

			return template;
		}

		/// <summary>
		/// DefectItem and PlannedWorkActivity are left unset when the stored references are null,
		/// and each reference that exists becomes a name and ID pair.
		/// </summary>
		TemplateWorkItem ConvertToWorkItem(WorkItemTemplate wi)
		{
			var templateWorkItem = new TemplateWorkItem();
			templateWorkItem.ID = wi.ID;
			if (wi.ChecklistDefectItem != null)
			{
				templateWorkItem.DefectItem = new TemplateCheckListItem(wi.ChecklistDefectItem.Name, wi.ChecklistDefectItem.ID);
			}
			templateWorkItem.Contact = wi.Contact;
			templateWorkItem.EstimatedQuantity = wi.EstimatedQuantity;
			if (wi.WorkActivity != null)
			{
				templateWorkItem.PlannedWorkActivity = new TemplateCheckListItem(wi.WorkActivity.WorkActivityName, wi.WorkActivity.ID);
			}
			return templateWorkItem;
		}

		/// <summary>
		/// Each lookup helper loads rows of one type by ID in the given unit of work and returns
		/// the first match, or null when none exists.
		/// </summary>
		Checklist GeCheckList(UnitOfWork unitOfWork, int Id)
		{
			var collection = new XPCollection(unitOfWork, typeof(Checklist), CriteriaOperator.Parse("ID=?", Id));

			if (collection.Count > 0)
			{
				return (Checklist)collection[0];
			}
			return null;
		}
		ChecklistDefectItem GeCheckListDefectItem(UnitOfWork unitOfWork, int Id)
		{
			var collection = new XPCollection(unitOfWork, typeof(ChecklistDefectItem), CriteriaOperator.Parse("ID=?", Id));

			if (collection.Count > 0)
			{
				return (ChecklistDefectItem)collection[0];
			}
			return null;
		}

		WorkActivity GeCheckListWorkActivity(UnitOfWork unitOfWork, int Id)
		{
			var collection = new XPCollection(unitOfWork, typeof(WorkActivity), CriteriaOperator.Parse("ID=?", Id));

			if (collection.Count > 0)
			{
				return (WorkActivity)collection[0];
			}
			return null;
		}
		
	}
}
