/*
 * Exercises the main table of the main-product sales report (FISS17): F4 generating a month from
 * settled slips, F2 queries with subtotals, the F3 remark, and paging through the slip drill-down.
 * Seeding runs in a fixed order. SeedGroups first writes the operator's groups and the account
 * group's names, then SeedSlips or SeedStats replaces every tfiss01 or tfiss11 row of group I9AG,
 * so each test starts from the same data. FISS171Tests reuses SeedSlips and SeedStats. Open fills
 * company, group and December 2026 before any key is sent.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EF;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS17 主要产品销售表-主表</summary>
	public class FISS17Tests
	{
		/// <summary>the operator's two groups and the names of account group I9AG</summary>
		private static void SeedGroups()
		{
			// Each insert is preceded by a delete of the same keys, so rerunning a test does not
			// leave duplicate rows.
			Sql("delete from tfisa07 where operator_code = 'fi01' and group_code in ('I9GRP1', 'I9GRP2');\n" +
				"insert into tfisa07 (operator_code, group_code, group_cname) values ('fi01', 'I9GRP1', '九部'), ('fi01', 'I9GRP2', '九部二');\n" +
				"delete from tfiaa00 where company_code = 'BSTBAAAA' and account_group = 'I9AG';\n" +
				"insert into tfiaa00 (company_code, company_cname_abbr, account_group, account_group_cname_abbr) values ('BSTBAAAA', '股份公司', 'I9AG', '九组')");
		}

		/// <summary>settled slips of November and December 2026 (one not settled)</summary>
		internal static void SeedSlips()
		{
			SeedGroups();
			// I9S1 is settled in November, I9S2 to I9S4 in December, and I9S5 has no settle_date.
			// Prod 1A has 10 in November and 5 + 2 in December.
			Sql("delete from tfiss01 where account_group = 'I9AG';\n" +
				"insert into tfiss01 (three_ready_no, company_code, account_group, group_code, group_cname, prod_code, prod_cname, product_code, spec, sg_sign, settle_date, settle_wt, settle_amt) values " +
				"('I9S1', 'BSTBAAAA', 'I9AG', 'I9GRP1', '九部', '1A', '热轧板', 'P1', '2.0*1250', 'Q235', '20261110', 10, 10000), " +
				"('I9S2', 'BSTBAAAA', 'I9AG', 'I9GRP1', '九部', '1A', '热轧板', 'P1', '2.0*1250', 'Q235', '20261203', 5, 5500), " +
				"('I9S3', 'BSTBAAAA', 'I9AG', 'I9GRP1', '九部', '1A', '热轧板', 'P1', '3.0*1500', 'Q345', '20261204', 2, 2000), " +
				"('I9S4', 'BSTBAAAA', 'I9AG', 'I9GRP2', '九部二', 'X1', '废钢', 'P2', '3.0*1500', null, '20261205', 3, 900), " +
				"('I9S5', 'BSTBAAAA', 'I9AG', 'I9GRP2', '九部二', 'X1', '废钢', 'P2', '3.0*1500', null, null, 7, 0)");
		}

		/// <summary>three rows of December 2026 of table kind 1, 2 or 3</summary>
		internal static void SeedStats(string kind)
		{
			SeedGroups();
			// @p0 fills company_cname_abbr in all three rows, and the tests use it as the table
			// kind: 1 for FISS17, and 2 or 3 for FISS171's two tables. Group I9GRP1 holds rows a
			// and b (100 and 200); I9GRP2 holds row c (50).
			Sql("delete from tfiss11 where account_group = 'I9AG';\n" +
				"insert into tfiss11 (stat_mon, company_code, company_cname, company_cname_abbr, account_group, account_group_cname, group_code, group_cname, prod_code, prod_cname, spec, curr_settle_wt, curr_sale_amt, tota_settle_wt, tota_sale_amt) values " +
				"('202612', 'BSTBAAAA', '股份公司', @p0, 'I9AG', '九组', 'I9GRP1', '九部', '1A', '热轧板', 'a', 1, 100, 1, 100), " +
				"('202612', 'BSTBAAAA', '股份公司', @p0, 'I9AG', '九组', 'I9GRP1', '九部', '1B', '冷轧板', 'b', 2, 200, 2, 200), " +
				"('202612', 'BSTBAAAA', '股份公司', @p0, 'I9AG', '九组', 'I9GRP2', '九部二', '1A', '热轧板', 'c', 1, 50, 3, 150)", kind);
		}

		private static EFForm Open()
		{
			EFForm form = Start("FISS17");
			Find<ComboBox>(form, "ef_company_code").Text = "BSTBAAAA";
			Find<ComboBox>(form, "ef_account_group").Text = "I9AG";
			Find<DateTimePicker>(form, "ef_stat_mon").Value = new DateTime(2026, 12, 1);
			return form;
		}

		/// <summary>
		/// Formats a cell as a decimal with at most two places and no trailing zeros, so 7.00 gives
		/// "7" and 1071.428… gives "1071.43".
		/// </summary>
		private static string Num(object v) { return Convert.ToDecimal(v).ToString("0.##"); }

		[Fact]
		public void F4_generates_the_month_from_the_settled_slips()
		{
			SeedSlips();
			using (EFForm form = Open())
			{
				Key(form, "F4");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				// The header row plus two products, 1A and X1.
				Assert.Equal(3, grid.Rows.Count);
				Assert.Equal("热轧板", grid[1, "PROD_CNAME"].ToString());
				// The current weight counts December only, 5 + 2 = 7. The total adds November's 10
				// for 17. The average price is (5500 + 2000) / 7 = 1071.43.
				Assert.Equal("7", Num(grid[1, "CURR_SETTLE_WT"]));
				Assert.Equal("17", Num(grid[1, "TOTA_SETTLE_WT"]));
				Assert.Equal("1071.43", Num(grid[1, "CURR_AVG_PRICE"]));
				Assert.Equal("九组", grid[1, "account_group_cname"].ToString());
				Assert.Equal("查询到2条记录!", form.EFMsgInfo);
			}
		}

		[Fact]
		public void F2_queries_with_subtotals_by_the_radio()
		{
			SeedStats("1");
			using (EFForm form = Open())
			{
				// This radio adds subtotal rows: row 3 sums I9GRP1 (100 + 200 = 300) and row 5
				// holds I9GRP2's 50. That gives header + 3 data rows + 2 subtotals = 6 rows.
				Find<RadioButton>(form, "efRadioButton3").Checked = true;
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				Assert.Equal(6, grid.Rows.Count);
				Assert.Equal("300", Num(grid[3, "CURR_SALE_AMT"]));
				Assert.Equal("50", Num(grid[5, "CURR_SALE_AMT"]));
				Assert.Equal("查询到3条记录!", form.EFMsgInfo);
			}
		}

		[Fact]
		public void F3_opens_the_remark_after_a_query()
		{
			SeedStats("1");
			using (EFForm form = Open())
			{
				// F3 is pressed without a prior F2 and still makes the remark box editable for the
				// seeded month.
				Press(form, "F3");
				TextBox remark = Find<TextBox>(form, "ef_remark");
				Assert.False(remark.ReadOnly);
				remark.Text = "十二月";
				Press(form, "确认");
				Assert.Equal("你已经输入备注信息，请打印！", form.EFMsgInfo);
			}
		}

		[Fact]
		public void Page_buttons_do_nothing_without_a_data_row_chosen()
		{
			SeedStats("1");
			using (EFForm form = Open())
			{
				// On the second tab with nothing queried, ef_frist must do nothing. The last grid
				// row is then chosen, and ef_end must leave F2's message unchanged.
				Find<TabControl>(form, "efTabControl1").SelectedIndex = 1;
				Press(form, "ef_frist");
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				grid.Select(grid.Rows.Count - 1, grid.Cols["GROUP_CNAME"].Index);
				Press(form, "ef_end");
				Assert.Equal("查询到3条记录!", form.EFMsgInfo);
			}
		}

		[Fact]
		public void Row_button_drills_down_to_the_slips_page_by_page()
		{
			SeedStats("1");
			// seq_1_to_21 is MariaDB's sequence table, so this inserts 21 December slips, I9D01 to
			// I9D21, each of weight 1 and amount 1000, under group I9GRP1 and prod 1A.
			Sql("delete from tfiss01 where account_group = 'I9AG';\n" +
				"insert into tfiss01 (three_ready_no, company_code, account_group, group_code, group_cname, prod_code, prod_cname, settle_date, settle_wt, settle_amt) " +
				"select concat('I9D', lpad(seq, 2, '0')), 'BSTBAAAA', 'I9AG', 'I9GRP1', '九部', '1A', '热轧板', '20261203', 1, 1000 from seq_1_to_21");
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				// The button on the last row must not drill down, so the tab stays at index 0.
				CellButton(grid, grid.Rows.Count - 1, grid.Cols["GROUP_CNAME"].Index);
				Assert.Equal(0, Find<TabControl>(form, "efTabControl1").SelectedIndex);
				CellButton(grid, 1, grid.Cols["GROUP_CNAME"].Index);
				EFGrid slips = Find<EFGrid>(form, "efGrid3");
				Label page = Find<Label>(form, "ef_pagemsg");
				// A page holds 20 slips: header + 20 slips + a final row whose SETTLE_WT is the
				// page's 20 × 1 = 20.
				Assert.Equal(22, slips.Rows.Count);
				Assert.Equal("20", Num(slips[21, "SETTLE_WT"]));
				Assert.Contains("总页数：2     第1页    总行数：21", page.Text);
				// ef_after moves to page 2, which holds only slip I9D21. ef_front, ef_end and
				// ef_frist then move to pages 1, 2 and 1.
				Press(form, "ef_after");
				Assert.Contains("第2页", page.Text);
				Assert.Equal("I9D21", slips[1, "THREE_READY_NO"].ToString());
				Press(form, "ef_front");
				Assert.Contains("第1页", page.Text);
				Press(form, "ef_end");
				Assert.Contains("第2页", page.Text);
				Press(form, "ef_frist");
				Assert.Contains("第1页", page.Text);
			}
		}
	}
}
