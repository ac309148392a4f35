// Stand-in for the view-info classes of DevExpress.XtraPivotGrid (.Data and .ViewInfo) that a
// pivot grid subclass overrides: the grid's data object makes its view info, which makes one
// header view info per area and one per field header there; a header says whether it carries a
// collapse button. The plain grid builds its field header buttons from them.
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid.ViewInfo;

namespace DevExpress.XtraPivotGrid.Data
{
    /// <summary>A field as the view infos see it.</summary>
    public class PivotFieldItem
    {
        internal PivotFieldItem(PivotGridField field)
        {
            Field = field;
        }

        internal PivotGridField Field { get; private set; }

        public PivotGridFieldOptions Options
        {
            get { return Field.Options; }
        }
    }

    public class PivotGridViewInfoData
    {
        private PivotGridViewInfo viewInfo;

        public PivotGridViewInfoData(IViewInfoControl control)
        {
            Control = (PivotGridControl)control;
        }

        internal PivotGridControl Control { get; private set; }

        internal PivotGridViewInfo ViewInfo
        {
            get { return viewInfo ?? (viewInfo = CreateViewInfo()); }
        }

        protected virtual PivotGridViewInfo CreateViewInfo()
        {
            return new PivotGridViewInfo(this);
        }
    }
}

namespace DevExpress.XtraPivotGrid.ViewInfo
{
    /// <summary>The control a pivot grid's view infos belong to.</summary>
    public interface IViewInfoControl { }

    public class PivotGridViewInfo
    {
        public PivotGridViewInfo(PivotGridViewInfoData data)
        {
            Data = data;
        }

        internal PivotGridViewInfoData Data { get; private set; }

        /// <summary>The header view infos of the four areas, in PivotArea order.</summary>
        internal List<PivotHeadersViewInfoBase> CreateHeaders()
        {
            return Enumerable.Range(0, 4).Select(CreateHeadersViewInfo).ToList();
        }

        protected virtual PivotHeadersViewInfoBase CreateHeadersViewInfo(int i)
        {
            return new PivotHeadersViewInfo(this, (PivotArea)i);
        }
    }

    public abstract class PivotHeadersViewInfoBase
    {
        protected PivotHeadersViewInfoBase(PivotGridViewInfo viewInfo, PivotArea area)
        {
            ViewInfo = viewInfo;
            Area = area;
        }

        public PivotGridViewInfo ViewInfo { get; private set; }
        public PivotArea Area { get; private set; }

        /// <summary>One header per visible field of the area, in area order.</summary>
        internal List<PivotHeaderViewInfoBase> CreateItems()
        {
            return ViewInfo.Data.Control.FieldsOf(Area).Select(f => CreateHeaderViewInfo(new PivotFieldItem(f))).ToList();
        }

        protected abstract PivotHeaderViewInfoBase CreateHeaderViewInfo(PivotFieldItem field);
    }

    public class PivotHeadersViewInfo : PivotHeadersViewInfoBase
    {
        public PivotHeadersViewInfo(PivotGridViewInfo viewInfo, PivotArea area) : base(viewInfo, area) { }

        protected override PivotHeaderViewInfoBase CreateHeaderViewInfo(PivotFieldItem field)
        {
            return new PivotHeaderViewInfo(ViewInfo, field);
        }
    }

    public abstract class PivotHeaderViewInfoBase
    {
        protected PivotHeaderViewInfoBase(PivotGridViewInfo viewInfo, PivotFieldItem field)
        {
            ViewInfo = viewInfo;
            Field = field;
        }

        public PivotGridViewInfo ViewInfo { get; private set; }
        public PivotFieldItem Field { get; private set; }

        /// <summary>A row or column field with fields after it can collapse them, unless its
        /// options forbid it.</summary>
        protected virtual bool AddCollapseButton
        {
            get
            {
                var pivotField = Field.Field;
                if (pivotField.Options.AllowExpand == DefaultBoolean.False) return false;
                if (pivotField.Area != PivotArea.RowArea && pivotField.Area != PivotArea.ColumnArea) return false;
                return ViewInfo.Data.Control.FieldsOf(pivotField.Area).LastOrDefault() != pivotField;
            }
        }

        internal bool HasCollapseButton
        {
            get { return AddCollapseButton; }
        }
    }

    public class PivotHeaderViewInfo : PivotHeaderViewInfoBase
    {
        public PivotHeaderViewInfo(PivotGridViewInfo viewInfo, PivotFieldItem field) : base(viewInfo, field) { }
    }
}
