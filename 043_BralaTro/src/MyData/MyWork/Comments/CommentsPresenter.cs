using System;
using System.Collections.Generic;
using System.Linq;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.ViewModel;
using WorkOrder = MyData.MyWork.Entity.XPO.WorkOrder;

namespace MyData.MyWork.Comments
{
    /// <summary>
    /// The comments of one or more customer requests, and a new comment added to each of them
    /// under the current user (with the work ticket it is made from, when there is one).
    /// </summary>
    public class CommentsPresenter
    {
        private readonly CustomerRequest[] _customerRequests;
        private readonly WorkOrder _workOrder;
        private readonly IWorkCommentsService _workCommentsService;

        public CommentsPresenter(CustomerRequest[] customerRequests, WorkOrder workOrder, IWorkCommentsService workCommentsService)
        {
            _customerRequests = customerRequests ?? new CustomerRequest[0];
            _workOrder = workOrder;
            _workCommentsService = workCommentsService;
        }

        public string CurrentUser { get; set; }

        public IEnumerable<int> CustomerRequestIds
        {
            get { return _customerRequests.Select(cr => cr.CustomerRequestID); }
        }

        public List<WorkComment> GetComments()
        {
            return CustomerRequestIds.SelectMany(id => _workCommentsService.GetCommentsByCr(id))
                .OrderBy(c => c.CommentDateTime).ToList();
        }

        /// <summary>
        /// Adds the comment to every customer request; false when the text is empty or a save fails.
        /// </summary>
        public bool AddComment(string comment)
        {
            if (string.IsNullOrWhiteSpace(comment)) return false;
            DateTime now = DateTime.Now;
            bool saved = true;
            foreach (int id in CustomerRequestIds)
            {
                saved &= _workCommentsService.SaveComments(new WorkComment
                {
                    CustomerRequestId = id,
                    WorkOrderId = _workOrder == null || _workOrder.WorkOrderID < 0 ? (int?)null : _workOrder.WorkOrderID,
                    UserName = CurrentUser,
                    CommentDateTime = now,
                    Comment = comment
                });
            }
            return saved;
        }
    }
}
