namespace MyData.Components.ValuationPatterns.Views.DegradationCurveViewer {
    partial class DegradationCurveUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView1 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView2 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView3 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView4 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView5 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView6 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView7 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView8 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle4 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram5 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineAreaSeriesView splineAreaSeriesView1 = new DevExpress.XtraCharts.SplineAreaSeriesView();
            DevExpress.XtraCharts.SplineAreaSeriesView splineAreaSeriesView2 = new DevExpress.XtraCharts.SplineAreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle5 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.XYDiagram xyDiagram6 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView9 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView10 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle6 = new DevExpress.XtraCharts.ChartTitle();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageWDVRUL = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonSwapRULWDV = new DevExpress.XtraEditors.SimpleButton();
            this.chartControlRULWDV = new DevExpress.XtraCharts.ChartControl();
            this.simpleButtonSwapWDVRUL = new DevExpress.XtraEditors.SimpleButton();
            this.chartControlWDVRUL = new DevExpress.XtraCharts.ChartControl();
            this.xtraTabPageRULSPI = new DevExpress.XtraTab.XtraTabPage();
            this.chartControlSPIRUL = new DevExpress.XtraCharts.ChartControl();
            this.simpleButtonSwapSPIRUL = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSwapRULSPI = new DevExpress.XtraEditors.SimpleButton();
            this.chartControlRULSPI = new DevExpress.XtraCharts.ChartControl();
            this.xtraTabPageWDVSPI = new DevExpress.XtraTab.XtraTabPage();
            this.chartControlSPIWDV = new DevExpress.XtraCharts.ChartControl();
            this.simpleButtonSwapSPIWDV = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSwapWDVSPI = new DevExpress.XtraEditors.SimpleButton();
            this.chartControlWDVSPI = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageWDVRUL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlRULWDV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlWDVRUL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView4)).BeginInit();
            this.xtraTabPageRULSPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlSPIRUL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlRULSPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView8)).BeginInit();
            this.xtraTabPageWDVSPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlSPIWDV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineAreaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineAreaSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlWDVSPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView10)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.MultiLine = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageWDVRUL;
            this.xtraTabControl.Size = new System.Drawing.Size(500, 403);
            this.xtraTabControl.TabIndex = 2;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWDVRUL,
            this.xtraTabPageRULSPI,
            this.xtraTabPageWDVSPI});
            // 
            // xtraTabPageWDVRUL
            // 
            this.xtraTabPageWDVRUL.Controls.Add(this.simpleButtonSwapRULWDV);
            this.xtraTabPageWDVRUL.Controls.Add(this.simpleButtonSwapWDVRUL);
            this.xtraTabPageWDVRUL.Controls.Add(this.chartControlWDVRUL);
            this.xtraTabPageWDVRUL.Controls.Add(this.chartControlRULWDV);
            this.xtraTabPageWDVRUL.Name = "xtraTabPageWDVRUL";
            this.xtraTabPageWDVRUL.Size = new System.Drawing.Size(494, 375);
            this.xtraTabPageWDVRUL.Text = "WDV / RUL";
            // 
            // simpleButtonSwapRULWDV
            // 
            this.simpleButtonSwapRULWDV.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonSwapRULWDV.Name = "simpleButtonSwapRULWDV";
            this.simpleButtonSwapRULWDV.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSwapRULWDV.TabIndex = 6;
            this.simpleButtonSwapRULWDV.Text = "Swap Axis";
            this.simpleButtonSwapRULWDV.Visible = false;
            this.simpleButtonSwapRULWDV.Click += new System.EventHandler(this.simpleButtonSwapRULWDV_Click);
            // 
            // chartControlRULWDV
            // 
            this.chartControlRULWDV.AppearanceNameSerializable = "Light";
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.Title.Text = "Written Down Value (%)";
            xyDiagram1.AxisX.Title.Visible = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.VisualRange.Auto = false;
            xyDiagram1.AxisX.VisualRange.AutoSideMargins = false;
            xyDiagram1.AxisX.VisualRange.MaxValueSerializable = "100";
            xyDiagram1.AxisX.VisualRange.MinValueSerializable = "0";
            xyDiagram1.AxisX.VisualRange.SideMarginsValue = 0D;
            xyDiagram1.AxisX.WholeRange.Auto = false;
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisX.WholeRange.MaxValueSerializable = "100";
            xyDiagram1.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram1.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram1.AxisY.Title.Text = "Remaining Useful Life (%)";
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.WholeRange.Auto = false;
            xyDiagram1.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "100";
            xyDiagram1.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram1.AxisY.WholeRange.SideMarginsValue = 0D;
            xyDiagram1.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            this.chartControlRULWDV.Diagram = xyDiagram1;
            this.chartControlRULWDV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlRULWDV.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControlRULWDV.Legend.Visible = false;
            this.chartControlRULWDV.Location = new System.Drawing.Point(0, 0);
            this.chartControlRULWDV.Name = "chartControlRULWDV";
            this.chartControlRULWDV.PaletteName = "Nature Colors";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.Name = "WDV/RUL";
            areaSeriesView1.MarkerOptions.Size = 8;
            areaSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.View = areaSeriesView1;
            this.chartControlRULWDV.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chartControlRULWDV.SeriesTemplate.View = areaSeriesView2;
            this.chartControlRULWDV.Size = new System.Drawing.Size(494, 375);
            this.chartControlRULWDV.TabIndex = 5;
            chartTitle1.Text = "Consumption Matrix";
            this.chartControlRULWDV.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            this.chartControlRULWDV.Visible = false;
            // 
            // simpleButtonSwapWDVRUL
            // 
            this.simpleButtonSwapWDVRUL.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonSwapWDVRUL.Name = "simpleButtonSwapWDVRUL";
            this.simpleButtonSwapWDVRUL.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSwapWDVRUL.TabIndex = 2;
            this.simpleButtonSwapWDVRUL.Text = "Swap Axis";
            this.simpleButtonSwapWDVRUL.Click += new System.EventHandler(this.simpleButtonSwapWDVRUL_Click);
            // 
            // chartControlWDVRUL
            // 
            this.chartControlWDVRUL.AppearanceNameSerializable = "Light";
            xyDiagram2.AxisX.Reverse = true;
            xyDiagram2.AxisX.Title.Text = "Remaining Useful Life (%)";
            xyDiagram2.AxisX.Title.Visible = true;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.VisualRange.Auto = false;
            xyDiagram2.AxisX.VisualRange.AutoSideMargins = false;
            xyDiagram2.AxisX.VisualRange.MaxValueSerializable = "100";
            xyDiagram2.AxisX.VisualRange.MinValueSerializable = "0";
            xyDiagram2.AxisX.VisualRange.SideMarginsValue = 0D;
            xyDiagram2.AxisX.WholeRange.Auto = false;
            xyDiagram2.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisX.WholeRange.MaxValueSerializable = "100";
            xyDiagram2.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram2.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram2.AxisY.Title.Text = "Written Down Value (%)";
            xyDiagram2.AxisY.Title.Visible = true;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.VisualRange.Auto = false;
            xyDiagram2.AxisY.VisualRange.AutoSideMargins = false;
            xyDiagram2.AxisY.VisualRange.MaxValueSerializable = "100";
            xyDiagram2.AxisY.VisualRange.MinValueSerializable = "0";
            xyDiagram2.AxisY.VisualRange.SideMarginsValue = 0D;
            xyDiagram2.AxisY.WholeRange.Auto = false;
            xyDiagram2.AxisY.WholeRange.AutoSideMargins = true;
            xyDiagram2.AxisY.WholeRange.MaxValueSerializable = "100";
            xyDiagram2.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram2.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            this.chartControlWDVRUL.Diagram = xyDiagram2;
            this.chartControlWDVRUL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlWDVRUL.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControlWDVRUL.Legend.Visible = false;
            this.chartControlWDVRUL.Location = new System.Drawing.Point(0, 0);
            this.chartControlWDVRUL.Name = "chartControlWDVRUL";
            this.chartControlWDVRUL.PaletteName = "Nature Colors";
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.Name = "WDV/RUL";
            areaSeriesView3.MarkerOptions.Size = 8;
            areaSeriesView3.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.View = areaSeriesView3;
            this.chartControlWDVRUL.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            this.chartControlWDVRUL.SeriesTemplate.View = areaSeriesView4;
            this.chartControlWDVRUL.Size = new System.Drawing.Size(494, 375);
            this.chartControlWDVRUL.TabIndex = 1;
            chartTitle2.Text = "Consumption Matrix";
            this.chartControlWDVRUL.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            // 
            // xtraTabPageRULSPI
            // 
            this.xtraTabPageRULSPI.Controls.Add(this.simpleButtonSwapSPIRUL);
            this.xtraTabPageRULSPI.Controls.Add(this.simpleButtonSwapRULSPI);
            this.xtraTabPageRULSPI.Controls.Add(this.chartControlSPIRUL);
            this.xtraTabPageRULSPI.Controls.Add(this.chartControlRULSPI);
            this.xtraTabPageRULSPI.Name = "xtraTabPageRULSPI";
            this.xtraTabPageRULSPI.Size = new System.Drawing.Size(494, 375);
            this.xtraTabPageRULSPI.Text = "RUL / SPI";
            // 
            // chartControlSPIRUL
            // 
            this.chartControlSPIRUL.AppearanceNameSerializable = "Light";
            xyDiagram3.AxisX.Reverse = true;
            xyDiagram3.AxisX.Title.Text = "Remaining Useful Life (%)";
            xyDiagram3.AxisX.Title.Visible = true;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.Auto = false;
            xyDiagram3.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisX.WholeRange.MaxValueSerializable = "100";
            xyDiagram3.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram3.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram3.AxisY.Reverse = true;
            xyDiagram3.AxisY.Title.Text = "Service Potential";
            xyDiagram3.AxisY.Title.Visible = true;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisY.WholeRange.SideMarginsValue = 0D;
            xyDiagram3.DefaultPane.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(219)))), ((int)(((byte)(243)))));
            xyDiagram3.DefaultPane.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            xyDiagram3.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            this.chartControlSPIRUL.Diagram = xyDiagram3;
            this.chartControlSPIRUL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlSPIRUL.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControlSPIRUL.Legend.Visible = false;
            this.chartControlSPIRUL.Location = new System.Drawing.Point(0, 0);
            this.chartControlSPIRUL.Name = "chartControlSPIRUL";
            this.chartControlSPIRUL.PaletteName = "In A Fog";
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series3.Name = "WDV/RUL";
            areaSeriesView5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            areaSeriesView5.MarkerOptions.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            areaSeriesView5.MarkerOptions.Color = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(219)))), ((int)(((byte)(243)))));
            areaSeriesView5.MarkerOptions.Size = 8;
            areaSeriesView5.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            series3.View = areaSeriesView5;
            this.chartControlSPIRUL.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series3};
            this.chartControlSPIRUL.SeriesTemplate.View = areaSeriesView6;
            this.chartControlSPIRUL.Size = new System.Drawing.Size(494, 375);
            this.chartControlSPIRUL.TabIndex = 5;
            chartTitle3.Text = "Consumption Matrix";
            this.chartControlSPIRUL.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle3});
            this.chartControlSPIRUL.Visible = false;
            // 
            // simpleButtonSwapSPIRUL
            // 
            this.simpleButtonSwapSPIRUL.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonSwapSPIRUL.Name = "simpleButtonSwapSPIRUL";
            this.simpleButtonSwapSPIRUL.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSwapSPIRUL.TabIndex = 4;
            this.simpleButtonSwapSPIRUL.Text = "Swap Axis";
            this.simpleButtonSwapSPIRUL.Visible = false;
            this.simpleButtonSwapSPIRUL.Click += new System.EventHandler(this.simpleButtonSwapSPIRUL_Click);
            // 
            // simpleButtonSwapRULSPI
            // 
            this.simpleButtonSwapRULSPI.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonSwapRULSPI.Name = "simpleButtonSwapRULSPI";
            this.simpleButtonSwapRULSPI.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSwapRULSPI.TabIndex = 3;
            this.simpleButtonSwapRULSPI.Text = "Swap Axis";
            this.simpleButtonSwapRULSPI.Click += new System.EventHandler(this.simpleButtonSwapRULSPI_Click);
            // 
            // chartControlRULSPI
            // 
            this.chartControlRULSPI.AppearanceNameSerializable = "Light";
            xyDiagram4.AxisX.Title.Text = "Service Potential";
            xyDiagram4.AxisX.Title.Visible = true;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram4.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram4.AxisY.Title.Text = "Remaining Useful Life (%)";
            xyDiagram4.AxisY.Title.Visible = true;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.WholeRange.Auto = false;
            xyDiagram4.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram4.AxisY.WholeRange.MaxValueSerializable = "100";
            xyDiagram4.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram4.AxisY.WholeRange.SideMarginsValue = 0D;
            this.chartControlRULSPI.Diagram = xyDiagram4;
            this.chartControlRULSPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlRULSPI.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControlRULSPI.Legend.Visible = false;
            this.chartControlRULSPI.Location = new System.Drawing.Point(0, 0);
            this.chartControlRULSPI.Name = "chartControlRULSPI";
            this.chartControlRULSPI.PaletteName = "In A Fog";
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series4.Name = "SPI/RUL";
            areaSeriesView7.MarkerOptions.Size = 8;
            areaSeriesView7.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            series4.View = areaSeriesView7;
            this.chartControlRULSPI.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series4};
            this.chartControlRULSPI.SeriesTemplate.View = areaSeriesView8;
            this.chartControlRULSPI.Size = new System.Drawing.Size(494, 375);
            this.chartControlRULSPI.TabIndex = 2;
            chartTitle4.Text = "Consumption Matrix";
            this.chartControlRULSPI.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle4});
            // 
            // xtraTabPageWDVSPI
            // 
            this.xtraTabPageWDVSPI.Controls.Add(this.simpleButtonSwapSPIWDV);
            this.xtraTabPageWDVSPI.Controls.Add(this.simpleButtonSwapWDVSPI);
            this.xtraTabPageWDVSPI.Controls.Add(this.chartControlSPIWDV);
            this.xtraTabPageWDVSPI.Controls.Add(this.chartControlWDVSPI);
            this.xtraTabPageWDVSPI.Name = "xtraTabPageWDVSPI";
            this.xtraTabPageWDVSPI.Size = new System.Drawing.Size(494, 375);
            this.xtraTabPageWDVSPI.Text = "WDV / SPI";
            // 
            // chartControlSPIWDV
            // 
            this.chartControlSPIWDV.AppearanceNameSerializable = "Light";
            this.chartControlSPIWDV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            xyDiagram5.AxisX.Reverse = true;
            xyDiagram5.AxisX.Title.Text = "Written Down Value (%)";
            xyDiagram5.AxisX.Title.Visible = true;
            xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram5.AxisX.VisualRange.Auto = false;
            xyDiagram5.AxisX.VisualRange.AutoSideMargins = false;
            xyDiagram5.AxisX.VisualRange.MaxValueSerializable = "100";
            xyDiagram5.AxisX.VisualRange.MinValueSerializable = "0";
            xyDiagram5.AxisX.VisualRange.SideMarginsValue = 0D;
            xyDiagram5.AxisX.WholeRange.Auto = false;
            xyDiagram5.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram5.AxisX.WholeRange.MaxValueSerializable = "100";
            xyDiagram5.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram5.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram5.AxisY.Reverse = true;
            xyDiagram5.AxisY.Title.Text = "Service Potential";
            xyDiagram5.AxisY.Title.Visible = true;
            xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram5.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram5.AxisY.WholeRange.SideMarginsValue = 0D;
            xyDiagram5.DefaultPane.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(212)))), ((int)(((byte)(191)))));
            xyDiagram5.DefaultPane.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            xyDiagram5.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            this.chartControlSPIWDV.Diagram = xyDiagram5;
            this.chartControlSPIWDV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlSPIWDV.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControlSPIWDV.Legend.Visible = false;
            this.chartControlSPIWDV.Location = new System.Drawing.Point(0, 0);
            this.chartControlSPIWDV.Name = "chartControlSPIWDV";
            this.chartControlSPIWDV.PaletteName = "Foundry";
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series5.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series5.Name = "WDV/RUL";
            splineAreaSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            splineAreaSeriesView1.MarkerOptions.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            splineAreaSeriesView1.MarkerOptions.Color = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(212)))), ((int)(((byte)(191)))));
            splineAreaSeriesView1.MarkerOptions.Size = 8;
            splineAreaSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            series5.View = splineAreaSeriesView1;
            this.chartControlSPIWDV.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series5};
            this.chartControlSPIWDV.SeriesTemplate.View = splineAreaSeriesView2;
            this.chartControlSPIWDV.Size = new System.Drawing.Size(494, 375);
            this.chartControlSPIWDV.TabIndex = 6;
            chartTitle5.Text = "Consumption Matrix";
            this.chartControlSPIWDV.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle5});
            this.chartControlSPIWDV.Visible = false;
            // 
            // simpleButtonSwapSPIWDV
            // 
            this.simpleButtonSwapSPIWDV.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonSwapSPIWDV.Name = "simpleButtonSwapSPIWDV";
            this.simpleButtonSwapSPIWDV.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSwapSPIWDV.TabIndex = 5;
            this.simpleButtonSwapSPIWDV.Text = "Swap Axis";
            this.simpleButtonSwapSPIWDV.Visible = false;
            this.simpleButtonSwapSPIWDV.Click += new System.EventHandler(this.simpleButtonSwapSPIWDV_Click);
            // 
            // simpleButtonSwapWDVSPI
            // 
            this.simpleButtonSwapWDVSPI.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonSwapWDVSPI.Name = "simpleButtonSwapWDVSPI";
            this.simpleButtonSwapWDVSPI.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSwapWDVSPI.TabIndex = 3;
            this.simpleButtonSwapWDVSPI.Text = "Swap Axis";
            this.simpleButtonSwapWDVSPI.Click += new System.EventHandler(this.simpleButtonSwapWDVSPI_Click);
            // 
            // chartControlWDVSPI
            // 
            this.chartControlWDVSPI.AppearanceNameSerializable = "Light";
            xyDiagram6.AxisX.Title.Text = "Service Potential";
            xyDiagram6.AxisX.Title.Visible = true;
            xyDiagram6.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram6.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram6.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram6.AxisY.Title.Text = "Written Down Value (%)";
            xyDiagram6.AxisY.Title.Visible = true;
            xyDiagram6.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram6.AxisY.VisualRange.Auto = false;
            xyDiagram6.AxisY.VisualRange.AutoSideMargins = false;
            xyDiagram6.AxisY.VisualRange.MaxValueSerializable = "100";
            xyDiagram6.AxisY.VisualRange.MinValueSerializable = "0";
            xyDiagram6.AxisY.VisualRange.SideMarginsValue = 0D;
            xyDiagram6.AxisY.WholeRange.Auto = false;
            xyDiagram6.AxisY.WholeRange.AutoSideMargins = true;
            xyDiagram6.AxisY.WholeRange.MaxValueSerializable = "100";
            xyDiagram6.AxisY.WholeRange.MinValueSerializable = "0";
            this.chartControlWDVSPI.Diagram = xyDiagram6;
            this.chartControlWDVSPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlWDVSPI.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControlWDVSPI.Legend.Visible = false;
            this.chartControlWDVSPI.Location = new System.Drawing.Point(0, 0);
            this.chartControlWDVSPI.Name = "chartControlWDVSPI";
            this.chartControlWDVSPI.PaletteName = "Foundry";
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series6.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series6.Name = "WDV / SPI";
            areaSeriesView9.MarkerOptions.Size = 8;
            areaSeriesView9.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            series6.View = areaSeriesView9;
            this.chartControlWDVSPI.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series6};
            this.chartControlWDVSPI.SeriesTemplate.View = areaSeriesView10;
            this.chartControlWDVSPI.Size = new System.Drawing.Size(494, 375);
            this.chartControlWDVSPI.TabIndex = 2;
            chartTitle6.Text = "Consumption Matrix";
            this.chartControlWDVSPI.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle6});
            // 
            // DegradationCurveUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Name = "DegradationCurveUserControl";
            this.Size = new System.Drawing.Size(500, 403);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageWDVRUL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlRULWDV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlWDVRUL)).EndInit();
            this.xtraTabPageRULSPI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlSPIRUL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlRULSPI)).EndInit();
            this.xtraTabPageWDVSPI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineAreaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineAreaSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlSPIWDV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlWDVSPI)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWDVRUL;
        private DevExpress.XtraCharts.ChartControl chartControlWDVRUL;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRULSPI;
        private DevExpress.XtraCharts.ChartControl chartControlRULSPI;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWDVSPI;
        private DevExpress.XtraCharts.ChartControl chartControlWDVSPI;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSwapWDVRUL;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSwapRULSPI;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSwapWDVSPI;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSwapRULWDV;
        private DevExpress.XtraCharts.ChartControl chartControlRULWDV;
        private DevExpress.XtraCharts.ChartControl chartControlSPIRUL;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSwapSPIRUL;
        private DevExpress.XtraCharts.ChartControl chartControlSPIWDV;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSwapSPIWDV;
    }
}
