// Stand-in for the ComponentOne C1FlexGrid control: rows, columns and their collections, and the outline tree settings.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class Column
    {
        internal readonly C1FlexGridBase grid;
        internal string caption = "";
        internal int width = -1;
        string name = "", format, comboList;
        bool visible = true, allowMerging;
        Type dataType;
        TextAlignEnum textAlign = TextAlignEnum.GeneralCenter, textAlignFixed = TextAlignEnum.CenterCenter;
        ImageAlignEnum imageAlign = ImageAlignEnum.CenterCenter;

        internal Column(C1FlexGridBase grid)
        {
            this.grid = grid;
            AllowEditing = AllowDragging = AllowSorting = AllowResizing = true;
        }

        void Set<T>(ref T field, T value) { field = value; grid.Changed(); }

        public string Name { get { return name; } set { Set(ref name, value ?? ""); } }
        public string Caption { get { return grid.GetCaption(this); } set { grid.SetCaption(this, value); } }
        public int Index { get { return grid.Cols.list.IndexOf(this); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public bool AllowEditing { get; set; }
        public bool AllowDragging { get; set; }
        public bool AllowSorting { get; set; }
        public bool AllowResizing { get; set; }
        public bool AllowMerging { get { return allowMerging; } set { Set(ref allowMerging, value); } }
        public Type DataType { get { return dataType; } set { Set(ref dataType, value); } }
        public string Format { get { return format; } set { Set(ref format, value); } }
        public TextAlignEnum TextAlign { get { return textAlign; } set { Set(ref textAlign, value); } }
        public TextAlignEnum TextAlignFixed { get { return textAlignFixed; } set { Set(ref textAlignFixed, value); } }
        public ImageAlignEnum ImageAlign { get { return imageAlign; } set { Set(ref imageAlign, value); } }
        /// <summary>
        /// With no width set this returns Cols.DefaultSize, whereas the real Column.Width returns
        /// -1 then and gives the width in use through WidthDisplay.
        /// </summary>
        public int Width { get { return width < 0 ? grid.Cols.DefaultSize : width; } set { Set(ref width, value); } }
        public string ComboList { get { return comboList; } set { Set(ref comboList, value); } }
    }

    public class ColumnCollection
    {
        internal readonly List<Column> list = new List<Column>();
        readonly C1FlexGridBase grid;
        int fixedCount = 1, frozen, defaultSize = 75;

        internal ColumnCollection(C1FlexGridBase grid) { this.grid = grid; }

        public int Count
        {
            get { return list.Count; }
            set
            {
                lock (grid.sync)
                {
                    while (list.Count < value) list.Add(new Column(grid));
                    if (list.Count > value) list.RemoveRange(Math.Max(0, value), list.Count - Math.Max(0, value));
                    foreach (Row r in grid.Rows.list)
                        if (r.cells.Length > list.Count) Array.Resize(ref r.cells, list.Count);
                }
                grid.StructureChanged();
            }
        }
        public int Fixed { get { return fixedCount; } set { fixedCount = Math.Max(0, value); grid.StructureChanged(); } }
        public int Frozen { get { return frozen; } set { frozen = Math.Max(0, value); grid.StructureChanged(); } }
        public int DefaultSize { get { return defaultSize; } set { defaultSize = value; grid.Changed(); } }
        public Column this[int index] { get { return list[index]; } }

        // Case-insensitive; the first column with the name wins; null when there is none.
        public Column this[string name]
        {
            get
            {
                for (int i = 0; i < list.Count; i++)
                    if (string.Equals(list[i].Name, name, StringComparison.OrdinalIgnoreCase)) return list[i];
                return null;
            }
        }
    }

    public class Row
    {
        internal object[] cells = new object[0];
        internal RowCollection owner;
        internal int groupFrom, groupTo;
        internal List<Row> members;
        bool allowMerging, visible = true;

        public bool AllowMerging { get { return allowMerging; } set { allowMerging = value; Touch(); } }
        public bool Visible { get { return visible; } set { visible = value; Touch(); } }
        // Subtotal (node) rows made by C1FlexGridBase.Subtotal, with their outline level.
        public bool IsNode { get; internal set; }
        public int Level { get; internal set; }

        void Touch() { if (owner != null) owner.grid.StructureChanged(); }
        internal object Get(int c) { return c < cells.Length ? cells[c] : null; }
        internal void Put(int c, object v)
        {
            if (c >= cells.Length) Array.Resize(ref cells, Math.Max(c + 1, owner == null ? 0 : owner.grid.Cols.Count));
            cells[c] = v;
        }
    }

    public class RowCollection
    {
        internal readonly List<Row> list = new List<Row>();
        internal readonly C1FlexGridBase grid;
        int fixedCount = 1;

        internal RowCollection(C1FlexGridBase grid) { this.grid = grid; }

        public int Count
        {
            get { return list.Count; }
            set
            {
                lock (grid.sync)
                {
                    while (list.Count < value) list.Add(new Row { owner = this });
                    if (list.Count > value) list.RemoveRange(Math.Max(0, value), list.Count - Math.Max(0, value));
                }
                grid.StructureChanged();
            }
        }
        public int Fixed
        {
            get { return fixedCount; }
            set { fixedCount = Math.Max(0, value); if (Count < fixedCount) Count = fixedCount; else grid.StructureChanged(); }
        }
        public Row this[int index] { get { return list[index]; } }

        public void Remove(int index)
        {
            lock (grid.sync) list.RemoveAt(index);
            grid.StructureChanged();
        }
    }

    public class GridTree
    {
        readonly C1FlexGridBase grid;
        int column = -1;
        internal GridTree(C1FlexGridBase grid) { this.grid = grid; }
        public int Column { get { return column; } set { column = value; grid.Changed(); } }
    }
}
