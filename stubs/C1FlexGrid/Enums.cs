// Stand-in for the ComponentOne C1FlexGrid control: enums, event argument types and delegates used by the grid.
using System;

namespace C1.Win.C1FlexGrid
{
    public enum AggregateEnum { None, Clear, Sum, Count, Average, Max, Min }
    public enum AllowFreezingEnum { None, Columns, Rows, Both }
    public enum AllowMergingEnum { None, Free, RestrictCols, RestrictRows, RestrictAll, FixedOnly, Spill, Nodes }
    public enum AllowSortingEnum { None, Free, SingleColumn, MultiColumn }
    public enum AutoSearchEnum { None, FromTop, FromCursor }
    public enum BorderDirEnum { Both, Horizontal, Vertical }
    public enum BorderStyleEnum { None, Flat, Double, Raised, Inset, Groove, Fillet, Dotted }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum SubtotalPositionEnum { AboveData, BelowData }

    // Horizontal part = value / 3 (Left, Center, Right, General), vertical part = value % 3 (Top, Center, Bottom).
    public enum TextAlignEnum
    {
        LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom,
        RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom
    }

    public enum ImageAlignEnum
    {
        LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom,
        RightTop, RightCenter, RightBottom, Scale, Stretch, Tile, Hide
    }

    /// <summary>
    /// The real SortFlags also has IgnoreCase, AsDisplayed and UseColSort; this stub defines only
    /// the sort direction.
    /// </summary>
    [Flags]
    public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }

    [Flags]
    public enum PrintGridFlags { None = 0, ShowPrintDialog = 1, ShowPreviewDialog = 2, FitToPageWidth = 4 }

    /// <summary>
    /// Unlike the real RowColEventArgs, this one has no Cancel property, so handlers cannot cancel
    /// the action.
    /// </summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class DragRowColEventArgs : EventArgs
    {
        public DragRowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);
}
