/*
 * Keeps a valuation start date and financial range option, but only after checking that the date
 * falls after the SQL Server datetime minimum and not in the future. It also maps a range option
 * and a year to the first day of that financial year.
 */
using System;
using System.Data.SqlTypes;

namespace MyData.Admin
{
    public class SetValuationStartDatePresenter : ISetValuationStartDatePresenter
    {
        /// <summary>
        /// The view model is stored and exposed only; SetValues writes to the presenter's own
        /// properties, not to it.
        /// </summary>
        private ValuationPeriodStartDateViewModel _viewModel;

        public SetValuationStartDatePresenter(ValuationPeriodStartDateViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public ValuationPeriodStartDateViewModel ViewModel
        {
            get { return _viewModel; }
        }

        public FinancialRangeOption[] GetFinancialRangeOptions
        {
            get
            {
                return new [] {
                                  FinancialRangeOption.Australia,
                                  FinancialRangeOption.Canada_Government,
                                  FinancialRangeOption.Canada_Corporation,
                                  FinancialRangeOption.Custom};
            }
        }

        public DateTime SelectedStartDate { get; set; }

        public FinancialRangeOption SelectedFinancialRangeOption { get; set; }

        public bool SetValues(DateTime startDate, FinancialRangeOption selectedFinancialRangeOption)
        {
            if (!IsValidDate(startDate))
            {
                return false;
            }
            
            SelectedStartDate = startDate;
            SelectedFinancialRangeOption = selectedFinancialRangeOption;

            return true;
        }

        public bool IsValidDate(DateTime startDate)
        {
            // The lower bound is strict, so exactly 1 January 1753 fails here, while the view
            // model's check accepts it. The upper bound compares against the local clock including
            // time of day.
            return startDate > (DateTime)SqlDateTime.MinValue && startDate <= DateTime.Now;
        }


        /// <summary>
        /// With Australia or Canada_Government, year 1 builds year 0, which DateTime rejects with
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DateTime GetStartDate(FinancialRangeOption option, int year)
        {
            // Custom has no case, so it returns the current date and time unchanged.
            var result = DateTime.Now;
            switch (option)
            {
                case FinancialRangeOption.Australia:
                    // Example: year 2024 gives 1 July 2023, so the year is the one in which the
                    // financial year ends.
                    result = new DateTime(year - 1, 7, 1);
                    break;
                case FinancialRangeOption.Canada_Government:
                    // Example: year 2024 gives 1 April 2023.
                    result = new DateTime(year - 1, 4, 1);
                    break;
                case FinancialRangeOption.Canada_Corporation:
                    // Example: year 2024 gives 1 January 2024; here the year is the calendar year
                    // itself.
                    result = new DateTime(year, 1, 1);
                    break;
            }

            return result;
        }
    }
}
