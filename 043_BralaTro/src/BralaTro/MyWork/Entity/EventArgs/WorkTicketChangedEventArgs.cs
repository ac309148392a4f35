/*
 * Carries a selected work order to the handlers of a change event. The work order is fixed at
 * construction, while the public Handled and Cancelled flags let handlers report back to whoever
 * raised the event.
 */
using MyData.MyWork.Entity.XPO;
using System;

namespace MyData.MyWork.Entity.EventArgs
{
    public class WorkTicketChangedEventArgs : System.EventArgs
    {
        private readonly WorkOrder selectedWorkTicket;
        public bool Handled;
        public bool Cancelled;

        public WorkTicketChangedEventArgs(WorkOrder selectedWorkTicket)
        {
            this.selectedWorkTicket = selectedWorkTicket;
        }

        public WorkOrder SelectedWorkTicket
        {
            get
            {
                return selectedWorkTicket;
            }
        } 
    }
}
