/*
 * Maps the invoice XML document for XmlSerializer. The root holds repeated invoices, and each
 * invoice aggregates issuer and counterpart parties, header, payment methods, line rows, tax
 * totals and summary. Optional elements follow the Specified convention, with read-only flags
 * computed from null checks on the backing fields, so presence always follows the value. Setters
 * enforce the few local rules: a range check on transmissionFailure and truncation of long address
 * and name strings to 150 characters. No rule spans several properties.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MyData.Core.AadeModels
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.aade.gr/myDATA/invoice/v1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.aade.gr/myDATA/invoice/v1.0", IsNullable=false)]
    public class InvoicesDoc {
        
        /// <summary>
        /// Each invoice is written as a repeated invoice element directly under the root, because
        /// XmlElement on an array adds no wrapper.
        /// </summary>
        private AadeBookInvoiceType[] invoiceField;
        
        [System.Xml.Serialization.XmlElementAttribute("invoice")]
        public AadeBookInvoiceType[] invoice {
            get {
                return this.invoiceField;
            }
            set {
                this.invoiceField = value;
            }
        }
    }

    /// <summary>
    /// A single invoice record. Members without a Specified flag, such as invoiceHeader,
    /// invoiceDetails and invoiceSummary, carry no presence control of their own here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.aade.gr/myDATA/invoice/v1.0")]
    public class AadeBookInvoiceType {
        
        private string uidField;
        
        /// <summary>
        /// Nullable so an invoice with no mark yet can omit the element; markSpecified reports
        /// HasValue.
        /// </summary>
        private long? markField;
        
        private long? cancelledByMarkField;
        
        private string authenticationCodeField;
        
        private byte? transmissionFailureField;
        
        private PartyType issuerField; // Εκδότης
        
        private PartyType counterpartField; // Αντισυμβαλλόμενος

        private InvoiceHeaderType invoiceHeaderField; // Στοιχεία Παραστατικού

        private PaymentMethodDetailType[] paymentMethodsField; // Τρόποι Πληρωμής

        private InvoiceRowType[] invoiceDetailsField; // Γραμμές Παραστατικού

        private TaxTotalsType[] taxesTotalsField; // Ειδικές Φορολογικές Αναγραφές

        private InvoiceSummaryType invoiceSummaryField; // Σύνοψη Παραστατικού

        private string qrCodeUrlField;

        public string uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
            }
        }
        
        /// <summary>
        /// A null uid is left out of the output, and a non-null uid, even an empty one, is written.
        /// </summary>
        public bool uidSpecified {
            get {
                return this.uidField != null;
            }
        }
        
        public long? mark {
            get {
                return this.markField;
            }
            set {
                this.markField = value;
            }
        }
        
        public bool markSpecified {
            get {
                return this.markField.HasValue;
            }
        }
        
        public long? cancelledByMark {
            get {
                return this.cancelledByMarkField;
            }
            set {
                this.cancelledByMarkField = value;
            }
        }
        
        public bool cancelledByMarkSpecified {
            get {
                return this.cancelledByMarkField.HasValue;
            }
        }
        
        public string authenticationCode {
            get {
                return this.authenticationCodeField;
            }
            set {
                this.authenticationCodeField = value;
            }
        }
        
        public bool authenticationCodeSpecified {
            get {
                return this.authenticationCodeField != null;
            }
        }
        
        public byte? transmissionFailure {
            get {
                return this.transmissionFailureField;
            }
            set {
                // A relational pattern never matches null, so null passes and clears the field.
                // For example, 2 is stored, while 0 or 4 throws.
                if (value is < 1 or > 3)
                {
                    throw new ArgumentException("transmissionFailure accepted values: null, 1, 2, 3");
                }
                this.transmissionFailureField = value;
            }
        }
        
        public bool transmissionFailureSpecified {
            get {
                return this.transmissionFailureField.HasValue;
            }
        }

        public PartyType issuer
        {
            get
            {
                return this.issuerField;
            }
            set
            {
                this.issuerField = value;
            }
        }

        /// <summary>
        /// Lets the issuer element be omitted entirely when no party is assigned.
        /// </summary>
        public bool issuerSpecified
        {
            get
            {
                return this.issuerField != null;
            }
        }

        public PartyType counterpart
        {
            get
            {
                return this.counterpartField;
            }
            set
            {
                this.counterpartField = value;
            }
        }

        public bool counterpartSpecified
        {
            get
            {
                return this.counterpartField != null;
            }
        }

        public InvoiceHeaderType invoiceHeader {
            get {
                return this.invoiceHeaderField;
            }
            set {
                this.invoiceHeaderField = value;
            }
        }
        
        /// <summary>
        /// XmlArrayItem produces a wrapping paymentMethods element containing one
        /// paymentMethodDetails child per entry, which differs from the flat invoiceDetails below.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("paymentMethodDetails", IsNullable=false)]
        public PaymentMethodDetailType[] paymentMethods {
            get {
                return this.paymentMethodsField;
            }
            set {
                this.paymentMethodsField = value;
            }
        }
        
        public bool paymentMethodsSpecified {
            get {
                return this.paymentMethodsField != null;
            }
        }
        
        /// <summary>
        /// Flat repetition: each row becomes its own invoiceDetails element directly inside the
        /// invoice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("invoiceDetails")]
        public InvoiceRowType[] invoiceDetails {
            get {
                return this.invoiceDetailsField;
            }
            set {
                this.invoiceDetailsField = value;
            }
        }
        
        /// <summary>
        /// Wrapped array: a taxesTotals element holding one taxes child per entry;
        /// taxesTotalsSpecified drops the wrapper when the array is null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("taxes", IsNullable=false)]
        public TaxTotalsType[] taxesTotals {
            get {
                return this.taxesTotalsField;
            }
            set {
                this.taxesTotalsField = value;
            }
        }
        
        public bool taxesTotalsSpecified {
            get {
                return this.taxesTotalsField != null;
            }
        }
        
        public InvoiceSummaryType invoiceSummary {
            get {
                return this.invoiceSummaryField;
            }
            set {
                this.invoiceSummaryField = value;
            }
        }
        
        public string qrCodeUrl {
            get {
                return this.qrCodeUrlField;
            }
            set {
                this.qrCodeUrlField = value;
            }
        }
        
        public bool qrCodeUrlSpecified {
            get {
                return this.qrCodeUrlField != null;
            }
        }
    }

    /// <summary>
    /// Postal address of a party. Street and city are capped at 150 characters on assignment, while
    /// number and postalCode are stored as given.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.aade.gr/myDATA/invoice/v1.0")]
    public class AddressType {
        
        private string streetField;
        
        private string numberField;
        
        private string postalCodeField;
        
        private string cityField;
        
        public string street {
            get {
                return this.streetField;
            }
            set {
                // The property pattern fails on null, so null passes through untouched. A
                // 200-character value keeps its first 150 characters, and anything of 150 or fewer
                // is stored as is.
                if (value is { Length: > 150 })
                {
                    value = value.Substring(0, 150);
                }
                this.streetField = value;
            }
        }

        public bool streetSpecified {
            get {
                return this.streetField != null;
            }
        }
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public bool numberSpecified {
            get {
                return this.numberField != null;
            }
        }
        
        /// <summary>
        /// Has no Specified companion and no length limit, unlike street.
        /// </summary>
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        public string city {
            get {
                return this.cityField;
            }
            set {
                // Same 150-character cap as street; truncation happens silently instead of
                // throwing.
                if (value is { Length: > 150 })
                {
                    value = value.Substring(0, 150);
                }
                this.cityField = value;
            }
        }
    }

    /// <summary>
    /// A party to the invoice, used for both issuer and counterpart. Only name is length-limited,
    /// and only name and address have Specified flags.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.aade.gr/myDATA/invoice/v1.0")]
    public class PartyType {
        
        private string vatNumberField;
        
        private string countryField;
        
        /// <summary>
        /// An int with no Specified flag, so it is always serialized, as 0 when never set.
        /// </summary>
        private int branchField;
        
        private string nameField;
        
        private AddressType addressField;
        
        [System.Xml.Serialization.XmlElementAttribute("vatNumber")]
        public string vatNumber {
            get {
                return this.vatNumberField;
            }
            set {
                this.vatNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("country", Namespace="http://www.aade.gr/myDATA/invoice/v1.0")]
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("branch")]
        public int branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("name")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                // Names longer than 150 characters are cut to the first 150 instead of being
                // rejected; null is stored as null.
                if (value is { Length: > 150 })
                {
                    value = value.Substring(0, 150);
                }
                this.nameField = value;
            }
        }
        
        public bool nameSpecified {
            get {
                return this.nameField != null;
            }
        }
        
        /// <summary>
        /// addressSpecified follows this field, so the whole address element is omitted when no
        /// AddressType is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("address")]
        public AddressType address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public bool addressSpecified {
            get {
                return this.addressField != null;
            }
        }
    }
}
