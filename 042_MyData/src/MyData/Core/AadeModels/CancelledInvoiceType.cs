/*
 * Holds one cancelled invoice as XmlSerializer maps it in the invoice namespace: the mark of the
 * invoice that was cancelled, the mark of the cancellation itself and when the cancellation
 * happened. Each property only reads or writes its backing field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MyData.Core.AadeModels
{
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/invoice/v1.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class CancelledInvoiceType
	{
		private long invoiceMarkField;
		private long cancellationMarkField;
		private DateTime cancellationDateField;

		public long invoiceMark
		{
			get
			{
				return this.invoiceMarkField;
			}
			set
			{
				this.invoiceMarkField = value;
			}
		}

		public long cancellationMark
		{
			get
			{
				return this.cancellationMarkField;
			}
			set
			{
				this.cancellationMarkField = value;
			}
		}

		/// <summary>
		/// DataType dateTime makes XmlSerializer write and read this value as xs:dateTime text,
		/// with date and time together.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "dateTime")]
		public DateTime cancellationDate
		{
			get
			{
				return this.cancellationDateField;
			}
			set
			{
				this.cancellationDateField = value;
			}
		}
	}
}
