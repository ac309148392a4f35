/*
 * Describes one response record as XmlSerializer maps it: an index, an invoice identifier and
 * marks, an authentication code, a status code, an optional list of errors and a QR link. Nullable
 * value fields and string fields are each paired with a read-only Specified property, so a member
 * left null is omitted when written. The string constants at the end name the status code values
 * for success and three kinds of error.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MyData.Core.AadeModels
{
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Response
	{
		private int? indexField;
		private string invoiceUidField;
		private long? invoiceMarkField;
		private long? classificationMarkField;
		private long? cancellationMarkField;
		private string authenticationCodeField;
		private string statusCodeField;
		private ErrorType[]? errorsField;
		private string qrUrlField;

		public int? index
		{
			get
			{
				return this.indexField;
			}
			set
			{
				this.indexField = value;
			}
		}

		/// <summary>
		/// HasValue ties this flag to the nullable field, so an index of 0 is still written, while
		/// a null index is left out.
		/// </summary>
		public bool indexSpecified
		{
			get
			{
				return this.indexField.HasValue;
			}
		}

		public string? invoiceUid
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

		public bool invoiceUidSpecified
		{
			get
			{
				return this.invoiceUidField != null;
			}
		}

		public long? invoiceMark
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

		public bool invoiceMarkSpecified
		{
			get
			{
				return this.invoiceMarkField.HasValue;
			}
		}

		public long? classificationMark
		{
			get
			{
				return this.classificationMarkField;
			}
			set
			{
				this.classificationMarkField = value;
			}
		}

		public bool classificationMarkSpecified
		{
			get
			{
				return this.classificationMarkField.HasValue;
			}
		}

		public long? cancellationMark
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

		public bool cancellationMarkSpecified
		{
			get
			{
				return this.cancellationMarkField.HasValue;
			}
		}

		public string? authenticationCode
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

		public bool authenticationCodeSpecified
		{
			get
			{
				return this.authenticationCodeField != null;
			}
		}

		/// <summary>
		/// statusCode has no Specified partner. Its text can be compared with the StatusCode
		/// constants below.
		/// </summary>
		public string? statusCode
		{
			get
			{
				return this.statusCodeField;
			}
			set
			{
				this.statusCodeField = value;
			}
		}

		/// <summary>
		/// Written as an errors wrapper element. With no XmlArrayItem, each entry takes its element
		/// name from ErrorType's XmlType, which is error.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute("errors")]
		public ErrorType[]? errors
		{
			get
			{
				return this.errorsField;
			}
			set
			{
				this.errorsField = value;
			}
		}

		public bool errorsSpecified
		{
			get
			{
				return this.errorsField != null;
			}
		}

		public string? qrUrl
		{
			get
			{
				return this.qrUrlField;
			}
			set
			{
				this.qrUrlField = value;
			}
		}

		public bool qrUrlSpecified
		{
			get
			{
				return this.qrUrlField != null;
			}
		}

		/// <summary>
		/// statusCode is an ordinary string, so compare it with these values exactly, including
		/// case.
		/// </summary>
		public const string StatusCodeSuccess = "Success";
		public const string StatusCodeValidationError = "ValidationError";
		public const string StatusCodeTechnicalError = "TechnicalError";
		public const string StatusCodeXMLSyntaxError = "XMLSyntaxError";
	}
}
