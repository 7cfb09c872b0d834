/*
 * Tests the balance query of settlement against logistics (FISS18), which shows per user the
 * received weight beside the unsettled and settled weights, plus the remark that F3 opens. Open
 * reseeds three I9AG slips each time and fills company and group but no date.
 */
using System.Windows.Forms;
using EF;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS18 结算与物流信息平衡表查询</summary>
	public class FISS18Tests
	{
		private static EFForm Open()
		{
			// User U9001 has I9S1 (10, settled) and I9S2 (4, with a null settle_date). U9002 has
			// I9S3 (3, settled).
			Sql("delete from tfiss01 where account_group = 'I9AG';\n" +
				"insert into tfiss01 (three_ready_no, three_ready_date, company_code, account_group, group_code, group_cname, settle_user_code, settle_user_cname, product_code, settle_date, settle_wt, settle_amt) values " +
				"('I9S1', '20261201', 'BSTBAAAA', 'I9AG', 'I9GRP1', '九部', 'U9001', '九号用户', 'P1', '20261203', 10, 10000), " +
				"('I9S2', '20261202', 'BSTBAAAA', 'I9AG', 'I9GRP1', '九部', 'U9001', '九号用户', 'P1', null, 4, 0), " +
				"('I9S3', '20261202', 'BSTBAAAA', 'I9AG', 'I9GRP1', '九部', 'U9002', '九号用户二', 'P1', '20261205', 3, 900)");
			EFForm form = Start("FISS18");
			Find<ComboBox>(form, "ef_company_code").Text = "BSTBAAAA";
			Find<ComboBox>(form, "ef_account_group").Text = "I9AG";
			return form;
		}

		[Fact]
		public void F2_balances_received_against_settled_with_a_total_row()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				Assert.Equal(4, grid.Rows.Count);
				// The trims strip trailing zeros and the point from the cell text. Row 1 is U9001:
				// 10 + 4 = 14 received, of which 4 are unsettled.
				Assert.Equal("14", grid[1, "THREE_READY_WT"].ToString().TrimEnd('0').TrimEnd('.'));
				Assert.Equal("4", grid[1, "SETTLE_WT_0"].ToString().TrimEnd('0').TrimEnd('.'));
				Assert.Equal("合计", grid[3, "group_cname"].ToString());
				// Row 3 is the 合计 row, with settled weight 10 + 3 = 13.
				Assert.Equal("13", grid[3, "SETTLE_WT_1"].ToString().TrimEnd('0').TrimEnd('.'));
				Assert.Equal("查询到2条记录!", form.EFMsgInfo);
			}
		}

		[Fact]
		public void F3_opens_the_remark_after_a_query()
		{
			using (EFForm form = Open())
			{
				Press(form, "F3");
				TextBox remark = Find<TextBox>(form, "ef_remark");
				Assert.False(remark.ReadOnly);
				remark.Text = "十二月平衡";
				Press(form, "确认");
				Assert.Equal("你已经输入备注信息，请打印！", form.EFMsgInfo);
			}
		}

		[Fact]
		public void F3_keeps_the_remark_closed_when_nothing_is_found()
		{
			using (EFForm form = Open())
			{
				// Account group I9XX has no seeded data, so F3 refuses and the remark stays
				// read-only.
				Find<ComboBox>(form, "ef_account_group").Text = "I9XX";
				Press(form, "F3");
				Assert.Equal("未查询到资金回笼信息,不可输入备注!", form.EFMsgInfo);
				Assert.True(Find<TextBox>(form, "ef_remark").ReadOnly);
			}
		}
	}
}
