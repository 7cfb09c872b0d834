/*
 * Exercises the form end to end against a database. Each test reseeds fixed rows keyed by I6
 * codes, opens the form through TestKit's Start, drives boxes and drop-downs by control name and
 * checks the saved tfiss01 row. The tests cover add, query, modify and delete on both tabs,
 * cross-tab state, a refused add and a start from a source row. Row flattens a saved slip into one
 * pipe-joined string so that a whole record is compared in one assertion.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS07 人工结齐单处理</summary>
	public class FISS07Tests
	{
		/// <summary>
		/// Each inserted row is deleted first, so reruns start from the same state. The last
		/// tfiss01 row gives settle user I6U1 the order I6O001 with contract I6C01 and receive
		/// usage I61 for the order pickers to list.
		/// </summary>
		private static void Seed()
		{
			Sql("delete from tfiss01 where account_group = 'I6AG';\n" +
				"delete from tepes01 where user_ename = 'fi01';\n" +
				"insert into tepes01 values ('fi01', 'BSTBAAAA', 'BSTBAAAA', '股份公司', 'AAAA', '全部组别');\n" +
				"delete from tfiaa00 where account_group = 'I6AG';\n" +
				"insert into tfiaa00 (company_code, company_cname_abbr, account_group, account_group_cname_abbr) values ('BSTBAAAA', '股份公司', 'I6AG', '六组');\n" +
				"delete from tsosoz3 where orga_code = 'I6G1';\n" +
				"insert into tsosoz3 (orga_code, company_code, account_group) values ('I6G1', 'BSTBAAAA', 'I6AG');\n" +
				"delete from tsosu05 where orga_code = 'I6G1';\n" +
				"insert into tsosu05 (user_code, orga_code) values ('I6U1', 'I6G1'), ('I6U2', 'I6G1');\n" +
				"delete from tsosu01 where user_code in ('I6U1', 'I6U2');\n" +
				"insert into tsosu01 (user_code, user_cname) values ('I6U1', '六号用户一'), ('I6U2', '六号用户二');\n" +
				"delete from tep0002 where (code_class, code) in (('SU18', 'I6G1'), ('SO05', '61'), ('SO46', '61'), ('QM01', '6'), ('QM02', '6A'));\n" +
				"insert into tep0002 (code_class, code, code_desc_1_content) values ('SU18', 'I6G1', '六组机构一'), ('SO05', '61', '现金'), " +
				"('SO46', '61', '吨'), ('QM01', '6', '六大类'), ('QM02', '6A', '六号品种');\n" +
				"delete from tfiss09 where account_group = 'I6AG';\n" +
				"insert into tfiss09 (company_code, account_group, prod_code, prod_cname) values ('BSTBAAAA', 'I6AG', 'Z', '价外补差');\n" +
				"delete from tfiss15 where account_group = 'I6AG';\n" +
				"insert into tfiss15 (company_code, account_group, prod_code, prod_cname, account_title_code, account_title_cname) values ('BSTBAAAA', 'I6AG', 'Z', '价外补差', '660101', '销售费用');\n" +
				"delete from tacait1 where product_code = 'I6P1';\n" +
				"insert into tacait1 (company_code, account_group, year, product_code, product_code_cname) values ('BSTBAAAA', 'I6AG', to_char(sysdate, 'YYYY'), 'I6P1', '正品');\n" +
				"delete from tfisa0b where account_group = 'I6AG';\n" +
				"insert into tfisa0b values ('BSTBAAAA', 'I6AG', 'I61', '货款', 'I611', '钢材货款', '112201', '应收账款', '1');\n" +
				"insert into tfiss01 (three_ready_no, three_ready_status, company_code, account_group, group_code, settle_user_code, order_no, contract_no, " +
				"order_type_code, order_type_cname, receive_usage_code, receive_usage_desc, receive_usage_detl_code, receive_usage_detl_desc) values " +
				"('I6S0001', '4', 'BSTBAAAA', 'I6AG', 'I6G1', 'I6U1', 'I6O001', 'I6C01', 'ZC', '正常订单', 'I61', '货款', 'I611', '钢材货款')");
		}

		/// <summary>a manual slip of either tab, as fiss07_ins keeps it</summary>
		private static void SeedSlip(string no, string kind)
		{
			// Price 113, rate 13 and weight 10, with amounts 1000, 130 and 1130, are the figures
			// the form's recalculation produces, so a queried slip matches what the handlers would
			// compute.
			Sql("insert into tfiss01 (three_ready_no, three_ready_date, three_ready_status, audit_flag, company_code, account_group, group_code, " +
				"settle_user_code, settle_user_cname, std_sg_code, settle_method, prod_code, prod_cname, sale_price, tax_rate, settle_wt, wt_unit, " +
				"settle_amt, settle_tax_amt, settle_total_amt, hoist_tax_expense, receive_usage_code) values " +
				"(@p0, to_char(sysdate, 'YYYYMMDD'), '4', '0', 'BSTBAAAA', 'I6AG', 'I6G1', 'I6U1', '六号用户一', '2', '61', @p1, '品种', 113, 13, 10, '吨', 1000, 130, 1130, 0, 'I61')", no, kind);
		}

		/// <summary>
		/// Text and Set read and write a control's Text by name; writing Text this way raises the
		/// control's TextChanged just as an edit would.
		/// </summary>
		private static string Text(Form form, string name) { return Find<Control>(form, name).Text; }

		private static void Set(Form form, string name, string text) { Find<Control>(form, name).Text = text; }

		/// <summary>on the tab whose boxes end in tab ("" or "_1"): company, account group and organisation set, the slip picked, F2</summary>
		private static void Query(Form form, string tab, string no)
		{
			// The three filter boxes are set before the slip pick because the slip picker will not
			// open without a company and an organisation.
			Set(form, "ef_company_code" + tab, "BSTBAAAA");
			Set(form, "ef_account_group" + tab, "I6AG");
			Set(form, "ef_group_code" + tab, "I6G1");
			Choose(form, "ef_three_ready_no" + tab, no);
			Press(form, "F2");
		}

		private static string Row(string no)
		{
			// ifnull turns null columns into empty strings, so every segment appears even when it
			// is empty. When no slip matches, the delete tests expect Scalar to return null.
			string[] cols = { "settle_user_code", "order_no", "contract_no", "receive_usage_code", "prod_code", "settle_wt", "wt_unit", "settle_amt", "product_code" };
			return Scalar("select concat_ws('|', " + string.Join(", ", cols.Select(c => "ifnull(" + c + ", '')")) + ") from tfiss01 where three_ready_no = @p0", no);
		}

		/// <summary>
		/// Fills tab 1 entirely through pickers. Price 113, rate 13 and weight 10 must save
		/// settle_amt 1000.00, and picking 6A must derive the class 六大类.
		/// </summary>
		[Fact]
		public void Tab1_F3_adds_a_slip_filled_through_the_drop_downs()
		{
			Seed();
			using (EFForm form = Start("FISS07"))
			{
				Choose(form, "ef_company_code", "BSTBAAAA");
				Choose(form, "ef_account_group", "I6AG");
				Choose(form, "ef_group_code", "I6G1");
				Press(form, "F3");
				Choose(form, "ef_settle_user_code", "I6U1");
				Choose(form, "ef_receive_usage_code", "I61");
				Choose(form, "ef_settle_method", "61");
				Choose(form, "ef_prod_code", "6A");
				Choose(form, "ef_order_no", "I6O001");
				Choose(form, "ef_wt_unit", "61");
				Choose(form, "ef_product_code", "I6P1");
				Find<ComboBox>(form, "ef_settle_sort_code").SelectedIndex = 1;
				Set(form, "ef_tax_rate", "13");
				Set(form, "ef_settle_wt", "10");
				Set(form, "ef_sale_price", "113");
				Assert.Equal("六大类", Text(form, "ef_prod_class_desc"));
				Press(form, "确认");
				string no = Text(form, "ef_three_ready_no");
				// New tab 1 slips get an RG prefix; the tab 2 tests expect JW.
				Assert.StartsWith("RG", no);
				Assert.False(Holding(form));
				Assert.Equal("I6U1|I6O001|I6C01|I61|6A|10.000|吨|1000.00|I6P1", Row(no));
			}
		}

		[Fact]
		public void Tab1_F2_queries_the_picked_slip_F4_modifies_it_F5_deletes_it()
		{
			Seed();
			SeedSlip("RGI60001", "6A");
			using (EFForm form = Start("FISS07"))
			{
				Query(form, "", "RGI60001");
				Assert.Equal("查询成功！", form.EFMsgInfo);
				Assert.Equal("I6U1", Text(form, "ef_settle_user_code"));
				Assert.Equal("1,130.00", Text(form, "ef_settle_total_amt"));
				Press(form, "F4");
				// The lone minus sign fails amounts_are_numbers, so nothing is recalculated; 20
				// then gives 113 × 20 − 260.00 = 2000.00, as asserted below.
				Set(form, "ef_settle_wt", "-");
				Set(form, "ef_settle_wt", "20");
				Press(form, "确认");
				// Order and contract come back empty because SeedSlip never sets them.
				Assert.Equal("I6U1|||I61|6A|20.000|吨|2000.00|", Row("RGI60001"));
				Key(form, "F5");
				Assert.Null(Row("RGI60001"));
				Assert.Equal("", Text(form, "ef_three_ready_no"));
			}
		}

		[Fact]
		public void Tab2_F3_adds_an_extra_price_slip_filled_through_the_drop_downs()
		{
			Seed();
			using (EFForm form = Start("FISS07"))
			{
				Find<TabControl>(form, "efTabControl1").SelectedIndex = 1;
				Choose(form, "ef_company_code_1", "BSTBAAAA");
				Choose(form, "ef_account_group_1", "I6AG");
				Choose(form, "ef_group_code_1", "I6G1");
				Press(form, "F3");
				Choose(form, "ef_settle_user_code_1", "I6U1");
				Choose(form, "ef_order_no_1", "I6O001");
				// After the order pick the debit title is 112201; the rebate kind pick then
				// overwrites it, so 660101 is what gets saved.
				Assert.Equal("112201", Text(form, "ef_account_title_code_dr_1"));
				Choose(form, "ef_rebate_kind", "Z");
				Choose(form, "ef_prod_class_code_1", "6");
				Choose(form, "ef_settle_method_1", "61");
				Choose(form, "ef_wt_unit_1", "61");
				Choose(form, "ef_product_code_1", "I6P1");
				Set(form, "ef_settle_wt_1", "5");
				// With the rate left empty the handler sets it to 0, so 11.3 × 5 is saved as 56.50
				// with no tax.
				Set(form, "ef_sale_price_1", "11.3");
				Press(form, "确认");
				string no = Text(form, "ef_three_ready_no_1");
				Assert.StartsWith("JW", no);
				Assert.Equal("I6U1|I6O001|I6C01|I61|Z|5.000|吨|56.50|I6P1", Row(no));
				Assert.Equal("6|660101", Scalar("select concat(prod_class_code, '|', account_title_code_dr) from tfiss01 where three_ready_no = @p0", no));
			}
		}

		[Fact]
		public void Tab2_F2_queries_the_picked_slip_F4_hands_it_to_a_new_user_F5_deletes_it()
		{
			Seed();
			SeedSlip("JWI60001", "Z");
			using (EFForm form = Start("FISS07"))
			{
				Find<TabControl>(form, "efTabControl1").SelectedIndex = 1;
				Query(form, "_1", "JWI60001");
				Assert.Equal("Z", Text(form, "ef_rebate_kind"));
				Press(form, "F4");
				// OnClick is protected on Control, so reflection calls it to raise the check box's
				// Click the way a user click would.
				typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<CheckBox>(form, "efCheckBox1"), new object[] { System.EventArgs.Empty });
				Choose(form, "ef_settle_user_code_2", "I6U2");
				Set(form, "ef_settle_wt_1", "-");
				Set(form, "ef_settle_wt_1", "8");
				Press(form, "确认");
				Assert.Equal("I6U2||||Z|8.000|吨|800.00|", Row("JWI60001"));
				Key(form, "F5");
				Assert.Null(Row("JWI60001"));
				Assert.Equal("", Text(form, "ef_three_ready_no_1"));
			}
		}

		/// <summary>
		/// Saving tab 2 with F4 must not reset tab 1: after switching back, F4 still shows
		/// RGI60001.
		/// </summary>
		[Fact]
		public void Tab1_F4_keeps_its_slip_after_a_save_on_tab_2()
		{
			Seed();
			SeedSlip("RGI60001", "6A");
			SeedSlip("JWI60001", "Z");
			using (EFForm form = Start("FISS07"))
			{
				Query(form, "", "RGI60001");
				TabControl tabs = Find<TabControl>(form, "efTabControl1");
				tabs.SelectedIndex = 1;
				Query(form, "_1", "JWI60001");
				Key(form, "F4");
				tabs.SelectedIndex = 0;
				Press(form, "F4");
				Assert.Equal("RGI60001", Text(form, "ef_three_ready_no"));
			}
		}

		[Fact]
		public void F3_refuses_a_slip_with_a_required_field_empty_and_holds_the_bar()
		{
			Seed();
			using (EFForm form = Start("FISS07"))
			{
				// F3 with nothing filled is refused with the empty account group message; the bar
				// stays held and no RG slip is written for the group.
				Key(form, "F3");
				Assert.Equal("组别不能为空，请输入！", form.EFMsgInfo);
				Assert.True(Holding(form));
				Assert.Null(Scalar("select max(three_ready_no) from tfiss01 where account_group = 'I6AG' and three_ready_no like 'RG%'"));
			}
		}

		[Fact]
		public void Started_by_the_framework_with_a_source_row_it_fills_tab_2_and_saves()
		{
			Seed();
			EIInfo row = new EIInfo();
			string[] cols = { "group_code", "I6G1", "group_cname", "六组机构一", "company_code", "BSTBAAAA", "company_cname", "股份公司",
				"account_group", "I6AG", "account_group_cname_abbr", "六组", "settle_user_code", "I6U1", "settle_user_cname", "六号用户一",
				"prod_code", "Z", "prod_cname", "价外补差" };
			// cols alternates names and values; i / 2 + 1 numbers the columns 1, 2, 3 and so on,
			// while every value goes on row 1.
			for (int i = 0; i < cols.Length; i += 2)
			{
				row.SetColName(i / 2 + 1, cols[i]);
				row.SetColVal(1, cols[i], cols[i + 1]);
			}
			// Given a source row, the form fills tab 2 and saves straight away, so a JW slip
			// exists with weight 0.000 and an empty unit.
			using (EFForm form = Start("FISS07", row))
			{
				string no = Text(form, "ef_three_ready_no_1");
				Assert.StartsWith("JW", no);
				Assert.Equal("I6G1", Text(form, "ef_group_code_1"));
				Assert.Equal("I6U1||||Z|0.000||0.00|", Row(no));
			}
		}
	}
}
