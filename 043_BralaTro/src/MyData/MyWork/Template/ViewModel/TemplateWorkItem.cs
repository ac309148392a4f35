/*
 * One work line of a template: the defect item and the planned work activity as name and id pairs,
 * an estimated quantity, and a contact id.
 */
namespace MyData.MyWork.Template.ViewModel
{
    public class TemplateWorkItem
    {
        /// <summary>
        /// Backing field for ID; only the letter case tells them apart.
        /// </summary>
        private int Id;
        private TemplateCheckListItem defectItem;
        private TemplateCheckListItem plannedWorkActivity;
        /// <summary>
        /// Null means no estimate was entered, which is different from an estimate of zero.
        /// </summary>
        private double? estimatedQuantity;
        /// <summary>
        /// Kept as an id rather than an object; null when no contact is set.
        /// </summary>
        private int? contact;

        public int ID
        {
            get { return Id; }
            set { Id = value; }
        }

        public TemplateCheckListItem DefectItem
        {
            get
            {
                return defectItem;
            }
            set
            {
                defectItem = value;
            }
        }

        public TemplateCheckListItem PlannedWorkActivity
        {
            get
            {
                return plannedWorkActivity;
            }
            set
            {
                plannedWorkActivity = value;
            }
        }

        public double? EstimatedQuantity
        {
            get
            {
                return estimatedQuantity;
            }
            set
            {
                estimatedQuantity = value;
            }
        }

        public int? Contact
        {
            get
            {
                return contact;
            }
            set
            {
                contact = value;
            }
        }
    }
}
