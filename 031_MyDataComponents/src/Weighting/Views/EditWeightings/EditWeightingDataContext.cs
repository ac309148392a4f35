/*
 * Backs a weightings editor: when a weighted-average calculator is assigned, the parameter weight
 * rows for its form, result and parameter refs are fetched from the WeightingManager singleton.
 * Each row is then wrapped in a ParameterBO and placed in a bindable list. Editing a ParameterBO's
 * Weight writes straight to its row and raises change notifications on it and on its siblings'
 * percentages. Save and revert hand off to the manager only when some parameter differs from its
 * weight at load time. Metadata must be set before the calculator, since building the list and the
 * result description both read it.
 */
using System.ComponentModel;
using MyData.Components.Weighting.Data;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;

namespace MyData.Components.Weighting.Views.EditWeightings
{
    public class EditWeightingDataContext
    {
        /// <summary>
        /// Assigning a new instance through WeightingCalculator rebuilds Parameters.
        /// </summary>
        private WeigthedAverageCalculator weightingCalculator;

        
        public EditWeightingDataContext()
        {
            Parameters = new BindingList<ParameterBO>();
        }

        public IDataMetadata Metadata { get; set; }

        public WeigthedAverageCalculator WeightingCalculator
        {
            get { return weightingCalculator; }

            set
            {
                // A null assignment is ignored, so the previous calculator and its parameter list
                // stay in place.
                if (value == null)
                {
                    return;
                }

                // Reassigning the same instance does not reload, which keeps unsaved edits in the
                // existing ParameterBOs.
                if (value == weightingCalculator)
                {
                    return;
                }
                weightingCalculator = value;
                OnXmlWeightingChanged();
            }
        }

        private void OnXmlWeightingChanged()
        {
            Parameters.Clear();
            // Rows are requested by the calculator's form name, result ref and the keys of its
            // parameter ref map.
            var parameterWeightRows = WeightingManager.Instance.GetParameterWeightRows(WeightingCalculator.FormName,WeightingCalculator.ResultRef, WeightingCalculator.ParameterRefs.Keys);

            foreach (var parameterWeightRow in parameterWeightRows)
            {
                Parameters.Add(createParameterBO(parameterWeightRow));
            }
        }



        private ParameterBO createParameterBO(WeightingDataSet.ParameterWeightsRow row)
        {
            // Metadata supplies the display text for each parameter; a null Metadata here would
            // throw.
            var fieldItem = Metadata.GetFieldItem(row.ParameterRef);
            return new ParameterBO(fieldItem.Description, row, this);
        }

        public string ResultDescription
        {
            get { return Metadata.GetFieldItem(WeightingCalculator.ResultRef).Description; }

        }

        public BindingList<ParameterBO> Parameters { get; private set; }

        

        /// <summary>
        /// Checks each parameter and stops at the first changed one; an empty list reports no
        /// changes.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                foreach (var parameterBO in Parameters)
                {
                    if (parameterBO.HasChanges)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A plain sum of the current row weights, used as the denominator of every
        /// WeightAsPercentage.
        /// </summary>
        public double TotalWeight
        {
            get
            {
                double total = 0;
                foreach (var parameterBO in Parameters)
                {
                    total += parameterBO.Weight;
                }
                return total;
            }
        }

        /// <summary>
        /// Does nothing unless at least one parameter's weight differs from the value captured when
        /// it was created.
        /// </summary>
        public void SaveChanges()
        {
            if (!HasChanges)
            {
                return;
            }
            WeightingManager.Instance.SaveChanges();
        }

        public void RevertChanges()
        {
            if (!HasChanges)
            {
                return;
            }
            WeightingManager.Instance.RevertChanges();
        }

        /// <summary>
        /// Wraps one weight row for binding, holding the weight seen at construction so edits can
        /// be detected.
        /// </summary>
        public class ParameterBO : INotifyPropertyChanged
        {
            private readonly string parameterDescription;
            private readonly WeightingDataSet.ParameterWeightsRow row;
            private readonly EditWeightingDataContext dataContext;
            /// <summary>
            /// Captured once in the constructor; HasChanges compares against it.
            /// </summary>
            private readonly double originalWeight;


            public ParameterBO(string parameterDescription, WeightingDataSet.ParameterWeightsRow row, EditWeightingDataContext dataContext
                )
            {
                this.parameterDescription = parameterDescription;
                this.row = row;
                this.dataContext = dataContext;
                originalWeight = row.Weight;


            }

            public string ParameterDescription
            {
                get { return parameterDescription; }
            }

            public double Weight
            {
                get { return row.Weight;}
                set
                {
                    if (row.Weight == value)
                    {
                        return;
                    }
                    row.Weight = value;
                    OnWeightChanged();
                }
            }

            private void OnWeightChanged()
            {
                // A weight change also changes the total, so the percentage, active flag and
                // change flag are raised here. Every other parameter's percentage is raised in the
                // loop below.
                firePropertyChanged("Weight");
                firePropertyChanged("WeightAsPercentage");
                firePropertyChanged("IsActive");
                firePropertyChanged("HasChanges");
                foreach (var parameterBO in dataContext.Parameters)
                {
                    if (parameterBO != this)
                    {
                        parameterBO.firePropertyChanged("WeightAsPercentage");
                    }
                }
            }

            public double WeightAsPercentage
            {
                // With weights 1 and 3, the total is 4, giving 25 and 75. When every weight is 0,
                // this is 0/0 in double arithmetic, which gives NaN.
                get { return (Weight/dataContext.TotalWeight)*100; }
            }

            public bool IsActive
            {
                // A weight of zero or below counts as inactive.
                get { return Weight > 0; }

            }

            public bool HasChanges
            {
                // Setting the weight back to its original value clears the change flag.
                get { return originalWeight != row.Weight; }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private void firePropertyChanged(string name)
            {
                // The null check skips raising the event when nothing is subscribed.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }
    }
}
