using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EF;
using EI;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FI.Tests
{
	/// <summary>drives a screen as a user would: start it, fill it, press its keys, answer its dialogs</summary>
	public static class TestKit
	{
		/// <summary>opens the screen as FI.exe CODE does and shows it</summary>
		public static EFForm Start(string code, EIInfo values = null)
		{
			EFForm form = Program.Open(code, values);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>runs SQL on the application database; values bind to @p0, @p1, ...</summary>
		public static void Sql(string sql, params object[] values)
		{
			using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["fi"].ConnectionString))
			{
				con.Open();
				using (MySqlCommand cmd = new MySqlCommand("set session sql_mode='ORACLE,EMPTY_STRING_IS_NULL'", con)) cmd.ExecuteNonQuery();
				foreach (string one in sql.Split(new[] { ";\n" }, StringSplitOptions.RemoveEmptyEntries))
					using (MySqlCommand cmd = new MySqlCommand(one, con))
					{
						for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
						cmd.ExecuteNonQuery();
					}
			}
		}

		/// <summary>the first value of a query</summary>
		public static string Scalar(string sql, params object[] values)
		{
			using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["fi"].ConnectionString))
			{
				con.Open();
				using (MySqlCommand cmd = new MySqlCommand(sql, con))
				{
					for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
					object v = cmd.ExecuteScalar();
					return v == null || v is DBNull ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
				}
			}
		}

		/// <summary>a control of the form by name, at any depth</summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			Control[] found = parent.Controls.Find(name, true);
			Assert.True(found.Length > 0, "no control " + name);
			return (T)found[0];
		}

		/// <summary>clicks a button (bar keys "F2".."F12", "确认", "取消", or a form's own button)</summary>
		public static void Press(Control form, string button)
		{
			Button b = Find<Button>(form, button);
			Assert.True(b.Visible && b.Enabled, button + " is not available");
			b.PerformClick();
			Application.DoEvents();
		}

		/// <summary>presses Fn and, for a two-step key, confirms</summary>
		public static void Key(EFForm form, string key)
		{
			Press(form, key);
			if (Find<Button>(form, "确认").Visible) Press(form, "确认");
		}

		/// <summary>presses 确认 and checks that the screen refuses with the message, the bar still waiting for 确认/取消</summary>
		public static void Refused(EFForm form, string message)
		{
			Press(form, "确认");
			Assert.Equal(message, form.EFMsgInfo);
			Assert.True(Holding(form));
		}

		/// <summary>presses the key and gives the table that the report form T it opens shows, then closes the report</summary>
		public static System.Data.DataTable Report<T>(EFForm form, string key) where T : Form
		{
			System.Data.DataTable list = null;
			WhenOpen<T>(r =>
			{
				Control viewer = Find<Control>(r, "crystalReportViewer1");
				list = (System.Data.DataTable)Find<DataGridView>(viewer, r is FormFISSR02 ? "TFISS02" : "TFISS03").DataSource;
				r.Close();
			});
			Press(form, key);
			Assert.NotNull(list);
			return list;
		}

		/// <summary>the bar waits for 确认/取消</summary>
		public static bool Holding(EFForm form)
		{
			return Find<Button>(form, "确认").Visible;
		}

		/// <summary>opens a combo box's drop-down as a user would</summary>
		public static void DropDown(ComboBox box)
		{
			box.DroppedDown = true;
			Application.DoEvents();
			Application.DoEvents();
		}

		/// <summary>clicks a cell, then the button drawn at its right edge (ComboList "...")</summary>
		public static void CellButton(EFGrid grid, int row, int col)
		{
			grid.Select(row, col);
			System.Drawing.Rectangle rc = (System.Drawing.Rectangle)typeof(C1.Win.C1FlexGrid.C1FlexGridBase).GetMethod("GetCellRect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { row, col });
			MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
			down.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, rc.Right - 6, rc.Top + rc.Height / 2, 0) });
			Application.DoEvents();
		}

		/// <summary>clicks the cell of the named column, then its button</summary>
		public static void CellButton(EFGrid grid, int row, string col)
		{
			CellButton(grid, row, grid.Cols[col].Index);
		}

		/// <summary>runs act on the next modal window of type T (pick list, dialog, message box) once it is open</summary>
		public static void WhenOpen<T>(Action<T> act) where T : Form
		{
			WhenOpen(f => f is T, f => act((T)f));
		}

		/// <summary>answers the next message box with the button whose text starts with answer</summary>
		public static void WhenMessageBox(string answer, Action<string> text = null)
		{
			WhenOpen(f => f.GetType().Name.Contains("MessageBox"), f =>
			{
				if (text != null) text(string.Join("\n", Descendants(f).Select(c => c.Text)));
				Button b = Descendants(f).OfType<Button>().FirstOrDefault(x => x.Text.StartsWith(answer));
				if (b != null) b.PerformClick(); else f.Close();
			});
		}

		/// <summary>answers the next open or save file dialog by typing the file name and pressing its Open/Save button</summary>
		public static void WhenFileDialog(string file)
		{
			WhenOpen(f => f.GetType().Name == "DialogForm", f =>
			{
				Descendants(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				Descendants(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
			});
		}

		/// <summary>chooses the row'th line (1-based) of the next pick list</summary>
		public static void Pick(int row)
		{
			WhenOpen<PickListForm>(p =>
			{
				ListView list = Find<ListView>(p, "list");
				list.Items[row - 1].Selected = true;
				Press(p, "确定");
			});
		}

		/// <summary>chooses the line of the next pick list whose first column reads first (closes the list when there is none); lines gets every line's first column</summary>
		public static void Pick(string first, System.Collections.Generic.List<string> lines = null)
		{
			WhenOpen<PickListForm>(p =>
			{
				ListView list = Find<ListView>(p, "list");
				if (lines != null) lines.AddRange(list.Items.Cast<ListViewItem>().Select(x => x.Text));
				ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Text == first);
				if (item == null) { p.Close(); return; }
				item.Selected = true;
				Press(p, "确定");
			});
		}

		/// <summary>chooses the line whose first column reads first in the pick list of the form's drop-down box; gives every line's first column</summary>
		public static string[] Choose(Control form, string box, string first)
		{
			var lines = new System.Collections.Generic.List<string>();
			Pick(first, lines);
			DropDown(Find<ComboBox>(form, box));
			return lines.ToArray();
		}

		/// <summary>the first row whose cell in col reads value</summary>
		public static int RowOf(EFGrid g, string col, string value)
		{
			for (int r = g.Rows.Fixed; r < g.Rows.Count; r++)
				if (Convert.ToString(g[r, col]).Trim() == value) return r;
			throw new Exception(value + " not in " + col);
		}

		/// <summary>selects the row's cell and clicks or double-clicks it</summary>
		public static void Choose(EFGrid g, int row, string col, string how = "OnDoubleClick")
		{
			g.Select(row, g.Cols[col].Index);
			typeof(Control).GetMethod(how, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { EventArgs.Empty });
			Application.DoEvents();
		}

		private static void WhenOpen(Func<Form, bool> match, Action<Form> act)
		{
			Timer timer = new Timer { Interval = 50 };
			DateTime until = DateTime.Now.AddSeconds(20);
			timer.Tick += delegate
			{
				Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && match(x));
				if (f == null && DateTime.Now < until) return;
				timer.Stop();
				timer.Dispose();
				if (f != null) act(f);
			};
			timer.Start();
		}

		private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
		{
			foreach (Control x in c.Controls)
			{
				yield return x;
				foreach (Control y in Descendants(x)) yield return y;
			}
		}
	}
}
