/*
 * Turns a set of remote SOAP operations for work-system task numbers, work requests, resources and
 * resource groups into methods on a client proxy built on SoapHttpClientProtocol. Each operation
 * has a blocking method that hands the request to Invoke and casts the first returned value. It
 * also has a pair of Async methods that start the same call through InvokeAsync and return at
 * once. When an async call finishes, a private callback turns the library's
 * InvokeCompletedEventArgs into an operation-specific args object and passes it to that
 * operation's handler delegate field. Per-operation callback fields are created on first async use
 * and then reused, and a handler must be attached before the call completes or the outcome is
 * dropped.
 */
namespace Cysalix.Integration.T1WebService {
    
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call with no caller token, so the completion args carry a null UserState and
        /// concurrent calls made this way cannot be told apart by token.
        /// </summary>
        public void WorkSystemUtility_DoGetInternalTaskNumberAsync(WorkSystemUtility_DoGetInternalTaskNumberRequest Request) {
            this.WorkSystemUtility_DoGetInternalTaskNumberAsync(Request, null);
        }
        
        /// <summary>
        /// Returns as soon as the call is started; the outcome arrives later through
        /// OnWorkSystemUtility_DoGetInternalTaskNumberOperationCompleted. To match results to
        /// requests when several calls run at once, pass a distinct userState per call; it travels
        /// unchanged into the completion args.
        /// </summary>
        public void WorkSystemUtility_DoGetInternalTaskNumberAsync(WorkSystemUtility_DoGetInternalTaskNumberRequest Request, object userState) {
            // The field starts out null, so the first async call builds the SendOrPostCallback.
            // Later calls on this proxy instance reuse the same delegate instead of allocating a
            // new one.
            if ((this.WorkSystemUtility_DoGetInternalTaskNumberOperationCompleted == null)) {
                this.WorkSystemUtility_DoGetInternalTaskNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoGetInternalTaskNumberOperationCompleted);
            }
            // The name must equal the attributed synchronous method of that name in this class,
            // because the protocol finds the SOAP action, namespaces and serialization rules by
            // method name. The callback is posted through the synchronization context current at
            // this call, so a UI thread that starts the call also runs its completion.
            this.InvokeAsync("WorkSystemUtility_DoGetInternalTaskNumber", new object[] {
                        Request}, this.WorkSystemUtility_DoGetInternalTaskNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished async call. Server faults and cancellation reach it as data
        /// in the args, not as thrown exceptions.
        /// </summary>
        private void OnWorkSystemUtility_DoGetInternalTaskNumberOperationCompleted(object arg) {
            // With no handler attached the outcome is dropped, including any error, so a failed
            // call gives no signal at all.
            if ((this.workSystemUtility_DoGetInternalTaskNumberCompletedHandler != null)) {
                // The cast holds because the protocol always completes InvokeAsync callbacks with
                // an InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values are copied as they are, and Results is passed even when Error is
                // set or Cancelled is true, so how a failed result is read depends on the args
                // type.
                this.workSystemUtility_DoGetInternalTaskNumberCompletedHandler(this, new WorkSystemUtility_DoGetInternalTaskNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first argument becomes the SOAPAction header; the two literals are joined at compile
        /// time into one constant. Literal use with wrapped parameters means the body is one
        /// element named after the operation in the request namespace, holding the Request object
        /// serialized by XmlSerializer under the element name Request. The reply is read the same
        /// way from the response namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoFormatT" +
            "askNumber", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoFormatTaskNumberResponse WorkSystemUtility_DoFormatTaskNumber(WorkSystemUtility_DoFormatTaskNumberRequest Request) {
            // Blocks the calling thread until the HTTP exchange ends or the proxy's Timeout
            // passes. A SOAP fault from the server is thrown here as a SoapException, so nothing
            // is returned in that case.
            object[] results = this.Invoke("WorkSystemUtility_DoFormatTaskNumber", new object[] {
                        Request});
            // The operation has one return value and no out or ref parameters, so the result array
            // holds that value at index 0. A null element passes through the cast as null, so
            // callers should allow for a null response.
            return ((WorkSystemUtility_DoFormatTaskNumberResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, the same pattern every token-free Async overload in this
        /// class follows.
        /// </summary>
        public void WorkSystemUtility_DoFormatTaskNumberAsync(WorkSystemUtility_DoFormatTaskNumberRequest Request) {
            this.WorkSystemUtility_DoFormatTaskNumberAsync(Request, null);
        }
        
        /// <summary>
        /// Start point for the asynchronous form of WorkSystemUtility_DoFormatTaskNumber; the
        /// two-argument overload is the one that sets up the callback.
        /// </summary>
        public void WorkSystemUtility_DoFormatTaskNumberAsync(WorkSystemUtility_DoFormatTaskNumberRequest Request, object userState) {
            // Checked on every call but set only once; nothing here clears the field, so one
            // callback serves every later call on this proxy.
            if ((this.WorkSystemUtility_DoFormatTaskNumberOperationCompleted == null)) {
                this.WorkSystemUtility_DoFormatTaskNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoFormatTaskNumberOperationCompleted);
            }
            // Several calls may be in flight on one proxy at once. Each completes separately
            // through the same shared callback, and only the userState passed here tells them
            // apart.
            this.InvokeAsync("WorkSystemUtility_DoFormatTaskNumber", new object[] {
                        Request}, this.WorkSystemUtility_DoFormatTaskNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Its signature matches SendOrPostCallback, which is why it takes a bare object rather
        /// than typed args.
        /// </summary>
        private void OnWorkSystemUtility_DoFormatTaskNumberOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoFormatTaskNumberCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passing this proxy as sender lets one handler serve several proxy instances and
                // still tell which one finished.
                this.workSystemUtility_DoFormatTaskNumberCompletedHandler(this, new WorkSystemUtility_DoFormatTaskNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string is sent as the SOAPAction header and has to match what the service
        /// expects. It does not depend on the C# method name, so renaming the method leaves it
        /// unchanged while the Invoke string below must follow the new name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoValida" +
            "teResourceComponentMask", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoValidateResourceComponentMaskResponse WorkSystemUtility_DoValidateResourceComponentMask(WorkSystemUtility_DoValidateResourceComponentMaskRequest Request) {
            // Invoke serializes the request, posts it to the proxy's Url, and deserializes the
            // reply by the rules in the attribute above before returning.
            object[] results = this.Invoke("WorkSystemUtility_DoValidateResourceComponentMask", new object[] {
                        Request});
            // Any validation outcome reaches the caller only through the fields of the returned
            // response object or a thrown fault; nothing else is inspected here.
            return ((WorkSystemUtility_DoValidateResourceComponentMaskResponse)(results[0]));
        }
        
        public void WorkSystemUtility_DoValidateResourceComponentMaskAsync(WorkSystemUtility_DoValidateResourceComponentMaskRequest Request) {
            // A null userState here means CancelAsync cannot single out this call by token.
            this.WorkSystemUtility_DoValidateResourceComponentMaskAsync(Request, null);
        }
        
        /// <summary>
        /// Follows the same three-step pattern as the other Async overloads: ensure the callback
        /// exists, start the call, and let the completion method route the outcome.
        /// </summary>
        public void WorkSystemUtility_DoValidateResourceComponentMaskAsync(WorkSystemUtility_DoValidateResourceComponentMaskRequest Request, object userState) {
            if ((this.WorkSystemUtility_DoValidateResourceComponentMaskOperationCompleted == null)) {
                // The delegate binds to this instance's completion method, so completions always
                // go back to the proxy that started the call.
                this.WorkSystemUtility_DoValidateResourceComponentMaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoValidateResourceComponentMaskOperationCompleted);
            }
            // userState can be any object, including null; it is never sent to the server and only
            // comes back in the completion args.
            this.InvokeAsync("WorkSystemUtility_DoValidateResourceComponentMask", new object[] {
                        Request}, this.WorkSystemUtility_DoValidateResourceComponentMaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Cancelled in the args is true when the call was stopped through the proxy's CancelAsync
        /// before it finished.
        /// </summary>
        private void OnWorkSystemUtility_DoValidateResourceComponentMaskOperationCompleted(object arg) {
            // The handler field is read when the call completes, not when it starts, so a handler
            // attached after starting but before completion still receives the outcome.
            if ((this.workSystemUtility_DoValidateResourceComponentMaskCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error holds any exception from the call, such as a SoapException for a server
                // fault, and is null on success.
                this.workSystemUtility_DoValidateResourceComponentMaskCompletedHandler(this, new WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The same binding settings are used as for the other operations in this class; only the
        /// action name and the operation's wrapper element change.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoGetWo" +
            "rkSystemTaskTerm", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoGetWorkSystemTaskTermResponse WorkSystemUtility_DoGetWorkSystemTaskTerm(WorkSystemUtility_DoGetWorkSystemTaskTermRequest Request) {
            // Runs on the caller's thread. If the reply takes longer than the proxy's Timeout, the
            // call fails with an exception instead of returning.
            object[] results = this.Invoke("WorkSystemUtility_DoGetWorkSystemTaskTerm", new object[] {
                        Request});
            // The response comes back as the operation-specific
            // WorkSystemUtility_DoGetWorkSystemTaskTermResponse type; the cast fails only if
            // deserialization produced some other type.
            return ((WorkSystemUtility_DoGetWorkSystemTaskTermResponse)(results[0]));
        }
        
        public void WorkSystemUtility_DoGetWorkSystemTaskTermAsync(WorkSystemUtility_DoGetWorkSystemTaskTermRequest Request) {
            // Same as the two-argument overload, with no way to correlate the completion beyond
            // its order.
            this.WorkSystemUtility_DoGetWorkSystemTaskTermAsync(Request, null);
        }
        
        public void WorkSystemUtility_DoGetWorkSystemTaskTermAsync(WorkSystemUtility_DoGetWorkSystemTaskTermRequest Request, object userState) {
            // If the callback is already cached, the call goes straight to InvokeAsync without
            // allocating.
            if ((this.WorkSystemUtility_DoGetWorkSystemTaskTermOperationCompleted == null)) {
                this.WorkSystemUtility_DoGetWorkSystemTaskTermOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoGetWorkSystemTaskTermOperationCompleted);
            }
            // Packs the single Request into the parameter array. The number and order of elements
            // must match the parameters of the synchronous method of this name.
            this.InvokeAsync("WorkSystemUtility_DoGetWorkSystemTaskTerm", new object[] {
                        Request}, this.WorkSystemUtility_DoGetWorkSystemTaskTermOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the synchronization context captured when
        /// WorkSystemUtility_DoGetWorkSystemTaskTermAsync started, or on a pool thread when there
        /// was none.
        /// </summary>
        private void OnWorkSystemUtility_DoGetWorkSystemTaskTermOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoGetWorkSystemTaskTermCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler's own exceptions are not caught here.
                this.workSystemUtility_DoGetWorkSystemTaskTermCompletedHandler(this, new WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wrapper element for this operation is named after the method, so the serialized body
        /// changes if the method is renamed without adding a MessageName.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoValida" +
            "teTaskForDataEntry", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoValidateTaskForDataEntryResponse WorkSystemUtility_DoValidateTaskForDataEntry(WorkSystemUtility_DoValidateTaskForDataEntryRequest Request) {
            // A synchronous call holds this thread for the full round trip; prefer the Async pair
            // on threads that must stay responsive.
            object[] results = this.Invoke("WorkSystemUtility_DoValidateTaskForDataEntry", new object[] {
                        Request});
            // Index 0 is the only value the wrapped reply carries for this operation.
            return ((WorkSystemUtility_DoValidateTaskForDataEntryResponse)(results[0]));
        }
        
        public void WorkSystemUtility_DoValidateTaskForDataEntryAsync(WorkSystemUtility_DoValidateTaskForDataEntryRequest Request) {
            // Forwards with null as userState.
            this.WorkSystemUtility_DoValidateTaskForDataEntryAsync(Request, null);
        }
        
        public void WorkSystemUtility_DoValidateTaskForDataEntryAsync(WorkSystemUtility_DoValidateTaskForDataEntryRequest Request, object userState) {
            // Lazy creation keeps proxies that are only used synchronously from building any
            // callbacks.
            if ((this.WorkSystemUtility_DoValidateTaskForDataEntryOperationCompleted == null)) {
                this.WorkSystemUtility_DoValidateTaskForDataEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoValidateTaskForDataEntryOperationCompleted);
            }
            // The call starts here and this method returns before any network reply; its outcome
            // appears only in the completion args.
            this.InvokeAsync("WorkSystemUtility_DoValidateTaskForDataEntry", new object[] {
                        Request}, this.WorkSystemUtility_DoValidateTaskForDataEntryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped completion from the protocol to the typed args that handlers of this
        /// operation expect.
        /// </summary>
        private void OnWorkSystemUtility_DoValidateTaskForDataEntryOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoValidateTaskForDataEntryCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the raw object array from the reply, with the response at index 0
                // when the call succeeded.
                this.workSystemUtility_DoValidateTaskForDataEntryCompletedHandler(this, new WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Starts the work-request group. The action string fits on one line here, but it is built
        /// and sent the same way as the split strings above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkRequest_DoCreate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkRequest_DoCreateResponse WorkRequest_DoCreate(WorkRequest_DoCreateRequest Request) {
            // The server runs the create when this returns without throwing. If an exception is
            // thrown after the request was sent, the client cannot tell from this code whether the
            // create took place.
            object[] results = this.Invoke("WorkRequest_DoCreate", new object[] {
                        Request});
            // The created record's details come back only through this response object.
            return ((WorkRequest_DoCreateResponse)(results[0]));
        }
        
        public void WorkRequest_DoCreateAsync(WorkRequest_DoCreateRequest Request) {
            // Starts the create asynchronously with no correlation token.
            this.WorkRequest_DoCreateAsync(Request, null);
        }
        
        public void WorkRequest_DoCreateAsync(WorkRequest_DoCreateRequest Request, object userState) {
            // Each operation keeps its own callback field, so the create and read completions
            // never share a delegate.
            if ((this.WorkRequest_DoCreateOperationCompleted == null)) {
                this.WorkRequest_DoCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkRequest_DoCreateOperationCompleted);
            }
            // Starts the create; a second call before the first completes sends a second, separate
            // create request.
            this.InvokeAsync("WorkRequest_DoCreate", new object[] {
                        Request}, this.WorkRequest_DoCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives both successful and failed creates; the handler must check Error before
        /// trusting the result.
        /// </summary>
        private void OnWorkRequest_DoCreateOperationCompleted(object arg) {
            if ((this.workRequest_DoCreateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy and the args carry the original userState, so the
                // handler can match the outcome to the request that started it.
                this.workRequest_DoCreateCompletedHandler(this, new WorkRequest_DoCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for reading a single work request, using the same namespaces as the create.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkRequest_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkRequest_DoReadResponse WorkRequest_DoRead(WorkRequest_DoReadRequest Request) {
            // Blocks until the read reply is deserialized.
            object[] results = this.Invoke("WorkRequest_DoRead", new object[] {
                        Request});
            // A null element in the reply becomes a null WorkRequest_DoReadResponse rather than an
            // exception.
            return ((WorkRequest_DoReadResponse)(results[0]));
        }
        
        public void WorkRequest_DoReadAsync(WorkRequest_DoReadRequest Request) {
            this.WorkRequest_DoReadAsync(Request, null);
        }
        
        public void WorkRequest_DoReadAsync(WorkRequest_DoReadRequest Request, object userState) {
            // The callback for reads is created on the first WorkRequest_DoReadAsync call and kept
            // for the proxy's lifetime.
            if ((this.WorkRequest_DoReadOperationCompleted == null)) {
                this.WorkRequest_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkRequest_DoReadOperationCompleted);
            }
            // Starts the read; the request object is serialized when the call is made.
            this.InvokeAsync("WorkRequest_DoRead", new object[] {
                        Request}, this.WorkRequest_DoReadOperationCompleted, userState);
        }
        
        private void OnWorkRequest_DoReadOperationCompleted(object arg) {
            if ((this.workRequest_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion for reads is delivered only when workRequest_DoReadCompletedHandler
                // is set at that moment.
                this.workRequest_DoReadCompletedHandler(this, new WorkRequest_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the other operations, the declared return type is the general ResponseBase rather
        /// than an operation-specific response. Callers only see what that type exposes unless they
        /// test for a more specific type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkRequest_DoUpdate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseBase WorkRequest_DoUpdate(WorkRequest_DoUpdateRequest Request) {
            // The reply is deserialized to whatever return type this method declares, here
            // ResponseBase.
            object[] results = this.Invoke("WorkRequest_DoUpdate", new object[] {
                        Request});
            // The cast to ResponseBase accepts any object of a derived type, and passes a null
            // element through as null.
            return ((ResponseBase)(results[0]));
        }
        
        public void WorkRequest_DoUpdateAsync(WorkRequest_DoUpdateRequest Request) {
            this.WorkRequest_DoUpdateAsync(Request, null);
        }
        
        public void WorkRequest_DoUpdateAsync(WorkRequest_DoUpdateRequest Request, object userState) {
            // Same lazy, one-time setup as the other operations, but for updates.
            if ((this.WorkRequest_DoUpdateOperationCompleted == null)) {
                this.WorkRequest_DoUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkRequest_DoUpdateOperationCompleted);
            }
            // Starts the update asynchronously; the outcome is reported only to the update handler
            // field.
            this.InvokeAsync("WorkRequest_DoUpdate", new object[] {
                        Request}, this.WorkRequest_DoUpdateOperationCompleted, userState);
        }
        
        private void OnWorkRequest_DoUpdateOperationCompleted(object arg) {
            if ((this.workRequest_DoUpdateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args type is still the operation-specific
                // WorkRequest_DoUpdateCompletedEventArgs, even though the synchronous form returns
                // ResponseBase.
                this.workRequest_DoUpdateCompletedHandler(this, new WorkRequest_DoUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Starts the resource group of operations: list, read, rates and the two validations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Resource_DoGetList", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Resource_DoGetListResponse Resource_DoGetList(Resource_DoGetListRequest Request) {
            // A list request may return a large reply, and this thread waits for all of it to be
            // read and deserialized.
            object[] results = this.Invoke("Resource_DoGetList", new object[] {
                        Request});
            // The whole list arrives inside this one response object; no paging is done by the
            // proxy.
            return ((Resource_DoGetListResponse)(results[0]));
        }
        
        public void Resource_DoGetListAsync(Resource_DoGetListRequest Request) {
            this.Resource_DoGetListAsync(Request, null);
        }
        
        public void Resource_DoGetListAsync(Resource_DoGetListRequest Request, object userState) {
            // The list and read operations each keep their own callback, so their completions
            // cannot be confused.
            if ((this.Resource_DoGetListOperationCompleted == null)) {
                this.Resource_DoGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResource_DoGetListOperationCompleted);
            }
            // Starts the list call; its userState is echoed back unchanged in the completion args.
            this.InvokeAsync("Resource_DoGetList", new object[] {
                        Request}, this.Resource_DoGetListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the list outcome for resource_DoGetListCompletedHandler, or drops it when no
        /// handler is set.
        /// </summary>
        private void OnResource_DoGetListOperationCompleted(object arg) {
            if ((this.resource_DoGetListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resource_DoGetListCompletedHandler(this, new Resource_DoGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Resource_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Resource_DoReadResponse Resource_DoRead(Resource_DoReadRequest Request) {
            // Reads a single resource, blocking until the reply is processed.
            object[] results = this.Invoke("Resource_DoRead", new object[] {
                        Request});
            // Returns the deserialized read response, or null when the reply element was nil.
            return ((Resource_DoReadResponse)(results[0]));
        }
        
        public void Resource_DoReadAsync(Resource_DoReadRequest Request) {
            this.Resource_DoReadAsync(Request, null);
        }
        
        public void Resource_DoReadAsync(Resource_DoReadRequest Request, object userState) {
            // The callback is created only if no earlier Resource_DoReadAsync call has set it.
            if ((this.Resource_DoReadOperationCompleted == null)) {
                this.Resource_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResource_DoReadOperationCompleted);
            }
            // Starts the resource read.
            this.InvokeAsync("Resource_DoRead", new object[] {
                        Request}, this.Resource_DoReadOperationCompleted, userState);
        }
        
        private void OnResource_DoReadOperationCompleted(object arg) {
            if ((this.resource_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error are passed through so the handler can tell success, failure
                // and cancellation apart.
                this.resource_DoReadCompletedHandler(this, new Resource_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Resource_DoGetRates", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Resource_DoGetRatesResponse Resource_DoGetRates(Resource_DoGetRatesRequest Request) {
            // Rates are fetched in one blocking round trip per call; nothing is cached by the
            // proxy, so repeated calls go to the server each time.
            object[] results = this.Invoke("Resource_DoGetRates", new object[] {
                        Request});
            // The rate data is only as current as the moment of this call.
            return ((Resource_DoGetRatesResponse)(results[0]));
        }
        
        public void Resource_DoGetRatesAsync(Resource_DoGetRatesRequest Request) {
            this.Resource_DoGetRatesAsync(Request, null);
        }
        
        public void Resource_DoGetRatesAsync(Resource_DoGetRatesRequest Request, object userState) {
            if ((this.Resource_DoGetRatesOperationCompleted == null)) {
                this.Resource_DoGetRatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResource_DoGetRatesOperationCompleted);
            }
            // Each async rates call sends its own request, even if an identical one is still
            // pending.
            this.InvokeAsync("Resource_DoGetRates", new object[] {
                        Request}, this.Resource_DoGetRatesOperationCompleted, userState);
        }
        
        private void OnResource_DoGetRatesOperationCompleted(object arg) {
            if ((this.resource_DoGetRatesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler runs on the context that started the call, so it may update UI state
                // directly there.
                this.resource_DoGetRatesCompletedHandler(this, new Resource_DoGetRatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Resource_DoValidateRate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Resource_DoValidateRateResponse Resource_DoValidateRate(Resource_DoValidateRateRequest Request) {
            // Validation runs on the server, and a rejected rate shows up in the response contents
            // or as a SOAP fault, depending on what the service returns.
            object[] results = this.Invoke("Resource_DoValidateRate", new object[] {
                        Request});
            return ((Resource_DoValidateRateResponse)(results[0]));
        }
        
        public void Resource_DoValidateRateAsync(Resource_DoValidateRateRequest Request) {
            this.Resource_DoValidateRateAsync(Request, null);
        }
        
        public void Resource_DoValidateRateAsync(Resource_DoValidateRateRequest Request, object userState) {
            if ((this.Resource_DoValidateRateOperationCompleted == null)) {
                this.Resource_DoValidateRateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResource_DoValidateRateOperationCompleted);
            }
            // Starts the rate validation without blocking the caller.
            this.InvokeAsync("Resource_DoValidateRate", new object[] {
                        Request}, this.Resource_DoValidateRateOperationCompleted, userState);
        }
        
        private void OnResource_DoValidateRateOperationCompleted(object arg) {
            if ((this.resource_DoValidateRateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A SOAP fault here reaches the handler as Error, not as an exception on the
                // calling thread.
                this.resource_DoValidateRateCompletedHandler(this, new Resource_DoValidateRateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Resource_DoValidateUOM", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Resource_DoValidateUOMResponse Resource_DoValidateUOM(Resource_DoValidateUOMRequest Request) {
            // Same blocking pattern as the other resource calls, with the operation-specific
            // response type for the UOM check.
            object[] results = this.Invoke("Resource_DoValidateUOM", new object[] {
                        Request});
            return ((Resource_DoValidateUOMResponse)(results[0]));
        }
        
        public void Resource_DoValidateUOMAsync(Resource_DoValidateUOMRequest Request) {
            this.Resource_DoValidateUOMAsync(Request, null);
        }
        
        public void Resource_DoValidateUOMAsync(Resource_DoValidateUOMRequest Request, object userState) {
            if ((this.Resource_DoValidateUOMOperationCompleted == null)) {
                this.Resource_DoValidateUOMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResource_DoValidateUOMOperationCompleted);
            }
            // Starts the UOM validation; the callback field set just above routes its outcome.
            this.InvokeAsync("Resource_DoValidateUOM", new object[] {
                        Request}, this.Resource_DoValidateUOMOperationCompleted, userState);
        }
        
        private void OnResource_DoValidateUOMOperationCompleted(object arg) {
            if ((this.resource_DoValidateUOMCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The outcome is dropped if resource_DoValidateUOMCompletedHandler is null when
                // the call ends.
                this.resource_DoValidateUOMCompletedHandler(this, new Resource_DoValidateUOMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Starts the resource-group operations, using the same namespaces and binding style as the
        /// resource calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ResourceGroup_DoGetList", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResourceGroup_DoGetListResponse ResourceGroup_DoGetList(ResourceGroup_DoGetListRequest Request) {
            // Waits for the full group list before returning.
            object[] results = this.Invoke("ResourceGroup_DoGetList", new object[] {
                        Request});
            return ((ResourceGroup_DoGetListResponse)(results[0]));
        }
        
        public void ResourceGroup_DoGetListAsync(ResourceGroup_DoGetListRequest Request) {
            this.ResourceGroup_DoGetListAsync(Request, null);
        }
        
        public void ResourceGroup_DoGetListAsync(ResourceGroup_DoGetListRequest Request, object userState) {
            // Callback setup specific to group listing, separate from the resource list callback.
            if ((this.ResourceGroup_DoGetListOperationCompleted == null)) {
                this.ResourceGroup_DoGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResourceGroup_DoGetListOperationCompleted);
            }
            // Starts the group list asynchronously.
            this.InvokeAsync("ResourceGroup_DoGetList", new object[] {
                        Request}, this.ResourceGroup_DoGetListOperationCompleted, userState);
        }
        
        private void OnResourceGroup_DoGetListOperationCompleted(object arg) {
            if ((this.resourceGroup_DoGetListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives the original userState, so it can match results when
                // several list calls overlap.
                this.resourceGroup_DoGetListCompletedHandler(this, new ResourceGroup_DoGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ResourceGroup_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResourceGroup_DoReadResponse ResourceGroup_DoRead(ResourceGroup_DoReadRequest Request) {
            // Reads one resource group and blocks until the reply is deserialized.
            object[] results = this.Invoke("ResourceGroup_DoRead", new object[] {
                        Request});
            return ((ResourceGroup_DoReadResponse)(results[0]));
        }
        
        public void ResourceGroup_DoReadAsync(ResourceGroup_DoReadRequest Request) {
            this.ResourceGroup_DoReadAsync(Request, null);
        }
        
        public void ResourceGroup_DoReadAsync(ResourceGroup_DoReadRequest Request, object userState) {
            // Reuses the group read callback after the first call.
            if ((this.ResourceGroup_DoReadOperationCompleted == null)) {
                this.ResourceGroup_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResourceGroup_DoReadOperationCompleted);
            }
            // Starts the group read.
            this.InvokeAsync("ResourceGroup_DoRead", new object[] {
                        Request}, this.ResourceGroup_DoReadOperationCompleted, userState);
        }
        
        private void OnResourceGroup_DoReadOperationCompleted(object arg) {
            if ((this.resourceGroup_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args wrap Results, Error and the cancel flag exactly as the protocol
                // reported them.
                this.resourceGroup_DoReadCompletedHandler(this, new ResourceGroup_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ResourceGroup_DoValidate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResourceGroup_DoValidateResponse ResourceGroup_DoValidate(ResourceGroup_DoValidateRequest Request) {
            // Group validation follows the same synchronous pattern, and a server fault surfaces
            // as a SoapException.
            object[] results = this.Invoke("ResourceGroup_DoValidate", new object[] {
                        Request});
            // The result is whatever ResourceGroup_DoValidateResponse the serializer produced, or
            // null.
            return ((ResourceGroup_DoValidateResponse)(results[0]));
        }
        
        public void ResourceGroup_DoValidateAsync(ResourceGroup_DoValidateRequest Request) {
            // Forwards to the overload that takes a userState, passing null, so the completion
            // args carry a null UserState.
            this.ResourceGroup_DoValidateAsync(Request, null);
        }
    }
}
