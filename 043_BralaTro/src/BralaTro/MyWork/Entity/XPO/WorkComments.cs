/*
 * A persistent comment entry with an author name, a time stamp and unlimited-length text. Named
 * associations tie it to a customer request and to a work order. Every setter uses
 * SetPropertyValue, so each change raises a notification and marks the object modified.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using DevExpress.Xpo;

namespace MyData.MyWork.Entity.XPO
{
    [HasSelfValidation]
    public class WorkComments : MyWorkBaseObject
    {
        public WorkComments(UnitOfWork unitOfWork) : base(unitOfWork) { }

        #region Persistent Properties

        /// <summary>
        /// The two parent references are independent; nothing here requires either one or forbids
        /// setting both.
        /// </summary>
        private CustomerRequest _customerRequest;
        [Association(@"CustomerRequestComments")]
        public CustomerRequest CustomerRequest
        {
            get { return _customerRequest; }
            set { SetPropertyValue<CustomerRequest>("CustomerRequest", ref _customerRequest, value); }
        }

        private WorkOrder _workOrder;
        [Association("WorkOrderComments")]
        public WorkOrder WorkOrder
        {
            get { return _workOrder; }
            set { SetPropertyValue<WorkOrder>("WorkOrder", ref _workOrder, value); }
        }

        private string _username;
        [DisplayName("User Name")]
        public string UserName
        {
            get
            {
                return _username;
            }
            set
            {
                SetPropertyValue<string>("UserName", ref _username, value);
            }
        }

        /// <summary>
        /// A non-nullable DateTime, so an unset time reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _commentDateTime;
        [DisplayName("Date Time")]
        public DateTime CommentDateTime
        {
            get
            {
                return _commentDateTime;
            }
            set
            {
                SetPropertyValue("CommentDateTime", ref _commentDateTime, value);
            }
        }

        private String _comment;
        [DisplayName("Comment") , Size(-1)]
        public String Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                SetPropertyValue<String>("Comment", ref _comment, value);
            }
        }
        #endregion
    }
}
