/*
 * Holds invoice data that System.Xml.Serialization reads from and writes to XML: payment entries,
 * invoice rows, tax totals, summaries and provider-document lists. Most setters check their value
 * before storing it and throw ArgumentException on a bad one. They test codes against lookup
 * classes such as VatCategory, ClassificationType and Tax, round money to two decimals away from
 * zero, and cut text to 150 characters. Each read-only xxxSpecified companion reports whether its
 * field is non-null, and the serializer uses it to decide whether to write that element.
 * InvoiceRowType and InvoiceSummaryType hold IncomeClassificationType and
 * ExpensesClassificationType arrays, and a row may also hold a ShipType. Deserialization assigns
 * through these same setters, so an invalid value in incoming XML raises the setter's exception
 * while the document is being read.
 */
using System;
using System.Linq;

namespace MyData.Core.AadeModels
{
    /// <summary>
    /// One payment entry with a method code, an amount and optional free text. It is marked as an
    /// anonymous type in the invoice namespace, so it has no named schema type of its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
    public class PaymentMethodDetailType
    {

        /// <summary>
        /// A new instance holds 0 here until type is assigned, so the code-list check applies only
        /// to values that pass through the setter.
        /// </summary>
        private uint typeField;

        private decimal amountField;

        private string paymentMethodInfoField;

        public uint type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                // Enumerable.Contains searches whatever sequence GetValidCodes returns. On failure
                // that sequence is fetched a second time to build a comma-and-space separated list
                // of every accepted code for the message.
                if (!(PaymentMethodType.GetValidCodes().Contains(value)))
                {
                    throw new ArgumentException("type valid values are " + String.Join(", ", PaymentMethodType.GetValidCodes()));
                }
                this.typeField = value;
            }
        }

        /// <summary>
        /// Unlike the row amounts, this amount is stored exactly as given, with no rounding.
        /// </summary>
        public decimal amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        public string paymentMethodInfo
        {
            get
            {
                return this.paymentMethodInfoField;
            }
            set
            {
                this.paymentMethodInfoField = value;
            }
        }

        /// <summary>
        /// Under XmlSerializer's Specified convention, a false value here leaves the
        /// paymentMethodInfo element out. The property is read-only and derived from the field, so
        /// only a null value omits the element. An empty string still counts as specified and
        /// writes an empty element.
        /// </summary>
        public bool paymentMethodInfoSpecified
        {
            get
            {
                return paymentMethodInfoField != null;
            }
        }
    }

    /// <summary>
    /// One invoice line. Each setter enforces its rule only when that property is assigned, so a
    /// row whose properties were never set keeps the defaults, for example lineNumber 0 and
    /// vatCategory 0. The nested ShipType and classification arrays are held by reference, not
    /// copied.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
    public class InvoiceRowType
    {

        private uint lineNumberField;

        private uint? recTypeField;

        private decimal? quantityField;

        private uint? measurementUnitField;

        private uint? invoiceDetailTypeField;

        /// <summary>
        /// netValue, vatCategory and vatAmount are non-nullable and have no Specified companion, so
        /// they are written for every row.
        /// </summary>
        private decimal netValueField;

        private uint vatCategoryField;

        private decimal vatAmountField;

        private uint? vatExemptionCategoryField;

        private ShipType dienergiaField;

        private bool? discountOptionField;

        private decimal? withheldAmountField;

        private uint? withheldPercentCategoryField;

        private decimal? stampDutyAmountField;

        private uint? stampDutyPercentCategoryField;

        private decimal? feesAmountField;

        private uint? feesPercentCategoryField;

        private uint? otherTaxesPercentCategoryField;

        private decimal? otherTaxesAmountField;

        private decimal? deductionsAmountField;

        private string lineCommentsField;

        private IncomeClassificationType[] incomeClassificationField;

        private ExpensesClassificationType[] expensesClassificationField;

        public uint lineNumber
        {
            get
            {
                return this.lineNumberField;
            }
            set
            {
                // lineNumber is unsigned, so this test rejects exactly one value, 0. Any value
                // from 1 upward is accepted.
                if (value < 1)
                {
                    throw new ArgumentException("lineNumber has min value = 1");
                }
                this.lineNumberField = value;
            }
        }

        public uint? recType
        {
            get
            {
                return this.recTypeField;
            }
            set
            {
                // Null clears the field and passes without a lookup. Any other value must appear
                // in RecType's code list, and the message lists those codes separated by comma and
                // space.
                if (value.HasValue && !RecType.GetValidCodes().Contains(value.Value))
                {
                    throw new ArgumentException("recType valid values: " + String.Join(", ", RecType.GetValidCodes()) + ".");
                }
                this.recTypeField = value;
            }
        }

        public bool recTypeSpecified
        {
            get
            {
                return recTypeField != null;
            }
        }

        public decimal? quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                // The lifted comparison is false for null, so null passes. Zero is accepted.
                // Quantity is not rounded, so a value such as 2.375 keeps all of its digits.
                if (value.HasValue && value < 0)
                {
                    throw new ArgumentException("quantity cannot be negative.");
                }
                this.quantityField = value;
            }
        }

        public bool quantitySpecified
        {
            get
            {
                return quantityField != null;
            }
        }

        public uint? measurementUnit
        {
            get
            {
                return this.measurementUnitField;
            }
            set
            {
                // The code list in this message is joined with a bare comma, with no space, unlike
                // the type and recType messages.
                if (value.HasValue && !(MeasurementUnit.GetValidCodes().Contains(value.Value)))
                {
                    throw new ArgumentException("measurementUnit valid values: " + String.Join(",", MeasurementUnit.GetValidCodes()) + ".");
                }
                this.measurementUnitField = value;
            }
        }

        public bool measurementUnitSpecified
        {
            get
            {
                return measurementUnitField != null;
            }
        }

        public uint? invoiceDetailType
        {
            get
            {
                return this.invoiceDetailTypeField;
            }
            set
            {
                // Null passes. Because the type is unsigned, the rejected values are 0 and
                // anything from 3 upward, so only 1 and 2 are stored.
                if (value != null && (value < 1 || value > 2))
                {
                    throw new ArgumentException("invoiceDetailType must be 1 or 2.");
                }
                this.invoiceDetailTypeField = value;
            }
        }

        public bool invoiceDetailTypeSpecified
        {
            get
            {
                return invoiceDetailTypeField != null;
            }
        }

        public decimal netValue
        {
            get
            {
                return this.netValueField;
            }
            set
            {
                // Rounding is to two places with midpoints moved away from zero. For example,
                // 10.005 becomes 10.01, -10.005 becomes -10.01 and 10.004 becomes 10.00. The
                // default decimal.Round would turn 2.125 into 2.12, but here it becomes 2.13.
                this.netValueField = decimal.Round(value, 2, MidpointRounding.AwayFromZero);
            }
        }

        public uint vatCategory
        {
            get
            {
                return this.vatCategoryField;
            }
            set
            {
                // This is the one non-nullable code in the row, so there is no null bypass. Every
                // assigned value must be in VatCategory's list, or the setter throws and the old
                // value stays.
                if (!(VatCategory.GetValidCodes().Contains(value)))
                {
                    throw new ArgumentException("vatCategory valid values: " + String.Join(",", VatCategory.GetValidCodes()) + ".");
                }
                this.vatCategoryField = value;
            }
        }

        public decimal vatAmount
        {
            get
            {
                return this.vatAmountField;
            }
            set
            {
                // vatAmount uses the same two-decimal, away-from-zero rounding as netValue, so
                // both are held and written with at most two decimals.
                this.vatAmountField = decimal.Round(value, 2, MidpointRounding.AwayFromZero);
            }
        }

        public uint? vatExemptionCategory
        {
            get
            {
                return this.vatExemptionCategoryField;
            }
            set
            {
                // Null is allowed and simply omits the element. Any other value must be in
                // VatExemptionCategory's list.
                if (value.HasValue && !(VatExemptionCategory.GetValidCodes().Contains(value.Value)))
                {
                    throw new ArgumentException("vatExemptionCategory valid values: " + String.Join(",", VatExemptionCategory.GetValidCodes()));
                }
                this.vatExemptionCategoryField = value;
            }
        }

        public bool vatExemptionCategorySpecified
        {
            get
            {
                return vatExemptionCategoryField != null;
            }
        }

        /// <summary>
        /// The ShipType is stored by reference, so changes made to that object after assignment
        /// show up when the row is serialized.
        /// </summary>
        public ShipType dienergia
        {
            get
            {
                return this.dienergiaField;
            }
            set
            {
                this.dienergiaField = value;
            }
        }

        public bool dienergiaSpecified
        {
            get
            {
                // This is a plain reference null test, so any non-null ShipType makes the element
                // appear, even one whose fields were never set.
                return dienergiaField != null;
            }
        }

        /// <summary>
        /// Being a nullable bool, false still counts as specified and is written. Only null leaves
        /// the element out.
        /// </summary>
        public bool? discountOption
        {
            get
            {
                return this.discountOptionField;
            }
            set
            {
                this.discountOptionField = value;
            }
        }

        public bool discountOptionSpecified
        {
            get
            {
                return discountOptionField != null;
            }
        }

        public decimal? withheldAmount
        {
            get
            {
                return this.withheldAmountField;
            }
            set
            {
                // The sign is checked on the raw value before rounding. So -0.004 throws even
                // though rounding would bring it to zero, while 0.004 passes and is stored as
                // 0.00.
                if (value != null && value < 0)
                {
                    throw new ArgumentException("withheldAmount cannot be negative");
                }
                if (value != null)
                {
                    // The rounded result is written back into the value parameter, so the field
                    // receives the two-decimal amount. For example, 12.345 is stored as 12.35.
                    value = decimal.Round(value.Value, 2, MidpointRounding.AwayFromZero);
                }
                this.withheldAmountField = value;
            }
        }

        public bool withheldAmountSpecified
        {
            get
            {
                return withheldAmountField != null;
            }
        }

        public uint? withheldPercentCategory
        {
            get
            {
                return this.withheldPercentCategoryField;
            }
            set
            {
                // The lifted == compares the nullable code with each entry's Code from the
                // ParakratoumenosForos group. The message reports only the smallest and largest
                // codes in that group, but acceptance requires an exact match, so a code between
                // them that is not in the group still throws. The group is enumerated up to three
                // times on failure.
                if (value.HasValue && !(Tax.GetByType(TaxTotalsType.TaxTypeEnum.ParakratoumenosForos).Any(x => x.Code == value)))
                {
                    throw new ArgumentException($"{nameof(withheldPercentCategory)} must be between {Tax.GetByType(TaxTotalsType.TaxTypeEnum.ParakratoumenosForos).Select(x => x.Code).Min()} and {Tax.GetByType(TaxTotalsType.TaxTypeEnum.ParakratoumenosForos).Select(x => x.Code).Max()}.");
                }
                this.withheldPercentCategoryField = value;
            }
        }

        public bool withheldPercentCategorySpecified
        {
            get
            {
                return withheldPercentCategoryField != null;
            }
        }

        public decimal? stampDutyAmount
        {
            get
            {
                return this.stampDutyAmountField;
            }
            set
            {
                if (value != null && value < 0)
                {
                    // Stamp duty follows the same order as withheldAmount: reject negatives first,
                    // then round to two decimals away from zero.
                    throw new ArgumentException("stampDutyAmount cannot be negative");
                }
                if (value != null)
                {
                    value = decimal.Round(value.Value, 2, MidpointRounding.AwayFromZero);
                }
                this.stampDutyAmountField = value;
            }
        }

        public bool stampDutyAmountSpecified
        {
            get
            {
                return stampDutyAmountField != null;
            }
        }

        public uint? stampDutyPercentCategory
        {
            get
            {
                return this.stampDutyPercentCategoryField;
            }
            set
            {
                // Accepted codes are those in Tax.GetByType for the Xartosimo group, matched
                // exactly as in withheldPercentCategory.
                if (value.HasValue && !(Tax.GetByType(TaxTotalsType.TaxTypeEnum.Xartosimo).Any(x => x.Code == value)))
                {
                    throw new ArgumentException($"{nameof(stampDutyPercentCategory)} must be between {Tax.GetByType(TaxTotalsType.TaxTypeEnum.Xartosimo).Select(x => x.Code).Min()} and {Tax.GetByType(TaxTotalsType.TaxTypeEnum.Xartosimo).Select(x => x.Code).Max()}.");
                }
                this.stampDutyPercentCategoryField = value;
            }
        }

        public bool stampDutyPercentCategorySpecified
        {
            get
            {
                return stampDutyPercentCategoryField != null;
            }
        }

        public decimal? feesAmount
        {
            get
            {
                return this.feesAmountField;
            }
            set
            {
                if (value != null && value < 0)
                {
                    // Fees use the same order of a negativity check on the raw value followed by
                    // rounding.
                    throw new ArgumentException("feesAmount cannot be negative");
                }
                if (value != null)
                {
                    value = decimal.Round(value.Value, 2, MidpointRounding.AwayFromZero);
                }
                this.feesAmountField = value;
            }
        }

        public bool feesAmountSpecified
        {
            get
            {
                return feesAmountField != null;
            }
        }

        public uint? feesPercentCategory
        {
            get
            {
                return this.feesPercentCategoryField;
            }
            set
            {
                // Accepted codes come from the Teli group of Tax.GetByType.
                if (value.HasValue && !(Tax.GetByType(TaxTotalsType.TaxTypeEnum.Teli).Any(x => x.Code == value)))
                {
                    throw new ArgumentException($"{nameof(feesPercentCategory)} must be between {Tax.GetByType(TaxTotalsType.TaxTypeEnum.Teli).Select(x => x.Code).Min()} and {Tax.GetByType(TaxTotalsType.TaxTypeEnum.Teli).Select(x => x.Code).Max()}.");
                }
                this.feesPercentCategoryField = value;
            }
        }

        public bool feesPercentCategorySpecified
        {
            get
            {
                return feesPercentCategoryField != null;
            }
        }

        public uint? otherTaxesPercentCategory
        {
            get
            {
                return this.otherTaxesPercentCategoryField;
            }
            set
            {
                // Accepted codes come from the LoipoiForoi group. In this class, deductionsAmount
                // has no matching category property, and the Kratiseis group is not consulted by
                // any setter.
                if (value.HasValue && !(Tax.GetByType(TaxTotalsType.TaxTypeEnum.LoipoiForoi).Any(x => x.Code == value)))
                {
                    throw new ArgumentException($"{nameof(otherTaxesPercentCategory)} must be between {Tax.GetByType(TaxTotalsType.TaxTypeEnum.LoipoiForoi).Select(x => x.Code).Min()} and {Tax.GetByType(TaxTotalsType.TaxTypeEnum.LoipoiForoi).Select(x => x.Code).Max()}.");
                }
                this.otherTaxesPercentCategoryField = value;
            }
        }

        public bool otherTaxesPercentCategorySpecified
        {
            get
            {
                return otherTaxesPercentCategoryField != null;
            }
        }

        public decimal? otherTaxesAmount
        {
            get
            {
                return this.otherTaxesAmountField;
            }
            set
            {
                // Other taxes use the same check-then-round order as the other optional amounts.
                if (value != null && value < 0)
                {
                    throw new ArgumentException("otherTaxesAmount cannot be negative");
                }
                if (value != null)
                {
                    value = decimal.Round(value.Value, 2, MidpointRounding.AwayFromZero);
                }
                this.otherTaxesAmountField = value;
            }
        }

        public bool otherTaxesAmountSpecified
        {
            get
            {
                return otherTaxesAmountField != null;
            }
        }

        public decimal? deductionsAmount
        {
            get
            {
                return this.deductionsAmountField;
            }
            set
            {
                // Deductions use the same check-then-round order. A null assignment skips both
                // steps and clears the field.
                if (value != null && value < 0)
                {
                    throw new ArgumentException("deductionsAmount cannot be negative");
                }
                if (value != null)
                {
                    value = decimal.Round(value.Value, 2, MidpointRounding.AwayFromZero);
                }
                this.deductionsAmountField = value;
            }
        }

        public bool deductionsAmountSpecified
        {
            get
            {
                return deductionsAmountField != null;
            }
        }

        public string lineComments
        {
            get
            {
                return this.lineCommentsField;
            }
            set
            {
                // Overlong text is cut instead of rejected, so no exception is thrown. For
                // example, a 200-character string keeps only its first 150 characters. Null and
                // shorter strings are stored unchanged.
                if (value != null && value.Length > 150)
                {
                    value = value.Substring(0, 150);
                }
                this.lineCommentsField = value;
            }
        }

        public bool lineCommentsSpecified
        {
            get
            {
                return lineCommentsField != null;
            }
        }

        /// <summary>
        /// An array with an XmlElement name is written as repeated sibling incomeClassification
        /// elements, with no wrapping element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("incomeClassification")]
        public IncomeClassificationType[] incomeClassification
        {
            get
            {
                return this.incomeClassificationField;
            }
            set
            {
                this.incomeClassificationField = value;
            }
        }

        /// <summary>
        /// Null omits every classification element. An empty array counts as specified but still
        /// produces no elements.
        /// </summary>
        public bool incomeClassificationSpecified
        {
            get
            {
                return incomeClassificationField != null;
            }
        }

        /// <summary>
        /// Like incomeClassification, each array item becomes its own expensesClassification
        /// element directly inside the row.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("expensesClassification")]
        public ExpensesClassificationType[] expensesClassification
        {
            get
            {
                return this.expensesClassificationField;
            }
            set
            {
                this.expensesClassificationField = value;
            }
        }

        public bool expensesClassificationSpecified
        {
            get
            {
                return expensesClassificationField != null;
            }
        }
    }

    /// <summary>
    /// Details attached to a row through dienergia. Only doy is limited, by truncation; the other
    /// values are stored as given.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
    public class ShipType
    {

        private string applicationIdField;

        /// <summary>
        /// This defaults to DateTime.MinValue if never assigned. It has no Specified companion, so
        /// a never-set date is still written, as 0001-01-01.
        /// </summary>
        private System.DateTime applicationDateField;

        private string doyField;

        private string shipIdField;

        public string applicationId
        {
            get
            {
                return this.applicationIdField;
            }
            set
            {
                this.applicationIdField = value;
            }
        }

        /// <summary>
        /// The date data type writes only the calendar date in yyyy-MM-dd form, so any time of day
        /// held in the DateTime is dropped when written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime applicationDate
        {
            get
            {
                return this.applicationDateField;
            }
            set
            {
                this.applicationDateField = value;
            }
        }

        public string doy
        {
            get
            {
                return this.doyField;
            }
            set
            {
                // This is the same 150-character truncation as lineComments: longer values are cut
                // silently and null is kept as null.
                if (value != null && value.Length > 150)
                {
                    value = value.Substring(0, 150);
                }
                this.doyField = value;
            }
        }

        public bool doySpecified
        {
            get
            {
                return doyField != null;
            }
        }

        public string shipId
        {
            get
            {
                return this.shipIdField;
            }
            set
            {
                this.shipIdField = value;
            }
        }
    }

    /// <summary>
    /// One income classification entry. Its child elements use their own namespace, separate from
    /// the invoice namespace that the containing element uses.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
    public class IncomeClassificationType
    {

        private string classificationTypeField;

        private string classificationCategoryField;

        private decimal amountField;

        private byte? idField;

        /// <summary>
        /// Each property names its own namespace, so inside an incomeClassification element the
        /// child elements are qualified by this namespace. A reader must match that namespace to
        /// bind them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/incomeClassificaton/v1.0")]
        public string classificationType
        {
            get
            {
                return this.classificationTypeField;
            }
            set
            {
                // Strings are compared with the default string equality, so the match is ordinal
                // and case-sensitive. Null passes and leaves the element out.
                if (value != null && !(ClassificationType.GetValidCodes().Contains(value)))
                {
                    throw new ArgumentException("ClassificationType valid values are " + String.Join(", ", ClassificationType.GetValidCodes()));
                }
                this.classificationTypeField = value;
            }
        }

        public bool classificationTypeSpecified
        {
            get
            {
                return classificationTypeField != null;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/incomeClassificaton/v1.0")]
        public string classificationCategory
        {
            get
            {
                return this.classificationCategoryField;
            }
            set
            {
                // Uses the same ordinal membership test as classificationType, against
                // ClassificationCategory's list. Null passes.
                if (value != null && !(ClassificationCategory.GetValidCodes().Contains(value)))
                {
                    throw new ArgumentException("classificationCategory valid values are " + String.Join(", ", ClassificationCategory.GetValidCodes()));
                }
                this.classificationCategoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/incomeClassificaton/v1.0")]
        public decimal amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                // The amount is rounded to two decimals away from zero. For example, 99.995
                // becomes 100.00.
                this.amountField = decimal.Round(value, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// A nullable byte, so an id is limited to 0–255 and is written only when set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/incomeClassificaton/v1.0")]
        public byte? id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public bool idSpecified
        {
            get
            {
                return idField != null;
            }
        }
    }

    /// <summary>
    /// One expense classification entry. It checks codes against the same ClassificationType and
    /// ClassificationCategory lists as the income entries, and adds optional VAT fields in the
    /// expenses classification namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
    public class ExpensesClassificationType
    {

        private string classificationTypeField;

        private string classificationCategoryField;

        private decimal amountField;

        private byte? idField;

        /// <summary>
        /// vatCategory, vatAmount and vatExemptionCategory are stored exactly as assigned, with no
        /// list check or rounding. Each is written only when non-null.
        /// </summary>
        private int? vatCategoryField;

        private decimal? vatAmountField;

        private int? vatExemptionCategoryField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
        public string classificationType
        {
            get
            {
                return this.classificationTypeField;
            }
            set
            {
                // Uses the same ordinal, case-sensitive membership test as the income entry. Null
                // passes.
                if (value != null && !(ClassificationType.GetValidCodes().Contains(value)))
                {
                    throw new ArgumentException("ClassificationType valid values are " + String.Join(", ", ClassificationType.GetValidCodes()));
                }
                this.classificationTypeField = value;
            }
        }

        public bool classificationTypeSpecified
        {
            get
            {
                return classificationTypeField != null;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
        public string classificationCategory
        {
            get
            {
                return this.classificationCategoryField;
            }
            set
            {
                // Null passes and, through classificationCategorySpecified, omits the element. Any
                // other value must be in ClassificationCategory's list.
                if (value != null && !(ClassificationCategory.GetValidCodes().Contains(value)))
                {
                    throw new ArgumentException("ClassificationCategory valid values are " + String.Join(", ", ClassificationCategory.GetValidCodes()));
                }
                this.classificationCategoryField = value;
            }
        }

        public bool classificationCategorySpecified
        {
            get
            {
                return classificationCategoryField != null;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
        public decimal amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                // The amount is rounded to two decimals away from zero, matching the income entry.
                this.amountField = decimal.Round(value, 2, MidpointRounding.AwayFromZero);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
        public byte? id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public bool idSpecified
        {
            get
            {
                return idField != null;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
        public int? vatCategory
        {
            get
            {
                return this.vatCategoryField;
            }
            set
            {
                this.vatCategoryField = value;
            }
        }

        public bool vatCategorySpecified
        {
            get
            {
                return vatCategoryField != null;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
        public decimal? vatAmount
        {
            get
            {
                return this.vatAmountField;
            }
            set
            {
                this.vatAmountField = value;
            }
        }

        public bool vatAmountSpecified
        {
            get
            {
                return vatAmountField != null;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "https://www.aade.gr/myDATA/expensesClassificaton/v1.0")]
        public int? vatExemptionCategory
        {
            get
            {
                return this.vatExemptionCategoryField;
            }
            set
            {
                this.vatExemptionCategoryField = value;
            }
        }

        public bool vatExemptionCategorySpecified
        {
            get
            {
                return vatExemptionCategoryField != null;
            }
        }
    }

    /// <summary>
    /// One tax total line. Its tax kind is held as an enum, and the XML carries it as a number
    /// through taxTypeXml. taxCategory must be at least 1, and money values are rounded to two
    /// decimals.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
    public class TaxTotalsType
    {

        private TaxTypeEnum taxTypeField;

        private byte? taxCategoryField;

        private decimal? underlyingValueField;

        private decimal taxAmountField;

        private byte? idField;

        /// <summary>
        /// These numbers, 1 to 5, are the values that cross the XML boundary. The InvoiceRowType
        /// category setters also pass them to Tax.GetByType to choose which code group to check
        /// against. The Description attributes hold display labels only.
        /// </summary>
        public enum TaxTypeEnum
        {
            [System.ComponentModel.Description("Παρακρατούμενος Φόρος")]
            ParakratoumenosForos = 1,
            [System.ComponentModel.Description("Τέλη")]
            Teli = 2,
            [System.ComponentModel.Description("Λοιποί Φόροι")]
            LoipoiForoi = 3,
            [System.ComponentModel.Description("Χαρτόσημο")]
            Xartosimo = 4,
            [System.ComponentModel.Description("Κρατήσεις")]
            Kratiseis = 5
        }

        /// <summary>
        /// Marked as ignored by the serializer so the enum name never appears in XML. Code works
        /// with this property, while taxTypeXml carries the same value as a number.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TaxTypeEnum taxType
        {
            get
            {
                return this.taxTypeField;
            }
            set
            {
                this.taxTypeField = value;
            }
        }

        /// <summary>
        /// Writes the element named taxType, so the XML holds the numeric code. Both properties
        /// read and write the same field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("taxType")]
        public byte taxTypeXml
        {
            get
            {

                // The enum is cast to its number, so Xartosimo is written as 4. A new instance
                // holds 0, which is not one of the listed members, until either property is set.
                return (byte)taxTypeField;
            }
            set
            {
                var v = value.ToString();
                int test = int.Parse(v);
                // The byte goes through its decimal text to Enum.Parse. For example, 3 becomes "3"
                // and parses to LoipoiForoi.
                this.taxTypeField = (TaxTypeEnum)Enum.Parse(typeof(TaxTypeEnum), v);
            }
        }

        public byte? taxCategory
        {
            get
            {
                return this.taxCategoryField;
            }
            set
            {
                // taxCategory is an unsigned byte, so this rejects only 0. Null passes and omits
                // the element.
                if (value.HasValue && value < 1)
                {
                    throw new ArgumentException("taxCategory has minimum value of 1");
                }
                this.taxCategoryField = value;
            }
        }

        public bool taxCategorySpecified
        {
            get
            {
                return taxCategoryField != null;
            }
        }

        public decimal? underlyingValue
        {
            get
            {
                return this.underlyingValueField;
            }
            set
            {
                // This is rounded like the other amounts but has no sign check, so negatives are
                // kept. For example, -5.555 becomes -5.56.
                if (value != null)
                {
                    value = decimal.Round(value.Value, 2, MidpointRounding.AwayFromZero);
                }
                this.underlyingValueField = value;
            }
        }

        public bool underlyingValueSpecified
        {
            get
            {
                return underlyingValueField != null;
            }
        }

        public decimal taxAmount
        {
            get
            {
                return this.taxAmountField;
            }
            set
            {
                // The tax amount is non-nullable and always written, rounded to two decimals away
                // from zero.
                this.taxAmountField = decimal.Round(value, 2, MidpointRounding.AwayFromZero);
            }
        }

        public byte? id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public bool idSpecified
        {
            get
            {
                return idField != null;
            }
        }
    }

    /// <summary>
    /// Invoice-level totals plus optional classification arrays. Unlike the row setters, these
    /// setters store values unchanged, with no rounding or range check. The class does not compute
    /// the totals; the caller supplies them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
    public class InvoiceSummaryType
    {

        /// <summary>
        /// All eight total fields are non-nullable with no Specified companion, so each is written,
        /// as 0 when never assigned.
        /// </summary>
        private decimal totalNetValueField;

        private decimal totalVatAmountField;

        private decimal totalWithheldAmountField;

        private decimal totalFeesAmountField;

        private decimal totalStampDutyAmountField;

        private decimal totalOtherTaxesAmountField;

        private decimal totalDeductionsAmountField;

        private decimal totalGrossValueField;

        private IncomeClassificationType[] incomeClassificationField;

        private ExpensesClassificationType[] expensesClassificationField;

        public decimal totalNetValue
        {
            get
            {
                return this.totalNetValueField;
            }
            set
            {
                this.totalNetValueField = value;
            }
        }

        public decimal totalVatAmount
        {
            get
            {
                return this.totalVatAmountField;
            }
            set
            {
                this.totalVatAmountField = value;
            }
        }

        public decimal totalWithheldAmount
        {
            get
            {
                return this.totalWithheldAmountField;
            }
            set
            {
                this.totalWithheldAmountField = value;
            }
        }

        public decimal totalFeesAmount
        {
            get
            {
                return this.totalFeesAmountField;
            }
            set
            {
                this.totalFeesAmountField = value;
            }
        }

        public decimal totalStampDutyAmount
        {
            get
            {
                return this.totalStampDutyAmountField;
            }
            set
            {
                this.totalStampDutyAmountField = value;
            }
        }

        public decimal totalOtherTaxesAmount
        {
            get
            {
                return this.totalOtherTaxesAmountField;
            }
            set
            {
                this.totalOtherTaxesAmountField = value;
            }
        }

        public decimal totalDeductionsAmount
        {
            get
            {
                return this.totalDeductionsAmountField;
            }
            set
            {
                this.totalDeductionsAmountField = value;
            }
        }

        public decimal totalGrossValue
        {
            get
            {
                return this.totalGrossValueField;
            }
            set
            {
                this.totalGrossValueField = value;
            }
        }

        /// <summary>
        /// Written as repeated incomeClassification elements, using the same naming as the
        /// row-level array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("incomeClassification")]
        public IncomeClassificationType[] incomeClassification
        {
            get
            {
                return this.incomeClassificationField;
            }
            set
            {
                this.incomeClassificationField = value;
            }
        }

        public bool incomeClassificationSpecified
        {
            get
            {
                return incomeClassificationField != null;
            }
        }

        /// <summary>
        /// Written as repeated expensesClassification elements. A null value omits them all,
        /// through expensesClassificationSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("expensesClassification")]
        public ExpensesClassificationType[] expensesClassification
        {
            get
            {
                return this.expensesClassificationField;
            }
            set
            {
                this.expensesClassificationField = value;
            }
        }

        public bool expensesClassificationSpecified
        {
            get
            {
                return expensesClassificationField != null;
            }
        }
    }

    /// <summary>
    /// Root element named after the class, with no namespace. It holds a flat, mixed list of
    /// provider entries and continuation tokens.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RequestedProviderDoc
    {
        /// <summary>
        /// The list may mix InvoiceProviderType and ContinuationTokenType objects in document
        /// order. Callers tell them apart by testing each item's runtime type.
        /// </summary>
        private object[] itemsField;

        /// <summary>
        /// The two element attributes bind element names to types both ways. When reading, each
        /// element's name picks the object type. When writing, each object's type picks the element
        /// name. An object of any other type in Items makes serialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InvoiceProviderType", typeof(InvoiceProviderType))]
        [System.Xml.Serialization.XmlElementAttribute("continuationToken", typeof(ContinuationTokenType))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    /// <summary>
    /// A provider entry with issuer VAT number, mark, uid and authentication code. Each is stored
    /// as given, with no validation.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class InvoiceProviderType
    {

        private string issuerVATField;

        /// <summary>
        /// A long with no Specified companion, so it defaults to 0 when the element is absent and
        /// is always written.
        /// </summary>
        private long invoiceProviderMarkField;

        private string invoiceUidField;

        private string authenticationCodeField;

        public string issuerVAT
        {
            get
            {
                return this.issuerVATField;
            }
            set
            {
                this.issuerVATField = value;
            }
        }

        public long invoiceProviderMark
        {
            get
            {
                return this.invoiceProviderMarkField;
            }
            set
            {
                this.invoiceProviderMarkField = value;
            }
        }

        public string invoiceUid
        {
            get
            {
                return this.invoiceUidField;
            }
            set
            {
                this.invoiceUidField = value;
            }
        }

        public string authenticationCode
        {
            get
            {
                return this.authenticationCodeField;
            }
            set
            {
                this.authenticationCodeField = value;
            }
        }
    }
}
