// Stand-in for DevExpress.XtraPivotGrid.PivotGridControl. The pivot is computed for real from the
// data source (DataSource and DataMember): the visible fields of the row and column areas, in
// AreaIndex order, group the rows (filtered by each field's filter values) and sort their values
// (by value, text, the CustomFieldSort event or source order); each data field sums its values in
// every cell, subtotal and grand total with its summary type (Custom through CustomSummary). The
// result is shown as a plain read-only grid, one row per row value (and totals), one column per
// column value and data field, with cell formats and CustomCellDisplayText; field header buttons
// above it move fields between areas and collapse fields. An OLAP connection string is kept, not
// used: no cube is reachable here, so an OLAP grid has no rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid.ViewInfo;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>A row or column of the pivot: the values of the area's first fields, or their total.</summary>
    internal class PivotLine
    {
        public PivotLine(IList<PivotGridField> fields, object[] values, bool isTotal)
        {
            Fields = fields.Take(values.Length).ToList();
            Values = values;
            IsTotal = isTotal;
        }

        public List<PivotGridField> Fields { get; private set; }
        public object[] Values { get; private set; }
        public bool IsTotal { get; private set; }

        public bool IsGrandTotal
        {
            get { return Values.Length == 0; }
        }

        /// <summary>The innermost field of the line (none for the grand total).</summary>
        public PivotGridField Field
        {
            get { return Fields.LastOrDefault(); }
        }

        public object LastValue
        {
            get { return Values.Length == 0 ? null : Values[Values.Length - 1]; }
        }
    }

    internal class PivotCell
    {
        public PivotCell(PivotLine row, PivotLine column, PivotGridField dataField)
        {
            Row = row;
            Column = column;
            DataField = dataField;
        }

        public PivotLine Row { get; private set; }
        public PivotLine Column { get; private set; }
        public PivotGridField DataField { get; private set; }
    }

    public class PivotGridControl : Control, ISupportInitialize, IViewInfoControl, IExportTableSource
    {
        private object dataSource;
        private string dataMember = string.Empty;
        private int updateCount;
        private bool initializing;
        private readonly FlowLayoutPanel headers;
        private readonly DataGridView grid;
        private readonly PivotGridViewInfoData viewInfoData;

        private List<object> items = new List<object>();
        private PropertyDescriptorCollection itemProperties;
        private readonly Dictionary<PivotGridField, Func<object, object>> accessors = new Dictionary<PivotGridField, Func<object, object>>();
        private List<int> included = new List<int>();
        private List<PivotGridField> rowFields = new List<PivotGridField>(), columnFields = new List<PivotGridField>(), dataFields = new List<PivotGridField>();
        private List<PivotLine> rowLines = new List<PivotLine>(), columnLines = new List<PivotLine>();
        private readonly Dictionary<string, List<int>> cellRows = new Dictionary<string, List<int>>();
        private readonly Dictionary<string, object> cellValues = new Dictionary<string, object>();
        private List<Tuple<PivotLine, PivotGridField>> gridColumns = new List<Tuple<PivotLine, PivotGridField>>();

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            Groups = new PivotGridGroupCollection();
            OptionsPrint = new PivotGridOptionsPrint();
            OptionsView = new PivotGridOptionsView();
            OptionsView.Changed += delegate { RefreshData(); };
            OptionsBehavior = new PivotGridOptionsBehavior();
            Appearance = new PivotGridAppearances();
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect
            };
            grid.CellDoubleClick += OnGridCellDoubleClick;
            headers = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            Controls.Add(grid);
            Controls.Add(headers);
            Size = new Size(400, 300);
            viewInfoData = CreateData();
        }

        public PivotGridFieldCollection Fields { get; private set; }
        public PivotGridGroupCollection Groups { get; private set; }
        public PivotGridOptionsPrint OptionsPrint { get; private set; }
        public PivotGridOptionsView OptionsView { get; private set; }
        public PivotGridOptionsBehavior OptionsBehavior { get; private set; }
        public PivotGridAppearances Appearance { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                var old = dataSource as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                dataSource = value;
                var list = value as IBindingList;
                if (list != null) list.ListChanged += OnListChanged;
                RefreshData();
            }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? string.Empty; RefreshData(); }
        }

        /// <summary>The Analysis Services connection; kept only, no cube is read.</summary>
        public string OLAPConnectionString { get; set; }

        public event PivotGridCustomFieldSortEventHandler CustomFieldSort;
        public event PivotCellEventHandler CellDoubleClick;
        public event PivotFieldEventHandler FieldAreaChanged;
        public event EventHandler BeginRefresh;
        public event EventHandler EndRefresh;
        /// <summary>
        /// This stub never raises this event, unlike DevExpress, which raises it for each source
        /// row of an unbound field and takes the field's value from the handler.
        /// </summary>
        public event CustomFieldDataEventHandler CustomUnboundFieldData;
        public event PivotCellDisplayTextEventHandler CustomCellDisplayText;
        public event PivotGridCustomSummaryEventHandler CustomSummary;

        protected virtual PivotGridViewInfoData CreateData()
        {
            return new PivotGridViewInfoData(this);
        }

        protected virtual void RaiseFieldAreaChanged(PivotGridField field)
        {
            var handler = FieldAreaChanged;
            if (handler != null) handler(this, new PivotFieldEventArgs(field));
        }

        internal void OnFieldAreaChanged(PivotGridField field)
        {
            RefreshData();
            if (!initializing) RaiseFieldAreaChanged(field);
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) RefreshData();
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            EndUpdate();
        }

        public void ExpandAll()
        {
            BeginUpdate();
            foreach (var field in Fields) field.ExpandAll();
            EndUpdate();
        }

        /// <summary>Sizes the columns to their contents.</summary>
        public void BestFit()
        {
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshData();
        }

        /// <summary>The visible fields of an area, in area order.</summary>
        internal List<PivotGridField> FieldsOf(PivotArea area)
        {
            return Fields.Where(f => f.Visible && f.Area == area).Select((f, i) => new { f, i })
                .OrderBy(x => x.f.AreaIndex).ThenBy(x => x.i).Select(x => x.f).ToList();
        }

        /// <summary>Reads the data source again and recomputes and shows the pivot.</summary>
        public void RefreshData()
        {
            if (updateCount > 0) return;
            var handler = BeginRefresh;
            if (handler != null) handler(this, EventArgs.Empty);
            Compute();
            ShowHeaders();
            ShowGrid();
            handler = EndRefresh;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private void LoadItems()
        {
            items = new List<object>();
            itemProperties = null;
            accessors.Clear();
            if (dataSource == null || !string.IsNullOrEmpty(OLAPConnectionString)) return;
            var list = ListBindingHelper.GetList(dataSource, dataMember) as IEnumerable;
            if (list == null) return;
            items = list.Cast<object>().ToList();
            itemProperties = ListBindingHelper.GetListItemProperties(list);
        }

        /// <summary>A field's value in a source row: its member by name, or along a dotted path.</summary>
        internal object GetValue(PivotGridField field, int row)
        {
            Func<object, object> accessor;
            if (!accessors.TryGetValue(field, out accessor))
            {
                accessor = CreateAccessor(field.FieldName);
                accessors[field] = accessor;
            }
            var value = accessor(items[row]);
            return value is DBNull ? null : value;
        }

        private Func<object, object> CreateAccessor(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName) || itemProperties == null) return item => null;
            var direct = itemProperties.Find(fieldName, true);
            if (direct != null) return item => SafeGet(direct, item);
            var path = fieldName.Split('.');
            var first = itemProperties.Find(path[0], true);
            if (first == null) return item => null;
            return item =>
            {
                var value = SafeGet(first, item);
                for (var i = 1; i < path.Length && value != null; i++)
                {
                    var property = TypeDescriptor.GetProperties(value).Find(path[i], true);
                    value = property == null ? null : SafeGet(property, value);
                }
                return value;
            };
        }

        private static object SafeGet(PropertyDescriptor property, object item)
        {
            try
            {
                return property.GetValue(item);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static int Depth(List<PivotGridField> fields)
        {
            var collapsed = fields.FindIndex(f => !f.Expanded);
            return collapsed < 0 ? fields.Count : collapsed + 1;
        }

        private static string Key(object[] values)
        {
            return string.Join("\u0001", values.Select(v => v == null ? "\u0002" : v.GetType().Name + ":" + Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
        }

        private static string CellKey(PivotLine row, PivotLine column)
        {
            return Key(row.Values) + "\u0003" + Key(column.Values);
        }

        private void Compute()
        {
            LoadItems();
            rowFields = FieldsOf(PivotArea.RowArea);
            columnFields = FieldsOf(PivotArea.ColumnArea);
            dataFields = FieldsOf(PivotArea.DataArea);
            rowFields = rowFields.Take(Depth(rowFields)).ToList();
            columnFields = columnFields.Take(Depth(columnFields)).ToList();
            var filters = Fields.Where(f => f.FilterValues.HasFilter).ToList();
            included = Enumerable.Range(0, items.Count).Where(i => filters.All(f => f.FilterValues.Passes(GetValue(f, i)))).ToList();
            cellRows.Clear();
            cellValues.Clear();
            foreach (var i in included)
            {
                var rowValues = rowFields.Select(f => GetValue(f, i)).ToArray();
                var columnValues = columnFields.Select(f => GetValue(f, i)).ToArray();
                for (var r = 0; r <= rowValues.Length; r++)
                for (var c = 0; c <= columnValues.Length; c++)
                {
                    var key = Key(rowValues.Take(r).ToArray()) + "\u0003" + Key(columnValues.Take(c).ToArray());
                    List<int> rows;
                    if (!cellRows.TryGetValue(key, out rows)) cellRows[key] = rows = new List<int>();
                    rows.Add(i);
                }
            }
            // Any row totals location other than Far puts each total before its group, so Tree is
            // shown as Near here, without the indented tree layout that DevExpress draws for it.
            rowLines = BuildLines(rowFields, OptionsView.ShowRowTotals, OptionsView.RowTotalsLocation != PivotRowTotalsLocation.Far, OptionsView.ShowRowGrandTotals);
            columnLines = BuildLines(columnFields, OptionsView.ShowColumnTotals, OptionsView.ColumnTotalsLocation == PivotTotalsLocation.Near, OptionsView.ShowColumnGrandTotals);
        }

        private List<PivotLine> BuildLines(List<PivotGridField> fields, bool showTotals, bool totalsNear, bool showGrandTotal)
        {
            var lines = new List<PivotLine>();
            AddLines(lines, fields, new object[0], included, showTotals, totalsNear);
            if (showGrandTotal || fields.Count == 0) lines.Add(new PivotLine(fields, new object[0], true));
            return lines;
        }

        private void AddLines(List<PivotLine> lines, List<PivotGridField> fields, object[] prefix, List<int> rows, bool showTotals, bool totalsNear)
        {
            var level = prefix.Length;
            if (level == fields.Count) return;
            var field = fields[level];
            var groups = new List<KeyValuePair<object, List<int>>>();
            var byKey = new Dictionary<string, List<int>>();
            foreach (var i in rows)
            {
                var value = GetValue(field, i);
                var key = Key(new[] { value });
                List<int> group;
                if (!byKey.TryGetValue(key, out group))
                {
                    byKey[key] = group = new List<int>();
                    groups.Add(new KeyValuePair<object, List<int>>(value, group));
                }
                group.Add(i);
            }
            var order = groups.Select(g => g.Key).ToList();
            var sorted = field.SortMode == PivotSortMode.None ? groups : OrderBy(groups, (a, b) => CompareValues(field, a.Key, b.Key, order));
            foreach (var group in sorted)
            {
                var values = prefix.Concat(new[] { group.Key }).ToArray();
                if (level == fields.Count - 1)
                {
                    lines.Add(new PivotLine(fields, values, false));
                    continue;
                }
                var total = new PivotLine(fields, values, true);
                if (showTotals && totalsNear) lines.Add(total);
                AddLines(lines, fields, values, group.Value, showTotals, totalsNear);
                if (showTotals && !totalsNear) lines.Add(total);
            }
        }

        private static List<T> OrderBy<T>(List<T> list, Comparison<T> comparison)
        {
            var sorted = new List<T>(list);
            sorted.Sort(comparison);
            return sorted;
        }

        private int CompareValues(PivotGridField field, object value1, object value2, List<object> order)
        {
            if (field.SortMode == PivotSortMode.Custom)
            {
                var handler = CustomFieldSort;
                if (handler != null)
                {
                    var args = new PivotGridCustomFieldSortEventArgs(field, value1, value2);
                    handler(this, args);
                    if (args.Handled) return args.Result;
                }
            }
            if (field.SortMode == PivotSortMode.DisplayText)
                return string.Compare(ValueText(field, value1), ValueText(field, value2), StringComparison.CurrentCulture);
            if (value1 == null || value2 == null) return value1 == null ? (value2 == null ? 0 : -1) : 1;
            if (value1.GetType() == value2.GetType() && value1 is IComparable) return ((IComparable)value1).CompareTo(value2);
            return string.Compare(Convert.ToString(value1), Convert.ToString(value2), StringComparison.CurrentCulture);
        }

        private static string ValueText(PivotGridField field, object value)
        {
            return field.ValueFormat.IsEmpty && field.ValueFormat.Format == null ? ExportCell.TextOf(value) : field.ValueFormat.GetDisplayText(value);
        }

        private List<int> RowsOf(PivotLine row, PivotLine column)
        {
            List<int> rows;
            return cellRows.TryGetValue(CellKey(row, column), out rows) ? rows : new List<int>();
        }

        internal PivotDrillDownDataSource CreateDrillDownDataSource(PivotLine row, PivotLine column)
        {
            return new PivotDrillDownDataSource(Fields.ToList(), RowsOf(row, column), GetValue);
        }

        /// <summary>The summary of a data field in a cell (computed once, Custom through CustomSummary).</summary>
        internal object CellValue(PivotLine row, PivotLine column, PivotGridField dataField)
        {
            var key = CellKey(row, column) + "\u0004" + Fields.IndexOf(dataField);
            object value;
            if (cellValues.TryGetValue(key, out value)) return value;
            var rows = RowsOf(row, column);
            value = Summarize(dataField.SummaryType, rows.Select(i => GetValue(dataField, i)));
            if (dataField.SummaryType == PivotSummaryType.Custom)
            {
                var args = new PivotGridCustomSummaryEventArgs(this, new PivotCell(row, column, dataField), value);
                var handler = CustomSummary;
                if (handler != null) handler(this, args);
                value = args.CustomValue;
            }
            cellValues[key] = value;
            return value;
        }

        private static object Summarize(PivotSummaryType type, IEnumerable<object> source)
        {
            var values = source.Where(v => v != null).ToList();
            if (type == PivotSummaryType.Count) return values.Count;
            if (values.Count == 0) return null;
            if (type == PivotSummaryType.Min || type == PivotSummaryType.Max)
            {
                var comparer = Comparer<object>.Default;
                return values.Aggregate((a, b) =>
                {
                    var comparison = a.GetType() == b.GetType() ? comparer.Compare(a, b) : Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                    return type == PivotSummaryType.Min ? (comparison <= 0 ? a : b) : (comparison >= 0 ? a : b);
                });
            }
            var numbers = new List<decimal>();
            foreach (var value in values)
            {
                try
                {
                    numbers.Add(value is TimeSpan ? ((TimeSpan)value).Ticks : Convert.ToDecimal(value));
                }
                catch (Exception)
                {
                    // a value that is not a number takes no part in a sum
                }
            }
            if (numbers.Count == 0) return null;
            var sum = numbers.Sum();
            var mean = sum / numbers.Count;
            Func<int, double> variance = n => n <= 0 ? 0 : numbers.Sum(x => Math.Pow((double)(x - mean), 2)) / n;
            switch (type)
            {
                case PivotSummaryType.Average: return mean;
                case PivotSummaryType.Var: return variance(numbers.Count - 1);
                case PivotSummaryType.Varp: return variance(numbers.Count);
                case PivotSummaryType.StdDev: return Math.Sqrt(variance(numbers.Count - 1));
                case PivotSummaryType.StdDevp: return Math.Sqrt(variance(numbers.Count));
                default: return sum;
            }
        }

        private string CellText(PivotLine row, PivotLine column, PivotGridField dataField)
        {
            var value = CellValue(row, column, dataField);
            var format = row.IsGrandTotal || column.IsGrandTotal ? dataField.GrandTotalCellFormat
                : row.IsTotal || column.IsTotal ? dataField.TotalCellFormat : dataField.CellFormat;
            if (format.IsEmpty) format = dataField.CellFormat;
            var text = format.IsEmpty ? ExportCell.TextOf(value) : format.GetDisplayText(value);
            var handler = CustomCellDisplayText;
            if (handler == null) return text;
            var args = new PivotCellDisplayTextEventArgs(this, new PivotCell(row, column, dataField), text);
            handler(this, args);
            return args.DisplayText;
        }

        private string LineText(PivotLine line, int level)
        {
            // The grand total and total captions are fixed English text in this stub, where
            // DevExpress takes them from its localizer.
            if (line.IsGrandTotal) return level == 0 ? "Grand Total" : string.Empty;
            if (level >= line.Values.Length) return string.Empty;
            var field = line.Fields[level];
            if (!line.IsTotal || level != line.Values.Length - 1) return ValueText(field, line.Values[level]);
            var total = field.TotalValueFormat.IsEmpty ? ValueText(field, line.Values[level]) : field.TotalValueFormat.GetDisplayText(line.Values[level]);
            return total + " Total";
        }

        private string ColumnHeader(PivotLine column, PivotGridField dataField)
        {
            var header = column.IsGrandTotal ? (columnFields.Count == 0 ? string.Empty : "Grand Total")
                : string.Join(" | ", Enumerable.Range(0, column.Values.Length).Select(i => LineText(column, i)));
            if (dataField == null) return header;
            if (header.Length == 0) return dataField.DisplayCaption;
            return dataFields.Count > 1 ? header + " | " + dataField.DisplayCaption : header;
        }

        private void ShowHeaders()
        {
            headers.Controls.Clear();
            var areas = viewInfoData.ViewInfo.CreateHeaders();
            foreach (var area in areas.OrderBy(a => a.Area == PivotArea.FilterArea ? 0 : a.Area == PivotArea.DataArea ? 1 : a.Area == PivotArea.ColumnArea ? 2 : 3))
            {
                if (area.Area == PivotArea.FilterArea && !OptionsView.ShowFilterHeaders) continue;
                foreach (var header in area.CreateItems())
                {
                    var field = header.Field.Field;
                    var button = new Button { AutoSize = true, Tag = field };
                    button.Text = "[" + area.Area.ToString().Replace("Area", string.Empty) + "] " + field.DisplayCaption
                                  + (header.HasCollapseButton ? (field.Expanded ? " (-)" : " (+)") : string.Empty);
                    if (header.HasCollapseButton) button.Click += (s, e) => { field.Expanded = !field.Expanded; RefreshData(); };
                    button.ContextMenuStrip = AreaMenu(field);
                    headers.Controls.Add(button);
                }
            }
        }

        private ContextMenuStrip AreaMenu(PivotGridField field)
        {
            var menu = new ContextMenuStrip();
            foreach (PivotArea area in Enum.GetValues(typeof(PivotArea)))
            {
                var target = area;
                var item = new ToolStripMenuItem("Move to " + area.ToString().Replace("Area", " Area")) { Enabled = field.Area != area };
                item.Click += (s, e) =>
                {
                    field.AreaIndex = FieldsOf(target).Count;
                    field.Area = target;
                };
                menu.Items.Add(item);
            }
            return menu;
        }

        private void ShowGrid()
        {
            grid.Columns.Clear();
            gridColumns = new List<Tuple<PivotLine, PivotGridField>>();
            var headerCount = Math.Max(1, rowFields.Count);
            for (var i = 0; i < headerCount; i++)
                grid.Columns.Add("row" + i, i < rowFields.Count ? rowFields[i].DisplayCaption : string.Empty);
            foreach (var column in columnLines)
            {
                foreach (var dataField in dataFields)
                {
                    gridColumns.Add(Tuple.Create(column, dataField));
                    var gridColumn = grid.Columns[grid.Columns.Add("cell" + gridColumns.Count, ColumnHeader(column, dataField))];
                    gridColumn.Width = dataField.Width;
                }
            }
            foreach (DataGridViewColumn gridColumn in grid.Columns) gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            foreach (var row in rowLines)
            {
                var cells = Enumerable.Range(0, headerCount).Select(i => (object)LineText(row, i))
                    .Concat(gridColumns.Select(c => (object)CellText(row, c.Item1, c.Item2))).ToArray();
                var index = grid.Rows.Add(cells);
                var gridRow = grid.Rows[index];
                gridRow.Tag = row;
                if (row.IsGrandTotal) Paint(gridRow.Cells[0], Appearance.FieldValueGrandTotal);
                for (var c = 0; c < gridColumns.Count; c++)
                {
                    var column = gridColumns[c].Item1;
                    Paint(gridRow.Cells[headerCount + c], row.IsGrandTotal || column.IsGrandTotal ? Appearance.GrandTotalCell
                        : row.IsTotal || column.IsTotal ? Appearance.TotalCell : Appearance.Cell);
                }
            }
        }

        /// <summary>
        /// This stub applies only the back colour of an appearance, and only when UseBackColor is
        /// set, while DevExpress also applies the appearance's fore colour, font and alignment to
        /// cells.
        /// </summary>
        private static void Paint(DataGridViewCell cell, AppearanceObject appearance)
        {
            if (appearance.Options.UseBackColor) cell.Style.BackColor = appearance.BackColor;
        }

        private void OnGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var headerCount = Math.Max(1, rowFields.Count);
            if (e.RowIndex < 0 || e.ColumnIndex < headerCount) return;
            var column = gridColumns[e.ColumnIndex - headerCount];
            var handler = CellDoubleClick;
            if (handler != null) handler(this, new PivotCellEventArgs(this, new PivotCell((PivotLine)grid.Rows[e.RowIndex].Tag, column.Item1, column.Item2)));
        }

        /// <summary>The shown pivot as a table, for printing and exporting.</summary>
        public ExportTable CreateExportTable()
        {
            var table = new ExportTable();
            var headerCount = Math.Max(1, rowFields.Count);
            for (var i = 0; i < headerCount; i++) table.Columns.Add(i < rowFields.Count ? rowFields[i].DisplayCaption : string.Empty);
            table.Columns.AddRange(gridColumns.Select(c => ColumnHeader(c.Item1, c.Item2)));
            foreach (var row in rowLines)
            {
                var line = row;
                table.AddRow(Enumerable.Range(0, headerCount).Select(i => new ExportCell(LineText(line, i)))
                    .Concat(gridColumns.Select(c => new ExportCell(CellValue(line, c.Item1, c.Item2), CellText(line, c.Item1, c.Item2)))));
            }
            return table;
        }

        /// <summary>Writes each field's area, place, visibility, sorting, expansion and filter.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // The XML written here is this stub's own layout form, not the serializer format that
            // DevExpress writes, and RestoreLayoutFromStream in this stub reads only this form.
            var root = new XElement("PivotGridLayout", Fields.Select(f => new XElement("Field",
                new XAttribute("name", f.Name ?? string.Empty), new XAttribute("fieldName", f.FieldName),
                new XAttribute("area", f.Area), new XAttribute("areaIndex", f.AreaIndex), new XAttribute("visible", f.Visible),
                new XAttribute("sortMode", f.SortMode), new XAttribute("expanded", f.Expanded),
                new XAttribute("filterType", f.FilterValues.FilterType),
                f.FilterValues.Values.Select(v => new XElement("Value", Convert.ToString(v))))));
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { CloseOutput = false }))
                new XDocument(root).Save(writer);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var root = XDocument.Load(stream).Root;
            BeginUpdate();
            var wasInitializing = initializing;
            initializing = true;
            try
            {
                foreach (var saved in root.Elements("Field"))
                {
                    var name = (string)saved.Attribute("name");
                    var field = Fields.FirstOrDefault(f => !string.IsNullOrEmpty(name) && f.Name == name)
                                ?? Fields.FirstOrDefault(f => f.FieldName == (string)saved.Attribute("fieldName"));
                    if (field == null) continue;
                    field.Area = (PivotArea)Enum.Parse(typeof(PivotArea), (string)saved.Attribute("area"));
                    field.AreaIndex = (int)saved.Attribute("areaIndex");
                    field.Visible = (bool)saved.Attribute("visible");
                    field.SortMode = (PivotSortMode)Enum.Parse(typeof(PivotSortMode), (string)saved.Attribute("sortMode"));
                    field.Expanded = (bool)saved.Attribute("expanded");
                    field.FilterValues.Clear();
                    foreach (var value in saved.Elements("Value")) field.FilterValues.Add(value.Value);
                    field.FilterValues.FilterType = (PivotFilterType)Enum.Parse(typeof(PivotFilterType), (string)saved.Attribute("filterType"));
                }
            }
            finally
            {
                initializing = wasInitializing;
                EndUpdate();
            }
        }
    }
}
