/*
 * Holds the financial year chosen for reporting and the list of years that can be chosen, and
 * raises change notifications when the choice moves. The constructor starts the choice at the
 * helper's current financial year and copies the years from the supplied source into an array
 * sorted latest first. Setting SelectedYear to a new value raises SelectedYearChanged first and
 * then PropertyChanged, so plain event listeners and data binding both hear of it. Setting the
 * value it already holds raises nothing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.ValuationPeriod;

#endregion

namespace MyData.Core.CoreReporting
{    
 public class UseFinancialYearDataContext : INotifyPropertyChanged
    {
        #region events and event handlers

        public event EventHandler SelectedYearChanged;
        protected void OnSelectedYearChanged()
        {
            if (SelectedYearChanged != null)
                SelectedYearChanged(this, EventArgs.Empty);
        }
        #endregion

        #region properties
        int selectedYear;
        public int SelectedYear
        {
            get { return selectedYear; }
            set
            {
                // Returning on an equal value means no event fires when a binding writes back the
                // year it already shows.
                if (selectedYear == value)
                    return;
                selectedYear = value;
                OnSelectedYearChanged();
                FirePropertyChanged("SelectedYear");
            }
        }

        /// <summary>
        /// financial years available for reporting
        /// </summary>
        public int[] AvailableYears
        {
            get;
            private set;
        }

        #endregion
        #region constructors
        public UseFinancialYearDataContext(IFinancialYearInformation financialYearInfo)
        {
            // Setting the field rather than the property means neither event fires during
            // construction. Nothing here checks that this year appears in AvailableYears.
            selectedYear = FinancialYearHelper.Instance.CurrentFinancialYear;
            AvailableYears = getAvailableFinancialYears(financialYearInfo);
        }
        #endregion

        #region private methods
        /// <summary>
        /// gets a sorted list of financial years with latest year first
        /// </summary>
        /// <param name="financialYearInfo"></param>
        /// <returns></returns>
        private static int[] getAvailableFinancialYears(IFinancialYearInformation financialYearInfo)
        {
            // The years are copied into a new list, so sorting reorders the copy and not the
            // source collection.
            List<int> sortedList = new List<int>(financialYearInfo.AllFinancialYears);
            sortedList.Sort(sortYear);
            return sortedList.ToArray();
        }

        /// <summary>
        /// Reversed comparison that puts larger years first, so 2019, 2021, 2020 sort to 2021,
        /// 2020, 2019. Equal years stay in the list, so duplicates are kept.
        /// </summary>
        private static int sortYear(int x, int y)
        {
            if (x == y)
                return 0;
            return x > y ? -1 : 1;
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// for DataBinding and other methods which use INotifyPropertyChanged events
        /// </summary>
        /// <param name="propertyName"></param>
        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

}
