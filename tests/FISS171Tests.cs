/*
 * Checks the secondary table of the main-product sales report (FISS171). F4 builds table 1 or
 * table 2 from the settled slips, chosen by the radio button, and F2 reads stored stats back. Each
 * test first reseeds the rows of account group I9AG through FISS17Tests, then opens the form with
 * the same company, group and month.
 */
using System;
using System.Windows.Forms;
using EF;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS171 主要产品销售表-辅表</summary>
	public class FISS171Tests
	{
		private static EFForm Open()
		{
			EFForm form = Start("FISS171");
			Find<ComboBox>(form, "ef_company_code").Text = "BSTBAAAA";
			Find<ComboBox>(form, "ef_account_group").Text = "I9AG";
			// The month is December 2026 so that it matches the seeded slips and stats.
			Find<DateTimePicker>(form, "ef_stat_mon").Value = new DateTime(2026, 12, 1);
			return form;
		}

		[Fact]
		public void F4_generates_table_1_or_2_by_the_radio()
		{
			FISS17Tests.SeedSlips();
			using (EFForm form = Open())
			{
				Key(form, "F4");
				EFGrid grid1 = Find<EFGrid>(form, "efGrid1");
				Assert.True(grid1.Visible);
				// Four rows are the header row plus three data rows. The first data row's
				// abbreviation column carries the sg_sign value Q235 of the seeded slips.
				Assert.Equal(4, grid1.Rows.Count);
				Assert.Equal("Q235", grid1[1, "ACCOUNT_GROUP_CNAME_ABBR"].ToString());
				Find<RadioButton>(form, "efRadioButton2").Checked = true;
				Key(form, "F4");
				EFGrid grid2 = Find<EFGrid>(form, "efGrid2");
				Assert.True(grid2.Visible);
				Assert.Equal(4, grid2.Rows.Count);
				// The two runs store three rows each: table 1 under company_cname_abbr '2' and
				// table 2 under '3'.
				Assert.Equal("3", Scalar("select count(*) from tfiss11 where account_group = 'I9AG' and company_cname_abbr = '2'"));
				Assert.Equal("3", Scalar("select count(*) from tfiss11 where account_group = 'I9AG' and company_cname_abbr = '3'"));
			}
		}

		[Fact]
		public void F2_queries_table_1_with_its_total()
		{
			FISS17Tests.SeedStats("2");
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				Assert.Equal(5, grid.Rows.Count);
				// Row 4 is the total row after the three data rows: 100 + 200 + 50 = 350.
				Assert.Equal("350", Convert.ToDecimal(grid[4, "CURR_SALE_AMT"]).ToString("0.##"));
				Assert.Equal("查询到3条记录!", form.EFMsgInfo);
			}
		}

		[Fact]
		public void F2_with_nothing_found_clears_the_spec_view()
		{
			FISS17Tests.SeedStats("3");
			using (EFForm form = Open())
			{
				Find<RadioButton>(form, "efRadioButton2").Checked = true;
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid2");
				Assert.True(grid.Visible);
				Assert.Equal(5, grid.Rows.Count);
				// November has no stats rows, so the second query finds nothing and the grid keeps
				// only its header row.
				Find<DateTimePicker>(form, "ef_stat_mon").Value = new DateTime(2026, 11, 1);
				Press(form, "F2");
				Assert.StartsWith("没有查询到记录！", form.EFMsgInfo);
				Assert.Equal(1, grid.Rows.Count);
			}
		}
	}
}
