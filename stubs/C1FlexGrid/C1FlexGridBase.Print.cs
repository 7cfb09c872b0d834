// Stand-in for the ComponentOne C1FlexGrid control: PrintGrid, laid out on pages with PrintDocument and shown in a preview dialog.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        public bool PrintGrid(string docName, PrintGridFlags flags)
        {
            FinishEditing(false);
            bool fit = (flags & PrintGridFlags.FitToPageWidth) != 0, wide = PrintWidth() > 900;
            bool printers = false;
            try { printers = PrinterSettings.InstalledPrinters.Count > 0; }
            catch (Exception) { }
            if (!printers) { ShowPagePreview(docName ?? "", fit, wide); return true; }
            int next = 0;
            using (var doc = new PrintDocument { DocumentName = docName ?? "" })
            using (var dlg = new PrintPreviewDialog { Document = doc, Width = 1000, Height = 750, Text = docName ?? "" })
            {
                doc.DefaultPageSettings.Landscape = wide;
                doc.BeginPrint += (s, e) => next = rows.Fixed;
                doc.PrintPage += (s, e) => next = PrintPage(e, next, fit);
                dlg.ShowDialog(FindForm());
            }
            return true;
        }

        int PrintWidth()
        {
            int total = 0;
            foreach (Column c in cols.list) if (c.Visible) total += c.Width;
            return total;
        }

        // Without an installed printer (Mono's preview refuses to run) the pages are drawn on A4 bitmaps at 100 dpi.
        void ShowPagePreview(string docName, bool fit, bool landscape)
        {
            Size page = landscape ? new Size(1169, 827) : new Size(827, 1169);
            var pages = new List<Bitmap>();
            int next = rows.Fixed;
            bool more = true;
            while (more && pages.Count < 200)
            {
                var bmp = new Bitmap(page.Width, page.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    var e = new PrintPageEventArgs(g, new Rectangle(60, 60, page.Width - 120, page.Height - 120), new Rectangle(Point.Empty, page), null);
                    next = PrintPage(e, next, fit);
                    more = e.HasMorePages;
                }
                pages.Add(bmp);
            }
            using (var f = new Form { Text = docName + " - " + pages.Count + " page(s)", Size = new Size(1000, 750), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                foreach (Bitmap b in pages) panel.Controls.Add(new PictureBox { Image = b, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(12) });
                var close = new Button { Text = "Close", Dock = DockStyle.Top, DialogResult = DialogResult.Cancel };
                f.Controls.Add(panel);
                f.Controls.Add(close);
                f.CancelButton = close;
                f.ShowDialog(FindForm());
            }
            foreach (Bitmap b in pages) b.Dispose();
        }

        // Prints the fixed rows and then data rows from 'first' on, as many as fit; returns the next row to print.
        int PrintPage(PrintPageEventArgs e, int first, bool fit)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            int rh = RowHeight, i = first;
            lock (sync)
            {
                var vc = new List<int>();
                for (int c = 0; c < cols.Count; c++) if (cols.list[c].Visible) vc.Add(c);
                int total = PrintWidth();
                float scale = total <= 0 ? 1f : (fit ? (float)m.Width / total : Math.Min(1f, (float)m.Width / total));
                var state = g.Save();
                g.TranslateTransform(m.Left, m.Top);
                g.ScaleTransform(scale, scale);
                float avail = m.Height / scale;
                int y = 0;
                for (int r = 0; r < rows.Fixed && r < rows.Count; r++)
                    if (rows.list[r].Visible) { PrintRow(g, r, vc, y, rh); y += rh; }
                int head = y;
                for (; i < rows.Count; i++)
                {
                    if (!rows.list[i].Visible) continue;
                    if (y + rh > avail && y > head) break;
                    PrintRow(g, i, vc, y, rh);
                    y += rh;
                }
                g.DrawRectangle(Pens.Black, 0, 0, total - 1, y - 1);
                g.Restore(state);
                e.HasMorePages = i < rows.Count;
            }
            return i;
        }

        void PrintRow(Graphics g, int r, List<int> vc, int y, int rh)
        {
            int x = 0;
            foreach (int c in vc)
            {
                int w = cols.list[c].Width;
                PaintCell(g, r, c, new Rectangle(x, y, w, rh), false);
                x += w;
            }
        }
    }
}
