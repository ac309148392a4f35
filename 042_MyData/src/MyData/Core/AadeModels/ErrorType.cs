/*
 * Carries one error entry, which XmlSerializer maps to an XML type named error with message and
 * code child elements; both are plain strings and may be null.
 */
using System;
using System.Xml.Serialization;

namespace MyData.Core.AadeModels
{
	[XmlType("error")]
	[Serializable]
	public class ErrorType
	{
		private string messageField;
		private string codeField;

		[XmlElement(ElementName = "message")]
		public string? message
		{
			get
			{
				return this.messageField;
			}
			set
			{
				this.messageField = value;
			}
		}

		[XmlElement(ElementName = "code")]
		public string? code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
			}
		}
	}
}
