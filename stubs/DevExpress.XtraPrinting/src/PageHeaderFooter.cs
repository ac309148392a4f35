// Stand-in for DevExpress.XtraPrinting's page header and footer: the lines of text a printed or
// exported document carries above and below its rows.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public class PageArea
    {
        public PageArea()
        {
            Content = new List<string>();
            LineAlignment = BrickAlignment.Near;
        }

        public List<string> Content { get; private set; }
        public BrickAlignment LineAlignment { get; set; }
        public Font Font { get; set; }
    }

    public class PageHeaderArea : PageArea { }

    public class PageFooterArea : PageArea { }

    public class PageHeaderFooter
    {
        public PageHeaderFooter() : this(new PageHeaderArea(), new PageFooterArea()) { }

        public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer)
        {
            Header = header ?? new PageHeaderArea();
            Footer = footer ?? new PageFooterArea();
        }

        public PageHeaderArea Header { get; private set; }
        public PageFooterArea Footer { get; private set; }
    }
}
