/*
 * Declares completion events for party, contract, contract schedule, contract variation and task
 * operations of a SOAP client, and sends the Task_DoValidate request either synchronously or
 * asynchronously. Each event forwards add and remove to its own delegate field, so subscribers
 * attach to one operation's result only. Task_DoValidate blocks on Invoke and unwraps the first
 * element of the returned array. Task_DoValidateAsync sends the same wrapped request through
 * InvokeAsync and hands completion to a SendOrPostCallback that it creates on first use and then
 * reuses.
 */
namespace Cysalix.Integration.T1WebService {
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event Contract_DoDefaultCompletedEventHandler Contract_DoDefaultCompleted {
            // Subscribing uses += on the backing delegate, so several handlers can listen and they
            // run in the order they were added. Adding null leaves the field unchanged, because
            // combining a delegate with null returns the original.
            add { this.contract_DoDefaultCompletedHandler += value; }
            // Unsubscribing with -= removes the last matching occurrence of the handler. Removing
            // a handler that was never added does nothing. Removing the only remaining handler
            // sets the field back to null.
            remove { this.contract_DoDefaultCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractParty_DoCreateCompletedEventHandler ContractParty_DoCreateCompleted {
            // Same accessor pattern as the contract event above. Each operation keeps a separate
            // delegate field, so a handler added here never hears the other contract operations.
            add { this.contractParty_DoCreateCompletedHandler += value; }
            remove { this.contractParty_DoCreateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractSchedule_DoCreateCompletedEventHandler ContractSchedule_DoCreateCompleted {
            add { this.contractSchedule_DoCreateCompletedHandler += value; }
            remove { this.contractSchedule_DoCreateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractSchedule_DoUpdateCompletedEventHandler ContractSchedule_DoUpdateCompleted {
            add { this.contractSchedule_DoUpdateCompletedHandler += value; }
            remove { this.contractSchedule_DoUpdateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractSchedule_DoReadCompletedEventHandler ContractSchedule_DoReadCompleted {
            add { this.contractSchedule_DoReadCompletedHandler += value; }
            remove { this.contractSchedule_DoReadCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractVariation_DoCreateCompletedEventHandler ContractVariation_DoCreateCompleted {
            // The variation events (create, approve, reject, read, update, initialise) each have
            // their own field. Code that needs the outcome of a whole variation workflow must
            // subscribe to every step it calls.
            add { this.contractVariation_DoCreateCompletedHandler += value; }
            remove { this.contractVariation_DoCreateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractVariation_DoApproveCompletedEventHandler ContractVariation_DoApproveCompleted {
            add { this.contractVariation_DoApproveCompletedHandler += value; }
            remove { this.contractVariation_DoApproveCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractVariation_DoRejectCompletedEventHandler ContractVariation_DoRejectCompleted {
            add { this.contractVariation_DoRejectCompletedHandler += value; }
            remove { this.contractVariation_DoRejectCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractVariation_DoReadCompletedEventHandler ContractVariation_DoReadCompleted {
            add { this.contractVariation_DoReadCompletedHandler += value; }
            remove { this.contractVariation_DoReadCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractVariation_DoUpdateCompletedEventHandler ContractVariation_DoUpdateCompleted {
            add { this.contractVariation_DoUpdateCompletedHandler += value; }
            remove { this.contractVariation_DoUpdateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event ContractVariation_DoInitialiseCompletedEventHandler ContractVariation_DoInitialiseCompleted {
            add { this.contractVariation_DoInitialiseCompletedHandler += value; }
            remove { this.contractVariation_DoInitialiseCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event PartyProfile_DoReadCompletedEventHandler PartyProfile_DoReadCompleted {
            // PartyProfile and Party events are distinct even where the verbs match. A handler on
            // Party_DoReadCompleted is not called for PartyProfile_DoRead results.
            add { this.partyProfile_DoReadCompletedHandler += value; }
            remove { this.partyProfile_DoReadCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Party_DoReadCompletedEventHandler Party_DoReadCompleted {
            add { this.party_DoReadCompletedHandler += value; }
            remove { this.party_DoReadCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event PartyProfile_DoGetListCompletedEventHandler PartyProfile_DoGetListCompleted {
            add { this.partyProfile_DoGetListCompletedHandler += value; }
            remove { this.partyProfile_DoGetListCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Party_DoGetListCompletedEventHandler Party_DoGetListCompleted {
            add { this.party_DoGetListCompletedHandler += value; }
            remove { this.party_DoGetListCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Party_DoCreateCompletedEventHandler Party_DoCreateCompleted {
            add { this.party_DoCreateCompletedHandler += value; }
            remove { this.party_DoCreateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Party_DoUpdateCompletedEventHandler Party_DoUpdateCompleted {
            add { this.party_DoUpdateCompletedHandler += value; }
            remove { this.party_DoUpdateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Party_DoApproveCompletedEventHandler Party_DoApproveCompleted {
            add { this.party_DoApproveCompletedHandler += value; }
            remove { this.party_DoApproveCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Party_DoRejectCompletedEventHandler Party_DoRejectCompleted {
            add { this.party_DoRejectCompletedHandler += value; }
            remove { this.party_DoRejectCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Task_DoCreateCompletedEventHandler Task_DoCreateCompleted {
            // The original and V2 task operations have separate events. Moving a caller to the V2
            // call means moving its subscription to the V2 event too, or the handler stays silent.
            add { this.task_DoCreateCompletedHandler += value; }
            remove { this.task_DoCreateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Task_DoCreateV2CompletedEventHandler Task_DoCreateV2Completed {
            add { this.task_DoCreateV2CompletedHandler += value; }
            remove { this.task_DoCreateV2CompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Task_DoReadCompletedEventHandler Task_DoReadCompleted {
            add { this.task_DoReadCompletedHandler += value; }
            remove { this.task_DoReadCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Task_DoReadV2CompletedEventHandler Task_DoReadV2Completed {
            add { this.task_DoReadV2CompletedHandler += value; }
            remove { this.task_DoReadV2CompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Task_DoUpdateCompletedEventHandler Task_DoUpdateCompleted {
            add { this.task_DoUpdateCompletedHandler += value; }
            remove { this.task_DoUpdateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Task_DoUpdateV2CompletedEventHandler Task_DoUpdateV2Completed {
            add { this.task_DoUpdateV2CompletedHandler += value; }
            remove { this.task_DoUpdateV2CompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event Task_DoDeleteCompletedEventHandler Task_DoDeleteCompleted {
            // Like every other accessor here, this one only edits the delegate field. Adding or
            // removing a handler sends nothing to the service.
            add { this.task_DoDeleteCompletedHandler += value; }
            remove { this.task_DoDeleteCompletedHandler -= value; }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Task_DoValidate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseBase Task_DoValidate(Task_StandardRequest Request) {
            // Invoke serialises Request inside an element named after the operation, because the
            // attribute sets the Wrapped parameter style with literal use. It blocks until the
            // response arrives. A SOAP fault from the service surfaces as a SoapException rather
            // than a return value.
            object[] results = this.Invoke("Task_DoValidate", new object[] {
                        Request});
            // The service's single return value sits at index 0. The cast requires the
            // deserialised element to be a ResponseBase or a derived type, otherwise it throws
            // InvalidCastException.
            return ((ResponseBase)(results[0]));
        }
        
        /// <remarks/>
        public void Task_DoValidateAsync(Task_StandardRequest Request) {
            // Delegates with a null userState, so the completion arguments carry no caller token.
            // Callers that start several validations at once should use the overload below to tell
            // the results apart.
            this.Task_DoValidateAsync(Request, null);
        }
        
        /// <remarks/>
        public void Task_DoValidateAsync(Task_StandardRequest Request, object userState) {
            // The callback is built once and cached. Later asynchronous calls reuse the same
            // delegate instead of allocating a new one each time.
            if ((this.Task_DoValidateOperationCompleted == null)) {
                // The callback points at the method that turns the raw completion into the typed
                // event for this operation. Without it, InvokeAsync would finish but no subscriber
                // would hear the result.
                this.Task_DoValidateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTask_DoValidateOperationCompleted);
            }
            // InvokeAsync returns at once. The response, or any error, is delivered later through
            // the cached callback on the synchronisation context captured when the call began.
            // userState travels through unchanged so a handler can match a result to its request.
            this.InvokeAsync("Task_DoValidate", new object[] {
                        Request}, this.Task_DoValidateOperationCompleted, userState);
        }
    }
}
