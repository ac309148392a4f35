using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MyData.Core.SimpleExchange
{
    /// <summary>
    /// Runs an ISimpleExchangeHandler: on opening it loads the handler's table into a grid
    /// (editable when the handler allows it); the process button then hands each row to the
    /// handler, between its pre- and post-processing steps.
    /// </summary>
    public class SimpleExchangeForm : XtraForm
    {
        private readonly ISimpleExchangeHandler _handler;
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, Name = "grid", AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private readonly SimpleButton _processButton = new SimpleButton { Name = "processButton" };
        private DataTable _table;

        public SimpleExchangeForm(ISimpleExchangeHandler handler)
        {
            _handler = handler;
            Text = handler.Title;
            Width = 800;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;

            _grid.ReadOnly = !handler.AllowEdit;
            _processButton.Text = handler.ProcessButtonText;
            _processButton.Click += (sender, e) => Process();
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { closeButton, _processButton });

            Controls.Add(_grid);
            Controls.Add(new Label { Dock = DockStyle.Top, Text = handler.Overview, AutoSize = false, Height = 40, Name = "overviewLabel" });
            Controls.Add(buttons);
            CancelButton = closeButton;
        }

        /// <summary>
        /// The table the handler loaded, as shown (and edited) in the grid.
        /// </summary>
        public DataTable Table
        {
            get { return _table; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!_handler.PreLoadingUI(this))
            {
                Close();
                return;
            }
            if (!Run(() => _table = _handler.Loading()))
            {
                Close();
                return;
            }
            _grid.DataSource = _table;
            _handler.PostLoadingUI(this);
            Run(_handler.PostLoading);
        }

        /// <summary>
        /// Hands every row of the table to the handler, once the handler's pre-processing UI agrees.
        /// </summary>
        public void Process()
        {
            _grid.EndEdit();
            if (_table == null || !_handler.PreProcessingUI(this))
            {
                return;
            }
            if (Run(() =>
                {
                    _handler.PreProcessing();
                    foreach (DataRow row in _table.Rows)
                    {
                        _handler.Processing(row);
                    }
                    _handler.PostProcessing();
                }))
            {
                _handler.PostProcessingUI(this);
            }
        }

        private bool Run(Action step)
        {
            try
            {
                step();
                return true;
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, _handler.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
