/*
 * Builds and caches the absolute endpoint addresses of the service, picking the test or production
 * host from the options' IsTestEnvironment flag. Each public property resolves one operation name
 * against the shared base address on its first read and then returns the stored string.
 */
using System;

namespace MyData.Core.Services;

public class MyDataApiUrlResolver {
    private readonly MyDataOptions myDataOptions;

    public MyDataApiUrlResolver(MyDataOptions myDataOptions) {
        this.myDataOptions = myDataOptions ?? throw new ArgumentNullException(nameof(myDataOptions));
    }

    /// <summary>
    /// Built once on first read, so changing IsTestEnvironment on the same options object
    /// afterwards alters neither it nor any URL already built.
    /// </summary>
    private Uri? _basicUri;
    private Uri BasicUri {
        get {
            if (_basicUri == null) {
                if (myDataOptions.IsTestEnvironment) {
                    _basicUri = new Uri("https://mydataapidev.aade.gr/");
                }
                else {
                    // The trailing slash keeps the myDATA segment during resolution: SendInvoices
                    // becomes myDATA/SendInvoices here, while on the test host it sits directly
                    // under the root.
                    _basicUri = new Uri("https://mydatapi.aade.gr/myDATA/");
                }
            }
            return _basicUri;
        }
    }

    /// <summary>
    /// An empty string marks a URL not yet built; each property below repeats this lazy pattern.
    /// </summary>
    private string _sendInvoicesUrl = string.Empty;
    public string SendInvoicesUrl {
        get {
            if (string.IsNullOrEmpty(_sendInvoicesUrl)) {
                _sendInvoicesUrl = new Uri(BasicUri, "SendInvoices").ToString();
            }
            return _sendInvoicesUrl;
        }
    }

    private string _SendIncomeClassificationUrl = string.Empty;
    public string SendIncomeClassificationUrl {
        get {
            if (string.IsNullOrEmpty(_SendIncomeClassificationUrl)) {
                _SendIncomeClassificationUrl = new Uri(BasicUri, "SendIncomeClassification").ToString();
            }
            return _SendIncomeClassificationUrl;
        }
    }

    private string _SendExpensesClassificationUrl = string.Empty;
    public string SendExpensesClassificationUrl {
        get {
            if (string.IsNullOrEmpty(_SendExpensesClassificationUrl)) {
                _SendExpensesClassificationUrl = new Uri(BasicUri, "SendExpensesClassification").ToString();
            }
            return _SendExpensesClassificationUrl;
        }
    }

    private string _CancelInvoiceUrl = string.Empty;
    public string CancelInvoiceUrl {
        get {
            if (string.IsNullOrEmpty(_CancelInvoiceUrl)) {
                _CancelInvoiceUrl = new Uri(BasicUri, "CancelInvoice").ToString();
            }
            return _CancelInvoiceUrl;
        }
    }

    private string _RequestDocsUrl = string.Empty;
    public string RequestDocsUrl {
        get {
            if (string.IsNullOrEmpty(_RequestDocsUrl)) {
                _RequestDocsUrl = new Uri(BasicUri, "RequestDocs").ToString();
            }
            return _RequestDocsUrl;
        }
    }

    private string _RequestTransmittedDocsUrl = string.Empty;
    public string RequestTransmittedDocsUrl {
        get {
            if (string.IsNullOrEmpty(_RequestTransmittedDocsUrl)) {
                _RequestTransmittedDocsUrl = new Uri(BasicUri, "RequestTransmittedDocs").ToString();
            }
            return _RequestTransmittedDocsUrl;
        }
    }

    /// <summary>
    /// Like every name here, it has no leading slash; with one it would resolve from the host root
    /// and lose the myDATA segment in production.
    /// </summary>
    private string _RequestMyIncomeUrl = string.Empty;
    public string RequestMyIncomeUrl {
        get {
            if (string.IsNullOrEmpty(_RequestMyIncomeUrl)) {
                _RequestMyIncomeUrl = new Uri(BasicUri, "RequestMyIncome").ToString();
            }
            return _RequestMyIncomeUrl;
        }
    }
}
