/*
 * Wraps one summary field configuration for display. It exposes the configuration's name and the
 * latest computed value for that field, and flags whether that value is error text. The value
 * changes only through UpateFieldValue, which sets the validity flag and raises a change
 * notification for it.
 */
using System.ComponentModel;
using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldControl.Model
{
    public class SummaryFieldModel : INotifyPropertyChanged
	{
        private readonly ISummaryFieldConfiguration currentFieldConfiguration;

        public SummaryFieldModel(ISummaryFieldConfiguration summaryFieldConfiguration)
        {
            currentFieldConfiguration = summaryFieldConfiguration;
        }

        public ISummaryFieldConfiguration CurrentFieldConfiguration
        {
            get { return currentFieldConfiguration; }
        }

        public string FieldName
        {
            get { return currentFieldConfiguration.FieldName; }
        }

        public string FieldValue { get; private set; }

        public bool IsValidValueField { get; private set; }

        public void UpateFieldValue(string fieldValue)
        {
            // Any text containing "Error: " in any letter case counts as invalid, so "error:
            // timeout" gives false and "12.5" gives true. A null value throws from IndexOf.
            this.IsValidValueField = fieldValue.IndexOf("Error: ", System.StringComparison.CurrentCultureIgnoreCase) < 0;
            // The notification fires before FieldValue is assigned, and FieldValue itself raises
            // none, so handlers running now still read the previous value.
            this.FirePropertyChanged("IsValidValueField");
            FieldValue = fieldValue; 
        }

        #region Model Presenter Implementations

        public event PropertyChangedEventHandler PropertyChanged;
        protected void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

	}
}
