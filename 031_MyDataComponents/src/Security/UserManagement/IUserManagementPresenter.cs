/*
 * Presenter contract that builds a report from a user management data set.
 */
namespace MyData.Components.Security.UserManagement
{
    public interface IUserManagementPresenter
    {
        void GenerateReport(UserManagementDataSet dataset);
    }
}
