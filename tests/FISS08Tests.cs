/*
 * Exercises both tabs of FISS08 on slips of account group I6AG. Seed writes three settlement slips
 * and 25 extra-price slips dated today. Open starts the form on a tab and fills that tab's company
 * and group. The tests query with F2 and page through the second tab with its four buttons.
 */
using System.Windows.Forms;
using EF;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS08 人工结齐单查询</summary>
	public class FISS08Tests
	{
		/// <summary>3 settlement slips (1 in 件, 2 in 吨) and 25 extra-price slips (12 返利, 13 价外补差), all of today</summary>
		private static void Seed()
		{
			// Seq 1 gets unit 件, and seq 2 and 3 get 吨, with settle_wt 10, 20 and 30. The
			// extra-price slips get prod_code Y for seq 1 to 12 and Z for 13 to 25, each with
			// settle_amt 10.
			Sql("delete from tfiss01 where account_group = 'I6AG';\n" +
				"insert into tfiss01 (three_ready_no, three_ready_date, proc_flag, company_code, account_group, group_code, settle_user_code, " +
				"prod_cname, wt_unit, settle_wt, sale_price, settle_amt, settle_tax_amt, settle_total_amt, hoist_tax_expense) " +
				"select 'RGI6' || lpad(seq, 4, '0'), to_char(sysdate, 'YYYYMMDD'), '0', 'BSTBAAAA', 'I6AG', 'I6G1', 'I6U1', '六号钢材', " +
				"case when seq = 1 then '件' else '吨' end, 10 * seq, 113, 1000, 130, 1130, 5 from seq_1_to_3;\n" +
				"insert into tfiss01 (three_ready_no, three_ready_date, settle_date, proc_flag, company_code, account_group, group_code, settle_user_code, " +
				"prod_code, prod_cname, settle_wt, settle_amt, settle_tax_amt, settle_total_amt) " +
				"select 'JWI6' || lpad(seq, 4, '0'), to_char(sysdate, 'YYYYMMDD'), to_char(sysdate, 'YYYYMMDD'), '0', 'BSTBAAAA', 'I6AG', 'I6G1', 'I6U1', " +
				"case when seq <= 12 then 'Y' else 'Z' end, case when seq <= 12 then '返利' else '价外补差' end, 1, 10, 0, 10 from seq_1_to_25");
		}

		private static EFForm Open(int tab)
		{
			EFForm form = Start("FISS08");
			Find<TabControl>(form, "efTabControl1").SelectedIndex = tab;
			// Tab 0 uses the plain control names; any other tab uses the same names with the
			// suffix _1.
			string s = tab == 0 ? "" : "_1";
			Find<ComboBox>(form, "ef_company_code" + s).Text = "BSTBAAAA";
			Find<ComboBox>(form, "ef_account_group" + s).Text = "I6AG";
			return form;
		}

		private static string Page(Form form) { return Find<Control>(form, "ef_pagemsg").Text; }

		[Fact]
		public void Tab1_F2_lists_the_slips_with_subtotals_per_unit()
		{
			Seed();
			using (EFForm form = Open(0))
			{
				Press(form, "F2");
				Assert.Equal("查询成功!", form.EFMsgInfo);
				EFGrid grid = Find<EFGrid>(form, "efGrid2");
				// The six rows are the header, slip 1, the 件 subtotal, slips 2 and 3, and the 吨
				// subtotal.
				Assert.Equal(6, grid.Rows.Count);
				Assert.Equal("RGI60001", grid[1, "three_ready_no"].ToString());
				Assert.Equal(10m, System.Convert.ToDecimal(grid[2, "settle_wt"]));
				// The 吨 subtotal adds 20 + 30 = 50 in weight and 1130 × 2 = 2260 in total amount.
				Assert.Equal(50m, System.Convert.ToDecimal(grid[5, "settle_wt"]));
				Assert.Equal(2260m, System.Convert.ToDecimal(grid[5, "settle_total_amt"]));
			}
		}

		[Fact]
		public void Tab1_F2_reads_only_its_own_status_radio()
		{
			Seed();
			// Slip 3 now has a different proc_flag. Ticking efRadioButton4 must still leave all
			// three slips and both subtotals listed.
			Sql("update tfiss01 set proc_flag = '1' where three_ready_no = 'RGI60003'");
			using (EFForm form = Open(0))
			{
				Find<RadioButton>(form, "efRadioButton4").Checked = true;
				Press(form, "F2");
				Assert.Equal(6, Find<EFGrid>(form, "efGrid2").Rows.Count);
			}
		}

		[Fact]
		public void Tab2_F2_pages_the_extra_price_slips_with_subtotals_per_kind()
		{
			Seed();
			using (EFForm form = Open(1))
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				// 25 slips in pages of 20 make two pages.
				Assert.Equal("总页数：2     第1页    总行数：25      每页行数：20", Page(form));
				// The 23 rows are the header, 20 slips and two subtotals. The 13 Z slips come
				// first, so row 14 is their subtotal, 13 × 10 = 130, and 7 of the 12 Y slips
				// follow it.
				Assert.Equal(23, grid.Rows.Count);
				Assert.Equal(130m, System.Convert.ToDecimal(grid[14, "rebate_amt"]));
				Press(form, "efButton2");
				Assert.Contains("第2页", Page(form));
				// Page 2 holds the other five Y slips, ending with JWI60012, plus a subtotal for
				// this page alone of 5 × 10 = 50.
				Assert.Equal(7, grid.Rows.Count);
				Assert.Equal("JWI60012", grid[5, "three_ready_no"].ToString());
				Assert.Equal(50m, System.Convert.ToDecimal(grid[6, "rebate_amt"]));
				// efButton2 steps forward, efButton3 steps back, efButton4 goes to the last page
				// and efButton1 to the first.
				Press(form, "efButton2");
				Assert.Equal("已经到达尾页！", form.EFMsgInfo);
				Press(form, "efButton3");
				Assert.Contains("第1页", Page(form));
				Press(form, "efButton4");
				Assert.Contains("第2页", Page(form));
				Press(form, "efButton1");
				Assert.Contains("第1页", Page(form));
			}
		}
	}
}
