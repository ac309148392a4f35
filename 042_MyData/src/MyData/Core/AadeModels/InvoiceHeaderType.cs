/*
 * Holds an invoice header as an XML-serializable model in the AADE myDATA invoice namespace, for
 * use with XmlSerializer. Each optional value lives in a nullable or reference field paired with a
 * read-only Specified property, so the serializer writes that element only when a value is
 * present. Setters apply rules as values arrive: some strings are cut to a maximum length, and
 * code-valued properties are checked against the lists from InvoiceType, MovePurpose and
 * SpecialInvoiceCategory. Deserialization assigns through the same setters, so out-of-list codes
 * in incoming XML fail at read time too.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace MyData.Core.AadeModels
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
    public class InvoiceHeaderType
    {
        private string seriesField;

        private string aaField;

        private DateTime issueDateField;

        private string invoiceTypeField;

        private bool? vatPaymentSuspensionField;

        private string currencyField;

        private decimal? exchangeRateField;

        private long[] correlatedInvoicesField;

        private bool? selfPricingField;

        private DateTime? dispatchDateField;

        private DateTime? dispatchTimeField;

        private string vehicleNumberField;

        private uint? movePurposeField;

        private bool? fuelInvoiceField;

        private int? specialInvoiceCategoryField;

        public string series
        {
            get
            {
                return this.seriesField;
            }
            set
            {
                // Overlong input is truncated rather than rejected: a 60-character series keeps
                // its first 50 characters. Null passes through unchanged, and the element is then
                // left out.
                if (value != null && value.Length > 50)
                    value = value.Substring(0, 50);
                this.seriesField = value;
            }
        }

        public string aa
        {
            get
            {
                return this.aaField;
            }
            set
            {
                // Same 50-character cap as series; shorter values and null are stored as given.
                if (value != null && value.Length > 50)
                    value = value.Substring(0, 50);

                this.aaField = value;
            }
        }

        /// <summary>
        /// DataType date writes only the calendar date. With no Specified partner, the element is
        /// always written, as 0001-01-01 if the property was never set.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime issueDate
        {
            get
            {
                return this.issueDateField;
            }
            set
            {
                this.issueDateField = value;
            }
        }

        public string invoiceType
        {
            get
            {
                return this.invoiceTypeField;
            }
            set
            {
                // Unlike the other strings, this setter accepts no null, so the field is null only
                // if the property was never assigned.
                if (value is null)
                    throw new ArgumentNullException(nameof(invoiceType));

                // Membership is an exact, case-sensitive match against the code list. The list is
                // fetched again to build the error message naming every accepted code.
                if (!InvoiceType.GetValidCodes().Contains(value))
                    throw new ArgumentException($"invoiceType valid values are {string.Join(", ", InvoiceType.GetValidCodes())}");

                this.invoiceTypeField = value;
            }
        }

        public bool? vatPaymentSuspension
        {
            get
            {
                return this.vatPaymentSuspensionField;
            }
            set
            {
                this.vatPaymentSuspensionField = value;
            }
        }

        /// <summary>
        /// XmlSerializer reads a bool property named after a member plus Specified and omits that
        /// member's element when it returns false. With no setter, this value is derived only from
        /// whether the nullable holds a value.
        /// </summary>
        public bool vatPaymentSuspensionSpecified
        {
            get
            {
                return vatPaymentSuspensionField.HasValue;
            }
        }

        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        /// <summary>
        /// String and array members count as specified whenever they are non-null, so an empty
        /// currency string is still written.
        /// </summary>
        public bool currencySpecified
        {
            get
            {
                return this.currencyField != null;
            }
        }

        public decimal? exchangeRate
        {
            get
            {
                return this.exchangeRateField;
            }
            set
            {
                this.exchangeRateField = value;
            }
        }

        public bool exchangeRateSpecified
        {
            get
            {
                return exchangeRateField.HasValue;
            }
        }

        /// <summary>
        /// XmlElement on an array writes one correlatedInvoices element per number with no wrapper,
        /// so {5, 7} gives two sibling elements.
        /// </summary>
        [XmlElement("correlatedInvoices")]
        public long[] correlatedInvoices
        {
            get
            {
                return this.correlatedInvoicesField;
            }
            set
            {
                this.correlatedInvoicesField = value;
            }
        }

        /// <summary>
        /// An empty array counts as specified but writes no elements, which is the same output as
        /// null.
        /// </summary>
        public bool correlatedInvoicesSpecified
        {
            get
            {
                return this.correlatedInvoicesField != null;
            }
        }

        public bool? selfPricing
        {
            get
            {
                return this.selfPricingField;
            }
            set
            {
                this.selfPricingField = value;
            }
        }

        public bool selfPricingSpecified
        {
            get
            {
                return selfPricingField.HasValue;
            }
        }

        [XmlElement(DataType = "date")]
        public DateTime? dispatchDate
        {
            get
            {
                return this.dispatchDateField;
            }
            set
            {
                this.dispatchDateField = value;
            }
        }

        public bool dispatchDateSpecified
        {
            get
            {
                return this.dispatchDateField.HasValue;
            }
        }

        /// <summary>
        /// DataType time writes only the time of day, so the date must be carried separately in
        /// dispatchDate.
        /// </summary>
        [XmlElement(DataType = "time")]
        public DateTime? dispatchTime
        {
            get
            {
                return this.dispatchTimeField;
            }
            set
            {
                this.dispatchTimeField = value;
            }
        }

        public bool dispatchTimeSpecified
        {
            get
            {
                return this.dispatchTimeField.HasValue;
            }
        }

        public string vehicleNumber
        {
            get
            {
                return this.vehicleNumberField;
            }
            set
            {
                // Allows up to 150 characters, three times the series limit. Longer values are
                // cut, not rejected.
                if (value != null && value.Length > 150)
                    value = value.Substring(0, 150);
                this.vehicleNumberField = value;
            }
        }

        public bool vehicleNumberSpecified
        {
            get
            {
                return this.vehicleNumberField != null;
            }
        }

        public uint? movePurpose
        {
            get
            {
                return this.movePurposeField;
            }
            set
            {
                // Null is allowed and clears the value. A present value must be in the MovePurpose
                // list, or ArgumentException is thrown and the previous value stays.
                if (value.HasValue && !MovePurpose.GetValidCodes().Contains(value.Value))
                    throw new ArgumentException($"movePurpose valid values: {string.Join(",", MovePurpose.GetValidCodes())}");

                this.movePurposeField = value;
            }
        }

        public bool movePurposeSpecified
        {
            get
            {
                return this.movePurposeField.HasValue;
            }
        }

        public bool? fuelInvoice
        {
            get
            {
                return this.fuelInvoiceField;
            }
            set
            {
                this.fuelInvoiceField = value;
            }
        }

        public bool fuelInvoiceSpecified
        {
            get
            {
                return fuelInvoiceField.HasValue;
            }
        }

        public int? specialInvoiceCategory
        {
            get
            {
                return this.specialInvoiceCategoryField;
            }
            set
            {
                // Same check as movePurpose but over int codes. It throws
                // ArgumentOutOfRangeException, which handlers catching ArgumentException also
                // receive.
                if (value.HasValue && !SpecialInvoiceCategory.GetValidCodes().Contains<int>(value.Value))
                    throw new ArgumentOutOfRangeException($"Value {value} is not valid for {nameof(specialInvoiceCategory)}. Valid values: {string.Join(", ", SpecialInvoiceCategory.GetValidCodes())}");

                this.specialInvoiceCategoryField = value;
            }
        }

        public bool specialInvoiceCategorySpecified
        {
            get
            {
                return this.specialInvoiceCategoryField.HasValue;
            }
        }
    }
}
