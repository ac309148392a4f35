/*
 * Client calls for asset, asset-relationship and data-collection operations of a SOAP service,
 * built on SoapHttpClientProtocol so the base class does XML serialization, HTTP transport and
 * tracking of pending calls. Each operation has a blocking method that calls Invoke and casts
 * element 0 of the result array. It also has two Async methods that start InvokeAsync with a
 * lazily created SendOrPostCallback, and a private relay that turns InvokeCompletedEventArgs into
 * that operation's own completed args and raises its handler field. The per-operation callback and
 * handler fields are the only state these methods share.
 */
namespace Cysalix.Integration.T1WebService {

    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the update without blocking and returns at once. The outcome, including any fault
        /// or cancellation, arrives only through AssetNotes_DoUpdateCompleted, so a caller that
        /// subscribes to nothing never sees an error from this call.
        /// </summary>
        public void AssetNotes_DoUpdateAsync(AssetNotes_DoUpdateRequest Request, object userState) {
            // The completion delegate is created on first use and then reused for every later
            // call. That is why the check is on null rather than building a new callback each
            // time.
            if ((this.AssetNotes_DoUpdateOperationCompleted == null)) {
                // The relay bound here reads the handler field only when a call finishes. A
                // handler attached after the call starts but before it completes still receives
                // the result.
                this.AssetNotes_DoUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetNotes_DoUpdateOperationCompleted);
            }
            // The operation name must match the method name in the SOAP attribute of the blocking
            // counterpart. InvokeAsync finds the method metadata by this string, so a mismatch
            // fails at run time, not at compile time.
            this.InvokeAsync("AssetNotes_DoUpdate", new object[] {
                        Request}, this.AssetNotes_DoUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs through the SendOrPostCallback that InvokeAsync was given, so handlers are
        /// raised on the captured synchronisation context. In a UI application that context is the
        /// UI thread.
        /// </summary>
        private void OnAssetNotes_DoUpdateOperationCompleted(object arg) {
            // With no subscriber the result and any error are dropped. Nothing is thrown.
            if ((this.assetNotes_DoUpdateCompletedHandler != null)) {
                // InvokeAsync always passes InvokeCompletedEventArgs here, so the cast cannot fail
                // for callbacks set up by this class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are passed through unchanged. Reading the result
                // from the event args when Error is set or Cancelled is true is expected to throw,
                // so handlers should check those first.
                this.assetNotes_DoUpdateCompletedHandler(this, new AssetNotes_DoUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped binding. The first argument is the SOAPAction header value, and
        /// both namespaces must match what the service expects, or it will not recognise the
        /// message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetBook_DoCommission", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetBook_DoCommissionResponse AssetBook_DoCommission(AssetBook_DoCommissionRequest Request) {
            // Blocks until the response arrives. SOAP faults and transport errors surface here as
            // exceptions rather than as a returned value.
            object[] results = this.Invoke("AssetBook_DoCommission", new object[] {
                        Request});
            // A wrapped operation returns a single result element, so only index 0 is read. The
            // cast assumes the serializer produced this response type.
            return ((AssetBook_DoCommissionResponse)(results[0]));
        }
        
        /// <summary>
        /// Passing a null userState means overlapping calls cannot be told apart in the completed
        /// handler. Use the overload that takes userState when several calls may be pending at
        /// once.
        /// </summary>
        public void AssetBook_DoCommissionAsync(AssetBook_DoCommissionRequest Request) {
            // Forwards with no state, so the completed args for this call report a null UserState.
            this.AssetBook_DoCommissionAsync(Request, null);
        }
        
        /// <summary>
        /// The userState given here is handed back unchanged in the completed event args. It is the
        /// only way to match a completion to its call.
        /// </summary>
        public void AssetBook_DoCommissionAsync(AssetBook_DoCommissionRequest Request, object userState) {
            // One callback field serves every DoCommission call on this instance. All pending
            // calls, whatever their userState, report through the same relay.
            if ((this.AssetBook_DoCommissionOperationCompleted == null)) {
                // The delegate only binds to this instance's relay. InvokeAsync captures the
                // synchronization context from the calling thread on each call, so the thread that
                // starts the call decides where the handler later runs.
                this.AssetBook_DoCommissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetBook_DoCommissionOperationCompleted);
            }
            // Every other operation in this class follows the same pattern: a blocking call, an
            // async call, a lazily created callback and a completion relay.
            this.InvokeAsync("AssetBook_DoCommission", new object[] {
                        Request}, this.AssetBook_DoCommissionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for DoCommission completions. The base class posts to it once the reply is parsed,
        /// the call fails or the call is cancelled.
        /// </summary>
        private void OnAssetBook_DoCommissionOperationCompleted(object arg) {
            // The check happens at completion time. A handler detached while the call is pending
            // is not raised, and the outcome of that call is lost.
            if ((this.assetBook_DoCommissionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this client instance, so a handler shared by several clients can
                // tell them apart. The Results array is handed on as the base class produced it.
                this.assetBook_DoCommissionCompletedHandler(this, new AssetBook_DoCommissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter is named "request" in lower case here, while the collection and commission
        /// operations use "Request". With wrapped parameter style the name becomes the XML element
        /// name, so it must stay exactly as the service defines it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_AddNetworkNodes", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_AddNetworkNodesResponse AssetRelationships_AddNetworkNodes(AssetRelationships_AddNetworkNodesRequest request) {
            // Invoke looks up the method of this class whose name equals this string to read its
            // SOAP attribute and parameter types. The string must therefore equal this method's
            // own name, which it does here.
            object[] results = this.Invoke("AssetRelationships_AddNetworkNodes", new object[] {
                        request});
            // Reached only when Invoke returned without throwing, so any value returned here came
            // from a parsed reply.
            return ((AssetRelationships_AddNetworkNodesResponse)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with a null state. Use the two-argument form when the call must
        /// later be matched to its completion or cancelled.
        /// </summary>
        public void AssetRelationships_AddNetworkNodesAsync(AssetRelationships_AddNetworkNodesRequest request) {
            this.AssetRelationships_AddNetworkNodesAsync(request, null);
        }
        
        /// <summary>
        /// Give each pending call its own userState. The base class keys outstanding calls by that
        /// object and throws when a new call reuses a non-null state that is still pending.
        /// </summary>
        public void AssetRelationships_AddNetworkNodesAsync(AssetRelationships_AddNetworkNodesRequest request, object userState) {
            // The field starts null and is set by the first AddNetworkNodes async call on this
            // instance. Later calls skip creation.
            if ((this.AssetRelationships_AddNetworkNodesOperationCompleted == null)) {
                // Binding to an instance method ties the callback to this client, so completions
                // always come back through this object's handler field.
                this.AssetRelationships_AddNetworkNodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_AddNetworkNodesOperationCompleted);
            }
            // The single request is wrapped in a one-element array to match the single parameter
            // of the blocking method, whose metadata InvokeAsync uses to build the message.
            this.InvokeAsync("AssetRelationships_AddNetworkNodes", new object[] {
                        request}, this.AssetRelationships_AddNetworkNodesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once for each completed AddNetworkNodes call, on the context captured when that
        /// call started.
        /// </summary>
        private void OnAssetRelationships_AddNetworkNodesOperationCompleted(object arg) {
            if ((this.assetRelationships_AddNetworkNodesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are copied as given. This relay never inspects them, so all
                // failure handling is left to the handler.
                this.assetRelationships_AddNetworkNodesCompletedHandler(this, new AssetRelationships_AddNetworkNodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string is split across two lines with an empty second part. The concatenated value
        /// is what counts, and it must stay identical to the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_AddHierarchicalNodes" +
            "", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_AddHierNodesResponse AssetRelationships_AddHierarchicalNodes(AssetRelationships_AddHierNodesRequest request) {
            // The name passed to Invoke is the long method name, not the Hier form used by the
            // request and response types. The method, this string and the InvokeAsync string below
            // must be renamed together.
            object[] results = this.Invoke("AssetRelationships_AddHierarchicalNodes", new object[] {
                        request});
            // The cast target is this method's return type, which is also the type the serializer
            // reads the reply into, so the two agree as long as the return type is not changed
            // alone.
            return ((AssetRelationships_AddHierNodesResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with no state. Completed args for this operation are named after the
        /// method, AddHierarchicalNodes, not after the request type.
        /// </summary>
        public void AssetRelationships_AddHierarchicalNodesAsync(AssetRelationships_AddHierNodesRequest request) {
            this.AssetRelationships_AddHierarchicalNodesAsync(request, null);
        }
        
        /// <summary>
        /// Same lazy-callback pattern as the other operations, using a field dedicated to
        /// AddHierarchicalNodes.
        /// </summary>
        public void AssetRelationships_AddHierarchicalNodesAsync(AssetRelationships_AddHierNodesRequest request, object userState) {
            if ((this.AssetRelationships_AddHierarchicalNodesOperationCompleted == null)) {
                this.AssetRelationships_AddHierarchicalNodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_AddHierarchicalNodesOperationCompleted);
            }
            // Same string as the blocking call. A typo here would only show when the async call
            // actually runs.
            this.InvokeAsync("AssetRelationships_AddHierarchicalNodes", new object[] {
                        request}, this.AssetRelationships_AddHierarchicalNodesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for AddHierarchicalNodes. It raises AddHierarchicalNodesCompletedEventArgs, whose
        /// name follows the method rather than the AddHierNodes request type.
        /// </summary>
        private void OnAssetRelationships_AddHierarchicalNodesOperationCompleted(object arg) {
            if ((this.assetRelationships_AddHierarchicalNodesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.assetRelationships_AddHierarchicalNodesCompletedHandler(this, new AssetRelationships_AddHierarchicalNodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAPAction and the request and response elements all sit in one namespace. This
        /// attribute is the only place the method states them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_RemoveNetworkNodes", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_RemoveNetworkNodesResponse AssetRelationships_RemoveNetworkNodes(AssetRelationships_RemoveNetworkNodesRequest request) {
            // Blocks the calling thread until the reply arrives or the base class Timeout passes,
            // 100 seconds unless changed. After that a WebException is thrown.
            object[] results = this.Invoke("AssetRelationships_RemoveNetworkNodes", new object[] {
                        request});
            // The method has no out parameters, so the array holds only the return value at index
            // 0.
            return ((AssetRelationships_RemoveNetworkNodesResponse)(results[0]));
        }
        
        public void AssetRelationships_RemoveNetworkNodesAsync(AssetRelationships_RemoveNetworkNodesRequest request) {
            // With no state, this call cannot be singled out later by userState.
            this.AssetRelationships_RemoveNetworkNodesAsync(request, null);
        }
        
        /// <summary>
        /// Starting the call from a UI thread returns at once and keeps that thread free. The
        /// handler later runs back on it.
        /// </summary>
        public void AssetRelationships_RemoveNetworkNodesAsync(AssetRelationships_RemoveNetworkNodesRequest request, object userState) {
            // Each operation keeps its own callback field, so starting RemoveNetworkNodes never
            // touches the callback of AddNetworkNodes.
            if ((this.AssetRelationships_RemoveNetworkNodesOperationCompleted == null)) {
                this.AssetRelationships_RemoveNetworkNodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_RemoveNetworkNodesOperationCompleted);
            }
            // The operation name must stay identical to the blocking method's name, or the base
            // class cannot find the metadata.
            this.InvokeAsync("AssetRelationships_RemoveNetworkNodes", new object[] {
                        request}, this.AssetRelationships_RemoveNetworkNodesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for RemoveNetworkNodes. It runs on the captured context, so a slow handler here
        /// holds up that thread, not the network call.
        /// </summary>
        private void OnAssetRelationships_RemoveNetworkNodesOperationCompleted(object arg) {
            if ((this.assetRelationships_RemoveNetworkNodesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on in that order to the args
                // constructor.
                this.assetRelationships_RemoveNetworkNodesCompletedHandler(this, new AssetRelationships_RemoveNetworkNodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// As with the other split names, the trailing empty string adds nothing. The action is the
        /// full RemoveHierarchicalNodes name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_RemoveHierarchicalNodes" +
            "", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_RemoveHierNodesResponse AssetRelationships_RemoveHierarchicalNodes(AssetRelationships_RemoveHierNodesRequest request) {
            // Same long-name rule as AddHierarchicalNodes. The string is the method name, not the
            // RemoveHierNodes form of its types.
            object[] results = this.Invoke("AssetRelationships_RemoveHierarchicalNodes", new object[] {
                        request});
            // The cast target matches the declared return type, so the reply object is passed back
            // as the serializer built it.
            return ((AssetRelationships_RemoveHierNodesResponse)(results[0]));
        }
        
        public void AssetRelationships_RemoveHierarchicalNodesAsync(AssetRelationships_RemoveHierNodesRequest request) {
            // Forwards with a null state to the overload below.
            this.AssetRelationships_RemoveHierarchicalNodesAsync(request, null);
        }
        
        /// <summary>
        /// The request is sent as given. This client does not check it before sending.
        /// </summary>
        public void AssetRelationships_RemoveHierarchicalNodesAsync(AssetRelationships_RemoveHierNodesRequest request, object userState) {
            if ((this.AssetRelationships_RemoveHierarchicalNodesOperationCompleted == null)) {
                // Created once per client instance and reused by every later
                // RemoveHierarchicalNodes call.
                this.AssetRelationships_RemoveHierarchicalNodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_RemoveHierarchicalNodesOperationCompleted);
            }
            // Uses the long method name, matching the blocking call above.
            this.InvokeAsync("AssetRelationships_RemoveHierarchicalNodes", new object[] {
                        request}, this.AssetRelationships_RemoveHierarchicalNodesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RemoveHierarchicalNodesCompletedEventArgs. Handlers must subscribe to this
        /// operation's own event, because each relay reads only its own handler field.
        /// </summary>
        private void OnAssetRelationships_RemoveHierarchicalNodesOperationCompleted(object arg) {
            if ((this.assetRelationships_RemoveHierarchicalNodesCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed is this client, not the request, so a handler needs userState
                // or its own bookkeeping to know which request finished.
                this.assetRelationships_RemoveHierarchicalNodesCompletedHandler(this, new AssetRelationships_RemoveHierarchicalNodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal wrapped settings as every operation in this class. Only the action
        /// and the operation name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_AddNetworkLinks", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_AddNetworkLinksResponse AssetRelationships_AddNetworkLinks(AssetRelationships_AddNetworkLinksRequest request) {
            // Blocking call. Running it on a UI thread freezes that thread for the whole round
            // trip.
            object[] results = this.Invoke("AssetRelationships_AddNetworkLinks", new object[] {
                        request});
            // Element 0 holds the AddNetworkLinks reply built by the serializer.
            return ((AssetRelationships_AddNetworkLinksResponse)(results[0]));
        }
        
        public void AssetRelationships_AddNetworkLinksAsync(AssetRelationships_AddNetworkLinksRequest request) {
            // No-state form. The completed args report a null UserState.
            this.AssetRelationships_AddNetworkLinksAsync(request, null);
        }
        
        /// <summary>
        /// Calling the base class CancelAsync with the same userState ends a pending call early.
        /// The relay still runs, with Cancelled set to true.
        /// </summary>
        public void AssetRelationships_AddNetworkLinksAsync(AssetRelationships_AddNetworkLinksRequest request, object userState) {
            if ((this.AssetRelationships_AddNetworkLinksOperationCompleted == null)) {
                // Lazily created, as for every other operation, and kept for the lifetime of the
                // client.
                this.AssetRelationships_AddNetworkLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_AddNetworkLinksOperationCompleted);
            }
            // Hands the request, the shared callback and the caller's state to the base class,
            // which sends the message without blocking.
            this.InvokeAsync("AssetRelationships_AddNetworkLinks", new object[] {
                        request}, this.AssetRelationships_AddNetworkLinksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for AddNetworkLinks completions, reached only through the callback created above.
        /// </summary>
        private void OnAssetRelationships_AddNetworkLinksOperationCompleted(object arg) {
            if ((this.assetRelationships_AddNetworkLinksCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error come from the base class, so a cancelled call reaches the
                // handler just like a failed one.
                this.assetRelationships_AddNetworkLinksCompletedHandler(this, new AssetRelationships_AddNetworkLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here too the action is split with an empty tail. The joined text must read
        /// AssetRelationships_RemoveNetworkLinks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_RemoveNetworkLinks" +
            "", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_RemoveNetworkLinksResponse AssetRelationships_RemoveNetworkLinks(AssetRelationships_RemoveNetworkLinksRequest request) {
            // The name matches the method name. This string and the SOAPAction agree only because
            // the method keeps the long name.
            object[] results = this.Invoke("AssetRelationships_RemoveNetworkLinks", new object[] {
                        request});
            // Returns the RemoveNetworkLinks reply from index 0 of the array.
            return ((AssetRelationships_RemoveNetworkLinksResponse)(results[0]));
        }
        
        public void AssetRelationships_RemoveNetworkLinksAsync(AssetRelationships_RemoveNetworkLinksRequest request) {
            // Forwards with a null state.
            this.AssetRelationships_RemoveNetworkLinksAsync(request, null);
        }
        
        /// <summary>
        /// The overload with a state is the one to use when several RemoveNetworkLinks calls may be
        /// pending at once.
        /// </summary>
        public void AssetRelationships_RemoveNetworkLinksAsync(AssetRelationships_RemoveNetworkLinksRequest request, object userState) {
            if ((this.AssetRelationships_RemoveNetworkLinksOperationCompleted == null)) {
                this.AssetRelationships_RemoveNetworkLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_RemoveNetworkLinksOperationCompleted);
            }
            // Returns as soon as the request is queued. The result comes only through the
            // completed handler.
            this.InvokeAsync("AssetRelationships_RemoveNetworkLinks", new object[] {
                        request}, this.AssetRelationships_RemoveNetworkLinksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for RemoveNetworkLinks. It reads only its own handler field.
        /// </summary>
        private void OnAssetRelationships_RemoveNetworkLinksOperationCompleted(object arg) {
            if ((this.assetRelationships_RemoveNetworkLinksCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object is built fresh for every completion, so handlers never see
                // another call's data through it.
                this.assetRelationships_RemoveNetworkLinksCompletedHandler(this, new AssetRelationships_RemoveNetworkLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Swap calls return their own response type, as every other call in this class does.
        /// Results are never shared between calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_SwapNetworkAssets", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_SwapNetworkAssetsResponse AssetRelationships_SwapNetworkAssets(AssetRelationships_SwapNetworkAssetsRequest request) {
            // The Invoke name, the method name and the action all read
            // AssetRelationships_SwapNetworkAssets.
            object[] results = this.Invoke("AssetRelationships_SwapNetworkAssets", new object[] {
                        request});
            // Cast to this method's return type, the type the serializer used for the reply.
            return ((AssetRelationships_SwapNetworkAssetsResponse)(results[0]));
        }
        
        public void AssetRelationships_SwapNetworkAssetsAsync(AssetRelationships_SwapNetworkAssetsRequest request) {
            // No-state form. Its UserState arrives as null.
            this.AssetRelationships_SwapNetworkAssetsAsync(request, null);
        }
        
        /// <summary>
        /// Each SwapNetworkAssets call started here reports through the one relay below.
        /// </summary>
        public void AssetRelationships_SwapNetworkAssetsAsync(AssetRelationships_SwapNetworkAssetsRequest request, object userState) {
            if ((this.AssetRelationships_SwapNetworkAssetsOperationCompleted == null)) {
                this.AssetRelationships_SwapNetworkAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_SwapNetworkAssetsOperationCompleted);
            }
            // Same operation name as the blocking call, so both paths use the same SOAP metadata.
            this.InvokeAsync("AssetRelationships_SwapNetworkAssets", new object[] {
                        request}, this.AssetRelationships_SwapNetworkAssetsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for SwapNetworkAssets completions on the captured context.
        /// </summary>
        private void OnAssetRelationships_SwapNetworkAssetsOperationCompleted(object arg) {
            if ((this.assetRelationships_SwapNetworkAssetsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SwapNetworkAssetsCompletedEventArgs with the raw Results array and the
                // status fields copied over.
                this.assetRelationships_SwapNetworkAssetsCompletedHandler(this, new AssetRelationships_SwapNetworkAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Concatenates to the full SwapHierarchicalAssets action. The line break falls inside the
        /// word, so edits must keep both pieces together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_SwapHierarchicalAsset" +
            "s", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_SwapHierAssetsResponse AssetRelationships_SwapHierarchicalAssets(AssetRelationships_SwapHierAssetsRequest request) {
            // Invoke and the attribute both use the full SwapHierarchicalAssets name, while the
            // types say SwapHierAssets.
            object[] results = this.Invoke("AssetRelationships_SwapHierarchicalAssets", new object[] {
                        request});
            // Returns the reply typed as the short SwapHierAssets response.
            return ((AssetRelationships_SwapHierAssetsResponse)(results[0]));
        }
        
        public void AssetRelationships_SwapHierarchicalAssetsAsync(AssetRelationships_SwapHierAssetsRequest request) {
            // Forwards with a null state.
            this.AssetRelationships_SwapHierarchicalAssetsAsync(request, null);
        }
        
        /// <summary>
        /// The async path needs the same operation name as the blocking one, given below.
        /// </summary>
        public void AssetRelationships_SwapHierarchicalAssetsAsync(AssetRelationships_SwapHierAssetsRequest request, object userState) {
            if ((this.AssetRelationships_SwapHierarchicalAssetsOperationCompleted == null)) {
                // Created on the first SwapHierarchicalAssets async call and reused after that.
                this.AssetRelationships_SwapHierarchicalAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_SwapHierarchicalAssetsOperationCompleted);
            }
            // The long name again. It must match the blocking method name above.
            this.InvokeAsync("AssetRelationships_SwapHierarchicalAssets", new object[] {
                        request}, this.AssetRelationships_SwapHierarchicalAssetsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for SwapHierarchicalAssets. Its args type follows the method's long name.
        /// </summary>
        private void OnAssetRelationships_SwapHierarchicalAssetsOperationCompleted(object arg) {
            if ((this.assetRelationships_SwapHierarchicalAssetsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four status values pass through unchanged to the handler.
                this.assetRelationships_SwapHierarchicalAssetsCompletedHandler(this, new AssetRelationships_SwapHierarchicalAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wire name ends in "Asset", while the request and response types say "Node". The
        /// string is what the service matches on.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetRelationships_FindParentHierAsset", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetRelationships_FindParentHierNodeResponse AssetRelationships_FindParentHierAsset(AssetRelationships_FindParentHierNodeRequest request) {
            // The Invoke string and the SOAPAction both end in Asset, matching this method's name.
            object[] results = this.Invoke("AssetRelationships_FindParentHierAsset", new object[] {
                        request});
            // The reply is typed as the FindParentHierNode response. Its content comes entirely
            // from the service reply.
            return ((AssetRelationships_FindParentHierNodeResponse)(results[0]));
        }
        
        public void AssetRelationships_FindParentHierAssetAsync(AssetRelationships_FindParentHierNodeRequest request) {
            // No-state form. It suits a single pending lookup.
            this.AssetRelationships_FindParentHierAssetAsync(request, null);
        }
        
        /// <summary>
        /// With several lookups pending, a distinct userState is the only way to match each parent
        /// result to its query.
        /// </summary>
        public void AssetRelationships_FindParentHierAssetAsync(AssetRelationships_FindParentHierNodeRequest request, object userState) {
            if ((this.AssetRelationships_FindParentHierAssetOperationCompleted == null)) {
                // Bound to the FindParentHierAsset relay on this instance.
                this.AssetRelationships_FindParentHierAssetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetRelationships_FindParentHierAssetOperationCompleted);
            }
            // Uses the Asset-ending name, as the blocking method does.
            this.InvokeAsync("AssetRelationships_FindParentHierAsset", new object[] {
                        request}, this.AssetRelationships_FindParentHierAssetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for FindParentHierAsset. It raises args named after the method, not after the Node
        /// request type.
        /// </summary>
        private void OnAssetRelationships_FindParentHierAssetOperationCompleted(object arg) {
            if ((this.assetRelationships_FindParentHierAssetCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this client, and the result stays inside Results until the args
                // type exposes it.
                this.assetRelationships_FindParentHierAssetCompletedHandler(this, new AssetRelationships_FindParentHierAssetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The DataCollection operations name their parameter Request with a capital R, and that
        /// exact name becomes the wrapped child element in the message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetDataCollection_DoRead", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetDataCollection_DoReadResponse AssetDataCollection_DoRead(AssetDataCollection_DoReadRequest Request) {
            // Blocking read. It returns only after the reply is parsed.
            object[] results = this.Invoke("AssetDataCollection_DoRead", new object[] {
                        Request});
            // Element 0 is the DoRead reply built by the serializer.
            return ((AssetDataCollection_DoReadResponse)(results[0]));
        }
        
        public void AssetDataCollection_DoReadAsync(AssetDataCollection_DoReadRequest Request) {
            // Forwards with a null state.
            this.AssetDataCollection_DoReadAsync(Request, null);
        }
        
        /// <summary>
        /// Keeps the capital-R parameter name used by the blocking DoRead method.
        /// </summary>
        public void AssetDataCollection_DoReadAsync(AssetDataCollection_DoReadRequest Request, object userState) {
            if ((this.AssetDataCollection_DoReadOperationCompleted == null)) {
                this.AssetDataCollection_DoReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDataCollection_DoReadOperationCompleted);
            }
            // The request goes out in a one-element array, matching the single parameter of the
            // blocking method.
            this.InvokeAsync("AssetDataCollection_DoRead", new object[] {
                        Request}, this.AssetDataCollection_DoReadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for DoRead. Nothing is cached on the client, so each completion carries only its
        /// own reply.
        /// </summary>
        private void OnAssetDataCollection_DoReadOperationCompleted(object arg) {
            if ((this.assetDataCollection_DoReadCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises AssetDataCollection_DoReadCompletedEventArgs on the captured context.
                this.assetDataCollection_DoReadCompletedHandler(this, new AssetDataCollection_DoReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Read and update are separate calls, and the client holds nothing between them. Any data
        /// read must be put into the update request by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetDataCollection_DoUpdate", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetDataCollection_DoUpdateResponse AssetDataCollection_DoUpdate(AssetDataCollection_DoUpdateRequest Request) {
            // Blocking update. The request is sent exactly as the caller built it.
            object[] results = this.Invoke("AssetDataCollection_DoUpdate", new object[] {
                        Request});
            // Returns the DoUpdate reply from index 0.
            return ((AssetDataCollection_DoUpdateResponse)(results[0]));
        }
        
        public void AssetDataCollection_DoUpdateAsync(AssetDataCollection_DoUpdateRequest Request) {
            // No-state form of the update.
            this.AssetDataCollection_DoUpdateAsync(Request, null);
        }
        
        /// <summary>
        /// A distinct userState lets several updates be pending and be matched on completion.
        /// </summary>
        public void AssetDataCollection_DoUpdateAsync(AssetDataCollection_DoUpdateRequest Request, object userState) {
            if ((this.AssetDataCollection_DoUpdateOperationCompleted == null)) {
                this.AssetDataCollection_DoUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDataCollection_DoUpdateOperationCompleted);
            }
            // Operation name and parameter both match the blocking DoUpdate method.
            this.InvokeAsync("AssetDataCollection_DoUpdate", new object[] {
                        Request}, this.AssetDataCollection_DoUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for DoUpdate completions. It is separate from the DoRead relay, so read and update
        /// results never cross.
        /// </summary>
        private void OnAssetDataCollection_DoUpdateOperationCompleted(object arg) {
            if ((this.assetDataCollection_DoUpdateCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status values and results pass through unchanged.
                this.assetDataCollection_DoUpdateCompletedHandler(this, new AssetDataCollection_DoUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Finalise and un-finalise are separate operations. Each call is sent independently, so
        /// this client does not enforce their order on a collection.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetDataCollection_DoFinalise", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetDataCollection_DoFinaliseResponse AssetDataCollection_DoFinalise(AssetDataCollection_DoFinaliseRequest Request) {
            // Finalise uses its own callback and handler fields, separate from DoUnFinalise, so a
            // finalise result is never raised through the un-finalise event.
            object[] results = this.Invoke("AssetDataCollection_DoFinalise", new object[] {
                        Request});
            // Returns the DoFinalise reply from index 0.
            return ((AssetDataCollection_DoFinaliseResponse)(results[0]));
        }
        
        public void AssetDataCollection_DoFinaliseAsync(AssetDataCollection_DoFinaliseRequest Request) {
            // Forwards with a null state.
            this.AssetDataCollection_DoFinaliseAsync(Request, null);
        }
        
        /// <summary>
        /// Starts a finalise without blocking. The handler learns the outcome later.
        /// </summary>
        public void AssetDataCollection_DoFinaliseAsync(AssetDataCollection_DoFinaliseRequest Request, object userState) {
            if ((this.AssetDataCollection_DoFinaliseOperationCompleted == null)) {
                this.AssetDataCollection_DoFinaliseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDataCollection_DoFinaliseOperationCompleted);
            }
            // Same operation name as the blocking finalise.
            this.InvokeAsync("AssetDataCollection_DoFinalise", new object[] {
                        Request}, this.AssetDataCollection_DoFinaliseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for DoFinalise completions.
        /// </summary>
        private void OnAssetDataCollection_DoFinaliseOperationCompleted(object arg) {
            if ((this.assetDataCollection_DoFinaliseCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises AssetDataCollection_DoFinaliseCompletedEventArgs with the base class's
                // values.
                this.assetDataCollection_DoFinaliseCompletedHandler(this, new AssetDataCollection_DoFinaliseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://TechnologyOneCorp.com/T1.W1.Public/Services/AssetDataCollection_DoUnFinalise", RequestNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", ResponseNamespace="http://TechnologyOneCorp.com/T1.W1.Public/Services", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetDataCollection_DoUnFinaliseResponse AssetDataCollection_DoUnFinalise(AssetDataCollection_DoUnFinaliseRequest Request) {
            // Finalise and un-finalise calls may both be pending on one client. Their completions
            // can arrive in either order, each through its own relay.
            object[] results = this.Invoke("AssetDataCollection_DoUnFinalise", new object[] {
                        Request});
            // Returns the DoUnFinalise reply typed by the method's return type.
            return ((AssetDataCollection_DoUnFinaliseResponse)(results[0]));
        }
        
        public void AssetDataCollection_DoUnFinaliseAsync(AssetDataCollection_DoUnFinaliseRequest Request) {
            // Forwards with a null state.
            this.AssetDataCollection_DoUnFinaliseAsync(Request, null);
        }
        
        /// <summary>
        /// As with the other operations, a distinct userState matches each completion to its call.
        /// </summary>
        public void AssetDataCollection_DoUnFinaliseAsync(AssetDataCollection_DoUnFinaliseRequest Request, object userState) {
            if ((this.AssetDataCollection_DoUnFinaliseOperationCompleted == null)) {
                this.AssetDataCollection_DoUnFinaliseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDataCollection_DoUnFinaliseOperationCompleted);
            }
            // Same operation name as the blocking un-finalise.
            this.InvokeAsync("AssetDataCollection_DoUnFinalise", new object[] {
                        Request}, this.AssetDataCollection_DoUnFinaliseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for DoUnFinalise completions. It reads only its own handler field.
        /// </summary>
        private void OnAssetDataCollection_DoUnFinaliseOperationCompleted(object arg) {
            if ((this.assetDataCollection_DoUnFinaliseCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises AssetDataCollection_DoUnFinaliseCompletedEventArgs with results and
                // status copied through.
                this.assetDataCollection_DoUnFinaliseCompletedHandler(this, new AssetDataCollection_DoUnFinaliseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
