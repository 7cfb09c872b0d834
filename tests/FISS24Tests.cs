/*
 * Tests allocating receipt amounts to delivery slips (FISS24). StartAndQuery reseeds the
 * operator's permitted company, 22 slips, two receipts and one existing allocation, then runs F2.
 * StartWithDetail then opens slip K24S0001's detail through its row button, which the F3, F4 and
 * F5 tests need first. The allocation tests check both the form's messages and tfisa02 through
 * Allocated. Every figure follows from the seeded 1000 per slip, 600 and 2000 per receipt, and the
 * 400 already allocated.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EF;
using Xunit;

namespace FI.Tests
{
	public class FISS24Tests
	{
		/// <summary>22 slips of 1000 for customer K24U of company K24COMPA (two pages); receipts K24R1 (600) and
		/// K24R2 (2000); 400 of K24R2 already written off slip K24S0001; company chosen and F2 pressed</summary>
		static EFForm StartAndQuery()
		{
			// The recursive CTE counts i from 1 to 22 to build slips K24S0001 to K24S0022 of 1000
			// each. tfisa02 starts with only K24R2's 400 on K24S0001.
			TestKit.Sql("delete from tepes01 where user_ename = 'fi01';\n" +
				"insert into tepes01 (user_ename, company_code, can_oper_company_code, can_oper_company_cname_abbr) values ('fi01', 'BSTBAAAA', 'K24COMPA', '二四公司');\n" +
				"delete from tfiss01 where company_code = 'K24COMPA';\n" +
				"insert into tfiss01 (three_ready_no, three_ready_date, company_code, company_cname, account_group, group_code, settle_user_code, settle_user_cname, prod_code, prod_cname, settle_wt, settle_total_amt)\n" +
				" with recursive n(i) as (select 1 from dual union all select i + 1 from n where i < 22)\n" +
				" select 'K24S' || lpad(i, 4, '0'), '20260110', 'K24COMPA', '二四公司', 'K4', 'G24', 'K24U', '二四用户', '1A', '热轧板', 10, 1000 from n;\n" +
				"delete from tfisa01 where receipt_code like 'K24R%';\n" +
				"insert into tfisa01 (receipt_code, company_code, account_group, settle_user_code, paper_no, paper_amt) values ('K24R1', 'K24COMPA', 'K4', 'K24U', 'P1', 600), ('K24R2', 'K24COMPA', 'K4', 'K24U', 'P2', 2000);\n" +
				"delete from tfisa02 where three_ready_no like 'K24S%';\n" +
				"insert into tfisa02 (three_ready_no, receipt_code, allocate_num, paper_apport_amt) values ('K24S0001', 'K24R2', 1, 400)");
			EFForm form = TestKit.Start("FISS24");
			TestKit.Pick(1);
			TestKit.DropDown(TestKit.Find<EFComboBox>(form, "ef_company_code_1"));
			TestKit.Key(form, "F2");
			return form;
		}

		/// <summary>the "..." button of slip K24S0001 (row 1) shows its detail</summary>
		static EFForm StartWithDetail()
		{
			EFForm form = StartAndQuery();
			EFGrid slips = TestKit.Find<EFGrid>(form, "efGrid1");
			TestKit.CellButton(slips, 1, slips.Cols["three_ready_no"].Index);
			return form;
		}

		/// <summary>what slip K24S0001 has allocated from the receipt</summary>
		static string Allocated(string receipt)
		{
			// @p0 is the receipt code. The sum is rounded so the asserts compare whole numbers.
			return TestKit.Scalar("select round(sum(paper_apport_amt)) from tfisa02 where three_ready_no = 'K24S0001' and receipt_code = @p0", receipt);
		}

		[Fact]
		public void AnotherCompanyDropsTheGroup()
		{
			// Two permitted companies, each with its own group, so switching company must clear
			// the group chosen for the other one.
			TestKit.Sql("delete from tepes01 where user_ename = 'fi01';\n" +
				"insert into tepes01 (user_ename, company_code, can_oper_company_code, can_oper_company_cname_abbr, can_oper_account_group, can_oper_account_group_abbr) values ('fi01', 'BSTBAAAA', 'K24COMPA', '二四公司', 'K4', '二四组'), ('fi01', 'BSTBAAAA', 'K25COMPA', '二五公司', 'K5', '二五组')");
			EFForm form = TestKit.Start("FISS24");
			TestKit.Choose(form, "ef_company_code_1", "K24COMPA");
			TestKit.Choose(form, "ef_account_group_1", "K4");
			Assert.Equal("二四组", TestKit.Find<EFTextBox>(form, "ef_account_group_cname").Text);
			TestKit.Choose(form, "ef_company_code_1", "K25COMPA");
			Assert.Equal("", TestKit.Find<EFComboBox>(form, "ef_account_group_1").Text);
			Assert.Equal("", TestKit.Find<EFTextBox>(form, "ef_account_group_cname").Text);
			form.Close();
		}

		[Fact]
		public void F2QueriesTheSlipsPageByPage()
		{
			EFForm form = StartAndQuery();
			EFGrid slips = TestKit.Find<EFGrid>(form, "efGrid1");

			// Page 1 shows 20 of the 22 slips, and K24S0001's row carries the 400 already
			// allocated.
			Assert.Equal(20, slips.Rows.Count - 1);
			Assert.Equal("400", Convert.ToDecimal(slips[1, "sum_paper_apport_amt"]).ToString("0"));
			Assert.Contains("总页数：2", TestKit.Find<Label>(form, "ef_pagemsg").Text);
			Assert.Contains("总行数：22", TestKit.Find<Label>(form, "ef_pagemsg").Text);

			// efButton2 moves to page 2, which holds the last two slips.
			TestKit.Press(form, "efButton2");
			Assert.Equal(new[] { "K24S0021", "K24S0022" }, new[] { slips[1, "three_ready_no"], slips[2, "three_ready_no"] });
			form.Close();
		}

		[Fact]
		public void SlipButtonShowsTheSlipAndTheFreeReceipts()
		{
			EFForm form = StartWithDetail();

			Assert.Equal("K24S0001", TestKit.Find<EFTextBox>(form, "ef_three_ready_no").Text);
			// The lack is 1000 − 400 = 600, and K24R2 has 2000 − 400 = 1600 free.
			Assert.Equal("600", Convert.ToDecimal(TestKit.Find<EFTextBox>(form, "ef_three_lack_amt").Text).ToString("0"));
			EFGrid receipts = TestKit.Find<EFGrid>(form, "efGrid2");
			Assert.Equal("1600", Convert.ToDecimal(receipts[TestKit.RowOf(receipts, "receipt_code", "K24R2"), "free_amt"]).ToString("0"));
			form.Close();
		}

		[Fact]
		public void F3AllocatesTheAmountOfTheChosenReceipt()
		{
			EFForm form = StartWithDetail();
			EFGrid receipts = TestKit.Find<EFGrid>(form, "efGrid2");
			int r = TestKit.RowOf(receipts, "receipt_code", "K24R1");
			// K24R1's amount cell is selected before F3. Then 300 is entered and confirmed.
			receipts.Select(r, receipts.Cols["amount"].Index);

			TestKit.Press(form, "F3");
			receipts[r, "amount"] = "300";
			TestKit.Press(form, "确认");

			Assert.StartsWith("票据分配成功！", form.EFMsgInfo);
			Assert.Equal("300", Allocated("K24R1"));

			int r2 = TestKit.RowOf(receipts, "receipt_code", "K24R2");
			receipts.Select(r2, receipts.Cols["amount"].Index);
			TestKit.Press(form, "F3");
			receipts[r2, "amount"] = "200";
			TestKit.Press(form, "确认");
			// The second allocation adds 200 to K24R2's existing 400 for 600 and leaves K24R1's
			// 300 unchanged.
			Assert.Equal("300", Allocated("K24R1"));
			Assert.Equal("600", Allocated("K24R2"));
			form.Close();
		}

		[Fact]
		public void F3AndF5WithNothingToChooseAreRefused()
		{
			string asked = null;
			// WhenMessageBox captures the text of the box in asked. A non-null value shows that
			// the row button on a form with no query was refused.
			TestKit.WhenMessageBox("OK", t => asked = t);
			EFForm form = TestKit.Start("FISS24");
			EFGrid slips = TestKit.Find<EFGrid>(form, "efGrid1");
			TestKit.CellButton(slips, 1, slips.Cols["three_ready_no"].Index);
			Assert.NotNull(asked);
			form.Close();

			form = StartAndQuery();
			// K24S0002 is moved to customer K24V after the query, so no receipt of its customer
			// exists and F3 finds none. 确认 with no receipt chosen, and F5 after an F4 that finds
			// no allocation, are refused too.
			TestKit.Sql("update tfiss01 set settle_user_code = 'K24V' where three_ready_no = 'K24S0002'");
			slips = TestKit.Find<EFGrid>(form, "efGrid1");
			TestKit.CellButton(slips, 2, slips.Cols["three_ready_no"].Index);
			TestKit.Press(form, "F3");
			Assert.Equal("没有你要分配的票据，请查询确认要分配的票据信息！", form.EFMsgInfo);
			TestKit.Press(form, "确认");
			Assert.Equal("请选择你要分配的票据信息！", form.EFMsgInfo);
			TestKit.Key(form, "F4");
			TestKit.Press(form, "F5");
			Assert.Equal("请查询分配记录后在进行票据分配回退！", form.EFMsgInfo);
			form.Close();
		}

		[Fact]
		public void F4QueriesTheAllocations()
		{
			EFForm form = StartWithDetail();

			TestKit.Key(form, "F4");

			Assert.Equal("票据分配查询成功！", form.EFMsgInfo);
			EFGrid allocations = TestKit.Find<EFGrid>(form, "efGrid3");
			// Only the seeded K24R2 allocation exists for K24S0001.
			Assert.Equal(1, allocations.Rows.Count - 1);
			Assert.Equal("K24R2", allocations[1, "receipt_code"]);
			form.Close();
		}

		[Fact]
		public void F5RollsTheChosenAllocationBack()
		{
			EFForm form = StartWithDetail();
			TestKit.Key(form, "F4");
			EFGrid allocations = TestKit.Find<EFGrid>(form, "efGrid3");
			allocations.Select(1, allocations.Cols["amount"].Index);

			TestKit.Press(form, "F5");
			TestKit.Press(form, "确认");

			Assert.StartsWith("票据分配回退成功！", form.EFMsgInfo);
			// The rollback deletes K24S0001's only allocation row, so its lack returns to the full
			// 1000.
			Assert.Equal("0", TestKit.Scalar("select count(*) from tfisa02 where three_ready_no = 'K24S0001'"));
			Assert.Equal("1000", Convert.ToDecimal(TestKit.Find<EFTextBox>(form, "ef_three_lack_amt").Text).ToString("0"));
			form.Close();
		}
	}
}
