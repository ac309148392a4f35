using System;

namespace MyData.MyWork.ViewModel
{
    /// <summary>
    /// A comment on a customer request, made from the request itself or from a work ticket that
    /// works on it.
    /// </summary>
    public class WorkComment
    {
        public int CustomerRequestId { get; set; }
        public int? WorkOrderId { get; set; }
        public string UserName { get; set; }
        public DateTime CommentDateTime { get; set; }
        public string Comment { get; set; }
    }
}
