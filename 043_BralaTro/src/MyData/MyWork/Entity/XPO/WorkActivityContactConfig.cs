/*
 * Persistent configuration tied to one WorkActivity that owns a collection of
 * WorkActivityContactConfigItem objects.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace MyData.MyWork.Entity.XPO
{
    public class WorkActivityContactConfig : MyWorkBaseObject
    {
        public WorkActivityContactConfig(UnitOfWork unitOfWork) : base(unitOfWork) { }

        private WorkActivity _workActivity;

        [DisplayName("Work Activity")]
        public WorkActivity WorkActivity
        {
            get { return _workActivity; }
            set { SetPropertyValue(nameof(WorkActivity), ref _workActivity, value); }
        }

        /// <summary>
        /// The association name must match the one on
        /// WorkActivityContactConfigItem.WorkActivityContactConfig. Aggregated makes the items part
        /// of this object, so they are saved and deleted along with it.
        /// </summary>
        [Association("WorkActivityContactConfigList", typeof (WorkActivityContactConfigItem))]
        [DisplayName("Work Activity Contact Configuration Items")]
        [Aggregated]
        public XPCollection<WorkActivityContactConfigItem> WorkActivityContactConfigItems
        {
            get { return GetCollection<WorkActivityContactConfigItem>(nameof(WorkActivityContactConfigItems)); }
        }
    }
}
