/*
 * Formats a grid value for one column: if the column's UI metadata holds a contactControl with
 * that RefName, the value is read as a contact id and shown as the contact's full name; otherwise
 * the value's own text is returned.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MyData.Components.Component; 
using MyData.Components.Component.GuiComponents;

namespace MyData.Components.Contact
{
	public class ContactControlFormatter : IFormatProvider, ICustomFormatter
	{
		public static string CONTACT_CONTROL_COMPONENT_TAG = "contactControl";

		private IMetadata _metadata;
		private string _columnToFormat;
		
		public ContactControlFormatter(IMetadata metadata, string columnToFormat)
		{
			_metadata = metadata;
			_columnToFormat = columnToFormat;
		}
		
		public object GetFormat(Type formatType)
		{
			// Returning itself for every type lets string.Format route values to Format.
			return this;
		}
		
		public string Format(string formatValue, object argsToBeFormatted, IFormatProvider formatProvider)
		{
			if (_metadata != null)
			{
				IEnumerable<GuiComponent> metadataComponents = _metadata.UIMetadata.Search(_columnToFormat);
				foreach (GuiComponent component in metadataComponents)
				{
					if (component.ComponentTag.Equals(CONTACT_CONTROL_COMPONENT_TAG) && component.RefName.Equals(_columnToFormat))
					{
						int contactId = 0;
						// A non-numeric value leaves 0, so the lookup runs with "0"; e.g. "42"
						// finds contact 42 and returns its FullName.
						int.TryParse(argsToBeFormatted.ToString(), out contactId);

						ContactRecord record = (MyDataContactLocator.Instance.FindRecordById(contactId.ToString(System.Globalization.CultureInfo.InvariantCulture)) as ContactRecord);
						if (record != null)
						{
							return string.Format("{0}", record.FullName);
						}
					}
				}
			}

			return argsToBeFormatted.ToString();
		}
	}
}
