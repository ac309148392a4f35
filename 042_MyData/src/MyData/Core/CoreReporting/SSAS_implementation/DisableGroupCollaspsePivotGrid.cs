/*
 * Pivot grid that prints without filter, data or column headers and gives no collapse button to
 * any field whose Options.AllowExpand is False. The header change comes through a chain of
 * overridden factories. CreateData returns custom view-info data, whose CreateViewInfo returns a
 * custom view info. That view info's per-area headers create header view infos that override
 * AddCollapseButton. When such a field is moved to another area, it is expanded fully.
 */
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid.ViewInfo;

namespace MyData.Core.CoreReporting.SSAS_implementation
{
    public class DisableGroupCollaspsePivotGrid : PivotGridControl
    {
        public DisableGroupCollaspsePivotGrid()
            : base()
        {
            OptionsPrint.PrintFilterHeaders = DevExpress.Utils.DefaultBoolean.False;
            OptionsPrint.PrintDataHeaders = DevExpress.Utils.DefaultBoolean.False;
            OptionsPrint.PrintColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
        }

        protected override PivotGridViewInfoData CreateData()
        {
            return new MyPivotGridViewInfoData(this);
        }

        protected override void RaiseFieldAreaChanged(PivotGridField field)
        {
            // The base call runs first, so the area change is raised before the field is expanded.
            base.RaiseFieldAreaChanged(field);

            if (field.Options.AllowExpand == DevExpress.Utils.DefaultBoolean.False)
            {
                // This field's header has no collapse button, so expanding all its values keeps
                // none of them collapsed after the move.
                field.ExpandAll();
            }
        }

        private class MyPivotGridViewInfoData : PivotGridViewInfoData
        {
            public MyPivotGridViewInfoData(IViewInfoControl control)
                : base(control)
            {
            }

            protected override PivotGridViewInfo CreateViewInfo()
            {
                return new MyPivotGridViewInfo(this);
            }

            private class MyPivotGridViewInfo : PivotGridViewInfo
            {
                public MyPivotGridViewInfo(PivotGridViewInfoData data)
                    : base(data)
                {
                }

                protected override PivotHeadersViewInfoBase CreateHeadersViewInfo(int i)
                {
                    // The header index i is cast directly to PivotArea, so the headers of each
                    // area get the custom header view infos.
                    return new MyPivotHeadersViewInfo(this, (PivotArea)i);
                }

                private class MyPivotHeadersViewInfo : PivotHeadersViewInfo
                {
                    public MyPivotHeadersViewInfo(PivotGridViewInfo viewInfo, PivotArea area)
                        : base(viewInfo, area)
                    {
                    }

                    protected override PivotHeaderViewInfoBase CreateHeaderViewInfo(PivotFieldItem field)
                    {
                        return new MyPivotHeaderViewInfo(ViewInfo, field);
                    }

                    private class MyPivotHeaderViewInfo : PivotHeaderViewInfo
                    {
                        public MyPivotHeaderViewInfo(PivotGridViewInfo viewInfo, PivotFieldItem field)
                            : base(viewInfo, field)
                        {
                        }

                        protected override bool AddCollapseButton
                        {
                            get
                            {
                                // Fields with AllowExpand False get no button, and every other
                                // field keeps the default decision.
                                if (Field.Options.AllowExpand == DevExpress.Utils.DefaultBoolean.False)
                                {
                                    return false;
                                }
                                return base.AddCollapseButton;
                            }
                        }
                    }
                }
            }
        }
    }
}
