/*
 * Maps the income-classification XML document for XmlSerializer, using the same structure as the
 * expenses model. A root holds repeated per-invoice entries, and each entry holds either
 * line-level detail records or a transactionMode. The setters keep those two from both being
 * non-null. Specified flags are derived from the fields, so optional elements appear only when
 * set. Unlike the expenses model, there is no post-mode field, and a transactionMode of 0 is
 * rejected rather than turned into null.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MyData.Core.AadeModels
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://www.aade.gr/myDATA/incomeClassificaton/v1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="https://www.aade.gr/myDATA/incomeClassificaton/v1.0", IsNullable=false)]
    public class IncomeClassificationsDoc {
        
        private InvoiceIncomeClassificationType[] incomeInvoiceClassificationField;
        
        /// <summary>
        /// Repeated incomeInvoiceClassification elements sit directly under the root with no
        /// wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("incomeInvoiceClassification")]
        public InvoiceIncomeClassificationType[] incomeInvoiceClassification {
            get {
                return this.incomeInvoiceClassificationField;
            }
            set {
                this.incomeInvoiceClassificationField = value;
            }
        }
    }

    /// <summary>
    /// Per-invoice income classification. Its mode and detail array are mutually exclusive through
    /// their setters, so the order of assignment decides which of the two wins.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://www.aade.gr/myDATA/incomeClassificaton/v1.0")]
    public class InvoiceIncomeClassificationType {
        
        /// <summary>
        /// Always written, as 0 if never assigned, because it is neither nullable nor paired with a
        /// Specified flag.
        /// </summary>
        private long invoiceMarkField;
        
        private long? classificationMarkField;
        
        private string entityVatNumberField;

        private uint? transactionModeField;

        private InvoicesIncomeClassificationDetailType[] invoicesIncomeClassificationDetailsField;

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
        /// Read-only and tied to HasValue, so XmlSerializer omits classificationMark exactly when
        /// it is null.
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
                // No zero coercion here: 0 fails this check and throws, as does 3. Only null, 1
                // and 2 pass.
                if ((value != null) && !(value == 1 || value == 2))
                {
                    throw new ArgumentException("transactionMode value can be null or 1 (Reject) or 2 (Deviation).");
                }
                // A non-null mode is refused while details are non-null; assigning null is always
                // allowed and clears the mode.
                if ((value != null) && invoicesIncomeClassificationDetailsSpecified)
                {
                    throw new ArgumentException("transactionMode value must be null. invoicesIncomeClassificationDetails have been specified.");
                }
                this.transactionModeField = value;
            }
        }
        
        public bool transactionModeSpecified {
            get {
                return this.transactionModeField.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("invoicesIncomeClassificationDetails")]
        public InvoicesIncomeClassificationDetailType[] invoicesIncomeClassificationDetails
        {
            get
            {
                return this.invoicesIncomeClassificationDetailsField;
            }
            set
            {
                // Rejects a non-null detail array while a mode is stored. Clear transactionMode to
                // null before assigning details.
                if ((value != null) && transactionModeSpecified)
                {
                    throw new ArgumentException("transactionMode value must be null. transactionMode has been specified.");
                }
                this.invoicesIncomeClassificationDetailsField = value;
            }
        }

        public bool invoicesIncomeClassificationDetailsSpecified {
            get {
                return this.invoicesIncomeClassificationDetailsField != null;
            }
        }
    }

    /// <summary>
    /// Connects an invoice line number to its income classification records, with no validation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://www.aade.gr/myDATA/incomeClassificaton/v1.0")]
    public class InvoicesIncomeClassificationDetailType {
        
        private int lineNumberField;
        
        private IncomeClassificationType[] incomeClassificationDetailDataField;
        
        public int lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("incomeClassificationDetailData")]
        public IncomeClassificationType[] incomeClassificationDetailData {
            get {
                return this.incomeClassificationDetailDataField;
            }
            set {
                this.incomeClassificationDetailDataField = value;
            }
        }

        /// <summary>
        /// True exactly when the array field is non-null, so an empty array still counts as
        /// present.
        /// </summary>
        public bool incomeClassificationDetailDataSpecified
        {
            get
            {
                return this.incomeClassificationDetailDataField != null;
            }
        }
    }
}
