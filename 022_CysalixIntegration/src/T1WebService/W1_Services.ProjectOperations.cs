/*
 * Exposes remote SOAP operations for projects, activities, contracts, contract profiles and
 * resource-group validation as methods on one HTTP client proxy. Each method sends one request
 * object and reads one reply. Most operations have a blocking method that passes the request to
 * the base class's Invoke and casts the first element it returns. They also have two asynchronous
 * overloads that use InvokeAsync instead. Each asynchronous path caches a SendOrPostCallback field
 * built on first use; when the call ends, that callback turns InvokeCompletedEventArgs into a
 * typed event-args object and passes it to the operation's handler field, if one is set.
 */
namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoCreate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Project_DoCreateResponse Project_DoCreate(Project_DoCreateRequest Request) {
            // Invoke finds this method's SOAP settings by the name string, so the string must
            // equal the method name exactly. It writes Request inside a wrapper element named
            // Project_DoCreate in the RequestNamespace, posts it to the client's Url with the
            // SOAPAction from the attribute, and blocks until the reply is read or the client's
            // Timeout runs out. A SOAP fault is thrown here as a SoapException and a transport
            // failure as a WebException.
            object[] results = this.Invoke("Project_DoCreate", new object[] {
                        Request});
            // Invoke puts the return value at index 0 and any out parameters after it. This
            // operation has none, so only index 0 is read. A reply of another type fails the cast
            // with InvalidCastException.
            return ((Project_DoCreateResponse)(results[0]));
        }

        /// <remarks/>
        public void Project_DoCreateAsync(Project_DoCreateRequest Request) {
            // Passes a null user state, so completions of calls made through this overload cannot
            // be told apart by their UserState.
            this.Project_DoCreateAsync(Request, null);
        }

        /// <remarks/>
        public void Project_DoCreateAsync(Project_DoCreateRequest Request, object userState) {
            // The callback delegate is created on the first asynchronous create and then kept in
            // this field, so later calls reuse the same instance instead of allocating a new one.
            if ((this.Project_DoCreateOperationCompleted == null)) {
                // The delegate is bound to this client instance, so completions reach this
                // instance's handler field and not another client's.
                this.Project_DoCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoCreateOperationCompleted);
            }
            // InvokeAsync returns at once and captures the caller's synchronization context. The
            // callback later runs on that context, such as a UI thread, or on a pool thread when
            // there is none. CancelAsync and the base class's bookkeeping identify calls by
            // userState, so a state object should not be reused while an earlier call with it is
            // still pending.
            this.InvokeAsync("Project_DoCreate", new object[] {
                        Request}, this.Project_DoCreateOperationCompleted, userState);
        }

        /// <summary>
        /// The base class calls this after success, a SOAP fault or cancellation alike, passing an
        /// InvokeCompletedEventArgs typed as object; that is why the cast below is needed.
        /// </summary>
        private void OnProject_DoCreateOperationCompleted(object arg) {
            // With no handler set, the outcome, errors included, is dropped without notice and the
            // cast is skipped.
            if ((this.project_DoCreateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors arrive in invokeArgs.Error instead of being thrown. Results is the same
                // array a blocking call would return, with the reply at index 0, and the sender
                // passed to the handler is this client.
                this.project_DoCreateCompletedHandler(this, new Project_DoCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoCreateV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Project_DoCreateResponse Project_DoCreateV2(Project_DoCreateRequestV2 Request) {
            // Sends a Project_DoCreateRequestV2 under its own wrapper element and SOAPAction, yet
            // reads the reply as the same Project_DoCreateResponse as the first version. Both
            // create paths can therefore share result handling.
            object[] results = this.Invoke("Project_DoCreateV2", new object[] {
                        Request});
            // The cast targets the first version's response type, so changing the return type of
            // one create method without the other would split that shared handling.
            return ((Project_DoCreateResponse)(results[0]));
        }

        /// <remarks/>
        public void Project_DoCreateV2Async(Project_DoCreateRequestV2 Request) {
            this.Project_DoCreateV2Async(Request, null);
        }

        /// <remarks/>
        public void Project_DoCreateV2Async(Project_DoCreateRequestV2 Request, object userState) {
            // This cache field is separate from the first version's, so a completion of one create
            // operation never reaches the other operation's handler.
            if ((this.Project_DoCreateV2OperationCompleted == null)) {
                this.Project_DoCreateV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoCreateV2OperationCompleted);
            }
            // The operation name here picks the SOAP settings, while the callback field picks
            // which handler fires. A copied block must change both together, or completions are
            // routed to the wrong handler.
            this.InvokeAsync("Project_DoCreateV2", new object[] {
                        Request}, this.Project_DoCreateV2OperationCompleted, userState);
        }

        private void OnProject_DoCreateV2OperationCompleted(object arg) {
            if ((this.project_DoCreateV2CompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds Project_DoCreateV2CompletedEventArgs, a type of its own, even though the
                // reply type matches the first version's.
                this.project_DoCreateV2CompletedHandler(this, new Project_DoCreateV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Project_DoReadResponse Project_DoRead(Project_DoReadRequest Request) {
            // In wrapped literal style the argument is written as an element named after the
            // parameter. Renaming Request would therefore change the message the service receives.
            object[] results = this.Invoke("Project_DoRead", new object[] {
                        Request});
            // A null at index 0 passes this cast, so callers should be ready for a null result.
            return ((Project_DoReadResponse)(results[0]));
        }

        /// <remarks/>
        public void Project_DoReadAsync(Project_DoReadRequest Request) {
            // Forwards with a null state to the two-argument overload, which does all the work.
            this.Project_DoReadAsync(Request, null);
        }

        /// <remarks/>
        public void Project_DoReadAsync(Project_DoReadRequest Request, object userState) {
            // Each operation guards only its own field, so the first call of one operation builds
            // no callbacks for the others.
            if ((this.Project_DoReadOperationCompleted == null)) {
                this.Project_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoReadOperationCompleted);
            }
            // The array holds exactly one element because the service method takes one parameter.
            // Its order must follow the parameter list of the method named by the string.
            this.InvokeAsync("Project_DoRead", new object[] {
                        Request}, this.Project_DoReadOperationCompleted, userState);
        }

        private void OnProject_DoReadOperationCompleted(object arg) {
            if ((this.project_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values go to Project_DoReadCompletedEventArgs in the order results,
                // error, cancelled, state, the same order every completion in this class uses.
                this.project_DoReadCompletedHandler(this, new Project_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoReadV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Project_DoReadResponseV2 Project_DoReadV2(Project_DoReadRequest Request) {
            // Takes the same Project_DoReadRequest as Project_DoRead but calls the V2 action and
            // reads a Project_DoReadResponseV2. A caller can switch between the two reads without
            // building a different request.
            object[] results = this.Invoke("Project_DoReadV2", new object[] {
                        Request});
            return ((Project_DoReadResponseV2)(results[0]));
        }

        /// <remarks/>
        public void Project_DoReadV2Async(Project_DoReadRequest Request) {
            this.Project_DoReadV2Async(Request, null);
        }

        /// <remarks/>
        public void Project_DoReadV2Async(Project_DoReadRequest Request, object userState) {
            // The V2 read keeps its own callback field, so its completions and those of
            // Project_DoRead go to separate handlers.
            if ((this.Project_DoReadV2OperationCompleted == null)) {
                this.Project_DoReadV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoReadV2OperationCompleted);
            }
            // If CancelAsync is given this userState before the call finishes, the completion
            // still comes through the callback below, with Cancelled set.
            this.InvokeAsync("Project_DoReadV2", new object[] {
                        Request}, this.Project_DoReadV2OperationCompleted, userState);
        }

        private void OnProject_DoReadV2OperationCompleted(object arg) {
            if ((this.project_DoReadV2CompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The object at index 0 of Results here is a Project_DoReadResponseV2, not the
                // first read's reply type.
                this.project_DoReadV2CompletedHandler(this, new Project_DoReadV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoUpdate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseBase Project_DoUpdate(Project_DoUpdateRequest Request) {
            // The reply is typed only as ResponseBase, so this method's signature exposes no
            // operation-specific result type.
            object[] results = this.Invoke("Project_DoUpdate", new object[] {
                        Request});
            // A reply of a type derived from ResponseBase also passes this cast, because a
            // reference cast checks assignability, not an exact type match.
            return ((ResponseBase)(results[0]));
        }

        /// <remarks/>
        public void Project_DoUpdateAsync(Project_DoUpdateRequest Request) {
            this.Project_DoUpdateAsync(Request, null);
        }

        /// <remarks/>
        public void Project_DoUpdateAsync(Project_DoUpdateRequest Request, object userState) {
            // A new client instance starts with this field null and builds its own callback on its
            // first asynchronous update.
            if ((this.Project_DoUpdateOperationCompleted == null)) {
                this.Project_DoUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoUpdateOperationCompleted);
            }
            // The completion for this update goes through the callback cached above, whichever
            // overload started it.
            this.InvokeAsync("Project_DoUpdate", new object[] {
                        Request}, this.Project_DoUpdateOperationCompleted, userState);
        }

        private void OnProject_DoUpdateOperationCompleted(object arg) {
            if ((this.project_DoUpdateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Project_DoUpdateCompletedEventArgs carries the ResponseBase reply inside
                // Results, exactly as the blocking update returns it.
                this.project_DoUpdateCompletedHandler(this, new Project_DoUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoUpdateV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseBase Project_DoUpdateV2(Project_DoUpdateRequestV2 Request) {
            // Takes Project_DoUpdateRequestV2 under its own action but returns the same
            // ResponseBase as the first update, so the two versions differ on the request side.
            object[] results = this.Invoke("Project_DoUpdateV2", new object[] {
                        Request});
            return ((ResponseBase)(results[0]));
        }

        /// <remarks/>
        public void Project_DoUpdateV2Async(Project_DoUpdateRequestV2 Request) {
            this.Project_DoUpdateV2Async(Request, null);
        }

        /// <remarks/>
        public void Project_DoUpdateV2Async(Project_DoUpdateRequestV2 Request, object userState) {
            // Cached apart from the first update's callback, so the two update versions raise
            // separate handlers.
            if ((this.Project_DoUpdateV2OperationCompleted == null)) {
                this.Project_DoUpdateV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoUpdateV2OperationCompleted);
            }
            this.InvokeAsync("Project_DoUpdateV2", new object[] {
                        Request}, this.Project_DoUpdateV2OperationCompleted, userState);
        }

        private void OnProject_DoUpdateV2OperationCompleted(object arg) {
            if ((this.project_DoUpdateV2CompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises only the V2 update handler; subscribers of the first update are not told
                // about V2 completions.
                this.project_DoUpdateV2CompletedHandler(this, new Project_DoUpdateV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoDelete", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseBase Project_DoDelete(Project_DoDeleteRequest Request) {
            // Like the update calls, the reply is read as ResponseBase. A deletion the service
            // rejects with a SOAP fault throws here instead of returning.
            object[] results = this.Invoke("Project_DoDelete", new object[] {
                        Request});
            return ((ResponseBase)(results[0]));
        }

        /// <remarks/>
        public void Project_DoDeleteAsync(Project_DoDeleteRequest Request) {
            this.Project_DoDeleteAsync(Request, null);
        }

        /// <remarks/>
        public void Project_DoDeleteAsync(Project_DoDeleteRequest Request, object userState) {
            // The first asynchronous delete creates this callback; every later delete on the same
            // client reuses it.
            if ((this.Project_DoDeleteOperationCompleted == null)) {
                this.Project_DoDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoDeleteOperationCompleted);
            }
            // A fault on this path does not throw at the caller. It is carried to the handler
            // through the Error value of the completion arguments.
            this.InvokeAsync("Project_DoDelete", new object[] {
                        Request}, this.Project_DoDeleteOperationCompleted, userState);
        }

        private void OnProject_DoDeleteOperationCompleted(object arg) {
            if ((this.project_DoDeleteCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A handler should check Error and Cancelled before reading the reply from the
                // arguments.
                this.project_DoDeleteCompletedHandler(this, new Project_DoDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoValidate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseBase Project_DoValidate(Project_StandardRequest Request) {
            // Takes Project_StandardRequest, whose name does not follow the operation's own
            // request naming, sends it under the Project_DoValidate action, and reads a
            // ResponseBase reply.
            object[] results = this.Invoke("Project_DoValidate", new object[] {
                        Request});
            return ((ResponseBase)(results[0]));
        }

        /// <remarks/>
        public void Project_DoValidateAsync(Project_StandardRequest Request) {
            this.Project_DoValidateAsync(Request, null);
        }

        /// <remarks/>
        public void Project_DoValidateAsync(Project_StandardRequest Request, object userState) {
            // Each asynchronous validate reuses the one callback created here for this client.
            if ((this.Project_DoValidateOperationCompleted == null)) {
                this.Project_DoValidateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoValidateOperationCompleted);
            }
            this.InvokeAsync("Project_DoValidate", new object[] {
                        Request}, this.Project_DoValidateOperationCompleted, userState);
        }

        private void OnProject_DoValidateOperationCompleted(object arg) {
            if ((this.project_DoValidateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Project_DoValidateCompletedEventArgs wraps the same ResponseBase a blocking
                // validate returns.
                this.project_DoValidateCompletedHandler(this, new Project_DoValidateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoGetList", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Project_DoGetListResponse Project_DoGetList(Project_DoGetListRequest Request) {
            // Project_DoGetListRequest is accepted by Project_DoGetListV2 too; this version reads
            // a Project_DoGetListResponse.
            object[] results = this.Invoke("Project_DoGetList", new object[] {
                        Request});
            return ((Project_DoGetListResponse)(results[0]));
        }

        /// <remarks/>
        public void Project_DoGetListAsync(Project_DoGetListRequest Request) {
            // Forwards a null state, so list completions started here share a null UserState.
            this.Project_DoGetListAsync(Request, null);
        }

        /// <remarks/>
        public void Project_DoGetListAsync(Project_DoGetListRequest Request, object userState) {
            // Created on the first asynchronous list call and kept for the life of the client
            // instance.
            if ((this.Project_DoGetListOperationCompleted == null)) {
                this.Project_DoGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoGetListOperationCompleted);
            }
            this.InvokeAsync("Project_DoGetList", new object[] {
                        Request}, this.Project_DoGetListOperationCompleted, userState);
        }

        private void OnProject_DoGetListOperationCompleted(object arg) {
            if ((this.project_DoGetListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The list reply inside Results is a Project_DoGetListResponse, matching what the
                // blocking list call returns.
                this.project_DoGetListCompletedHandler(this, new Project_DoGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Project_DoGetListV2", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Project_DoGetListResponseV2 Project_DoGetListV2(Project_DoGetListRequest Request) {
            // Uses the same request as the first list call but the V2 action and a
            // Project_DoGetListResponseV2 reply.
            object[] results = this.Invoke("Project_DoGetListV2", new object[] {
                        Request});
            return ((Project_DoGetListResponseV2)(results[0]));
        }

        /// <remarks/>
        public void Project_DoGetListV2Async(Project_DoGetListRequest Request) {
            this.Project_DoGetListV2Async(Request, null);
        }

        /// <remarks/>
        public void Project_DoGetListV2Async(Project_DoGetListRequest Request, object userState) {
            // Kept apart from the first list call's callback, so the two list versions notify
            // different handlers.
            if ((this.Project_DoGetListV2OperationCompleted == null)) {
                this.Project_DoGetListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnProject_DoGetListV2OperationCompleted);
            }
            this.InvokeAsync("Project_DoGetListV2", new object[] {
                        Request}, this.Project_DoGetListV2OperationCompleted, userState);
        }

        private void OnProject_DoGetListV2OperationCompleted(object arg) {
            if ((this.project_DoGetListV2CompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers for this event receive a Project_DoGetListResponseV2 reply at index 0
                // of Results.
                this.project_DoGetListV2CompletedHandler(this, new Project_DoGetListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public void ResourceGroup_DoValidateAsync(ResourceGroup_DoValidateRequest Request, object userState) {
            // This operation is offered here only through the overload that takes a user state;
            // passing null matches what the one-argument overloads elsewhere do.
            if ((this.ResourceGroup_DoValidateOperationCompleted == null)) {
                this.ResourceGroup_DoValidateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResourceGroup_DoValidateOperationCompleted);
            }
            // InvokeAsync resolves the SOAP settings from a method of this class named
            // ResourceGroup_DoValidate, in the same way the blocking methods resolve theirs.
            this.InvokeAsync("ResourceGroup_DoValidate", new object[] {
                        Request}, this.ResourceGroup_DoValidateOperationCompleted, userState);
        }

        private void OnResourceGroup_DoValidateOperationCompleted(object arg) {
            if ((this.resourceGroup_DoValidateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The completion is delivered as ResourceGroup_DoValidateCompletedEventArgs to the
                // resource-group handler field, if one is set.
                this.resourceGroup_DoValidateCompletedHandler(this, new ResourceGroup_DoValidateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Activity_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Activity_DoReadResponse Activity_DoRead(Activity_DoReadRequest Request) {
            // Sends an Activity_DoReadRequest under the Activity_DoRead action and reads an
            // Activity_DoReadResponse. Because the call blocks, a UI thread waits until the reply
            // arrives or the Timeout expires.
            object[] results = this.Invoke("Activity_DoRead", new object[] {
                        Request});
            return ((Activity_DoReadResponse)(results[0]));
        }

        /// <remarks/>
        public void Activity_DoReadAsync(Activity_DoReadRequest Request) {
            // Delegates to the overload below with a null state.
            this.Activity_DoReadAsync(Request, null);
        }

        /// <remarks/>
        public void Activity_DoReadAsync(Activity_DoReadRequest Request, object userState) {
            // The activity read has its own callback field, independent of the project operations.
            if ((this.Activity_DoReadOperationCompleted == null)) {
                this.Activity_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivity_DoReadOperationCompleted);
            }
            // Because InvokeAsync returns before the reply arrives, Request should not be changed
            // until the completion fires.
            this.InvokeAsync("Activity_DoRead", new object[] {
                        Request}, this.Activity_DoReadOperationCompleted, userState);
        }

        private void OnActivity_DoReadOperationCompleted(object arg) {
            if ((this.activity_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the activity read's outcome, including any error or cancellation, to its
                // handler in one arguments object.
                this.activity_DoReadCompletedHandler(this, new Activity_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Activity_DoGetList", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Activity_DoGetListResponse Activity_DoGetList(Activity_DoGetListRequest Request) {
            // Reads an Activity_DoGetListResponse for an Activity_DoGetListRequest. The wrapper
            // element and the SOAPAction both come from the attribute's operation name.
            object[] results = this.Invoke("Activity_DoGetList", new object[] {
                        Request});
            return ((Activity_DoGetListResponse)(results[0]));
        }

        /// <remarks/>
        public void Activity_DoGetListAsync(Activity_DoGetListRequest Request) {
            // Uses a null state, as the other one-argument overloads do.
            this.Activity_DoGetListAsync(Request, null);
        }

        /// <remarks/>
        public void Activity_DoGetListAsync(Activity_DoGetListRequest Request, object userState) {
            // Built once per client on the first asynchronous activity list call.
            if ((this.Activity_DoGetListOperationCompleted == null)) {
                this.Activity_DoGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivity_DoGetListOperationCompleted);
            }
            this.InvokeAsync("Activity_DoGetList", new object[] {
                        Request}, this.Activity_DoGetListOperationCompleted, userState);
        }

        private void OnActivity_DoGetListOperationCompleted(object arg) {
            if ((this.activity_DoGetListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An activity list completion goes only to the activity list handler field, never
                // to the activity read handler.
                this.activity_DoGetListCompletedHandler(this, new Activity_DoGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractProfile_DoGetList", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractProfile_DoGetListResponse ContractProfile_DoGetList(ContractProfile_DoGetListRequest Request) {
            // Sends a ContractProfile_DoGetListRequest and reads a
            // ContractProfile_DoGetListResponse, throwing on a fault like every blocking method
            // here.
            object[] results = this.Invoke("ContractProfile_DoGetList", new object[] {
                        Request});
            return ((ContractProfile_DoGetListResponse)(results[0]));
        }

        /// <remarks/>
        public void ContractProfile_DoGetListAsync(ContractProfile_DoGetListRequest Request) {
            this.ContractProfile_DoGetListAsync(Request, null);
        }

        /// <remarks/>
        public void ContractProfile_DoGetListAsync(ContractProfile_DoGetListRequest Request, object userState) {
            // The contract profile list keeps its own callback cache.
            if ((this.ContractProfile_DoGetListOperationCompleted == null)) {
                this.ContractProfile_DoGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractProfile_DoGetListOperationCompleted);
            }
            // Completion, error and cancellation for this call all arrive later through the cached
            // callback, not as a return value.
            this.InvokeAsync("ContractProfile_DoGetList", new object[] {
                        Request}, this.ContractProfile_DoGetListOperationCompleted, userState);
        }

        private void OnContractProfile_DoGetListOperationCompleted(object arg) {
            if ((this.contractProfile_DoGetListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ContractProfile_DoGetListCompletedEventArgs receives the base class's results,
                // error, cancellation flag and user state unchanged.
                this.contractProfile_DoGetListCompletedHandler(this, new ContractProfile_DoGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/ContractProfile_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContractProfile_DoReadResponse ContractProfile_DoRead(ContractProfile_DoReadRequest Request) {
            // Reads one contract profile: a ContractProfile_DoReadRequest in, a
            // ContractProfile_DoReadResponse out.
            object[] results = this.Invoke("ContractProfile_DoRead", new object[] {
                        Request});
            return ((ContractProfile_DoReadResponse)(results[0]));
        }

        /// <remarks/>
        public void ContractProfile_DoReadAsync(ContractProfile_DoReadRequest Request) {
            this.ContractProfile_DoReadAsync(Request, null);
        }

        /// <remarks/>
        public void ContractProfile_DoReadAsync(ContractProfile_DoReadRequest Request, object userState) {
            // Separate from the contract profile list's field, so reads and lists of profiles
            // raise different handlers.
            if ((this.ContractProfile_DoReadOperationCompleted == null)) {
                this.ContractProfile_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContractProfile_DoReadOperationCompleted);
            }
            this.InvokeAsync("ContractProfile_DoRead", new object[] {
                        Request}, this.ContractProfile_DoReadOperationCompleted, userState);
        }

        private void OnContractProfile_DoReadOperationCompleted(object arg) {
            if ((this.contractProfile_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes this client as the sender, so one handler shared by several clients can
                // tell which one completed.
                this.contractProfile_DoReadCompletedHandler(this, new ContractProfile_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoReadResponse Contract_DoRead(Contract_DoReadRequest Request) {
            // Sends a Contract_DoReadRequest and returns the Contract_DoReadResponse taken from
            // index 0 of the results.
            object[] results = this.Invoke("Contract_DoRead", new object[] {
                        Request});
            return ((Contract_DoReadResponse)(results[0]));
        }

        /// <remarks/>
        public void Contract_DoReadAsync(Contract_DoReadRequest Request) {
            this.Contract_DoReadAsync(Request, null);
        }

        /// <remarks/>
        public void Contract_DoReadAsync(Contract_DoReadRequest Request, object userState) {
            // The contract read caches its callback in this field on first use.
            if ((this.Contract_DoReadOperationCompleted == null)) {
                this.Contract_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoReadOperationCompleted);
            }
            this.InvokeAsync("Contract_DoRead", new object[] {
                        Request}, this.Contract_DoReadOperationCompleted, userState);
        }

        private void OnContract_DoReadOperationCompleted(object arg) {
            if ((this.contract_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no contract read handler set, the completed reply is discarded.
                this.contract_DoReadCompletedHandler(this, new Contract_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoGetList", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoGetListResponse Contract_DoGetList(Contract_DoGetListRequest Request) {
            // Lists contracts: reads a Contract_DoGetListResponse for a Contract_DoGetListRequest.
            object[] results = this.Invoke("Contract_DoGetList", new object[] {
                        Request});
            return ((Contract_DoGetListResponse)(results[0]));
        }

        /// <remarks/>
        public void Contract_DoGetListAsync(Contract_DoGetListRequest Request) {
            this.Contract_DoGetListAsync(Request, null);
        }

        /// <remarks/>
        public void Contract_DoGetListAsync(Contract_DoGetListRequest Request, object userState) {
            // The contract list gets its own callback, built on the first asynchronous list call.
            if ((this.Contract_DoGetListOperationCompleted == null)) {
                this.Contract_DoGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoGetListOperationCompleted);
            }
            this.InvokeAsync("Contract_DoGetList", new object[] {
                        Request}, this.Contract_DoGetListOperationCompleted, userState);
        }

        private void OnContract_DoGetListOperationCompleted(object arg) {
            if ((this.contract_DoGetListCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the contract list outcome to its handler with the user state given when
                // the call was started.
                this.contract_DoGetListCompletedHandler(this, new Contract_DoGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/Contract_DoCreate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Contract_DoCreateResponse Contract_DoCreate(Contract_DoCreateRequest Request) {
            // Creates a contract: sends a Contract_DoCreateRequest and reads a
            // Contract_DoCreateResponse. A fault throws, so a caller that catches it cannot assume
            // anything was created.
            object[] results = this.Invoke("Contract_DoCreate", new object[] {
                        Request});
            return ((Contract_DoCreateResponse)(results[0]));
        }

        /// <remarks/>
        public void Contract_DoCreateAsync(Contract_DoCreateRequest Request) {
            this.Contract_DoCreateAsync(Request, null);
        }

        /// <remarks/>
        public void Contract_DoCreateAsync(Contract_DoCreateRequest Request, object userState) {
            // The contract create caches its callback once, like every other asynchronous
            // operation in this class.
            if ((this.Contract_DoCreateOperationCompleted == null)) {
                this.Contract_DoCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContract_DoCreateOperationCompleted);
            }
            // Several contract creates may be pending at once if each is given a distinct
            // userState, so that their completions can be matched to the calls that started them.
            this.InvokeAsync("Contract_DoCreate", new object[] {
                        Request}, this.Contract_DoCreateOperationCompleted, userState);
        }

        private void OnContract_DoCreateOperationCompleted(object arg) {
            if ((this.contract_DoCreateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the contract create handler with Contract_DoCreateCompletedEventArgs
                // built from the base class's completion values.
                this.contract_DoCreateCompletedHandler(this, new Contract_DoCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
