/*
 * Stores a named energy usage report that groups raw energy activity records through a
 * many-to-many link. Records are added or removed through AddRawData and RemoveRawData. These
 * update the collection or delete the record, then raise RawDataCollectionChanged with Created or
 * ItemDeleted so listeners can follow.
 */
using System;
using System.Linq;

using log4net;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using Cysalix.Common;
using Cysalix.Data.Database.XPO.Entity;
using Cysalix.Common.Sustainability;
using Cysalix.Common.Util;

using MyData.SustainabilityModule.Entity.Interface;

namespace MyData.SustainabilityModule.Entity.XPO
{
    [Persistent("EnergyUsageReport")]
    class EnergyUsageReportXPO : BaseObjectWithID, IEnergyUsageReportXPO
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(EnergyUsageReportXPO));
        
        public EnergyUsageReportXPO(UnitOfWork unitOfWork) : base(unitOfWork) { }

        private string reportName;
        private DateTime reportDate;
        private string description;
        
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // New reports default to the current local time; loaded reports keep their stored
            // date.
            this.reportDate = DateTime.Now;
        }
        
        /// <summary>
        /// Requires a name of at least one character with no upper limit, checked under the
        /// ReportName rule set.
        /// </summary>
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "ReportName")] 
        [DisplayName("Report Name")]
        public string ReportName
        {
            get { return reportName; }
            set { SetPropertyValue<string>("ReportName", ref reportName, value); }
        }

        [DisplayName("Report Date")]
        public DateTime ReportDate
        {
            get { return reportDate; }
            set { SetPropertyValue<DateTime>("ReportDate", ref reportDate, value); }
        }

        public string Description
        {
            get { return description; }
            set { SetPropertyValue<string>("Description", ref description, value); }
        }

        [Association("EnergyUsageReportRawData", typeof(EnergyActivityDataRawXPO), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<EnergyActivityDataRawXPO> RawDataCollection { get { return GetCollection<EnergyActivityDataRawXPO>("RawDataCollection"); } }

        public event EventHandler<CollectionChangedEventArgs<IEnergyActivityDataRaw>> RawDataCollectionChanged;

        /// <summary>
        /// The new record is created in the report's own unit of work and is returned even when the
        /// overload below declines to link it.
        /// </summary>
        public EnergyActivityDataRawXPO AddRawData()
        {
            EnergyActivityDataRawXPO rawData = new EnergyActivityDataRawXPO(this.UnitOfWork);
            AddRawData(rawData);
            return rawData;
        }

        public void AddRawData(EnergyActivityDataRawXPO rawDataAdd)
        {
            // Only a record the unit of work can find by its Oid is linked and announced.
            // Otherwise a warning is logged and the collection is left unchanged.
            EnergyActivityDataRawXPO fdd = this.UnitOfWork.GetObjectByKey<EnergyActivityDataRawXPO>(rawDataAdd.Oid);
            if (fdd == null)
            {
                logger.WarnFormat("The new added raw data {0} is not saved in the database yet", rawDataAdd.Oid);
            }
            else
            {
                OnAddingRawData(rawDataAdd);
            }
        }

        private void OnAddingRawData(EnergyActivityDataRawXPO rawDataAdding)
        {
            this.RawDataCollection.Add(rawDataAdding);
            OnRawDataCollectionChanged(rawDataAdding, ActionType.Created);
        }


        public void RemoveRawData(EnergyActivityDataRawXPO rawData)
        {
            // A record not in this report throws. A found record is deleted outright, not just
            // unlinked, and the event is raised only on that path, since the throw leaves the
            // method.
            if (this.RawDataCollection.Lookup(rawData.Oid) == null)
            {
                throw new ArgumentOutOfRangeException(string.Format("Raw data {0}",rawData.Oid));    
            }
            else
            {
                rawData.Delete();
            }
            OnRawDataCollectionChanged(rawData, ActionType.ItemDeleted);
        }

        protected virtual void OnRawDataCollectionChanged(IEnergyActivityDataRaw parameter, ActionType action)
        {
            // The event is raised only when it has subscribers.
            if (RawDataCollectionChanged != null)
            {
                RawDataCollectionChanged(this, new CollectionChangedEventArgs<IEnergyActivityDataRaw>(action, parameter));
            }
        }

        public override string ToString()
        {
            // Returns the report name, which is null until one is set.
            return this.reportName;
        }

    }

}
