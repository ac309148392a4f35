/*
 * Builds a landscape A4 report with a header subreport for the title, subtitle and logo and a body
 * subreport for the work list. The report customization type decides which body report is used.
 * The parameterless constructor fetches the resource descriptor from the toolkit and builds the
 * bands. The full constructor chains to it before it wires up the subreports, so the descriptor is
 * set before the switch reads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Cysalix.Common.ApplicationCustomization;
using MyData.Core.XtraReporting;
using MyData.MyWork.Entity.XPO;
using Cysalix.Common.Util;
using MyData.Util;

namespace MyData.MyWork.Reports.WorkReport
{
    public class XtraWorkStandardReport : XtraReport
    {
        readonly IApplicationResourceDescriptor _applicationResourceDescriptor;
        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;
        private PageFooterBand PageFooter;
        private XRSubreport subreportWork;
        private ReportHeaderBand ReportHeader;
        private XRSubreport subreportHeader;

        public XtraWorkStandardReport()
        {
            // The full constructor reads ReportCustomizationType from this field, so the component
            // must resolve to an IApplicationResourceDescriptor.
            _applicationResourceDescriptor = AppToolKit.GetInstance().GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor") as IApplicationResourceDescriptor;
            InitializeComponent();
        }

        /// <summary>
        /// handler must not be null. Only the Standard and AlmeRix customization types give the
        /// body subreport a source.
        /// </summary>
        public XtraWorkStandardReport(WorkReportHandlerBase handler, XPCollection sourceCollection, CriteriaOperator co, string logoFilePath)
            : this()
        {
            var reportTitle = handler.ReportTitle;
            var reportSubTitle = handler.SubTitle;
            var header = new XtraReportHeaderLandscape(reportTitle, reportSubTitle, logoFilePath);
            // The header is assigned before the switch, so it prints whatever the customization
            // type is.
            subreportHeader.ReportSource = header;
            switch (_applicationResourceDescriptor.ReportCustomizationType)
            {
                case ReportCustomizationType.Standard:
                    subreportWork.ReportSource = new XtraWorkReport(sourceCollection, co);                    
                    break;

                case ReportCustomizationType.AlmeRix:
                 
                     subreportWork.ReportSource = new XtraWorkReportLink(sourceCollection, co);                    
                     break;
            }         
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PageWidth 1169 and PageHeight 827 are A4 landscape in the report's default unit of
        /// hundredths of an inch. Margins run left, right, top, bottom in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.subreportWork = new DevExpress.XtraReports.UI.XRSubreport();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.subreportHeader = new DevExpress.XtraReports.UI.XRSubreport();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.subreportWork});
            this.Detail.Height = 23;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // subreportWork
            // 
            this.subreportWork.Location = new System.Drawing.Point(0, 0);
            this.subreportWork.Name = "subreportWork";
            this.subreportWork.Size = new System.Drawing.Size(1042, 23);
            // 
            // PageFooter
            // 
            this.PageFooter.Height = 30;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.subreportHeader});
            this.ReportHeader.Height = 23;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // subreportHeader
            // 
            this.subreportHeader.Location = new System.Drawing.Point(0, 0);
            this.subreportHeader.Name = "subreportHeader";
            this.subreportHeader.Size = new System.Drawing.Size(1042, 23);
            // 
            // XtraWorkStandardReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageFooter,
            this.ReportHeader});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(100, 30, 100, 100);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "8.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
