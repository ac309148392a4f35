using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.ViewModel;
using WorkOrder = MyData.MyWork.Entity.XPO.WorkOrder;

namespace MyData.MyWork.Comments
{
    /// <summary>
    /// Stores comments as WorkComments records of their customer request (and of the work ticket
    /// they were made from), each save in a unit of work of its own.
    /// </summary>
    public class WorkCommentsService : IWorkCommentsService
    {
        /// <summary>
        /// False when the customer request does not exist (or the comment is null).
        /// </summary>
        public bool SaveComments(WorkComment workComment)
        {
            if (workComment == null) return false;
            using (var uow = new UnitOfWork())
            {
                var customerRequest = uow.FindObject<CustomerRequest>(CriteriaOperator.Parse("CustomerRequestID = ?", workComment.CustomerRequestId));
                if (customerRequest == null) return false;
                var comment = new WorkComments(uow)
                {
                    CustomerRequest = customerRequest,
                    UserName = workComment.UserName,
                    CommentDateTime = workComment.CommentDateTime,
                    Comment = workComment.Comment
                };
                if (workComment.WorkOrderId.HasValue)
                {
                    comment.WorkOrder = uow.FindObject<WorkOrder>(CriteriaOperator.Parse("WorkOrderID = ?", workComment.WorkOrderId.Value));
                }
                uow.CommitChanges();
                return true;
            }
        }

        /// <summary>
        /// The comments of a customer request, oldest first.
        /// </summary>
        public List<WorkComment> GetCommentsByCr(int customerRequestId)
        {
            using (var uow = new UnitOfWork())
            {
                var comments = new XPCollection<WorkComments>(uow, CriteriaOperator.Parse("CustomerRequest.CustomerRequestID = ?", customerRequestId));
                return comments.OrderBy(c => c.CommentDateTime).Select(c => new WorkComment
                {
                    CustomerRequestId = customerRequestId,
                    WorkOrderId = c.WorkOrder == null ? (int?)null : c.WorkOrder.WorkOrderID,
                    UserName = c.UserName,
                    CommentDateTime = c.CommentDateTime,
                    Comment = c.Comment
                }).ToList();
            }
        }
    }
}
