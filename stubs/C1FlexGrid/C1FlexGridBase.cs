// Stand-in for the ComponentOne C1FlexGrid control: the grid's data model (cells, ColumnInfo, conversion, sort, subtotals, autosize).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase : Control, ISupportInitialize
    {
        internal readonly object sync = new object();
        readonly ColumnCollection cols;
        readonly RowCollection rows;
        readonly GridTree tree;
        CellStyleCollection styles;
        string columnInfo;
        bool allowEditing = true, showCursor;
        AllowSortingEnum allowSorting = AllowSortingEnum.Free;
        AllowMergingEnum allowMerging = AllowMergingEnum.None;
        AllowFreezingEnum allowFreezing = AllowFreezingEnum.None;
        AutoSearchEnum autoSearch = AutoSearchEnum.None;
        DrawModeEnum drawMode = DrawModeEnum.Normal;
        ScrollBars scrollBars = ScrollBars.Both;
        SubtotalPositionEnum subtotalPosition = SubtotalPositionEnum.BelowData;
        int initDepth;

        public C1FlexGridBase()
        {
            cols = new ColumnCollection(this);
            rows = new RowCollection(this);
            tree = new GridTree(this);
            styles = new CellStyleCollection { grid = this };
            InitView();
            // A new grid here starts with one row and one column, both fixed, whereas a new real
            // C1FlexGrid starts with 50 rows and 10 columns.
            rows.Count = 1;
            cols.Count = 1;
        }

        public ColumnCollection Cols { get { return cols; } }
        public RowCollection Rows { get { return rows; } }
        public GridTree Tree { get { return tree; } }
        public CellStyleCollection Styles
        {
            get { return styles; }
            set { styles = value ?? new CellStyleCollection(); styles.grid = this; Changed(); }
        }
        public bool AllowEditing
        {
            get { return allowEditing; }
            set { allowEditing = value; if (!value && editor != null && !InvokeRequired) FinishEditing(false); Changed(); }
        }
        public AllowSortingEnum AllowSorting { get { return allowSorting; } set { allowSorting = value; } }
        public AllowMergingEnum AllowMerging { get { return allowMerging; } set { allowMerging = value; Changed(); } }
        public AllowFreezingEnum AllowFreezing { get { return allowFreezing; } set { allowFreezing = value; } }
        public AutoSearchEnum AutoSearch { get { return autoSearch; } set { autoSearch = value; } }
        public bool ShowCursor { get { return showCursor; } set { showCursor = value; Changed(); } }
        public DrawModeEnum DrawMode { get { return drawMode; } set { drawMode = value; } }
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; Changed(); } }
        public SubtotalPositionEnum SubtotalPosition { get { return subtotalPosition; } set { subtotalPosition = value; } }

        public void BeginInit() { initDepth++; }
        public void EndInit() { if (initDepth > 0) initDepth--; Changed(); }

        // ---- cells ----

        public object this[int row, int col] { get { return GetData(row, col); } set { SetData(row, col, value); } }

        public object this[int row, string colName]
        {
            get { Column c = cols[colName]; return c == null ? null : GetData(row, c.Index); }
            set { SetData(row, colName, value); }
        }

        public object GetData(int row, int col)
        {
            CheckCol(col);
            return rows[row].Get(col);
        }

        public bool SetData(int row, int col, object data)
        {
            CheckCol(col);
            Row r = rows[row];
            r.Put(col, row < rows.Fixed ? data : ConvertValue(data, cols.list[col]));
            Changed();
            return true;
        }

        public bool SetData(int row, string colName, object data)
        {
            Column c = cols[colName];
            return c != null && SetData(row, c.Index, data);
        }

        public string GetDataDisplay(int row, int col)
        {
            return FormatValue(GetData(row, col), cols.list[col]);
        }

        public string GetDataDisplay(int row, string colName)
        {
            Column c = cols[colName];
            return c == null ? "" : GetDataDisplay(row, c.Index);
        }

        void CheckCol(int col)
        {
            if (col < 0 || col >= cols.Count) throw new IndexOutOfRangeException("Column index " + col + " is out of range.");
        }

        internal string CellText(int r, int c)
        {
            object v = rows.list[r].Get(c);
            return r < rows.Fixed ? (v == null ? "" : v.ToString()) : FormatValue(v, cols.list[c]);
        }

        internal static string FormatValue(object v, Column c)
        {
            if (v == null || v is DBNull) return "";
            string f = c.Format;
            if (!string.IsNullOrEmpty(f) && v is IFormattable && !(v is string))
            {
                try { return ((IFormattable)v).ToString(f, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return v.ToString();
        }

        static bool IsNumericType(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
            }
            return false;
        }

        // Converts a value to the column's DataType; returns it unchanged when that fails.
        internal static object ConvertValue(object v, Column c)
        {
            Type t = c.DataType;
            if (v == null || v is DBNull) return null;
            if (t == null || t == typeof(object) || t.IsInstanceOfType(v)) return v;
            if (t == typeof(string)) return Convert.ToString(v, CultureInfo.CurrentCulture);
            string s = v as string;
            if (s != null)
            {
                s = s.Trim();
                if (s.Length == 0) return null;
            }
            CultureInfo inv = CultureInfo.InvariantCulture;
            try
            {
                decimal d;
                if (t == typeof(bool))
                {
                    if (s == null) return Convert.ToBoolean(v, inv);
                    bool b;
                    if (bool.TryParse(s, out b)) return b;
                    if (decimal.TryParse(s, NumberStyles.Any, inv, out d)) return d != 0;
                    return v;
                }
                if (t == typeof(DateTime) && s != null)
                {
                    DateTime dt;
                    if (!string.IsNullOrEmpty(c.Format) && DateTime.TryParseExact(s, c.Format, inv, DateTimeStyles.None, out dt)) return dt;
                    if (DateTime.TryParseExact(s, "yyyyMMdd", inv, DateTimeStyles.None, out dt)) return dt;
                    if (DateTime.TryParse(s, out dt)) return dt;
                    return v;
                }
                if (s != null && IsNumericType(t))
                {
                    if (decimal.TryParse(s, NumberStyles.Any, inv, out d)) return Convert.ChangeType(d, t, inv);
                    double dd;
                    if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, inv, out dd)) return Convert.ChangeType(dd, t, inv);
                    return v;
                }
                return Convert.ChangeType(v, t, inv);
            }
            catch (Exception) { return v; }
        }

        internal string GetCaption(Column c)
        {
            if (rows.Fixed > 0 && rows.Count > 0)
            {
                object v = rows.list[0].Get(c.Index);
                return v == null ? "" : v.ToString();
            }
            return c.caption ?? "";
        }

        internal void SetCaption(Column c, string text)
        {
            c.caption = text ?? "";
            if (rows.Fixed > 0 && rows.Count > 0) rows.list[0].Put(c.Index, text);
            Changed();
        }

        // ---- designer column layout ----

        public string ColumnInfo
        {
            get { return columnInfo; }
            set
            {
                columnInfo = value;
                if (value == null) return;
                int p = value.IndexOf("Columns:", StringComparison.Ordinal);
                string[] n = (p >= 0 ? value.Substring(0, p) : value).Split(',');
                var blocks = InfoParser.ParseBlocks(p >= 0 ? value.Substring(p + 8) : "");
                Func<int, int, int> num = (i, def) =>
                {
                    int x;
                    return i < n.Length && int.TryParse(n[i].Trim(), out x) ? x : def;
                };
                lock (sync)
                {
                    cols.list.Clear();
                    foreach (Row r in rows.list) r.cells = new object[0];
                }
                cols.Count = num(0, 0);
                cols.Fixed = num(1, 1);
                cols.Frozen = num(2, 0);
                if (num(5, -1) > 0) cols.DefaultSize = num(5, -1);
                foreach (var b in blocks)
                {
                    int idx;
                    if (!int.TryParse(b.Key, out idx) || idx < 0) continue;
                    if (idx >= cols.Count) cols.Count = idx + 1;
                    ApplyColumnKeys(cols[idx], b.Value);
                }
                StructureChanged();
            }
        }

        static void ApplyColumnKeys(Column c, List<KeyValuePair<string, string>> keys)
        {
            foreach (var kv in keys)
            {
                string v = kv.Value;
                bool b;
                bool.TryParse(v, out b);
                int w;
                try
                {
                    switch (kv.Key)
                    {
                        case "Width": if (int.TryParse(v, out w)) c.Width = w; break;
                        case "Name": c.Name = v; break;
                        case "Caption": c.Caption = v; break;
                        case "Visible": c.Visible = b; break;
                        case "AllowSorting": c.AllowSorting = b; break;
                        case "AllowDragging": c.AllowDragging = b; break;
                        case "AllowResizing": c.AllowResizing = b; break;
                        case "AllowEditing": c.AllowEditing = b; break;
                        case "AllowMerging": c.AllowMerging = b; break;
                        case "DataType": c.DataType = Type.GetType(v); break;
                        case "TextAlign": c.TextAlign = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), v, true); break;
                        case "TextAlignFixed": c.TextAlignFixed = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), v, true); break;
                        case "ImageAlign": c.ImageAlign = (ImageAlignEnum)Enum.Parse(typeof(ImageAlignEnum), v, true); break;
                        case "Format": c.Format = v; break;
                        case "ComboList": c.ComboList = v; break;
                    }
                }
                catch (ArgumentException) { }
            }
        }

        // ---- sizing, sorting, subtotals ----

        public void AutoSizeCols()
        {
            Font f = Font;
            lock (sync)
            {
                using (var bmp = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    var cache = new Dictionary<string, int>();
                    for (int c = 0; c < cols.Count; c++)
                    {
                        Column col = cols.list[c];
                        if (!col.Visible) continue;
                        bool isBool = IsBool(col);
                        int w = isBool ? 16 : 0;
                        for (int r = 0; r < rows.Count; r++)
                        {
                            if (!rows.list[r].Visible || (isBool && r >= rows.Fixed && !rows.list[r].IsNode)) continue;
                            string s = CellText(r, c);
                            if (s.Length == 0) continue;
                            int m;
                            if (!cache.TryGetValue(s, out m)) cache[s] = m = (int)Math.Ceiling(g.MeasureString(s, f).Width);
                            w = Math.Max(w, m);
                        }
                        if (w == 0) continue;
                        col.width = w + 8 + (HasButton(col) ? ButtonWidth : 0);
                    }
                }
            }
            Changed();
        }

        public void Sort(SortFlags flags, int col1, int col2)
        {
            if (col1 > col2) { int t = col1; col1 = col2; col2 = t; }
            col1 = Math.Max(0, col1);
            col2 = Math.Min(cols.Count - 1, col2);
            int sign = (flags & SortFlags.Descending) != 0 ? -1 : 1;
            lock (sync)
            {
                List<Row> L = rows.list;
                int i = rows.Fixed;
                while (i < L.Count)
                {
                    if (L[i].IsNode) { i++; continue; }
                    int j = i;
                    while (j < L.Count && !L[j].IsNode) j++;
                    var seg = L.GetRange(i, j - i).Select((r, k) => new KeyValuePair<Row, int>(r, k)).ToList();
                    seg.Sort((a, b) =>
                    {
                        for (int c = col1; c <= col2; c++)
                        {
                            int d = CompareValues(a.Key.Get(c), b.Key.Get(c));
                            if (d != 0) return d * sign;
                        }
                        return a.Value.CompareTo(b.Value);
                    });
                    for (int k = 0; k < seg.Count; k++) L[i + k] = seg[k].Key;
                    i = j;
                }
            }
            StructureChanged();
        }

        // Total order: empty < numbers (by value) < dates < other values (ordinal text).
        static int CompareValues(object a, object b)
        {
            int ra = Rank(a), rb = Rank(b);
            if (ra != rb) return ra.CompareTo(rb);
            switch (ra)
            {
                case 0: return 0;
                case 1: return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
                case 2: return ((DateTime)a).CompareTo((DateTime)b);
                default: return string.CompareOrdinal(a.ToString(), b.ToString());
            }
        }

        static int Rank(object v)
        {
            if (v == null || v is DBNull) return 0;
            if (IsNumericType(v.GetType())) return 1;
            return v is DateTime ? 2 : 3;
        }

        public void Subtotal(AggregateEnum aggType)
        {
            if (aggType != AggregateEnum.Clear) return;
            lock (sync) rows.list.RemoveAll(r => r.IsNode);
            StructureChanged();
        }

        public void Subtotal(AggregateEnum aggType, int level, int groupFrom, int groupTo, int totalOn, string caption)
        {
            if (aggType == AggregateEnum.Clear) { Subtotal(aggType); return; }
            if (aggType == AggregateEnum.None) return;
            if (groupFrom > groupTo) { int t = groupFrom; groupFrom = groupTo; groupTo = t; }
            if (groupTo >= cols.Count) return;
            lock (sync)
            {
                List<Row> nodes = rows.list.Where(r => r.IsNode && r.Level == level && r.groupFrom == groupFrom && r.groupTo == groupTo).ToList();
                if (nodes.Count == 0) nodes = MakeNodes(level, groupFrom, groupTo, totalOn, caption);
                if (totalOn >= 0 && totalOn < cols.Count)
                    foreach (Row n in nodes) n.Put(totalOn, ConvertValue(Aggregate(aggType, n.members, totalOn), cols.list[totalOn]));
            }
            StructureChanged();
        }

        List<Row> MakeNodes(int level, int groupFrom, int groupTo, int totalOn, string caption)
        {
            List<Row> L = rows.list;
            int first = Math.Min(rows.Fixed, L.Count);
            var groups = new List<List<Row>>();
            if (groupFrom < 0)
            {
                var all = L.Skip(first).Where(r => !r.IsNode).ToList();
                if (all.Count > 0) groups.Add(all);
            }
            else
            {
                List<Row> cur = null;
                for (int i = first; i < L.Count; i++)
                {
                    Row r = L[i];
                    if (r.IsNode) { if (r.Level <= level) cur = null; continue; }
                    if (cur != null && SameGroup(cur[0], r, groupFrom, groupTo)) cur.Add(r);
                    else groups.Add(cur = new List<Row> { r });
                }
            }
            var pos = new Dictionary<Row, int>();
            for (int i = 0; i < L.Count; i++) pos[L[i]] = i;
            int tc = tree.Column >= 0 && tree.Column < cols.Count && tree.Column != totalOn ? tree.Column : -1;
            int capCol = tc >= 0 ? tc : groupFrom >= 0 ? groupTo : FirstScrollableCol();
            var inserts = new List<KeyValuePair<int, Row>>();
            foreach (List<Row> g in groups)
            {
                var node = new Row { owner = rows, IsNode = true, Level = level, groupFrom = groupFrom, groupTo = groupTo, members = g };
                string text = caption ?? "";
                try { text = string.Format(text, groupFrom < 0 ? "" : FormatValue(g[0].Get(groupTo), cols.list[groupTo])); }
                catch (FormatException) { }
                if (capCol >= 0) node.Put(capCol, text);
                int at;
                if (subtotalPosition == SubtotalPositionEnum.BelowData)
                {
                    at = pos[g[g.Count - 1]] + 1;
                    while (at < L.Count && L[at].IsNode && L[at].Level > level) at++;
                }
                else
                {
                    at = pos[g[0]];
                    while (at - 1 >= first && L[at - 1].IsNode && L[at - 1].Level > level) at--;
                }
                inserts.Add(new KeyValuePair<int, Row>(at, node));
            }
            for (int k = inserts.Count - 1; k >= 0; k--) L.Insert(inserts[k].Key, inserts[k].Value);
            return inserts.Select(kv => kv.Value).ToList();
        }

        bool SameGroup(Row a, Row b, int from, int to)
        {
            for (int c = from; c <= to; c++)
                if (CompareValues(a.Get(c), b.Get(c)) != 0) return false;
            return true;
        }

        static object Aggregate(AggregateEnum agg, List<Row> members, int col)
        {
            decimal sum = 0, max = decimal.MinValue, min = decimal.MaxValue;
            int n = 0, count = 0;
            foreach (Row r in members)
            {
                object v = r.Get(col);
                if (v == null || v is DBNull) continue;
                count++;
                decimal d;
                if (v is bool || !TryDecimal(v, out d)) continue;
                n++;
                sum += d;
                max = Math.Max(max, d);
                min = Math.Min(min, d);
            }
            switch (agg)
            {
                case AggregateEnum.Count: return count;
                case AggregateEnum.Average: return n > 0 ? (object)(sum / n) : null;
                case AggregateEnum.Max: return n > 0 ? (object)max : null;
                case AggregateEnum.Min: return n > 0 ? (object)min : null;
                default: return sum;
            }
        }

        static bool TryDecimal(object v, out decimal d)
        {
            d = 0;
            string s = v as string;
            if (s != null) return decimal.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d);
            if (!IsNumericType(v.GetType())) return false;
            try { d = Convert.ToDecimal(v, CultureInfo.InvariantCulture); return true; }
            catch (OverflowException) { return false; }
        }

        int FirstScrollableCol()
        {
            for (int c = cols.Fixed; c < cols.Count; c++)
                if (cols.list[c].Visible && !IsBool(cols.list[c])) return c;
            return cols.Count > cols.Fixed ? cols.Fixed : -1;
        }
    }
}
