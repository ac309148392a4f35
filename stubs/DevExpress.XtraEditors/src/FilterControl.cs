// Stand-in for DevExpress.XtraEditors.FilterControl (a filter editor for a grid) and
// DevExpress.XtraEditors.Filtering.IFilteredComponent (what it filters): the filter is typed as a
// criteria string, and ApplyFilter hands it, parsed, to the source control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A control whose rows a filter control filters (a grid).</summary>
    public interface IFilteredComponent
    {
        CriteriaOperator RowCriteria { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class FilterControl : Control
    {
        private readonly TextBox box;
        private object sourceControl;

        public FilterControl()
        {
            box = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            box.TextChanged += delegate { OnFilterChanged(); };
            Controls.Add(box);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        /// <summary>The control the filter applies to; a filter it already has is shown.</summary>
        public object SourceControl
        {
            get { return sourceControl; }
            set
            {
                sourceControl = value;
                var filtered = value as IFilteredComponent;
                if (filtered != null && !ReferenceEquals(filtered.RowCriteria, null)) FilterCriteria = filtered.RowCriteria;
            }
        }

        public bool ShowOperandTypeIcon { get; set; }

        [DefaultValue("")]
        public string FilterString
        {
            get { return box.Text.Trim(); }
            set { box.Text = value ?? string.Empty; }
        }

        /// <summary>The filter parsed; null when it is empty.</summary>
        [Browsable(false)]
        public CriteriaOperator FilterCriteria
        {
            get { return FilterString.Length == 0 ? null : CriteriaOperator.Parse(FilterString); }
            set { FilterString = ReferenceEquals(value, null) ? string.Empty : value.ToString(); }
        }

        public event EventHandler FilterChanged;

        protected virtual void OnFilterChanged()
        {
            var handler = FilterChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>Gives the filter to the source control.</summary>
        public void ApplyFilter()
        {
            var filtered = sourceControl as IFilteredComponent;
            if (filtered != null) filtered.RowCriteria = FilterCriteria;
        }
    }
}
