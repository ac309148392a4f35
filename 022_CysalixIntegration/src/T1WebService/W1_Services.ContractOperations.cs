/*
 * Exposes the contract, contract party, contract schedule, contract variation and party profile
 * operations of a SOAP service as client methods on W1_Services, which inherits its HTTP transport
 * and XML serialization from SoapHttpClientProtocol. Each operation repeats one pattern. A
 * blocking method sends the single request object through Invoke and casts the first result to the
 * matching response type. An Async overload pair starts the same call through InvokeAsync. A
 * private completion method wraps the framework's InvokeCompletedEventArgs in an
 * operation-specific event-args object and passes it to that operation's handler delegate. Each
 * operation's callback field is created on its first asynchronous call and reused after that.
 */
namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SOAPAction value and both namespaces must match the service contract exactly. With
        /// literal use and wrapped parameters, the body holds an element named Contract_DoUpdate in
        /// the request namespace, and the Request object sits inside it as a child element named
        /// after the parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoUpdate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoUpdateResponse Contract_DoUpdate(Contract_DoUpdateRequest Request) {
            // Invoke blocks until the reply arrives. It serializes the argument array in the order
            // of the method's parameters, so the array holds exactly one element to match the one
            // parameter. A SOAP fault or an HTTP failure surfaces as an exception here rather than
            // as a returned value.
            object[] results = this.Invoke("Contract_DoUpdate", new object[] {
                        Request});
            // results holds the deserialized return value followed by any out values, so index 0
            // is the Contract_DoUpdateResponse read from the wrapper element in the response
            // namespace.
            return ((Contract_DoUpdateResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion event cannot tell this call apart from other
        /// Contract_DoUpdate calls started the same way while they are still pending.
        /// </summary>
        public void Contract_DoUpdateAsync(Contract_DoUpdateRequest Request) {
            this.Contract_DoUpdateAsync(Request, null);
        }
        
        public void Contract_DoUpdateAsync(Contract_DoUpdateRequest Request, object userState) {
            // The SendOrPostCallback is built only on the first asynchronous call and kept in the
            // field, so later calls reuse the same delegate instead of allocating a new one each
            // time.
            if ((this.Contract_DoUpdateOperationCompleted == null)) {
                this.Contract_DoUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoUpdateOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange finishes, the callback is posted
            // through the synchronization context captured at this call, so in a UI application
            // the handler runs on the thread that started the call.
            this.InvokeAsync("Contract_DoUpdate", new object[] {
                        Request}, this.Contract_DoUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs as the completion callback that InvokeAsync posts. arg is the
        /// InvokeCompletedEventArgs built by the framework for this call.
        /// </summary>
        private void OnContract_DoUpdateOperationCompleted(object arg) {
            // If no handler is attached when the call completes, the response, any error and the
            // cancellation flag are discarded without a trace, so attach the handler before
            // starting the call.
            if ((this.contract_DoUpdateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed in that order into the typed
                // event args. The handler can then reach the Contract_DoUpdateResponse and the
                // userState that was given to Contract_DoUpdateAsync.
                this.contract_DoUpdateCompletedHandler(this, new Contract_DoUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Built the same way as Contract_DoUpdate. Only the SOAPAction and the wrapper element
        /// name change; the request and response namespaces are the same for every operation in
        /// this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoApprove", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoApproveResponse Contract_DoApprove(Contract_DoApproveRequest Request) {
            object[] results = this.Invoke("Contract_DoApprove", new object[] {
                        Request});
            // The cast ties this method to Contract_DoApproveResponse, so changing the return type
            // also means changing this cast and the matching event-args type.
            return ((Contract_DoApproveResponse)(results[0]));
        }
        
        public void Contract_DoApproveAsync(Contract_DoApproveRequest Request) {
            this.Contract_DoApproveAsync(Request, null);
        }
        
        /// <summary>
        /// This two-argument overload does the work. Give each call its own userState so that one
        /// handler can match every completion to the request that caused it when several approvals
        /// are pending at once.
        /// </summary>
        public void Contract_DoApproveAsync(Contract_DoApproveRequest Request, object userState) {
            if ((this.Contract_DoApproveOperationCompleted == null)) {
                this.Contract_DoApproveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoApproveOperationCompleted);
            }
            this.InvokeAsync("Contract_DoApprove", new object[] {
                        Request}, this.Contract_DoApproveOperationCompleted, userState);
        }
        
        private void OnContract_DoApproveOperationCompleted(object arg) {
            if ((this.contract_DoApproveCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error carries any SOAP fault or transport exception from the call. Cancelled is
                // set when the call was stopped with CancelAsync using the same userState.
                this.contract_DoApproveCompletedHandler(this, new Contract_DoApproveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoReject", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoRejectResponse Contract_DoReject(Contract_DoRejectRequest Request) {
            // When the service returns a fault, Invoke throws a SoapException instead of returning
            // a Contract_DoRejectResponse, so callers need exception handling around this call.
            object[] results = this.Invoke("Contract_DoReject", new object[] {
                        Request});
            return ((Contract_DoRejectResponse)(results[0]));
        }
        
        public void Contract_DoRejectAsync(Contract_DoRejectRequest Request) {
            this.Contract_DoRejectAsync(Request, null);
        }
        
        /// <summary>
        /// userState is not read here. It travels with the call and comes back in the event args,
        /// so it can be any object the caller wants to see again when the call completes.
        /// </summary>
        public void Contract_DoRejectAsync(Contract_DoRejectRequest Request, object userState) {
            if ((this.Contract_DoRejectOperationCompleted == null)) {
                this.Contract_DoRejectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoRejectOperationCompleted);
            }
            this.InvokeAsync("Contract_DoReject", new object[] {
                        Request}, this.Contract_DoRejectOperationCompleted, userState);
        }
        
        private void OnContract_DoRejectOperationCompleted(object arg) {
            if ((this.contract_DoRejectCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender given to the handler is this client instance, so one handler can
                // serve several W1_Services objects and still tell them apart.
                this.contract_DoRejectCompletedHandler(this, new Contract_DoRejectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoComplete", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoCompleteResponse Contract_DoComplete(Contract_DoCompleteRequest Request) {
            // Like the other blocking calls, this one holds the calling thread for the whole round
            // trip. That wait is limited by the client's Timeout setting.
            object[] results = this.Invoke("Contract_DoComplete", new object[] {
                        Request});
            return ((Contract_DoCompleteResponse)(results[0]));
        }
        
        public void Contract_DoCompleteAsync(Contract_DoCompleteRequest Request) {
            this.Contract_DoCompleteAsync(Request, null);
        }
        
        public void Contract_DoCompleteAsync(Contract_DoCompleteRequest Request, object userState) {
            // Every operation has its own callback field and handler field, so starting
            // Contract_DoComplete leaves the delegates of all other operations untouched.
            if ((this.Contract_DoCompleteOperationCompleted == null)) {
                this.Contract_DoCompleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoCompleteOperationCompleted);
            }
            this.InvokeAsync("Contract_DoComplete", new object[] {
                        Request}, this.Contract_DoCompleteOperationCompleted, userState);
        }
        
        private void OnContract_DoCompleteOperationCompleted(object arg) {
            if ((this.contract_DoCompleteCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args are built only when a handler exists, so with no subscriber
                // nothing is allocated for this completion.
                this.contract_DoCompleteCompletedHandler(this, new Contract_DoCompleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoUncomplete", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoUncompleteResponse Contract_DoUncomplete(Contract_DoUncompleteRequest Request) {
            // The string passed to Invoke has to match the method's own name, because the
            // framework looks up the SOAP metadata for the call by that name.
            object[] results = this.Invoke("Contract_DoUncomplete", new object[] {
                        Request});
            return ((Contract_DoUncompleteResponse)(results[0]));
        }
        
        public void Contract_DoUncompleteAsync(Contract_DoUncompleteRequest Request) {
            this.Contract_DoUncompleteAsync(Request, null);
        }
        
        /// <summary>
        /// Several Contract_DoUncomplete calls can be pending at the same time. userState is what
        /// separates their completions in the handler.
        /// </summary>
        public void Contract_DoUncompleteAsync(Contract_DoUncompleteRequest Request, object userState) {
            if ((this.Contract_DoUncompleteOperationCompleted == null)) {
                this.Contract_DoUncompleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoUncompleteOperationCompleted);
            }
            this.InvokeAsync("Contract_DoUncomplete", new object[] {
                        Request}, this.Contract_DoUncompleteOperationCompleted, userState);
        }
        
        private void OnContract_DoUncompleteOperationCompleted(object arg) {
            if ((this.contract_DoUncompleteCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler runs on the context captured when Contract_DoUncompleteAsync was
                // called, not on the thread that received the HTTP reply.
                this.contract_DoUncompleteCompletedHandler(this, new Contract_DoUncompleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the Contract operations above, the parameter here is named request in lower case.
        /// In the wrapped literal style that name becomes the XML element name, and XML names are
        /// case-sensitive, so renaming the parameter changes what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoDefault", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoDefaultResponse Contract_DoDefault(Contract_DoDefaultRequest request) {
            object[] results = this.Invoke("Contract_DoDefault", new object[] {
                        request});
            return ((Contract_DoDefaultResponse)(results[0]));
        }
        
        public void Contract_DoDefaultAsync(Contract_DoDefaultRequest request) {
            // Only the element name of the argument differs from the upper-case Request overloads;
            // the calling pattern and the null userState are the same.
            this.Contract_DoDefaultAsync(request, null);
        }
        
        public void Contract_DoDefaultAsync(Contract_DoDefaultRequest request, object userState) {
            if ((this.Contract_DoDefaultOperationCompleted == null)) {
                this.Contract_DoDefaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoDefaultOperationCompleted);
            }
            this.InvokeAsync("Contract_DoDefault", new object[] {
                        request}, this.Contract_DoDefaultOperationCompleted, userState);
        }
        
        private void OnContract_DoDefaultOperationCompleted(object arg) {
            if ((this.contract_DoDefaultCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error are passed through as they stand; the handler has to check
                // them before it relies on any response.
                this.contract_DoDefaultCompletedHandler(this, new Contract_DoDefaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action and wrapper element use the ContractParty_DoCreate name, while the namespaces
        /// stay the same as those of the Contract operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractParty_DoCreate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractParty_DoCreateResponse ContractParty_DoCreate(ContractParty_DoCreateRequest Request) {
            object[] results = this.Invoke("ContractParty_DoCreate", new object[] {
                        Request});
            // A successful call yields a ContractParty_DoCreateResponse from index 0 of results.
            // Any failure has already been thrown by Invoke before this line runs.
            return ((ContractParty_DoCreateResponse)(results[0]));
        }
        
        public void ContractParty_DoCreateAsync(ContractParty_DoCreateRequest Request) {
            this.ContractParty_DoCreateAsync(Request, null);
        }
        
        /// <summary>
        /// The callback delegate is created once per client instance and reused for every later
        /// ContractParty_DoCreate call made through that instance.
        /// </summary>
        public void ContractParty_DoCreateAsync(ContractParty_DoCreateRequest Request, object userState) {
            if ((this.ContractParty_DoCreateOperationCompleted == null)) {
                this.ContractParty_DoCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractParty_DoCreateOperationCompleted);
            }
            this.InvokeAsync("ContractParty_DoCreate", new object[] {
                        Request}, this.ContractParty_DoCreateOperationCompleted, userState);
        }
        
        private void OnContractParty_DoCreateOperationCompleted(object arg) {
            if ((this.contractParty_DoCreateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.contractParty_DoCreateCompletedHandler(this, new ContractParty_DoCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractSchedule_DoCreate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractSchedule_DoCreateResponse ContractSchedule_DoCreate(ContractSchedule_DoCreateRequest Request) {
            // Blocking call: the ContractSchedule_DoCreateRequest is wrapped in a
            // ContractSchedule_DoCreate element and sent, and the thread waits for the reply.
            object[] results = this.Invoke("ContractSchedule_DoCreate", new object[] {
                        Request});
            return ((ContractSchedule_DoCreateResponse)(results[0]));
        }
        
        public void ContractSchedule_DoCreateAsync(ContractSchedule_DoCreateRequest Request) {
            this.ContractSchedule_DoCreateAsync(Request, null);
        }
        
        public void ContractSchedule_DoCreateAsync(ContractSchedule_DoCreateRequest Request, object userState) {
            // The null check means only the first call pays for creating the delegate; after that,
            // the stored callback is passed to InvokeAsync every time.
            if ((this.ContractSchedule_DoCreateOperationCompleted == null)) {
                this.ContractSchedule_DoCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractSchedule_DoCreateOperationCompleted);
            }
            this.InvokeAsync("ContractSchedule_DoCreate", new object[] {
                        Request}, this.ContractSchedule_DoCreateOperationCompleted, userState);
        }
        
        private void OnContractSchedule_DoCreateOperationCompleted(object arg) {
            if ((this.contractSchedule_DoCreateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.contractSchedule_DoCreateCompletedHandler(this, new ContractSchedule_DoCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractSchedule_DoUpdate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractSchedule_DoUpdateResponse ContractSchedule_DoUpdate(ContractSchedule_DoUpdateRequest Request) {
            // As with the other update operations, the whole request object is serialized, so
            // every field it holds is sent to the service.
            object[] results = this.Invoke("ContractSchedule_DoUpdate", new object[] {
                        Request});
            return ((ContractSchedule_DoUpdateResponse)(results[0]));
        }
        
        public void ContractSchedule_DoUpdateAsync(ContractSchedule_DoUpdateRequest Request) {
            this.ContractSchedule_DoUpdateAsync(Request, null);
        }
        
        public void ContractSchedule_DoUpdateAsync(ContractSchedule_DoUpdateRequest Request, object userState) {
            if ((this.ContractSchedule_DoUpdateOperationCompleted == null)) {
                this.ContractSchedule_DoUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractSchedule_DoUpdateOperationCompleted);
            }
            this.InvokeAsync("ContractSchedule_DoUpdate", new object[] {
                        Request}, this.ContractSchedule_DoUpdateOperationCompleted, userState);
        }
        
        private void OnContractSchedule_DoUpdateOperationCompleted(object arg) {
            if ((this.contractSchedule_DoUpdateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The response, error, cancellation flag and userState all come from the
                // framework's args unchanged; this method only converts them to the operation's
                // own type.
                this.contractSchedule_DoUpdateCompletedHandler(this, new ContractSchedule_DoUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter is named request in lower case, so the argument element inside the
        /// ContractSchedule_DoRead wrapper carries that lower-case name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractSchedule_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractSchedule_DoReadResponse ContractSchedule_DoRead(ContractSchedule_DoReadRequest request) {
            object[] results = this.Invoke("ContractSchedule_DoRead", new object[] {
                        request});
            // The deserialized ContractSchedule_DoReadResponse is the first entry of results, just
            // as in the other blocking methods.
            return ((ContractSchedule_DoReadResponse)(results[0]));
        }
        
        public void ContractSchedule_DoReadAsync(ContractSchedule_DoReadRequest request) {
            this.ContractSchedule_DoReadAsync(request, null);
        }
        
        public void ContractSchedule_DoReadAsync(ContractSchedule_DoReadRequest request, object userState) {
            if ((this.ContractSchedule_DoReadOperationCompleted == null)) {
                this.ContractSchedule_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractSchedule_DoReadOperationCompleted);
            }
            // The lower-case parameter name affects only the XML element; the argument array and
            // callback are built the same way as in the upper-case operations.
            this.InvokeAsync("ContractSchedule_DoRead", new object[] {
                        request}, this.ContractSchedule_DoReadOperationCompleted, userState);
        }
        
        private void OnContractSchedule_DoReadOperationCompleted(object arg) {
            if ((this.contractSchedule_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.contractSchedule_DoReadCompletedHandler(this, new ContractSchedule_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractVariation_DoCreate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractVariation_DoCreateResponse ContractVariation_DoCreate(ContractVariation_DoCreateRequest Request) {
            // Same pattern for ContractVariation_DoCreate: one request object in, one typed
            // response out, with faults raised as exceptions by Invoke.
            object[] results = this.Invoke("ContractVariation_DoCreate", new object[] {
                        Request});
            return ((ContractVariation_DoCreateResponse)(results[0]));
        }
        
        public void ContractVariation_DoCreateAsync(ContractVariation_DoCreateRequest Request) {
            this.ContractVariation_DoCreateAsync(Request, null);
        }
        
        public void ContractVariation_DoCreateAsync(ContractVariation_DoCreateRequest Request, object userState) {
            // The callback is stored per operation, so ContractVariation_DoCreate has its own
            // delegate, separate from the Contract and ContractSchedule ones.
            if ((this.ContractVariation_DoCreateOperationCompleted == null)) {
                this.ContractVariation_DoCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractVariation_DoCreateOperationCompleted);
            }
            this.InvokeAsync("ContractVariation_DoCreate", new object[] {
                        Request}, this.ContractVariation_DoCreateOperationCompleted, userState);
        }
        
        private void OnContractVariation_DoCreateOperationCompleted(object arg) {
            if ((this.contractVariation_DoCreateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.contractVariation_DoCreateCompletedHandler(this, new ContractVariation_DoCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractVariation_DoApprove", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractVariation_DoApproveResponse ContractVariation_DoApprove(ContractVariation_DoApproveRequest Request) {
            // The SOAPAction sent with this call is the ContractVariation_DoApprove value from the
            // attribute above. A mismatch with the service contract would make the service reject
            // the request.
            object[] results = this.Invoke("ContractVariation_DoApprove", new object[] {
                        Request});
            return ((ContractVariation_DoApproveResponse)(results[0]));
        }
        
        public void ContractVariation_DoApproveAsync(ContractVariation_DoApproveRequest Request) {
            this.ContractVariation_DoApproveAsync(Request, null);
        }
        
        public void ContractVariation_DoApproveAsync(ContractVariation_DoApproveRequest Request, object userState) {
            if ((this.ContractVariation_DoApproveOperationCompleted == null)) {
                this.ContractVariation_DoApproveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractVariation_DoApproveOperationCompleted);
            }
            this.InvokeAsync("ContractVariation_DoApprove", new object[] {
                        Request}, this.ContractVariation_DoApproveOperationCompleted, userState);
        }
        
        private void OnContractVariation_DoApproveOperationCompleted(object arg) {
            if ((this.contractVariation_DoApproveCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers that use the Result of these event args should check Error and
                // Cancelled first, because both come straight from the finished call.
                this.contractVariation_DoApproveCompletedHandler(this, new ContractVariation_DoApproveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractVariation_DoReject", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractVariation_DoRejectResponse ContractVariation_DoReject(ContractVariation_DoRejectRequest Request) {
            // Throws instead of returning when the service reports a fault for the
            // ContractVariation_DoReject request.
            object[] results = this.Invoke("ContractVariation_DoReject", new object[] {
                        Request});
            return ((ContractVariation_DoRejectResponse)(results[0]));
        }
        
        public void ContractVariation_DoRejectAsync(ContractVariation_DoRejectRequest Request) {
            this.ContractVariation_DoRejectAsync(Request, null);
        }
        
        public void ContractVariation_DoRejectAsync(ContractVariation_DoRejectRequest Request, object userState) {
            if ((this.ContractVariation_DoRejectOperationCompleted == null)) {
                this.ContractVariation_DoRejectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractVariation_DoRejectOperationCompleted);
            }
            // Starts the reject call without waiting. The result arrives later through the handler
            // on the context captured here.
            this.InvokeAsync("ContractVariation_DoReject", new object[] {
                        Request}, this.ContractVariation_DoRejectOperationCompleted, userState);
        }
        
        private void OnContractVariation_DoRejectOperationCompleted(object arg) {
            if ((this.contractVariation_DoRejectCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.contractVariation_DoRejectCompletedHandler(this, new ContractVariation_DoRejectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractVariation_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractVariation_DoReadResponse ContractVariation_DoRead(ContractVariation_DoReadRequest Request) {
            // ContractVariation_DoRead keeps the upper-case Request parameter name, unlike
            // ContractSchedule_DoRead, so the two read requests name their argument elements
            // differently.
            object[] results = this.Invoke("ContractVariation_DoRead", new object[] {
                        Request});
            return ((ContractVariation_DoReadResponse)(results[0]));
        }
        
        public void ContractVariation_DoReadAsync(ContractVariation_DoReadRequest Request) {
            this.ContractVariation_DoReadAsync(Request, null);
        }
        
        public void ContractVariation_DoReadAsync(ContractVariation_DoReadRequest Request, object userState) {
            // The callback for this operation is created lazily on the first asynchronous read and
            // then reused.
            if ((this.ContractVariation_DoReadOperationCompleted == null)) {
                this.ContractVariation_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractVariation_DoReadOperationCompleted);
            }
            this.InvokeAsync("ContractVariation_DoRead", new object[] {
                        Request}, this.ContractVariation_DoReadOperationCompleted, userState);
        }
        
        private void OnContractVariation_DoReadOperationCompleted(object arg) {
            if ((this.contractVariation_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.contractVariation_DoReadCompletedHandler(this, new ContractVariation_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractVariation_DoUpdate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractVariation_DoUpdateResponse ContractVariation_DoUpdate(ContractVariation_DoUpdateRequest Request) {
            // Sends the whole ContractVariation_DoUpdateRequest and returns the first deserialized
            // result as a ContractVariation_DoUpdateResponse.
            object[] results = this.Invoke("ContractVariation_DoUpdate", new object[] {
                        Request});
            return ((ContractVariation_DoUpdateResponse)(results[0]));
        }
        
        public void ContractVariation_DoUpdateAsync(ContractVariation_DoUpdateRequest Request) {
            this.ContractVariation_DoUpdateAsync(Request, null);
        }
        
        public void ContractVariation_DoUpdateAsync(ContractVariation_DoUpdateRequest Request, object userState) {
            if ((this.ContractVariation_DoUpdateOperationCompleted == null)) {
                this.ContractVariation_DoUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractVariation_DoUpdateOperationCompleted);
            }
            this.InvokeAsync("ContractVariation_DoUpdate", new object[] {
                        Request}, this.ContractVariation_DoUpdateOperationCompleted, userState);
        }
        
        private void OnContractVariation_DoUpdateOperationCompleted(object arg) {
            if ((this.contractVariation_DoUpdateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this client and the args carry the userState from
                // ContractVariation_DoUpdateAsync, so callers can link the completion back to the
                // request.
                this.contractVariation_DoUpdateCompletedHandler(this, new ContractVariation_DoUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter is named request in lower case here too, so the element inside the
        /// ContractVariation_DoInitialise wrapper is named request. Keep the name as it is unless
        /// the service expects a different one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractVariation_DoInitialise", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractVariation_DoInitialiseResponse ContractVariation_DoInitialise(ContractVariation_DoInitialiseRequest request) {
            object[] results = this.Invoke("ContractVariation_DoInitialise", new object[] {
                        request});
            // The ContractVariation_DoInitialiseResponse is taken from index 0 of results after
            // Invoke has returned without throwing.
            return ((ContractVariation_DoInitialiseResponse)(results[0]));
        }
        
        public void ContractVariation_DoInitialiseAsync(ContractVariation_DoInitialiseRequest request) {
            this.ContractVariation_DoInitialiseAsync(request, null);
        }
        
        public void ContractVariation_DoInitialiseAsync(ContractVariation_DoInitialiseRequest request, object userState) {
            // Like every other async operation here, the callback is built on first use and kept
            // for later calls.
            if ((this.ContractVariation_DoInitialiseOperationCompleted == null)) {
                this.ContractVariation_DoInitialiseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractVariation_DoInitialiseOperationCompleted);
            }
            this.InvokeAsync("ContractVariation_DoInitialise", new object[] {
                        request}, this.ContractVariation_DoInitialiseOperationCompleted, userState);
        }
        
        private void OnContractVariation_DoInitialiseOperationCompleted(object arg) {
            if ((this.contractVariation_DoInitialiseCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no handler attached, this completion is discarded, including any error the
                // initialise call produced.
                this.contractVariation_DoInitialiseCompletedHandler(this, new ContractVariation_DoInitialiseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// PartyProfile_DoRead uses a lower-case request parameter, so its argument element is
        /// named request inside the PartyProfile_DoRead wrapper, in the same namespace as all the
        /// other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/PartyProfile_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartyProfile_DoReadResponse PartyProfile_DoRead(PartyProfile_DoReadRequest request) {
            object[] results = this.Invoke("PartyProfile_DoRead", new object[] {
                        request});
            // As in every blocking method here, the cast reads the return value from the first
            // slot of the results array.
            return ((PartyProfile_DoReadResponse)(results[0]));
        }
        
        public void PartyProfile_DoReadAsync(PartyProfile_DoReadRequest request) {
            // Passes a null userState on to the two-argument PartyProfile_DoReadAsync overload, so
            // this call cannot be told apart from other pending calls started without a userState.
            this.PartyProfile_DoReadAsync(request, null);
        }
    }
}
