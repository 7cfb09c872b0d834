// Stand-in for the EI client library: the pick list that GetDropDownChoice shows.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EI
{
	public class PickListForm : Form
	{
		private readonly ListView list = new ListView();

		public int Choice { get; private set; }

		public PickListForm(EIBlockInfo block, Rectangle rect, int rows, object[] names)
		{
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "请选择";
			list.Name = "list";
			list.View = View.Details;
			list.FullRowSelect = true;
			list.MultiSelect = false;
			list.HideSelection = false;
			list.Dock = DockStyle.Fill;
			int[] pos = new int[names.Length];
			for (int c = 0; c < names.Length; c++)
			{
				pos[c] = block.GetColPosByColName(Convert.ToString(names[c]));
				list.Columns.Add(Convert.ToString(names[c]), 120);
			}
			for (int i = 1; i <= block.Row; i++)
			{
				ListViewItem item = new ListViewItem(block.Get(i, pos[0]));
				for (int c = 1; c < names.Length; c++) item.SubItems.Add(block.Get(i, pos[c]));
				list.Items.Add(item);
			}
			list.Items[0].Selected = true;
			list.DoubleClick += delegate { Choose(); };
			list.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Choose(); };
			Button ok = new Button();
			ok.Name = ok.Text = "确定";
			ok.Dock = DockStyle.Bottom;
			ok.Click += delegate { Choose(); };
			Button close = new Button();
			close.Text = "关闭";
			close.DialogResult = DialogResult.Cancel;
			close.Dock = DockStyle.Bottom;
			CancelButton = close;
			Controls.Add(list);
			Controls.Add(ok);
			Controls.Add(close);
			Bounds = new Rectangle(rect.Left, rect.Bottom, Math.Max(rect.Width, 120 * names.Length + 30), 18 * Math.Min(rows, block.Row + 1) + 110);
		}

		private void Choose()
		{
			if (list.SelectedIndices.Count == 0) return;
			Choice = list.SelectedIndices[0] + 1;
			DialogResult = DialogResult.OK;
		}
	}
}
