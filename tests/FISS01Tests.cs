/*
 * Runs the FISS01 settlement form against the database through the TestKit helpers. Open clears
 * and re-inserts the I5CO0001 slips and one tfiss03 invoice link, starts the form and enters the
 * company. Each test then presses keys or cell buttons and checks the message line, grid cells,
 * detail boxes or table rows. Open deletes every I5CO0001 slip before inserting, so a test that
 * audits or deletes slips does not change what the next test starts from. Row numbers in the
 * asserts equal slip numbers because page 1 lists I5JQ0001 to I5JQ0020 in order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EF;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS01 销售结算</summary>
	public class FISS01Tests
	{
		/// <summary>22 slips of company I5CO0001 (two pages): slip 4 has no amount, slip 5 is audited, slip 1 is on invoice I5INV01</summary>
		private static EFForm Open()
		{
			// The rows come from MariaDB's seq_1_to_22 sequence table. Slip n is I5JQ plus n
			// padded to four digits, weighs 10 + n and is priced at 4000, so slip 1 settles 11 ×
			// 4000 = 44000. Odd slips get order I5HT1 and contract I5HY1, and even slips get I5HT0
			// and I5HY0.
			Sql("delete from tfiss01 where company_code = 'I5CO0001';\n" +
				"insert into tfiss01 (three_ready_no, three_ready_date, three_ready_status, audit_flag, settle_method, settle_method_name, settle_user_code, settle_user_cname, prod_class_code, prod_cname, spec, sg_sign, sale_price, tax_rate, settle_wt, settle_amt, settle_tax_amt, settle_total_amt, hoist_tax_expense, frei_invoice_amt, order_no, contract_no, order_type_cname, group_code, group_cname, company_code, company_cname, account_group, account_group_cname_abbr, drew_mode) " +
				"select concat('I5JQ', lpad(seq, 4, '0')), '20261201', '4', case when seq = 5 then '1' else '0' end, 'Y', '银行汇款', 'I5U1', '五号用户', 'Z', '热轧板', '2.0*1250', 'Q235', " +
				"4000, 17, 10 + seq, case when seq = 4 then 0 else (10 + seq) * 4000 end, (10 + seq) * 680, (10 + seq) * 4680, 100, 110, concat('I5HT', mod(seq, 2)), concat('I5HY', mod(seq, 2)), '现货', " +
				"'I5G1', '五号机构', 'I5CO0001', '五号公司', 'I5AG', '五号组别', '1' from seq_1_to_22;\n" +
				"delete from tfiss03 where company_code = 'I5CO0001';\n" +
				"insert into tfiss03 (company_code, formate_invoice_no, three_ready_no, invoice_no, settle_wt, frei_invoice_amt) values ('I5CO0001', 'I5FP01', 'I5JQ0001', 'I5INV01', 11, 110)");
			EFForm form = Start("FISS01");
			Find<ComboBox>(form, "ef_company_code").Text = "I5CO0001";
			return form;
		}

		[Fact]
		public void F2_lists_the_slips_within_the_slip_numbers_picked()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				// 22 slips at 20 a page give (22 + 19) / 20 = 2 pages, the same rounding up that
				// EITuxedo's Select uses with its PageSize of 20.
				Assert.Equal("查询成功！查询到的记录数共 2 页 22 行，每页 20 行，当前为第 1 页", form.EFMsgInfo);
				Assert.Equal("I5JQ0001", grid[1, "THREE_READY_NO"]);
				// Audit flags '0' and '1' show as 否 and 是, and slip 5 is the only one seeded with
				// '1'.
				Assert.Equal("否", grid[1, "AUDIT_FLAG"]);
				Assert.Equal("是", grid[5, "AUDIT_FLAG"]);

				Pick(3);
				DropDown(Find<ComboBox>(form, "ef_three_ready_no_from"));
				Pick(4);
				DropDown(Find<ComboBox>(form, "ef_three_ready_no_to"));
				// Pick(3) and Pick(4) come before the from and to drop-downs. Contract I5HY1 is
				// held only by odd slips, so the one row expected is I5JQ0003.
				Find<ComboBox>(form, "ef_contract_no").Text = "I5HY1";
				Press(form, "F2");
				Assert.Contains("共 1 页 1 行", form.EFMsgInfo);
				Assert.Equal("I5JQ0003", grid[1, "THREE_READY_NO"]);
			}
		}

		[Fact]
		public void Contract_settle_group_and_order_drop_downs()
		{
			// Operator fi01 is given group I5G1 for the settle-group list, and slip I5JQ9001
			// belongs to company BSTBAAAA rather than I5CO0001. Both rows are deleted first so a
			// rerun does not insert them twice.
			Sql("delete from tfisa07 where operator_code = 'fi01' and group_code = 'I5G1';\n" +
				"insert into tfisa07 (operator_code, group_code, group_cname) values ('fi01', 'I5G1', '五号机构');\n" +
				"delete from tfiss01 where three_ready_no = 'I5JQ9001';\n" +
				"insert into tfiss01 (three_ready_no, three_ready_status, audit_flag, company_code, order_no) values ('I5JQ9001', '4', '0', 'BSTBAAAA', 'I5OD9')");
			using (EFForm form = Open())
			{
				// The list is expected to hold just the two distinct contracts of the seeded
				// slips.
				Assert.Equal(new[] { "I5HY0", "I5HY1" }, Choose(form, "ef_contract_no", "I5HY1"));
				Assert.Equal("I5HY1", Find<ComboBox>(form, "ef_contract_no").Text);

				Find<ComboBox>(form, "ef_account_group").Text = "I5AG";
				Assert.Contains("I5G1", Choose(form, "ef_settle_group_code", "I5G1"));
				Assert.Equal("I5G1", Find<ComboBox>(form, "ef_settle_group_code").Text);
				// The group's name 五号机构 is expected in the name box, as inserted into tfisa07
				// above.
				Assert.Equal("五号机构", Find<TextBox>(form, "ef_settle_group_cname").Text);

				// I5OD9 is expected in the order list even though its slip belongs to company
				// BSTBAAAA, not the company entered in the form.
				Assert.Contains("I5OD9", Choose(form, "ef_order_no", "I5OD9"));
				Assert.Equal("I5OD9", Find<ComboBox>(form, "ef_order_no").Text);
			}
		}

		[Fact]
		public void Page_keys_move_between_the_pages()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				// With two pages, F10 and F11 both reach page 2, whose first row is slip 21. F9
				// and F8 both return to page 1.
				Press(form, "F10");
				Assert.EndsWith("当前为第 2 页", form.EFMsgInfo);
				Assert.Equal("I5JQ0021", Find<EFGrid>(form, "efGrid1")[1, "THREE_READY_NO"]);
				Press(form, "F9");
				Assert.EndsWith("当前为第 1 页", form.EFMsgInfo);
				Press(form, "F11");
				Assert.EndsWith("当前为第 2 页", form.EFMsgInfo);
				Press(form, "F8");
				Assert.EndsWith("当前为第 1 页", form.EFMsgInfo);
			}
		}

		[Fact]
		public void Slip_button_shows_the_slip_and_its_invoices()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				// A press on the grid's last row, Rows.Count - 1, must leave the detail box
				// efGroupBox3 hidden, while row 1 (slip I5JQ0001) must open it.
				CellButton(grid, grid.Rows.Count - 1, grid.Cols["THREE_READY_NO"].Index);
				Assert.False(Find<Control>(form, "efGroupBox3").Visible);
				CellButton(grid, 1, grid.Cols["THREE_READY_NO"].Index);
				Assert.Equal("明细信息查询成功！", form.EFMsgInfo);
				Assert.True(Find<Control>(form, "efGroupBox3").Visible);
				Assert.Equal("五号用户", Find<TextBox>(form, "ef_settle_user_cname").Text);
				// This is slip 1's 11 × 4000, shown with a thousands separator and two decimals.
				Assert.Equal("44,000.00", Find<TextBox>(form, "ef_settle_amt").Text);
				EFGrid invoices = Find<EFGrid>(form, "efGrid2");
				Assert.Equal("I5INV01", invoices[1, "invoice_no"]);
				// The seeded tfiss03 row for I5INV01 has frei_invoice_amt 110 on settle_wt 11, and
				// 110 / 11 gives the expected 10.
				Assert.Equal(10m, Convert.ToDecimal(invoices[1, "pre_settle_price"]));
			}
		}

		[Fact]
		public void Slip_button_with_no_detail_clears_the_detail_not_the_order_filter()
		{
			using (EFForm form = Open())
			{
				// Order I5HT1 belongs to odd slips only, so grid rows 1 and 2 are I5JQ0001 and
				// I5JQ0003.
				Find<ComboBox>(form, "ef_order_no").Text = "I5HT1";
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				CellButton(grid, 1, grid.Cols["THREE_READY_NO"].Index);
				// Slip 3 is deleted after it has been listed, so the detail lookup for row 2 finds
				// nothing. Open inserts it again for the next test.
				Sql("delete from tfiss01 where three_ready_no = 'I5JQ0003'");
				CellButton(grid, 2, grid.Cols["THREE_READY_NO"].Index);
				Assert.StartsWith("没有查询到记录！", form.EFMsgInfo);
				Assert.Equal("I5HT1", Find<ComboBox>(form, "ef_order_no").Text);
				Assert.Equal("", Find<TextBox>(form, "efTB_order_no").Text);
			}
		}

		[Fact]
		public void F3_audits_the_ticked_slips()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				// Rows 2 and 3 are slips I5JQ0002 and I5JQ0003. Row 6 stays unticked and must
				// still show 否 after the audit.
				grid[2, "check_option"] = true;
				grid[3, "check_option"] = true;
				Key(form, "F3");
				Assert.Equal("2", Scalar("select count(*) from tfiss01 where company_code = 'I5CO0001' and audit_flag = '1' and three_ready_no in ('I5JQ0002', 'I5JQ0003')"));
				Assert.Equal("是", grid[2, "AUDIT_FLAG"]);
				Assert.Equal("否", grid[6, "AUDIT_FLAG"]);
			}
		}

		[Fact]
		public void F3_refuses_an_audited_slip_and_a_slip_without_amount()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				grid[5, "check_option"] = true;
				Key(form, "F3");
				Assert.Equal("第5行，结齐单[I5JQ0005]已经被稽核了，无须再稽核.", form.EFMsgInfo);
				// Row 5's tick is cleared first, so the second F3 covers only row 4, whose
				// settle_amt was seeded as 0.
				grid[5, "check_option"] = false;
				grid[4, "check_option"] = true;
				Key(form, "F3");
				Assert.Equal("第4行，结齐单[I5JQ0004]结算金额为0，无法稽核.", form.EFMsgInfo);
				// A count of 1 is the seeded slip 5 alone, so neither refused F3 audited a slip.
				Assert.Equal("1", Scalar("select count(*) from tfiss01 where company_code = 'I5CO0001' and audit_flag = '1'"));
			}
		}

		[Fact]
		public void F6_shows_the_settlement_list_of_the_ticked_slips()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				grid[2, "check_option"] = true;
				grid[7, "check_option"] = true;
				// Only rows 2 and 7 are ticked, so the report table must list those two slips and
				// no others, slip 2 first.
				DataTable list = Report<FormFISSR03>(form, "F6");
				Assert.Equal(2, list.Rows.Count);
				Assert.Equal("I5JQ0002", list.Rows[0]["three_ready_no"]);
				Assert.Equal("I5JQ0007", list.Rows[1]["three_ready_no"]);
			}
		}
	}
}
