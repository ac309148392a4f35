/*
 * A bindable model for the SPI calculator, where the user edits a new written-down value or
 * accumulated depreciation against a replacement value. The SPI that value implies is computed on
 * each read from the valuation pattern and the residual percentage. Changing NewWDV raises change
 * notifications for the two values derived from it. Enterprise Library self-validation checks the
 * written-down value and the SPI. The results are exposed through IDataErrorInfo and the
 * DevExpress error interface for binding error providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Cysalix.Common.Util;
using Cysalix.Data.Entity.Validation;
using MyData.Components.ValuationPatterns.Data.Interfaces;

namespace MyData.Components.SPICalculator
{
    [HasSelfValidation]
    public class SPICalculatorViewModal : ISupportValidation, IDXDataErrorInfo, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged
    {
        private readonly SPICalculator _spiCalculator = new SPICalculator();

        private double _newWDV;
        public double NewWDV
        {
            get
            {
                return _newWDV;
            }
            set
            {
                // The equality check stops repeated notifications when a binding writes back the
                // same value.
                if (_newWDV != value)
                {
                    _newWDV = value;
                    FirePropertyChanged("NewWDV");
                    // AccDep and NewSPI are both derived from NewWDV, so bound controls must be
                    // told they changed too.
                    FirePropertyChanged("AccDep");
                    FirePropertyChanged("NewSPI");
                }
            }
        }

        public double RV { get; set; }

        public double AccDep
        {
            get
            {
                // Example: RV 1000 and NewWDV 600 give 400, and setting AccDep to 250 stores a
                // NewWDV of 750. RV raises no notification, so changing it does not refresh AccDep
                // in bound controls.
                return RV - _newWDV;
            }
            set
            {
                NewWDV = RV - value;
            }
        }

        public double NewSPI 
        {
            get 
            {
                return _spiCalculator.CalculateSPI(RV, NewWDV, ValuationPattern, ResidualPer);
            }
        }

        public void UseTargetWDV()
        {
            // Assigns through the property so the change notifications fire.
            NewWDV = _spiCalculator.CalculateTargetWDV(OriginalWDV, CapAddition, DisposalWDV);
        }

        public double OriginalWDV { get; set; }

        public double CapAddition { get; set; }

        public double DisposalWDV { get; set; }

        public double Residual { get; set; }
        
        public double ResidualPer { get; set; }

        public IValuationPattern ValuationPattern { get; set; }

        [SelfValidation(Ruleset = "NewWDV")]
        protected void ValidateWDV(ValidationResults results)
        {
            // Example: with Residual 100 and RV 1000, a NewWDV of 50 fails the first check and
            // 1200 fails the second, while 100 and 1000 themselves pass.
            if (NewWDV < Residual)
            {
                results.AddResult(new ValidationResult("Written down value cannot be less than residual value", this, "NewWDV", string.Empty, null));
            }

            if (NewWDV > RV)
            {
                results.AddResult(new ValidationResult("Written down value cannot be greater than replacement value", this, "NewWDV", string.Empty, null));
            }
        }

        [SelfValidation(Ruleset = "NewSPI")]
        protected void ValidateNewSPI(ValidationResults results)
        {
            if (double.IsNaN(NewSPI))
            {
                // Reported against NewWDV rather than NewSPI, so the error appears beside the
                // field the user edits.
                results.AddResult(new ValidationResult("New SPI is invalid.", this, "NewWDV", string.Empty, null));
            }
        }

        public bool IsValid
        {
            get { return SupportValidationHelper.IsValid<SPICalculatorViewModal>(this); }
        }

        public System.Collections.Generic.IEnumerable<string> ErrorMessages
        {
            get { return SupportValidationHelper.GetErrorMessages<SPICalculatorViewModal>(this); }
        }

        public void GetPropertyError(string propertyName, DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            info.ErrorText = SupportValidationHelper.GetPropertyError<SPICalculatorViewModal>(this, propertyName);
            // The type is Critical even when the error text is empty.
            info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
        }

        public void GetError(DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            info.ErrorText = Error;
        }

        public string this[string columnName]
        {
            get
            {
                return SupportValidationHelper.GetPropertyError<SPICalculatorViewModal>(this, columnName);
            }
        }

        public string Error
        {
            get
            {
                int errorCount = EnumerableHelper.Count(this.ErrorMessages);
                if (errorCount != 0)
                {
                    // Example: three messages give "There are 3 error(s)", while none gives an
                    // empty string, which bindings treat as no error.
                    return string.Format("There are {0} error(s)", errorCount);
                }
                return string.Empty;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected internal void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
