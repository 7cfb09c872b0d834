// Stand-in for the EI client library: the block/row/column message passed to and from the application server.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using EF;

namespace EI
{
	public class EIBlockInfo
	{
		internal readonly List<string> names = new List<string>();
		internal readonly List<string> types = new List<string>();
		internal readonly List<List<string>> rows = new List<List<string>>();

		public int Row { get { return rows.Count; } }
		public int row { get { return rows.Count; } }
		public string[] colname { get { return names.ToArray(); } }
		/// <summary>captions</summary>
		public string[] colcname { get { return names.ToArray(); } }
		public string[] coltype { get { return types.ToArray(); } }

		/// <summary>0-based position of the column, -1 when absent</summary>
		public int GetColPosByColName(string name)
		{
			for (int i = 0; i < names.Count; i++)
				if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
			return -1;
		}

		internal int Column(string name)
		{
			int c = GetColPosByColName(name);
			if (c >= 0) return c;
			names.Add(name);
			types.Add("C");
			return names.Count - 1;
		}

		internal void Set(int row, int col, string value)
		{
			while (rows.Count < row) rows.Add(new List<string>());
			List<string> r = rows[row - 1];
			while (r.Count <= col) r.Add("");
			r[col] = value;
		}

		internal string Get(int row, int col)
		{
			if (row < 1 || row > rows.Count || col < 0 || col >= rows[row - 1].Count) return "";
			return rows[row - 1][col] ?? "";
		}
	}

	public class EIInfo
	{
		public class eiinfo_sys
		{
			public int flag;
			public string msg = "";
			public int sqlcode;
			public string sqlmes = "";
		}

		public eiinfo_sys sys_info = new eiinfo_sys();
		public EIBlockInfo[] blk_info = { new EIBlockInfo() };
		/// <summary>0-based current block</summary>
		public int blk_now;

		/// <summary>1-based current block</summary>
		public int BlockNow
		{
			get { return blk_now + 1; }
			set { Block(value); blk_now = value - 1; }
		}

		public int BlockCount { get { return blk_info.Length; } }

		public eiinfo_sys GetSys() { return sys_info; }

		public void AddNewBlock()
		{
			Block(blk_info.Length + 1);
			blk_now = blk_info.Length - 1;
		}

		private EIBlockInfo Block(int block)
		{
			if (block > blk_info.Length)
			{
				EIBlockInfo[] b = new EIBlockInfo[block];
				Array.Copy(blk_info, b, blk_info.Length);
				for (int i = blk_info.Length; i < block; i++) b[i] = new EIBlockInfo();
				blk_info = b;
			}
			return block >= 1 ? blk_info[block - 1] : null;
		}

		public void SetColName(int col, object name) { SetColName(blk_now + 1, col, name); }

		public void SetColName(int block, int col, object name)
		{
			EIBlockInfo b = Block(block);
			while (b.names.Count < col) { b.names.Add(""); b.types.Add("C"); }
			b.names[col - 1] = Convert.ToString(name);
		}

		public void SetColVal(int row, string name, object value) { SetColVal(blk_now + 1, row, name, value); }

		public void SetColVal(int block, int row, string name, object value)
		{
			EIBlockInfo b = Block(block);
			b.Set(row, b.Column(name), Text(value));
		}

		public string GetColVal(int row, string name) { return GetColVal(blk_now + 1, row, name); }

		public string GetColVal(int block, int row, string name)
		{
			if (block < 1 || block > blk_info.Length) return "";
			EIBlockInfo b = blk_info[block - 1];
			return b.Get(row, b.GetColPosByColName(name));
		}

		public string GetColVal(int row, int colPos) { return blk_info[blk_now].Get(row, colPos); }

		internal static string Text(object value)
		{
			if (value == null || value is DBNull) return "";
			if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>the grid's ticked rows, all its named columns, into the current block</summary>
		public void SetBlockVal(EFGrid grid)
		{
			EIBlockInfo b = blk_info[blk_now];
			List<int> cols = new List<int>(), pos = new List<int>();
			for (int c = grid.Cols.Fixed; c < grid.Cols.Count; c++)
			{
				string name = grid.Cols[c].Name;
				if (string.IsNullOrEmpty(name)) continue;
				cols.Add(c);
				pos.Add(b.Column(name));
			}
			int r = b.Row;
			for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
			{
				if (!true.Equals(grid[i, "check_option"])) continue;
				r++;
				for (int k = 0; k < cols.Count; k++) b.Set(r, pos[k], Text(grid[i, cols[k]]));
			}
		}

		/// <summary>replaces the grid's data rows with the current block, matching columns by name</summary>
		public void GetBlockVal(EFGrid grid)
		{
			EIBlockInfo b = blk_info[blk_now];
			grid.Rows.Count = grid.Rows.Fixed;
			grid.Rows.Count = grid.Rows.Fixed + b.Row;
			for (int c = 0; c < grid.Cols.Count; c++)
			{
				int p = b.GetColPosByColName(grid.Cols[c].Name);
				if (p < 0) continue;
				for (int i = 1; i <= b.Row; i++) grid[grid.Rows.Fixed + i - 1, c] = b.Get(i, p);
			}
			grid.SetGridStyle();
		}

		/// <summary>a modal pick list of the current block's rows under rect; the chosen 1-based row, -1 when none</summary>
		public int GetDropDownChoice(Rectangle rect, int rows, params object[] names)
		{
			EIBlockInfo b = blk_info[blk_now];
			if (b.Row == 0) return -1;
			using (PickListForm pick = new PickListForm(b, rect, rows, names))
				return pick.ShowDialog() == System.Windows.Forms.DialogResult.OK ? pick.Choice : -1;
		}

		/// <summary>the block as DataSet XML</summary>
		public void WriteXmlFile(string dataSetName, string tableName, string nameSpace, int block, string path)
		{
			EIBlockInfo b = blk_info[block - 1];
			DataSet ds = new DataSet(dataSetName);
			DataTable t = ds.Tables.Add(tableName);
			foreach (string name in b.names) t.Columns.Add(name);
			for (int i = 1; i <= b.Row; i++)
			{
				DataRow r = t.NewRow();
				for (int c = 0; c < b.names.Count; c++) r[c] = b.Get(i, c);
				t.Rows.Add(r);
			}
			ds.WriteXml(path);
		}
	}
}
