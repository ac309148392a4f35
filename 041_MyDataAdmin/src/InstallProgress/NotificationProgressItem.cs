/*
 * Shows a fixed message as a progress item that does no other work. Running Action copies the
 * message into the model and, when the item was built as an error, marks it Failed.
 */
using System;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;

namespace MyData.Admin.InstallProgress
{
    public class NotificationProgressItem:IProgressActionItem
    {
        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }
        
        private readonly string _message;
        private readonly bool _isError;

        public NotificationProgressItem(string message, bool isError)
        {
            _message = message;
            _isError = isError;
            DomainModel = new MultipleProgressDomainModel(message);
            Action = ShowNotoficationMessage;
        }

        private bool ShowNotoficationMessage()
        {
            DomainModel.Message = _message;
            DomainModel.Style = ProgressStyle.ProgressBar;
            // A non-error notification leaves the status as the model had it.
            if (_isError)
            {
                DomainModel.Status = ItemStatus.Failed;
            }
            return true;
        }
    }
}
