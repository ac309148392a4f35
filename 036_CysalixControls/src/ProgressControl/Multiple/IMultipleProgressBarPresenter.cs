/*
 * Presenter contract for a progress bar that covers several items: Execute starts the work, IsBusy
 * and ProgressItemResult report the state, and property changes are notified.
 */
using Cysalix.Common.Util;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using System.ComponentModel;

namespace Cysalix.Controls.ProgressControl.Multiple
{
    public interface IMultipleProgressBarPresenter : INotifyPropertyChanged
    {
        void Execute();
        MultipleProgressResult ProgressItemResult { get; }
        bool IsBusy { get; }
    }
}
