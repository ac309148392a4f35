/*
 * Maps the expenses-classification XML document for XmlSerializer. A root holds a flat list of
 * per-invoice entries, and each entry either carries per-line detail records or a transactionMode.
 * The setters keep those two from both being non-null. Each ...Specified property is read-only and
 * computed from its backing field, so an optional element is emitted exactly when its value is
 * present and can never disagree with it. Validation lives only in setters, so it runs whenever a
 * property is assigned, whether by callers or by XmlSerializer while reading.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MyData.Core.AadeModels
{
    /// <summary>
    /// Root element of the expenses-classification namespace; AnonymousType means no named schema
    /// type is emitted for it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="https://www.aade.gr/myDATA/expensesClassificaton/v1.0", IsNullable=false)]
    public class ExpensesClassificationsDoc {
        
        private InvoiceExpensesClassificationType[] expensesInvoiceClassificationField;
        
        /// <summary>
        /// XmlElement on an array writes each entry as a repeated expensesInvoiceClassification
        /// element directly under the root, with no wrapper; a null array writes no entries.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("expensesInvoiceClassification")]
        public InvoiceExpensesClassificationType[] expensesInvoiceClassification {
            get {
                return this.expensesInvoiceClassificationField;
            }
            set {
                this.expensesInvoiceClassificationField = value;
            }
        }
    }

    /// <summary>
    /// One classification entry for a single invoice. transactionMode and
    /// invoicesExpensesClassificationDetails are exclusive: whichever is set non-null first makes
    /// the other's non-null assignment throw.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
    public class InvoiceExpensesClassificationType {
        
        /// <summary>
        /// Not nullable and has no Specified companion, so it is always serialized, as 0 when never
        /// assigned.
        /// </summary>
        private long invoiceMarkField;

        private long? classificationMarkField;

        private string entityVatNumberField;

        private uint? transactionModeField;

        private byte? classificationPostModeField;

        private InvoicesExpensesClassificationDetailType[] invoicesExpensesClassificationDetailsField;

        public long invoiceMark {
            get {
                return this.invoiceMarkField;
            }
            set {
                this.invoiceMarkField = value;
            }
        }
        
        public long? classificationMark {
            get {
                return this.classificationMarkField;
            }
            set {
                this.classificationMarkField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer's Specified convention: classificationMark is written only while it has a
        /// value, and this flag cannot be set on its own.
        /// </summary>
        public bool classificationMarkSpecified {
            get {
                return this.classificationMarkField.HasValue;
            }
        }
        
        public string entityVatNumber {
            get {
                return this.entityVatNumberField;
            }
            set {
                this.entityVatNumberField = value;
            }
        }
        
        public bool entityVatNumberSpecified {
            get {
                return this.entityVatNumberField != null;
            }
        }

        public uint? transactionMode
        {
            get
            {
                return this.transactionModeField;
            }
            set
            {
                // Zero is treated as no mode and stored as null before the range check. Assigning
                // 0 therefore never throws, even when details are present.
                if ((value != null) && value == 0)
                {
                    value = null;
                }
                // After the zero coercion only 1 or 2 survive. For example, 3 throws here, while 2
                // goes on to the exclusivity check.
                if ((value != null) && !(value == 1 || value == 2))
                {
                    throw new ArgumentException("transactionMode value can be null or 1 (Reject) or 2 (Deviation).");
                }
                // A non-null mode is refused once the detail array is non-null. Assigning null
                // always passes, which is how a caller clears the mode before switching to
                // details.
                if ((value != null) && invoicesExpensesClassificationDetailsSpecified)
                {
                    throw new ArgumentException("transactionMode value must be null. invoicesExpensesClassificationDetails have been specified.");
                }
                this.transactionModeField = value;
            }
        }
        
        public bool transactionModeSpecified {
            get {
                return this.transactionModeField.HasValue;
            }
        }

        public byte? classificationPostMode
        {
            get
            {
                return this.classificationPostModeField;
            }
            set
            {
                // Accepts only null, 0 or 1, so 2 throws. Unlike transactionMode, 0 is kept as a
                // real value and nothing depends on other fields.
                if ((value != null) && !(value == 0 || value == 1))
                {
                    throw new ArgumentException("classificationPostMode value can be null or 0 or 1.");
                }
                this.classificationPostModeField = value;
            }
        }
        
        public bool classificationPostModeSpecified {
            get {
                return this.classificationPostModeField.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("invoicesExpensesClassificationDetails")]
        public InvoicesExpensesClassificationDetailType[] invoicesExpensesClassificationDetails
        {
            get
            {
                return this.invoicesExpensesClassificationDetailsField;
            }
            set
            {
                // Mirror of the check in transactionMode. To switch from a mode to details, set
                // transactionMode to null first; a null array is always accepted.
                if ((value != null) && transactionModeSpecified)
                {
                    throw new ArgumentException("transactionMode value must be null. transactionMode has been specified.");
                }
                this.invoicesExpensesClassificationDetailsField = value;
            }
        }
        
        public bool invoicesExpensesClassificationDetailsSpecified {
            get {
                return this.invoicesExpensesClassificationDetailsField != null;
            }
        }
    }

    /// <summary>
    /// Links one invoice line, by lineNumber, to its classification records, with no validation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
    public class InvoicesExpensesClassificationDetailType {
        
        /// <summary>
        /// Always serialized; defaults to 0 when unset.
        /// </summary>
        private int lineNumberField;
        
        private ExpensesClassificationType[] expensesClassificationDetailDataField;
        
        public int lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("expensesClassificationDetailData")]
        public ExpensesClassificationType[] expensesClassificationDetailData {
            get {
                return this.expensesClassificationDetailDataField;
            }
            set {
                this.expensesClassificationDetailDataField = value;
            }
        }

        /// <summary>
        /// Tracks the array field, so the detail elements are treated as present exactly when the
        /// array is non-null.
        /// </summary>
        public bool expensesClassificationDetailDataSpecified
        {
            get
            {
                return this.expensesClassificationDetailDataField != null;
            }
        }
    }
}
