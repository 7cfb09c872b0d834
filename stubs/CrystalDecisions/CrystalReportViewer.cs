// Stands in for the Crystal Reports renderer: the viewer shows a report's title and data tables as read-only grids.
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	/// <summary>
	/// Unlike the real viewer, which renders the report layout, this stub shows only a title and
	/// one read-only grid per table, and DisplayGroupTree has no effect.
	/// </summary>
	public class CrystalReportViewer : Control
	{
		private object reportSource;

		public int ActiveViewIndex { get; set; }

		public bool DisplayGroupTree { get; set; }

		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				reportSource = value;
				ShowReport(value as ReportDocument);
			}
		}

		private void ShowReport(ReportDocument report)
		{
			Controls.Clear();
			if (report == null || report.DataSource == null) return;
			Panel page = new Panel();
			page.Dock = DockStyle.Fill;
			page.AutoScroll = true;
			int y = 4;
			Label title = new Label();
			title.Name = "Title";
			title.Text = report.Title;
			title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
			title.Location = new Point(4, y);
			title.AutoSize = true;
			page.Controls.Add(title);
			y += 32;
			foreach (DataTable table in report.DataSource.Tables)
			{
				DataGridView grid = new DataGridView();
				grid.Name = table.TableName;
				grid.ReadOnly = true;
				grid.AllowUserToAddRows = false;
				grid.AllowUserToDeleteRows = false;
				grid.RowHeadersVisible = false;
				grid.Location = new Point(4, y);
				grid.Size = new Size(Width - 30, System.Math.Min(400, 26 + 22 * (table.Rows.Count + 1)));
				grid.DataSource = table;
				page.Controls.Add(grid);
				y += grid.Height + 8;
			}
			Controls.Add(page);
		}
	}
}
