/*
 * Tests the product income detail query (FISS20) across its radio choices: by day or by month,
 * steel or non-steel, and grouping by category through ef_modify. Open reseeds three I9AG slips
 * and sets the range to December 2026; tests that need the November slip move the start date back.
 * Cell formats amounts to at most two decimals.
 */
using System;
using System.Windows.Forms;
using EF;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS20 产品明细收入查询</summary>
	public class FISS20Tests
	{
		private static EFForm Open()
		{
			// I9S1 is November, 1A, 区内, 10 / 10000. I9S2 is December, 1A, 出口, 5 / 5500. I9S3 is
			// December, 废钢, 区外, 3 / 900, with scale_flag '0'.
			Sql("delete from tfiss01 where account_group = 'I9AG';\n" +
				"insert into tfiss01 (three_ready_no, company_code, account_group, group_code, prod_code, prod_cname, spec, scale_flag, area_desc, settle_date, settle_wt, settle_amt) values " +
				"('I9S1', 'BSTBAAAA', 'I9AG', 'I9GRP1', '1A', '热轧板', '2.0*1250', '1', '区内', '20261110', 10, 10000), " +
				"('I9S2', 'BSTBAAAA', 'I9AG', 'I9GRP1', '1A', '热轧板', '2.0*1250', '1', '出口', '20261203', 5, 5500), " +
				"('I9S3', 'BSTBAAAA', 'I9AG', 'I9GRP1', 'X1', '废钢', null, '0', '区外', '20261205', 3, 900)");
			EFForm form = Start("FISS20");
			Find<ComboBox>(form, "ef_company_code").Text = "BSTBAAAA";
			Find<ComboBox>(form, "ef_account_group").Text = "I9AG";
			Find<DateTimePicker>(form, "ef_date_s").Value = new DateTime(2026, 12, 1);
			Find<DateTimePicker>(form, "ef_date_e").Value = new DateTime(2026, 12, 31);
			return form;
		}

		private static string Cell(EFGrid grid, int row, string col)
		{
			return Convert.ToDecimal(grid[row, col]).ToString("0.##");
		}

		[Fact]
		public void F2_daily_steel()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				Assert.Equal(3, grid.Rows.Count);
				Assert.Equal("热轧板", grid[2, "prod_cname"].ToString());
				// Only I9S2 is steel in December. Its scale_flag '1' shows as 定尺, its 出口 weight
				// lands in ck_settle_wt, and its price is 5500 / 5 = 1100.
				Assert.Equal("定尺", grid[2, "scale_flag_desc"].ToString());
				Assert.Equal("5", Cell(grid, 2, "ck_settle_wt"));
				Assert.Equal("1100", Cell(grid, 2, "sum_sale_price"));
			}
		}

		[Fact]
		public void F2_monthly_non_steel()
		{
			using (EFForm form = Open())
			{
				Find<RadioButton>(form, "efRadioButton2").Checked = true;
				Find<RadioButton>(form, "efRadioButton3").Checked = true;
				// Monthly and non-steel from November 1, so only I9S3 qualifies, and its 区外 amount
				// of 900 goes in qw_settle_amt.
				Find<DateTimePicker>(form, "ef_date_s").Value = new DateTime(2026, 11, 1);
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				Assert.Equal(3, grid.Rows.Count);
				Assert.Equal("废钢", grid[2, "prod_cname"].ToString());
				Assert.Equal("900", Cell(grid, 2, "qw_settle_amt"));
			}
		}

		[Fact]
		public void F2_all_by_category()
		{
			using (EFForm form = Open())
			{
				Find<RadioButton>(form, "efRadioButton2").Checked = true;
				Find<DateTimePicker>(form, "ef_date_s").Value = new DateTime(2026, 11, 1);
				// Setting ef_modify to 大类 must check efRadioButton5 by itself.
				Find<ComboBox>(form, "ef_modify").Text = "大类";
				Assert.True(Find<RadioButton>(form, "efRadioButton5").Checked);
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				Assert.Equal(4, grid.Rows.Count);
				Assert.Equal("钢材", grid[2, "prod_cname"].ToString());
				// The steel category row sums 10 + 5 = 15, and I9S1's 10 falls under 区内.
				Assert.Equal("15", Cell(grid, 2, "sum_settle_wt"));
				Assert.Equal("10", Cell(grid, 2, "qn_settle_wt"));
				Assert.Equal("非钢", grid[3, "prod_cname"].ToString());
			}
		}
	}
}
