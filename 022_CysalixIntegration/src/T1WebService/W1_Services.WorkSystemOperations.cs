#pragma warning disable 1591

namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;

    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Document/literal wrapped style: the Request argument is serialized by XmlSerializer as a
        /// child of an element named after the operation in RequestNamespace, and the reply is read
        /// from ResponseNamespace. The first string is the SOAPAction header value. If any of these
        /// strings no longer matches the service contract, the server will reject or misread the
        /// message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AttributeItem_Read", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AttributeItem_ReadResponse AttributeItem_Read(AttributeItem_ReadRequest Request) {
            // Invoke finds this method by the name string, reads its attribute and builds the
            // serializer from it, so the string must match the method name exactly. The call
            // blocks the calling thread until the HTTP reply arrives, and a SOAP fault from the
            // server is raised here as a SoapException. The one-element array matches the method's
            // single parameter.
            object[] results = this.Invoke("AttributeItem_Read", new object[] {
                        Request});
            // Invoke returns the return value at index 0, followed by any out parameters; this
            // method has none, so only index 0 is used. A null element casts to null without
            // throwing, so callers should be ready for a null response.
            return ((AttributeItem_ReadResponse)(results[0]));
        }

        /// <remarks/>
        public void AttributeItem_ReadAsync(AttributeItem_ReadRequest Request) {
            // Passes a null user state, so a completion handler cannot use UserState to tell apart
            // several reads started this way.
            this.AttributeItem_ReadAsync(Request, null);
        }

        /// <remarks/>
        public void AttributeItem_ReadAsync(AttributeItem_ReadRequest Request, object userState) {
            // The callback delegate is created only on the first async call for this operation and
            // kept in the field, so later calls reuse the same instance and allocate nothing new.
            if ((this.AttributeItem_ReadOperationCompleted == null)) {
                this.AttributeItem_ReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAttributeItem_ReadOperationCompleted);
            }
            // InvokeAsync returns at once and sends the request in the background. The callback is
            // posted through the synchronization context that was current when the call began, so
            // on a UI thread the completion runs back on that thread. Any userState passed in
            // comes back unchanged to the completion handler.
            this.InvokeAsync("AttributeItem_Read", new object[] {
                        Request}, this.AttributeItem_ReadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Target of the SendOrPostCallback; the framework passes an InvokeCompletedEventArgs boxed
        /// as object, which is why it is cast before use.
        /// </summary>
        private void OnAttributeItem_ReadOperationCompleted(object arg) {
            // With no handler attached, the response and any error are dropped without notice, so
            // a subscriber must be attached before the async call starts for failures to be seen.
            if ((this.attributeItem_ReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied as they are into the typed
                // args, so a transport failure or SOAP fault reaches the subscriber through Error
                // and is not thrown on this thread.
                this.attributeItem_ReadCompletedHandler(this, new AttributeItem_ReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AttributeItem_Update", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AttributeItem_UpdateResponse AttributeItem_Update(AttributeItem_UpdateRequest Request) {
            // Same pattern as the read: only the operation name string and the request and
            // response types differ, and the name must still match this method's name for Invoke
            // to find its attribute.
            object[] results = this.Invoke("AttributeItem_Update", new object[] {
                        Request});
            // The response comes from index 0 of the results; a fault never gets this far because
            // Invoke throws first.
            return ((AttributeItem_UpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AttributeItem_UpdateAsync(AttributeItem_UpdateRequest Request) {
            // With a null user state, completions from overlapping updates cannot be told apart by
            // UserState alone; use the two-argument overload with a distinct state object for
            // that.
            this.AttributeItem_UpdateAsync(Request, null);
        }
        
        /// <remarks/>
        public void AttributeItem_UpdateAsync(AttributeItem_UpdateRequest Request, object userState) {
            // Lazily creates the update callback once per proxy instance and keeps it for later
            // calls; it is separate from the read callback, so the two operations never share
            // completion routing.
            if ((this.AttributeItem_UpdateOperationCompleted == null)) {
                this.AttributeItem_UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAttributeItem_UpdateOperationCompleted);
            }
            // Non-blocking: control comes back before the server replies, and the result arrives
            // only through the update completion handler.
            this.InvokeAsync("AttributeItem_Update", new object[] {
                        Request}, this.AttributeItem_UpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured at InvokeAsync time and forwards the outcome to the update
        /// handler field.
        /// </summary>
        private void OnAttributeItem_UpdateOperationCompleted(object arg) {
            if ((this.attributeItem_UpdateCompletedHandler != null)) {
                // The cast always matches, because InvokeAsync hands this callback the
                // InvokeCompletedEventArgs it built for the finished call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.attributeItem_UpdateCompletedHandler(this, new AttributeItem_UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AttributeItem_Create", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AttributeItem_CreateResponse AttributeItem_Create(AttributeItem_CreateRequest Request) {
            // Blocking create call; a SOAP fault or HTTP failure comes out of this line as an
            // exception, and no response object is returned.
            object[] results = this.Invoke("AttributeItem_Create", new object[] {
                        Request});
            // The one-element result array holds the typed response at index 0, built by
            // XmlSerializer from the response element.
            return ((AttributeItem_CreateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AttributeItem_CreateAsync(AttributeItem_CreateRequest Request) {
            // Forwards to the overload below with null as the user state.
            this.AttributeItem_CreateAsync(Request, null);
        }
        
        /// <remarks/>
        public void AttributeItem_CreateAsync(AttributeItem_CreateRequest Request, object userState) {
            // The callback field is filled only while it is still null, so however many creates
            // run, one delegate instance serves them all.
            if ((this.AttributeItem_CreateOperationCompleted == null)) {
                this.AttributeItem_CreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAttributeItem_CreateOperationCompleted);
            }
            // The operation name here is how the framework finds this method's attribute, so it
            // must stay in step with the synchronous method name.
            this.InvokeAsync("AttributeItem_Create", new object[] {
                        Request}, this.AttributeItem_CreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for creates; when no handler is set, the created item's response is lost to
        /// the caller.
        /// </summary>
        private void OnAttributeItem_CreateOperationCompleted(object arg) {
            if ((this.attributeItem_CreateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework's untyped results in the create-specific args type so the
                // subscriber gets them together with the error, cancellation flag and user state.
                this.attributeItem_CreateCompletedHandler(this, new AttributeItem_CreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AttributeItem_Delete", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AttributeItem_DeleteResponse AttributeItem_Delete(AttributeItem_DeleteRequest Request) {
            // Blocking delete; like the other operations, the calling thread waits for the full
            // HTTP round trip.
            object[] results = this.Invoke("AttributeItem_Delete", new object[] {
                        Request});
            // Returns the typed delete response from the first and only result slot.
            return ((AttributeItem_DeleteResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AttributeItem_DeleteAsync(AttributeItem_DeleteRequest Request) {
            // The short overload leaves UserState null for the completion event.
            this.AttributeItem_DeleteAsync(Request, null);
        }
        
        /// <remarks/>
        public void AttributeItem_DeleteAsync(AttributeItem_DeleteRequest Request, object userState) {
            // Created on first use and then reused for every asynchronous delete on this proxy
            // instance.
            if ((this.AttributeItem_DeleteOperationCompleted == null)) {
                this.AttributeItem_DeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAttributeItem_DeleteOperationCompleted);
            }
            // Queues the delete and returns at once; success or failure is reported only through
            // the delete completion handler.
            this.InvokeAsync("AttributeItem_Delete", new object[] {
                        Request}, this.AttributeItem_DeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called back through the stored SendOrPostCallback when the delete finishes, errored or
        /// was cancelled.
        /// </summary>
        private void OnAttributeItem_DeleteOperationCompleted(object arg) {
            if ((this.attributeItem_DeleteCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is passed along and not thrown, so the subscriber must check it before
                // relying on the outcome.
                this.attributeItem_DeleteCompletedHandler(this, new AttributeItem_DeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystem_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystem_DoReadResponse WorkSystem_DoRead(WorkSystem_DoReadRequest Request) {
            // Work-system read; the string ties this call to the attribute on this method, which
            // sets the action and namespaces used to build the SOAP envelope.
            object[] results = this.Invoke("WorkSystem_DoRead", new object[] {
                        Request});
            // A reply whose body is empty gives a null element here, and the cast passes that null
            // through.
            return ((WorkSystem_DoReadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystem_DoReadAsync(WorkSystem_DoReadRequest Request) {
            // Same as the two-argument overload with a null user state.
            this.WorkSystem_DoReadAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystem_DoReadAsync(WorkSystem_DoReadRequest Request, object userState) {
            // One delegate per proxy instance for this operation, created the first time an async
            // read is started.
            if ((this.WorkSystem_DoReadOperationCompleted == null)) {
                this.WorkSystem_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystem_DoReadOperationCompleted);
            }
            // Returns before the reply; the outcome is delivered on the context that was current
            // when this line ran.
            this.InvokeAsync("WorkSystem_DoRead", new object[] {
                        Request}, this.WorkSystem_DoReadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards to the work-system read handler only when one is attached; otherwise the result
        /// is discarded.
        /// </summary>
        private void OnWorkSystem_DoReadOperationCompleted(object arg) {
            if ((this.workSystem_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the four values the framework reports for the
                // finished call.
                this.workSystem_DoReadCompletedHandler(this, new WorkSystem_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoGetLedgerN" +
            "ameForWorkSystem", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoGetLedgerNameForWorkSystemResponse WorkSystemUtility_DoGetLedgerNameForWorkSystem(WorkSystemUtility_DoGetLedgerNameForWorkSystemRequest Request) {
            // The long operation name is one string; the attribute splits its action URI over two
            // literals only for line length, and the compiler joins them back into a single value.
            object[] results = this.Invoke("WorkSystemUtility_DoGetLedgerNameForWorkSystem", new object[] {
                        Request});
            // The typed ledger-name response is taken from index 0.
            return ((WorkSystemUtility_DoGetLedgerNameForWorkSystemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetLedgerNameForWorkSystemAsync(WorkSystemUtility_DoGetLedgerNameForWorkSystemRequest Request) {
            this.WorkSystemUtility_DoGetLedgerNameForWorkSystemAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetLedgerNameForWorkSystemAsync(WorkSystemUtility_DoGetLedgerNameForWorkSystemRequest Request, object userState) {
            // Lazy, reused callback for the ledger-name lookup; each operation keeps a field of
            // its own so completions are routed to the right handler.
            if ((this.WorkSystemUtility_DoGetLedgerNameForWorkSystemOperationCompleted == null)) {
                this.WorkSystemUtility_DoGetLedgerNameForWorkSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoGetLedgerNameForWorkSystemOperationCompleted);
            }
            // Non-blocking ledger-name lookup; a userState passed by the caller comes back in the
            // completion args unchanged.
            this.InvokeAsync("WorkSystemUtility_DoGetLedgerNameForWorkSystem", new object[] {
                        Request}, this.WorkSystemUtility_DoGetLedgerNameForWorkSystemOperationCompleted, userState);
        }
        
        private void OnWorkSystemUtility_DoGetLedgerNameForWorkSystemOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoGetLedgerNameForWorkSystemCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed lookup reaches the subscriber through Error in these args and is not
                // thrown.
                this.workSystemUtility_DoGetLedgerNameForWorkSystemCompletedHandler(this, new WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoValidateW" +
            "orkSystemInterfaceLedgerCode", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeResponse WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCode(WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeRequest Request) {
            // Blocking validation of an interface ledger code; a validation outcome is whatever
            // the response type carries, while transport or fault errors are thrown here.
            object[] results = this.Invoke("WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCode", new object[] {
                        Request});
            // The typed validation response is the first result element.
            return ((WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeAsync(WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeRequest Request) {
            this.WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeAsync(WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeRequest Request, object userState) {
            // Created once per instance; without this check, each call would allocate a new
            // delegate for the same method.
            if ((this.WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeOperationCompleted == null)) {
                this.WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeOperationCompleted);
            }
            // Queues the validation request; its completion goes only to the matching
            // validate-code handler.
            this.InvokeAsync("WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCode", new object[] {
                        Request}, this.WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeOperationCompleted, userState);
        }
        
        private void OnWorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs Results, Error, Cancelled and UserState into the typed validation args for
                // the subscriber.
                this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedHandler(this, new WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoValidateW" +
            "orkSystemInterfaceLedgerName", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameResponse WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerName(WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameRequest Request) {
            // Name-based validation, the counterpart of the code-based one above, following the
            // same request and response pattern.
            object[] results = this.Invoke("WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerName", new object[] {
                        Request});
            return ((WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameAsync(WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameRequest Request) {
            this.WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameAsync(WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameRequest Request, object userState) {
            // Reuses one callback per instance for name validation, created on the first async
            // call.
            if ((this.WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameOperationCompleted == null)) {
                this.WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameOperationCompleted);
            }
            // Returns at once; the handler receives the response or the error later.
            this.InvokeAsync("WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerName", new object[] {
                        Request}, this.WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameOperationCompleted, userState);
        }
        
        private void OnWorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no handler attached, neither the result nor any error of the name
                // validation is seen by anyone.
                this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedHandler(this, new WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoGetWorkS" +
            "ystemsForProcessingGroup", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoGetWorkSystemsForProcessingGroupResponse WorkSystemUtility_DoGetWorkSystemsForProcessingGroup(WorkSystemUtility_DoGetWorkSystemsForProcessingGroupRequest Request) {
            // Blocking lookup of the work systems for a processing group; the request and response
            // types determine what XmlSerializer writes and reads.
            object[] results = this.Invoke("WorkSystemUtility_DoGetWorkSystemsForProcessingGroup", new object[] {
                        Request});
            // The typed response sits at index 0 of the results array.
            return ((WorkSystemUtility_DoGetWorkSystemsForProcessingGroupResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetWorkSystemsForProcessingGroupAsync(WorkSystemUtility_DoGetWorkSystemsForProcessingGroupRequest Request) {
            this.WorkSystemUtility_DoGetWorkSystemsForProcessingGroupAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetWorkSystemsForProcessingGroupAsync(WorkSystemUtility_DoGetWorkSystemsForProcessingGroupRequest Request, object userState) {
            if ((this.WorkSystemUtility_DoGetWorkSystemsForProcessingGroupOperationCompleted == null)) {
                // Lazily builds the callback for the processing-group lookup and keeps it in its
                // own field.
                this.WorkSystemUtility_DoGetWorkSystemsForProcessingGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoGetWorkSystemsForProcessingGroupOperationCompleted);
            }
            // Non-blocking form; completion is posted to the synchronization context captured at
            // this point.
            this.InvokeAsync("WorkSystemUtility_DoGetWorkSystemsForProcessingGroup", new object[] {
                        Request}, this.WorkSystemUtility_DoGetWorkSystemsForProcessingGroupOperationCompleted, userState);
        }
        
        private void OnWorkSystemUtility_DoGetWorkSystemsForProcessingGroupOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the processing-group handler with typed args built from the framework's
                // completion data.
                this.workSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedHandler(this, new WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoGetWorkS" +
            "ystemForLedgerCode", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoGetWorkSystemForLedgerCodeResponse WorkSystemUtility_DoGetWorkSystemForLedgerCode(WorkSystemUtility_DoGetWorkSystemForLedgerCodeRequest Request) {
            // Looks up a work system by ledger code and blocks until the server replies or faults.
            object[] results = this.Invoke("WorkSystemUtility_DoGetWorkSystemForLedgerCode", new object[] {
                        Request});
            // The cast can return null if the reply carried no response element.
            return ((WorkSystemUtility_DoGetWorkSystemForLedgerCodeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetWorkSystemForLedgerCodeAsync(WorkSystemUtility_DoGetWorkSystemForLedgerCodeRequest Request) {
            this.WorkSystemUtility_DoGetWorkSystemForLedgerCodeAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetWorkSystemForLedgerCodeAsync(WorkSystemUtility_DoGetWorkSystemForLedgerCodeRequest Request, object userState) {
            // Callback created only on the first async lookup by ledger code and reused after
            // that.
            if ((this.WorkSystemUtility_DoGetWorkSystemForLedgerCodeOperationCompleted == null)) {
                this.WorkSystemUtility_DoGetWorkSystemForLedgerCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoGetWorkSystemForLedgerCodeOperationCompleted);
            }
            // Operation name and callback must both belong to the ledger-code lookup; pairing it
            // with another operation's callback would deliver its results to the wrong handler.
            this.InvokeAsync("WorkSystemUtility_DoGetWorkSystemForLedgerCode", new object[] {
                        Request}, this.WorkSystemUtility_DoGetWorkSystemForLedgerCodeOperationCompleted, userState);
        }
        
        private void OnWorkSystemUtility_DoGetWorkSystemForLedgerCodeOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoGetWorkSystemForLedgerCodeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome, error and user state to the ledger-code handler.
                this.workSystemUtility_DoGetWorkSystemForLedgerCodeCompletedHandler(this, new WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoGetWorkS" +
            "ystemForLedgerName", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoGetWorkSystemForLedgerNameResponse WorkSystemUtility_DoGetWorkSystemForLedgerName(WorkSystemUtility_DoGetWorkSystemForLedgerNameRequest Request) {
            // Ledger-name variant of the lookup above: same flow, but a different wrapper element
            // and response type.
            object[] results = this.Invoke("WorkSystemUtility_DoGetWorkSystemForLedgerName", new object[] {
                        Request});
            return ((WorkSystemUtility_DoGetWorkSystemForLedgerNameResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetWorkSystemForLedgerNameAsync(WorkSystemUtility_DoGetWorkSystemForLedgerNameRequest Request) {
            this.WorkSystemUtility_DoGetWorkSystemForLedgerNameAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetWorkSystemForLedgerNameAsync(WorkSystemUtility_DoGetWorkSystemForLedgerNameRequest Request, object userState) {
            // Lazy creation of the ledger-name callback, shared by every async call on this
            // instance.
            if ((this.WorkSystemUtility_DoGetWorkSystemForLedgerNameOperationCompleted == null)) {
                this.WorkSystemUtility_DoGetWorkSystemForLedgerNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoGetWorkSystemForLedgerNameOperationCompleted);
            }
            // Queues the request and returns; the result comes back only through the completion
            // path below.
            this.InvokeAsync("WorkSystemUtility_DoGetWorkSystemForLedgerName", new object[] {
                        Request}, this.WorkSystemUtility_DoGetWorkSystemForLedgerNameOperationCompleted, userState);
        }
        
        private void OnWorkSystemUtility_DoGetWorkSystemForLedgerNameOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoGetWorkSystemForLedgerNameCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args let the subscriber read the ledger-name result without casting the
                // raw results array itself.
                this.workSystemUtility_DoGetWorkSystemForLedgerNameCompletedHandler(this, new WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoGetSystem" +
            "ProfileForWorkSystem", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoGetSystemProfileForWorkSystemResponse WorkSystemUtility_DoGetSystemProfileForWorkSystem(WorkSystemUtility_DoGetSystemProfileForWorkSystemRequest Request) {
            // Blocking fetch of the system profile for a work system; the action URI in the
            // attribute is what the server dispatches on.
            object[] results = this.Invoke("WorkSystemUtility_DoGetSystemProfileForWorkSystem", new object[] {
                        Request});
            // The typed system-profile response is taken from the single result slot.
            return ((WorkSystemUtility_DoGetSystemProfileForWorkSystemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetSystemProfileForWorkSystemAsync(WorkSystemUtility_DoGetSystemProfileForWorkSystemRequest Request) {
            this.WorkSystemUtility_DoGetSystemProfileForWorkSystemAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetSystemProfileForWorkSystemAsync(WorkSystemUtility_DoGetSystemProfileForWorkSystemRequest Request, object userState) {
            // One reusable callback per instance for profile requests, created on first use.
            if ((this.WorkSystemUtility_DoGetSystemProfileForWorkSystemOperationCompleted == null)) {
                this.WorkSystemUtility_DoGetSystemProfileForWorkSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoGetSystemProfileForWorkSystemOperationCompleted);
            }
            // Non-blocking profile fetch; a caller-supplied userState identifies this call in the
            // completion.
            this.InvokeAsync("WorkSystemUtility_DoGetSystemProfileForWorkSystem", new object[] {
                        Request}, this.WorkSystemUtility_DoGetSystemProfileForWorkSystemOperationCompleted, userState);
        }
        
        private void OnWorkSystemUtility_DoGetSystemProfileForWorkSystemOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoGetSystemProfileForWorkSystemCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The profile handler gets the error or cancellation flag along with the results,
                // so it has to check them itself.
                this.workSystemUtility_DoGetSystemProfileForWorkSystemCompletedHandler(this, new WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoGetResour" +
            "ceCodeUOMRate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoGetResourceCodeUOMRateResponse WorkSystemUtility_DoGetResourceCodeUOMRate(WorkSystemUtility_DoGetResourceCodeUOMRateRequest Request) {
            // Blocking rate lookup for a resource code and unit of measure; any fault is thrown
            // here and no response is returned.
            object[] results = this.Invoke("WorkSystemUtility_DoGetResourceCodeUOMRate", new object[] {
                        Request});
            // The typed rate response is read from index 0.
            return ((WorkSystemUtility_DoGetResourceCodeUOMRateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetResourceCodeUOMRateAsync(WorkSystemUtility_DoGetResourceCodeUOMRateRequest Request) {
            this.WorkSystemUtility_DoGetResourceCodeUOMRateAsync(Request, null);
        }
        
        /// <remarks/>
        public void WorkSystemUtility_DoGetResourceCodeUOMRateAsync(WorkSystemUtility_DoGetResourceCodeUOMRateRequest Request, object userState) {
            // Created on the first asynchronous rate request, then reused by every later one on
            // this proxy.
            if ((this.WorkSystemUtility_DoGetResourceCodeUOMRateOperationCompleted == null)) {
                this.WorkSystemUtility_DoGetResourceCodeUOMRateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWorkSystemUtility_DoGetResourceCodeUOMRateOperationCompleted);
            }
            // Returns before the server replies; the rate arrives later through the completion
            // handler.
            this.InvokeAsync("WorkSystemUtility_DoGetResourceCodeUOMRate", new object[] {
                        Request}, this.WorkSystemUtility_DoGetResourceCodeUOMRateOperationCompleted, userState);
        }
        
        private void OnWorkSystemUtility_DoGetResourceCodeUOMRateOperationCompleted(object arg) {
            if ((this.workSystemUtility_DoGetResourceCodeUOMRateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the rate result, error, cancellation flag and user state on to the
                // subscriber.
                this.workSystemUtility_DoGetResourceCodeUOMRateCompletedHandler(this, new WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/WorkSystemUtility_DoGetIntern" +
            "alTaskNumber", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkSystemUtility_DoGetInternalTaskNumberResponse WorkSystemUtility_DoGetInternalTaskNumber(WorkSystemUtility_DoGetInternalTaskNumberRequest Request) {
            // In this file, this operation exists only as a blocking call, so a caller that must
            // not wait has to run it on another thread itself; the name string must still match
            // the method name for Invoke.
            object[] results = this.Invoke("WorkSystemUtility_DoGetInternalTaskNumber", new object[] {
                        Request});
            // The single typed response is taken from index 0, and a null element comes back as
            // null.
            return ((WorkSystemUtility_DoGetInternalTaskNumberResponse)(results[0]));
        }
    }
}

#pragma warning restore 1591
