/*
 * Wraps the myDATA REST endpoints resolved by MyDataApiUrlResolver. It sends invoices and income
 * or expense classifications as UTF-8 XML, cancels an invoice by its mark, and reads transmitted
 * or received documents page by page. Every request goes through one shared HttpClient, and
 * FillClientHeaders or FillClientHeadersThirdPersonCreds clears and refills its default headers
 * just before each call. Most calls wrap the request in a Polly policy that retries non-success
 * responses, and every call throws through EnsureSuccessStatusCode if the final response still
 * fails. Send and cancel responses are parsed as ResponseDoc and checked by ValidateResponse,
 * while the paging read overloads follow continuation tokens and merge every page into the first
 * result.
 */
using MyData.Core.Extensions;
using MyData.Core.AadeModels;
using MyData.Core.Models;
using Polly;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace MyData.Core.Services
{
    public class MyDataService
    {
        /// <summary>
        /// One client for the life of the service; its DefaultRequestHeaders are rewritten at the
        /// start of every public call, so the credentials in effect are whichever header filler ran
        /// last.
        /// </summary>
        private readonly HttpClient client;
        private readonly MyDataApiUrlResolver myDataApiUrlResolver;
        private readonly MyDataOptions myDataOptions;

        /// <summary>
        /// Fails fast with ArgumentNullException when the options are null or the main user id or
        /// subscription key is null, empty or whitespace. The third-person credentials are not
        /// checked here; they are checked only when a third-person send runs.
        /// </summary>
        public MyDataService(MyDataOptions myDataOptions)
        {
            this.myDataOptions = myDataOptions ?? throw new ArgumentNullException(nameof(myDataOptions));
            if (string.IsNullOrWhiteSpace(myDataOptions.AadeUserId))
                throw new ArgumentNullException(nameof(myDataOptions.AadeUserId));
            if (String.IsNullOrWhiteSpace(myDataOptions.OcpApimSubscriptionKey))
                throw new ArgumentNullException(nameof(myDataOptions.OcpApimSubscriptionKey));

            this.myDataApiUrlResolver = new MyDataApiUrlResolver(myDataOptions);
            this.client = new HttpClient();
        }

        /// <summary>
        /// Clears first so that headers left by an earlier call, such as third-person credentials
        /// or postPerInvoice, do not carry over. Each value is passed through
        /// RemoveInvalidHttpHeaderCharacters before it is added.
        /// </summary>
        private void FillClientHeaders(HttpClient client)
        {
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Add("aade-user-id", myDataOptions.AadeUserId.RemoveInvalidHttpHeaderCharacters());
            client.DefaultRequestHeaders.Add("ocp-apim-subscription-key", myDataOptions.OcpApimSubscriptionKey.RemoveInvalidHttpHeaderCharacters());
        }

        /// <summary>
        /// The headers are cleared before the null checks, so a failed check leaves the client with
        /// no credential headers until the next filler runs. Only null is rejected; an empty or
        /// whitespace value is still sent.
        /// </summary>
        private void FillClientHeadersThirdPersonCreds(HttpClient client)
        {
            client.DefaultRequestHeaders.Clear();
            if (myDataOptions.ThirdPersonAadeUserId == null)
                throw new ArgumentNullException("Κωδικός χρήστη aade-user-id του λογιστή ή του εκπροσώπου");
            if (myDataOptions.ThirdPersonOcpApimSubscriptionKey == null)
                throw new ArgumentNullException("Κωδικός api ocp-apim-subscription-key του λογιστή ή του εκπροσώπου");
            client.DefaultRequestHeaders.Add("aade-user-id", myDataOptions.ThirdPersonAadeUserId.RemoveInvalidHttpHeaderCharacters());
            client.DefaultRequestHeaders.Add("ocp-apim-subscription-key", myDataOptions.ThirdPersonOcpApimSubscriptionKey.RemoveInvalidHttpHeaderCharacters());
        }

        /// <summary>
        /// Validation against the caller's VAT number is awaited before any header is set or any
        /// byte is sent, so a validation failure performs no network call.
        /// </summary>
        public async Task<ResponseDoc> SendInvoicesAsync(InvoicesDoc invoicesDoc, string myVatNumber)
        {
            await ValidationService.ValidateSendInvoicesAsync(invoicesDoc, new ValidationService.ValidationParams { Afm = myVatNumber });
            
            FillClientHeaders(client);
            
            // Applies normalising extension steps in sequence and serialises the result returned
            // by the last step, not the argument as passed in.
            invoicesDoc = invoicesDoc.FixGreekCountryCode().RemoveNull_E3().RemoveCategory_Vat().FixLineCommentsLength();

            string uri = myDataApiUrlResolver.SendInvoicesUrl;
            HttpResponseMessage res;
            var xml = invoicesDoc.SerializeObject();
            var bytes = Encoding.UTF8.GetBytes(xml);
            // The same content object is reused by every retry attempt, so it is disposed only
            // after the policy has finished.
            using (var content = new ByteArrayContent(bytes))
            {
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/xml");
                // HandleResult covers only non-success status codes: one first attempt plus up to
                // 3 retries, with a fixed 1 second wait, for at most 4 POSTs. An exception thrown
                // by PostAsync is not handled by this policy and propagates at once.
                res = await Policy
                    .HandleResult<HttpResponseMessage>(r => !r.IsSuccessStatusCode)
                    .WaitAndRetryAsync(3, _ => TimeSpan.FromSeconds(1))
                    .ExecuteAsync(async () => await client.PostAsync(uri, content).ConfigureAwait(false));
            }
            // When all retries fail, the policy returns the last failing response, and this line
            // turns it into an HttpRequestException.
            res.EnsureSuccessStatusCode();
            var responseDoc = (await res.Content.ReadAsStringAsync().ConfigureAwait(false)).DeserializeObject<ResponseDoc>();
            // A success status can still carry per-entity errors in the body, so the parsed
            // document is checked as well.
            ValidateResponse(responseDoc);
            return responseDoc;
        }

        /// <summary>
        /// Fetches a single page. Passing null or whitespace keys requests the first page, and the
        /// caller passes keys from the previous page's continuation token to get the next one.
        /// </summary>
        public async Task<RequestedDoc> RequestTransmittedDocsAsync(long mark, string nextPartitionKey, string nextRowKey, RequestTransmittedDocsParameters parameters)
        {
            FillClientHeaders(client);
            
            // ParseQueryString on an empty string yields a collection whose ToString produces an
            // encoded key=value&... string, which is appended to the URL below.
            NameValueCollection qs = HttpUtility.ParseQueryString(String.Empty);
            qs["mark"] = mark.ToString();
            if (!String.IsNullOrWhiteSpace(myDataOptions.EntityVatNumber))
                qs["entityVatNumber"] = myDataOptions.EntityVatNumber;
            if (!String.IsNullOrWhiteSpace(nextPartitionKey))
                qs["nextPartitionKey"] = nextPartitionKey;
            if (!String.IsNullOrWhiteSpace(nextRowKey))
                qs["nextRowKey"] = nextRowKey;

            // A null parameters object just sends mark, the optional entity VAT number and paging
            // keys.
            if (parameters != null)
            {
                if (parameters.DateFrom.HasValue)
                    qs["dateFrom"] = parameters.DateFrom.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                if (parameters.DateTo.HasValue)
                    qs["dateTo"] = parameters.DateTo.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                if (!String.IsNullOrEmpty(parameters.ReceiverVatNumber))
                    qs["receiverVatNumber"] = parameters.ReceiverVatNumber;
                if (!String.IsNullOrEmpty(parameters.InvType))
                {
                    // An unknown document type code is rejected here with a plain Exception before
                    // any request is made.
                    if (!InvoiceType.GetValidCodes().Contains(parameters.InvType))
                        throw new Exception("Μη έγκυρος κωδικός είδους παραστατικού " + parameters.InvType);
                    qs["invType"] = parameters.InvType;
                }
                if (!String.IsNullOrEmpty(parameters.MaxMark))
                    qs["maxMark"] = parameters.MaxMark;
            }
            string uri = myDataApiUrlResolver.RequestTransmittedDocsUrl + "?" + qs;
            var res = await Policy
                .HandleResult<HttpResponseMessage>(r => !r.IsSuccessStatusCode)
                .WaitAndRetryAsync(3, _ => TimeSpan.FromSeconds(1))
                .ExecuteAsync(async () => await client.GetAsync(uri).ConfigureAwait(false));
            res.EnsureSuccessStatusCode();
            // Read responses are deserialised but not passed through ValidateResponse.
            return (await res.Content.ReadAsStringAsync().ConfigureAwait(false)).DeserializeObject<RequestedDoc>();
        }

        /// <summary>
        /// Collects every page into the first returned document. Each loop fetches the next page
        /// with the current token, appends its arrays after the ones gathered so far, and stores
        /// that page's token. The loop runs as long as continuationTokenSpecified on the
        /// accumulated document is true.
        /// </summary>
        public async Task<RequestedDoc> RequestTransmittedDocsAsync(long mark, RequestTransmittedDocsParameters parameters)
        {
            var requestedDoc = await RequestTransmittedDocsAsync(mark, null, null, parameters).ConfigureAwait(false);
            while (requestedDoc.continuationTokenSpecified)
            {
                var requestedDocInInnerInvocation = await RequestTransmittedDocsAsync(mark, requestedDoc.continuationToken.nextPartitionKey, requestedDoc.continuationToken.nextRowKey, parameters).ConfigureAwait(false);
                // Earlier pages come first: 2 invoices gathered so far plus 3 on the new page give
                // an array of 5, in that order.
                var mergedInvoices = new List<AadeBookInvoiceType>();
                if (requestedDoc.invoicesDocSpecified)
                    mergedInvoices.AddRange(requestedDoc.invoicesDoc);
                if (requestedDocInInnerInvocation.invoicesDocSpecified)
                    mergedInvoices.AddRange(requestedDocInInnerInvocation.invoicesDoc);
                requestedDoc.invoicesDoc = mergedInvoices.ToArray();

                var mergedCancelledInvoices = new List<CancelledInvoiceType>();
                if (requestedDoc.cancelledInvoicesDocSpecified)
                    mergedCancelledInvoices.AddRange(requestedDoc.cancelledInvoicesDoc);
                if (requestedDocInInnerInvocation.cancelledInvoicesDocSpecified)
                    mergedCancelledInvoices.AddRange(requestedDocInInnerInvocation.cancelledInvoicesDoc);
                requestedDoc.cancelledInvoicesDoc = mergedCancelledInvoices.ToArray();

                var mergedClassifications = new List<InvoiceIncomeClassificationType>();
                if (requestedDoc.incomeClassificationsDocSpecified)
                    mergedClassifications.AddRange(requestedDoc.incomeClassificationsDoc.incomeInvoiceClassification);
                if (requestedDocInInnerInvocation.incomeClassificationsDocSpecified)
                    mergedClassifications.AddRange(requestedDocInInnerInvocation.incomeClassificationsDoc.incomeInvoiceClassification);
                // A fresh wrapper is always assigned, so after any loop pass this document is
                // non-null even if both sides were empty, and then holds an empty array.
                requestedDoc.incomeClassificationsDoc = new IncomeClassificationsDoc { incomeInvoiceClassification = mergedClassifications.ToArray() };

                var mergedExpensesClassifications = new List<InvoiceExpensesClassificationType>();
                if (requestedDoc.expensesClassificationDocSpecified)
                    mergedExpensesClassifications.AddRange(requestedDoc.expensesClassificationsDoc.expensesInvoiceClassification);
                if (requestedDocInInnerInvocation.expensesClassificationDocSpecified)
                    mergedExpensesClassifications.AddRange(requestedDocInInnerInvocation.expensesClassificationsDoc.expensesInvoiceClassification);
                requestedDoc.expensesClassificationsDoc = new ExpensesClassificationsDoc { expensesInvoiceClassification = mergedExpensesClassifications.ToArray() };

                // Only the token is copied from the newest page; the merged data remain on the
                // first document.
                requestedDoc.continuationToken = requestedDocInInnerInvocation.continuationToken;
            }
            return requestedDoc;
        }

        /// <summary>
        /// Same page-merging loop as the transmitted-docs overload, but each page comes from the
        /// single-page RequestDocsAsync below.
        /// </summary>
        public async Task<RequestedDoc> RequestDocsAsync(long mark, RequestDocsParameters requestDocsParameters)
        {
            var requestedDoc = await RequestDocsAsync(mark, null, null, requestDocsParameters).ConfigureAwait(false);
            while (requestedDoc.continuationTokenSpecified)
            {
                var requestedDocInInnerInvocation = await RequestDocsAsync(mark, requestedDoc.continuationToken.nextPartitionKey, requestedDoc.continuationToken.nextRowKey, requestDocsParameters).ConfigureAwait(false);
                var mergedInvoices = new List<AadeBookInvoiceType>();
                if (requestedDoc.invoicesDocSpecified)
                    mergedInvoices.AddRange(requestedDoc.invoicesDoc);
                if (requestedDocInInnerInvocation.invoicesDocSpecified)
                    mergedInvoices.AddRange(requestedDocInInnerInvocation.invoicesDoc);
                requestedDoc.invoicesDoc = mergedInvoices.ToArray();

                var mergedCancelledInvoices = new List<CancelledInvoiceType>();
                if (requestedDoc.cancelledInvoicesDocSpecified)
                    mergedCancelledInvoices.AddRange(requestedDoc.cancelledInvoicesDoc);
                if (requestedDocInInnerInvocation.cancelledInvoicesDocSpecified)
                    mergedCancelledInvoices.AddRange(requestedDocInInnerInvocation.cancelledInvoicesDoc);
                requestedDoc.cancelledInvoicesDoc = mergedCancelledInvoices.ToArray();

                var mergedClassifications = new List<InvoiceIncomeClassificationType>();
                if (requestedDoc.incomeClassificationsDocSpecified)
                    mergedClassifications.AddRange(requestedDoc.incomeClassificationsDoc.incomeInvoiceClassification);
                if (requestedDocInInnerInvocation.incomeClassificationsDocSpecified)
                    mergedClassifications.AddRange(requestedDocInInnerInvocation.incomeClassificationsDoc.incomeInvoiceClassification);
                requestedDoc.incomeClassificationsDoc = new IncomeClassificationsDoc { incomeInvoiceClassification = mergedClassifications.ToArray() };

                var mergedExpensesClassifications = new List<InvoiceExpensesClassificationType>();
                if (requestedDoc.expensesClassificationDocSpecified)
                    mergedExpensesClassifications.AddRange(requestedDoc.expensesClassificationsDoc.expensesInvoiceClassification);
                if (requestedDocInInnerInvocation.expensesClassificationDocSpecified)
                    mergedExpensesClassifications.AddRange(requestedDocInInnerInvocation.expensesClassificationsDoc.expensesInvoiceClassification);
                requestedDoc.expensesClassificationsDoc = new ExpensesClassificationsDoc { expensesInvoiceClassification = mergedExpensesClassifications.ToArray() };

                requestedDoc.continuationToken = requestedDocInInnerInvocation.continuationToken;
            }
            return requestedDoc;
        }

        /// <summary>
        /// Builds the same query as the transmitted-docs page request, except that the counterpart
        /// filter is sent as counterVatNumber and the RequestDocsUrl endpoint is used.
        /// </summary>
        public async Task<RequestedDoc> RequestDocsAsync(long mark, string nextPartitionKey, string nextRowKey, RequestDocsParameters parameters)
        {
            FillClientHeaders(client);
            NameValueCollection qs = HttpUtility.ParseQueryString(String.Empty);
            qs["mark"] = mark.ToString();
            if (!String.IsNullOrWhiteSpace(myDataOptions.EntityVatNumber))
                qs["entityVatNumber"] = myDataOptions.EntityVatNumber;
            if (!String.IsNullOrWhiteSpace(nextPartitionKey))
                qs["nextPartitionKey"] = nextPartitionKey;
            if (!String.IsNullOrWhiteSpace(nextRowKey))
                qs["nextRowKey"] = nextRowKey;
            if (parameters != null)
            {
                if (parameters.DateFrom.HasValue)
                    qs["dateFrom"] = parameters.DateFrom.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                if (parameters.DateTo.HasValue)
                    qs["dateTo"] = parameters.DateTo.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                if (!String.IsNullOrEmpty(parameters.CounterVatNumber))
                    qs["counterVatNumber"] = parameters.CounterVatNumber;
                if (!String.IsNullOrEmpty(parameters.InvType))
                {
                    // Same document type check as for transmitted docs: an unknown code throws
                    // before the request.
                    if (!InvoiceType.GetValidCodes().Contains(parameters.InvType))
                        throw new Exception("Μη έγκυρος κωδικός είδους παραστατικού " + parameters.InvType);
                    qs["invType"] = parameters.InvType;
                }
                if (!String.IsNullOrEmpty(parameters.MaxMark))
                    qs["maxMark"] = parameters.MaxMark;
            }
            string uri = myDataApiUrlResolver.RequestDocsUrl + "?" + qs;
            var res = await Policy
                .HandleResult<HttpResponseMessage>(r => !r.IsSuccessStatusCode)
                .WaitAndRetryAsync(3, _ => TimeSpan.FromSeconds(1))
                .ExecuteAsync(async () => await client.GetAsync(uri).ConfigureAwait(false));
            res.EnsureSuccessStatusCode();
            return (await res.Content.ReadAsStringAsync().ConfigureAwait(false)).DeserializeObject<RequestedDoc>();
        }

        /// <summary>
        /// The mark goes in the query string and the POST body is empty. Unlike the other calls,
        /// this request has no retry policy and is attempted once.
        /// </summary>
        public async Task<ResponseDoc> CancelInvoiceAsync(long mark)
        {
            FillClientHeaders(client);
            NameValueCollection qs = HttpUtility.ParseQueryString(String.Empty);
            qs["mark"] = mark.ToString();
            string uri = myDataApiUrlResolver.CancelInvoiceUrl + "?" + qs;

            HttpResponseMessage res;
            // Encoding an empty string gives a zero-length byte array; only the XML content type
            // is set on it.
            var bytes = Encoding.UTF8.GetBytes("");
            using (var content = new ByteArrayContent(bytes))
            {
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/xml");
                res = await client.PostAsync(uri, content).ConfigureAwait(false);
            }

            res.EnsureSuccessStatusCode();
            var responseDoc = (await res.Content.ReadAsStringAsync().ConfigureAwait(false)).DeserializeObject<ResponseDoc>();
            ValidateResponse(responseDoc);
            return responseDoc;
        }

        /// <summary>
        /// Third-person credentials are the default, so a caller without them configured must pass
        /// false or the header filler throws.
        /// </summary>
        public async Task<ResponseDoc> SendIncomeClassificationAsync(IncomeClassificationsDoc incomeClassifications, bool sendAsThirdPerson = true)
        {
            if ( sendAsThirdPerson )
                FillClientHeadersThirdPersonCreds(client);
            else
                FillClientHeaders(client);

            string uri = myDataApiUrlResolver.SendIncomeClassificationUrl;
            HttpResponseMessage res;
            // After the normalising steps, AddEntityVatNumber uses the options before
            // serialisation.
            var xml = incomeClassifications.RemoveNull_E3().RemoveCategory_Vat().AddEntityVatNumber(myDataOptions).SerializeObject();
            var bytes = Encoding.UTF8.GetBytes(xml);
            using (var content = new ByteArrayContent(bytes))
            {
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/xml");
                res = await Policy
                    .HandleResult<HttpResponseMessage>(r => !r.IsSuccessStatusCode)
                    .WaitAndRetryAsync(3, _ => TimeSpan.FromSeconds(1))
                    .ExecuteAsync(async () => await client.PostAsync(uri, content).ConfigureAwait(false));
            }
            res.EnsureSuccessStatusCode();
            var responseDoc = (await res.Content.ReadAsStringAsync().ConfigureAwait(false)).DeserializeObject<ResponseDoc>();
            ValidateResponse(responseDoc);
            return responseDoc;
        }

        /// <summary>
        /// Same send flow as income classifications, with an optional postPerInvoice flag that is
        /// sent as a request header.
        /// </summary>
        public async Task<ResponseDoc> SendExpensesClassificationAsync(ExpensesClassificationsDoc expensesClassifications, bool sendAsThirdPerson = true, bool postPerInvoice = false)
        {
            if (sendAsThirdPerson)
                FillClientHeadersThirdPersonCreds(client);
            else
                FillClientHeaders(client);

            // Added after the filler has cleared the headers, so it applies to this call only; the
            // next public call clears it again.
            if ( postPerInvoice )
                client.DefaultRequestHeaders.Add("postPerInvoice", "true");

            string uri = myDataApiUrlResolver.SendExpensesClassificationUrl;
            expensesClassifications = expensesClassifications.RemoveNull_E3().RemoveCategory_Vat().AddEntityVatNumber(myDataOptions);

            HttpResponseMessage res;
            var xml = expensesClassifications.SerializeObject();
            var bytes = Encoding.UTF8.GetBytes(xml);
            using (var content = new ByteArrayContent(bytes))
            {
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/xml");
                res = await Policy
                    .HandleResult<HttpResponseMessage>(r => !r.IsSuccessStatusCode)
                    .WaitAndRetryAsync(3, _ => TimeSpan.FromSeconds(1))
                    .ExecuteAsync(async () => await client.PostAsync(uri, content).ConfigureAwait(false));
            }
            res.EnsureSuccessStatusCode();
            var responseDoc = (await res.Content.ReadAsStringAsync().ConfigureAwait(false)).DeserializeObject<ResponseDoc>();
            ValidateResponse(responseDoc);
            return responseDoc;
        }

        /// <summary>
        /// Passes without error when the document or its response array is null, or when no entry
        /// has errors. Otherwise it throws one MyDataResponseException carrying only the entries
        /// that report errors.
        /// </summary>
        internal void ValidateResponse(ResponseDoc responseDoc)
        {
            if (responseDoc?.response != null && responseDoc.response.Any(x => x.errorsSpecified))
                throw new MyDataResponseException(responseDoc.response.Where(x => x.errorsSpecified).ToArray(), "myData errors encountered!" );

        }
    }
}
