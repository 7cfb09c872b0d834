// Stand-in for the ComponentOne C1FlexGrid control: cell styles (CellStyle, CellBorder, CellStyleCollection).
using System;
using System.Collections.Generic;
using System.Drawing;
using C1.Win.C1FlexGrid.Util;

namespace C1.Win.C1FlexGrid
{
    public class CellBorder
    {
        internal CellStyle owner;
        Color color = Color.Empty;
        BorderDirEnum dir = BorderDirEnum.Both;
        BorderStyleEnum style = BorderStyleEnum.Flat;
        public Color Color { get { return color; } set { color = value; owner.Touch(); } }
        public BorderDirEnum Direction { get { return dir; } set { dir = value; owner.Touch(); } }
        public BorderStyleEnum Style { get { return style; } set { style = value; owner.Touch(); } }
    }

    /// <summary>
    /// The real C1FlexGrid CellStyle also carries font, alignment and format settings; this stub
    /// keeps only back color, fore color and border, and setting those calls Touch.
    /// </summary>
    public class CellStyle
    {
        internal CellStyleCollection owner;
        Color back = Color.Empty, fore = Color.Empty;
        internal CellStyle(CellStyleCollection owner, string name)
        {
            this.owner = owner;
            Name = name;
            Border = new CellBorder { owner = this };
        }
        public string Name { get; private set; }
        public Color BackColor { get { return back; } set { back = value; Touch(); } }
        public Color ForeColor { get { return fore; } set { fore = value; Touch(); } }
        public CellBorder Border { get; private set; }
        internal void Touch() { if (owner != null && owner.grid != null) owner.grid.Changed(); }
    }

    public class CellStyleCollection
    {
        internal C1FlexGridBase grid;
        readonly Dictionary<string, CellStyle> map = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection() : this(null) { }

        public CellStyleCollection(string styleInfo)
        {
            Set("Fixed", SystemColors.Control, SystemColors.ControlText).Border.Color = SystemColors.ControlDark;
            Set("Highlight", SystemColors.Highlight, SystemColors.HighlightText);
            Set("Search", SystemColors.Highlight, SystemColors.HighlightText);
            Set("EmptyArea", SystemColors.AppWorkspace, Color.Empty).Border.Color = SystemColors.ControlDarkDark;
            Set("GrandTotal", Color.Black, Color.White);
            for (int i = 0; i <= 5; i++) Set("Subtotal" + i, SystemColors.ControlDarkDark, Color.White);
            foreach (var block in InfoParser.ParseBlocks(styleInfo))
            {
                CellStyle st = this[block.Key];
                foreach (var kv in block.Value)
                {
                    // Only BackColor, ForeColor and Border are applied here; other keys the real
                    // grid reads from a style string, such as Font or TextAlign, are dropped.
                    if (kv.Key == "BackColor") st.BackColor = InfoParser.ParseColor(kv.Value);
                    else if (kv.Key == "ForeColor") st.ForeColor = InfoParser.ParseColor(kv.Value);
                    else if (kv.Key == "Border") ParseBorder(st.Border, kv.Value);
                }
            }
        }

        CellStyle Set(string name, Color back, Color fore)
        {
            CellStyle st = this[name];
            st.BackColor = back;
            st.ForeColor = fore;
            return st;
        }

        static void ParseBorder(CellBorder b, string v)
        {
            // The real border value reads style, width, color, direction; this stub skips the
            // width in p[1], and a bad style or direction name stops parsing there.
            string[] p = v.Split(',');
            try
            {
                if (p.Length > 0) b.Style = (BorderStyleEnum)Enum.Parse(typeof(BorderStyleEnum), p[0].Trim(), true);
                if (p.Length > 2) b.Color = InfoParser.ParseColor(p[2]);
                if (p.Length > 3) b.Direction = (BorderDirEnum)Enum.Parse(typeof(BorderDirEnum), p[3].Trim(), true);
            }
            catch (ArgumentException) { }
            catch (FormatException) { }
        }

        public CellStyle this[string name]
        {
            get
            {
                CellStyle st;
                if (!map.TryGetValue(name ?? "", out st)) map[name ?? ""] = st = new CellStyle(this, name ?? "");
                return st;
            }
        }

        public CellStyle Normal { get { return this["Normal"]; } }
        public CellStyle Fixed { get { return this["Fixed"]; } }
        public CellStyle Highlight { get { return this["Highlight"]; } }
        public CellStyle Focus { get { return this["Focus"]; } }
        public CellStyle Search { get { return this["Search"]; } }
        public CellStyle Frozen { get { return this["Frozen"]; } }
        public CellStyle EmptyArea { get { return this["EmptyArea"]; } }
        public CellStyle GrandTotal { get { return this["GrandTotal"]; } }
        public CellStyle Subtotal0 { get { return this["Subtotal0"]; } }
        public CellStyle Subtotal1 { get { return this["Subtotal1"]; } }
        public CellStyle Subtotal2 { get { return this["Subtotal2"]; } }
        public CellStyle Subtotal3 { get { return this["Subtotal3"]; } }
        public CellStyle Subtotal4 { get { return this["Subtotal4"]; } }
        public CellStyle Subtotal5 { get { return this["Subtotal5"]; } }
    }
}
