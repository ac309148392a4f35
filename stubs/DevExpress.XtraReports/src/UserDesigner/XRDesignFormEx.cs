// Stand-in for DevExpress.XtraReports.UserDesigner.XRDesignFormEx: the report designer window,
// here plain: a tool bar of the file commands that are visible, the design panel, and a field
// list of the open report's data source in a dock panel.
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>The data fields of the open report, as a tree of lists and their fields.</summary>
    public class XRDesignFieldList : TreeView
    {
        private SortOrder sortOrder;

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                Sorted = value != SortOrder.None;
                if (Sorted) Sort();
            }
        }

        internal void ShowFields(XtraReport report)
        {
            Nodes.Clear();
            if (report == null || report.DataSource == null) return;
            var dataSet = report.DataSource as DataSet;
            if (dataSet != null)
            {
                foreach (DataTable table in dataSet.Tables)
                {
                    var tableNode = Nodes.Add(table.TableName);
                    foreach (DataColumn column in table.Columns) tableNode.Nodes.Add(column.ColumnName);
                    foreach (DataRelation relation in table.ChildRelations) tableNode.Nodes.Add(relation.RelationName);
                }
                return;
            }
            var listNode = Nodes.Add(report.DataMember ?? report.DataSource.GetType().Name);
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(report.DataSource, report.DataMember ?? string.Empty)))
                listNode.Nodes.Add(property.Name);
        }
    }

    public class XRDesignDockManager
    {
        private readonly Hashtable panels = new Hashtable();

        internal void Add(DesignDockPanelType type, Panel panel)
        {
            panels[type] = panel;
        }

        public Panel this[DesignDockPanelType type]
        {
            // Only the field list panel is ever added, so any other panel type gives null here,
            // unlike the library's designer, which docks a panel for each type.
            get { return (Panel)panels[type]; }
        }
    }

    public class XRDesignFormEx : Form
    {
        private readonly ToolStrip commands;
        private readonly XRDesignFieldList fieldList;

        public XRDesignFormEx()
        {
            Text = "Report Designer";
            Width = 900;
            Height = 650;
            DesignPanel = new XRDesignPanel { Dock = DockStyle.Fill };
            fieldList = new XRDesignFieldList { Dock = DockStyle.Fill };
            var container = new Panel { Dock = DockStyle.Fill };
            container.Controls.Add(fieldList);
            var fieldPanel = new Panel { Dock = DockStyle.Left, Width = 200 };
            fieldPanel.Controls.Add(container);
            DesignDockManager = new XRDesignDockManager();
            DesignDockManager.Add(DesignDockPanelType.FieldList, fieldPanel);
            commands = new ToolStrip { Dock = DockStyle.Top };
            AddCommand("New", ReportCommand.NewReport);
            AddCommand("Open...", ReportCommand.OpenFile);
            AddCommand("Save", ReportCommand.SaveFile);
            AddCommand("Save As...", ReportCommand.SaveFileAs);
            var close = new ToolStripButton("Close");
            close.Click += (s, e) => Close();
            commands.Items.Add(close);
            Controls.Add(DesignPanel);
            Controls.Add(fieldPanel);
            Controls.Add(commands);
            DesignPanel.ReportChanged += (s, e) => Refresh(DesignPanel.Report);
        }

        public XRDesignPanel DesignPanel { get; private set; }
        public XRDesignDockManager DesignDockManager { get; private set; }

        private void AddCommand(string caption, ReportCommand command)
        {
            var button = new ToolStripButton(caption) { Tag = command };
            button.Click += (s, e) => DesignPanel.ExecCommand(command);
            commands.Items.Add(button);
        }

        private void Refresh(XtraReport report)
        {
            Text = report == null ? "Report Designer" : "Report Designer - " + report.DisplayName;
            fieldList.ShowFields(report);
            foreach (var button in commands.Items.OfType<ToolStripButton>().Where(b => b.Tag is ReportCommand))
                button.Available = DesignPanel.GetCommandVisibility((ReportCommand)button.Tag) != CommandVisibility.None;
        }
    }
}
