// Stand-in for the EF client framework that hosts the screens: its grid, the C1 grid with a choice column (check_option) and row/column counts.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace EF
{
	public class EFGrid : C1FlexGrid
	{
		private const string Choice = "check_option";

		public EFGrid(IContainer container)
		{
			container.Add(this);
			ContextMenu = new ContextMenu();
			ContextMenu.Popup += delegate { BuildMenu(); };
		}

		/// <summary>all rows, the fixed header rows included</summary>
		public int EFRows
		{
			get { return Rows.Count; }
			set
			{
				int old = Rows.Count;
				Rows.Count = value;
				ClearChoice(old);
			}
		}

		/// <summary>data rows</summary>
		public int EFUserRows
		{
			get { return Rows.Count - Rows.Fixed; }
			set { EFRows = Rows.Fixed + value; }
		}

		public int EFCols
		{
			get { return Cols.Count; }
			set { Cols.Count = value; }
		}

		public int EFUserCols
		{
			get { return Cols.Count - Cols.Fixed; }
			set { Cols.Count = Cols.Fixed + value; }
		}

		/// <summary>rows whose choice column is ticked; setting it unticks every row</summary>
		public int EFChoiceCount
		{
			get
			{
				int n = 0;
				if (Cols[Choice] == null) return 0;
				for (int i = Rows.Fixed; i < Rows.Count; i++)
					if (true.Equals(this[i, Choice])) n++;
				return n;
			}
			set { ClearChoice(Rows.Fixed); }
		}

		public bool EFAllowMenu { get; set; }
		public bool EFAllowMenuChoice { get; set; }
		public bool EFAllowMenuChoiceAll { get; set; }
		public bool EFAllowMenuNew { get; set; }
		public bool EFAllowMenuSaveAs { get; set; }

		/// <summary>after a fill: every row gets an unticked choice cell</summary>
		public void SetGridStyle()
		{
			for (int i = Rows.Fixed; i < Rows.Count; i++)
				if (this[i, Choice] == null) this[i, Choice] = false;
			Invalidate();
		}

		/// <summary>a total row over the named columns</summary>
		public void Sum(string[] colNames)
		{
			foreach (string name in colNames)
				if (Cols[name] != null) Subtotal(AggregateEnum.Sum, 0, -1, -1, Cols[name].Index, "合计");
		}

		/// <summary>the choice column is ticked by a click even when the grid is not editable</summary>
		protected override void OnCellClick(int row, int col)
		{
			if (Cols[col].Name == Choice) this[row, col] = !true.Equals(this[row, col]);
			else base.OnCellClick(row, col);
		}

		private void ClearChoice(int from)
		{
			if (Cols[Choice] == null) return;
			for (int i = Math.Max(from, Rows.Fixed); i < Rows.Count; i++) this[i, Choice] = false;
		}

		private void BuildMenu()
		{
			ContextMenu.MenuItems.Clear();
			if (!EFAllowMenu) return;
			int row = Row;
			if (EFAllowMenuChoice && row >= Rows.Fixed && Cols[Choice] != null)
				ContextMenu.MenuItems.Add("选择/取消选择", delegate { this[row, Choice] = !true.Equals(this[row, Choice]); });
			if (EFAllowMenuChoiceAll && Cols[Choice] != null)
			{
				ContextMenu.MenuItems.Add("全部选择", delegate { for (int i = Rows.Fixed; i < Rows.Count; i++) this[i, Choice] = true; });
				ContextMenu.MenuItems.Add("全部取消", delegate { ClearChoice(Rows.Fixed); });
			}
			if (EFAllowMenuNew)
				ContextMenu.MenuItems.Add("新增行", delegate { EFRows = EFRows + 1; });
		}
	}
}
