/*
 * Declares the entity kinds comments can belong to, and a contract to save a comment and list one
 * customer request's comments.
 */
using System.Collections.Generic;
using MyData.MyWork.ViewModel;

namespace MyData.MyWork.Comments
{
    public enum EntityType
    {
        WorkTicket,
        Inspection,
        CustomerRequest
    }
        
    public interface IWorkCommentsService
    {
        bool SaveComments(WorkComment workComment);
        List<WorkComment> GetCommentsByCr(int customerRequestId);
    }
}
