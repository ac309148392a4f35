/*
 * Models the RequestedDoc root document of the invoice namespace for XmlSerializer. It holds an
 * optional continuation token, optional lists of invoices and cancelled invoices, and optional
 * income and expenses classification documents. Each data property is paired with a read-only
 * Specified property that reports whether its field is non-null.
 */
using System;
using System.Xml.Serialization;

namespace MyData.Core.AadeModels
{
	[Serializable]
	[XmlRoot("RequestedDoc", Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
	public class RequestedDoc
	{
		private ContinuationTokenType continuationTokenField;
		private AadeBookInvoiceType[] invoicesDocField;
		private CancelledInvoiceType[] cancelledInvoicesDocField;
		private IncomeClassificationsDoc incomeClassificationsDocField;
		private ExpensesClassificationsDoc expensesClassificationDocField;

		public ContinuationTokenType continuationToken
		{
			get
			{
				return this.continuationTokenField;
			}
			set
			{
				this.continuationTokenField = value;
			}
		}

		/// <summary>
		/// XmlSerializer reads a bool property named after a member plus Specified to decide
		/// whether to write that member. This one is true only while the token is non-null, so a
		/// null token leaves its element out. Having no setter, it is not written as an element of
		/// its own.
		/// </summary>
		public bool continuationTokenSpecified
		{
			get
			{
				return this.continuationTokenField != null;
			}
		}

		/// <summary>
		/// Written as an invoicesDoc wrapper element with one invoice child per array entry;
		/// IsNullable false means null entries are left out instead of being written as nil
		/// elements.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("invoice", IsNullable = false)]
		public AadeBookInvoiceType[]? invoicesDoc
		{
			get
			{
				return this.invoicesDocField;
			}
			set
			{
				this.invoicesDocField = value;
			}
		}

		public bool invoicesDocSpecified
		{
			get
			{
				return this.invoicesDocField != null;
			}
		}

		/// <summary>
		/// Uses the same wrapper pattern: a cancelledInvoicesDoc element holding one
		/// cancelledInvoice element per entry.
		/// </summary>
		[XmlArrayItem(ElementName = "cancelledInvoice", IsNullable = false)]
		public CancelledInvoiceType[]? cancelledInvoicesDoc
		{
			get
			{
				return this.cancelledInvoicesDocField;
			}
			set
			{
				this.cancelledInvoicesDocField = value;
			}
		}

		public bool cancelledInvoicesDocSpecified
		{
			get
			{
				return this.cancelledInvoicesDocField != null;
			}
		}

		/// <summary>
		/// Written as a single element, not as an array wrapper.
		/// </summary>
		[XmlElement(ElementName = "incomeClassificationsDoc")]
		public IncomeClassificationsDoc? incomeClassificationsDoc
		{
			get
			{
				return this.incomeClassificationsDocField;
			}
			set
			{
				this.incomeClassificationsDocField = value;
			}
		}

		public bool incomeClassificationsDocSpecified
		{
			get
			{
				return this.incomeClassificationsDocField != null;
			}
		}

		[XmlElement(ElementName = "expensesClassificationsDoc")]
		public ExpensesClassificationsDoc? expensesClassificationsDoc
		{
			get
			{
				return this.expensesClassificationDocField;
			}
			set
			{
				this.expensesClassificationDocField = value;
			}
		}

		public bool expensesClassificationDocSpecified
		{
			get
			{
				return this.expensesClassificationDocField != null;
			}
		}	
	}
}
