/*
 * Loads and saves the contact configuration for a work activity, and reads that activity's rate as
 * a nullable double.
 */
using MyData.MyWork.ViewModel;

namespace MyData.MyWork.WorkActivityContactConfig
{
    public interface IWorkActivityContactConfigService
    {
        ViewModel.WorkActivityContactConfig GetAllConfigsByWorkActivity(int workActivityId);
        bool SaveConfiguration(ViewModel.WorkActivityContactConfig configuration);
        double? GetWorkActivityRate(int workActivityId);
    }
}
