// Stand-in for DevExpress.XtraReports.UserDesigner.XRDesignPanel: the designer's surface, here a
// plain tree of the open report's bands and controls beside a property grid to change them. Its
// commands go first to the handlers the code added (the last added is asked first); a command no
// handler takes does the plain thing (New opens a blank report, Open and Save ask for a file).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRDesignPanel : Panel
    {
        private readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        private readonly Dictionary<ReportCommand, CommandVisibility> visibility = new Dictionary<ReportCommand, CommandVisibility>();
        private readonly TreeView structure;
        private readonly PropertyGrid properties;

        public XRDesignPanel()
        {
            properties = new PropertyGrid { Dock = DockStyle.Right, Width = 300 };
            properties.PropertyValueChanged += (s, e) =>
            {
                ReportState = ReportState.Changed;
                ShowStructure();
            };
            structure = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            structure.AfterSelect += (s, e) => properties.SelectedObject = e.Node.Tag;
            Controls.Add(structure);
            Controls.Add(properties);
        }

        public XtraReport Report { get; private set; }
        public ReportState ReportState { get; set; }
        public ComponentVisibility ComponentVisibility { get; set; }

        /// <summary>Raised when another report is opened or the open one is closed.</summary>
        internal event EventHandler ReportChanged;

        public void AddCommandHandler(ICommandHandler handler)
        {
            handlers.Insert(0, handler);
        }

        public void SetCommandVisibility(ReportCommand command, CommandVisibility commandVisibility)
        {
            visibility[command] = commandVisibility;
            var handler = ReportChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public CommandVisibility GetCommandVisibility(ReportCommand command)
        {
            CommandVisibility value;
            return visibility.TryGetValue(command, out value) ? value : CommandVisibility.All;
        }

        public void OpenReport(XtraReport report)
        {
            Report = report;
            ReportState = ReportState.Opened;
            ShowStructure();
            var handler = ReportChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void OpenReport(string fileName)
        {
            OpenReport(XtraReport.FromFile(fileName, true));
        }

        public void CloseReport()
        {
            Report = null;
            ReportState = ReportState.None;
            ShowStructure();
        }

        public void ExecCommand(ReportCommand command)
        {
            var args = new object[0];
            var handled = false;
            foreach (var handler in handlers.ToList())
            {
                var useNextHandler = true;
                if (!handler.CanHandleCommand(command, ref useNextHandler)) continue;
                handler.HandleCommand(command, args);
                handled = true;
                if (!useNextHandler) break;
            }
            if (!handled) DefaultCommand(command);
        }

        private void DefaultCommand(ReportCommand command)
        {
            switch (command)
            {
                case ReportCommand.NewReport:
                case ReportCommand.NewReportWizard:
                    OpenReport(new XtraReport());
                    break;
                case ReportCommand.OpenFile:
                    using (var dialog = new OpenFileDialog { Filter = "Report Files (*.repx)|*.repx" })
                        if (dialog.ShowDialog(this) == DialogResult.OK) OpenReport(dialog.FileName);
                    break;
                // Every command that is not New or Open lands here and asks where to save the open
                // report, even one such as Undo or Cut; the library runs each command's own action
                // instead.
                default:
                    if (Report == null) return;
                    using (var dialog = new SaveFileDialog { Filter = "Report Files (*.repx)|*.repx", FileName = Report.Name + ".repx" })
                    {
                        if (dialog.ShowDialog(this) != DialogResult.OK) return;
                        Report.SaveLayout(dialog.FileName);
                        ReportState = ReportState.Saved;
                    }
                    break;
            }
        }

        private void ShowStructure()
        {
            structure.Nodes.Clear();
            properties.SelectedObject = null;
            if (Report == null) return;
            var root = structure.Nodes.Add(Report.DisplayName);
            root.Tag = Report;
            foreach (var band in Report.Bands)
            {
                var bandNode = root.Nodes.Add(band.Name);
                bandNode.Tag = band;
                foreach (var control in band.Controls) bandNode.Nodes.Add(control.ToString()).Tag = control;
            }
            root.ExpandAll();
        }
    }
}
