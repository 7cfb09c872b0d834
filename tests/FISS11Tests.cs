/*
 * Checks FISS11, which lists invoices and shows the slips, invoice list, detail list and
 * settlement list of the ticked ones. Open rewrites the rows of company I5CO0011, optionally adds
 * one-line invoices to force paging, and starts the form. TickBoth queries and ticks the first two
 * invoices, which each report test does before pressing its key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EF;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS11 发票信息查询</summary>
	public class FISS11Tests
	{
		/// <summary>invoice I5FQ01 of slips 1 and 2, I5FQ02 of slip 3, and as many more one-line invoices as asked</summary>
		private static EFForm Open(int more = 0)
		{
			// Slips I5JR1 and I5JR2 belong to I5FQ01 and I5JR3 to I5FQ02, with settle_wt 10 + seq
			// and settle_amt 1000 × seq. The last insert adds I5FQ9001 onward, one per seq up to
			// more, and seq_1_to_200 caps the extras at 200.
			Sql("delete from tfiss01 where company_code = 'I5CO0011';\n" +
				"insert into tfiss01 (three_ready_no, company_code, contract_no, settle_user_code, settle_user_cname, prod_cname, settle_wt, settle_amt, formate_invoice_no) " +
				"select concat('I5JR', seq), 'I5CO0011', 'I5HY', 'I5U1', '五号用户', '热轧板', 10 + seq, 1000 * seq, case when seq < 3 then 'I5FQ01' else 'I5FQ02' end from seq_1_to_3;\n" +
				"delete from tfiss03 where company_code = 'I5CO0011';\n" +
				"insert into tfiss03 (company_code, group_code, group_cname, formate_invoice_no, three_ready_no, invoice_no, settle_user_code, settle_user_cname, prod_cname, settle_wt, settle_amt, settle_tax_amt, settle_total_amt, paper_drew_type) " +
				"select 'I5CO0011', 'I5G1', '五号机构', case when seq < 3 then 'I5FQ01' else 'I5FQ02' end, concat('I5JR', seq), case when seq < 3 then 'I5INV01' else 'I5INV02' end, " +
				"'I5U1', '五号用户', '热轧板', 10 + seq, 1000 * seq, 170 * seq, 1170 * seq, '2' from seq_1_to_3;\n" +
				"insert into tfiss03 (company_code, formate_invoice_no, invoice_no, settle_wt) select 'I5CO0011', concat('I5FQ9', lpad(seq, 3, '0')), concat('I5INV9', seq), 1 from seq_1_to_200 where seq <= @p0",
				more);
			EFForm form = Start("FISS11");
			Find<ComboBox>(form, "ef_company_code").Text = "I5CO0011";
			return form;
		}

		private static void TickBoth(EFForm form)
		{
			Press(form, "F2");
			EFGrid grid = Find<EFGrid>(form, "efGrid2");
			grid[1, "check_option"] = true;
			grid[2, "check_option"] = true;
		}

		[Fact]
		public void Order_and_contract_drop_downs()
		{
			using (EFForm form = Open())
			{
				// Only the three seeded invoice rows have group I5G1. Each gets order I5OD plus
				// its slip number, and contract I5HT1, or I5HT2 for I5JR3.
				Sql("update tfiss03 set account_group = 'I5AG', order_no = concat('I5OD', three_ready_no), contract_no = case when three_ready_no = 'I5JR3' then 'I5HT2' else 'I5HT1' end where company_code = 'I5CO0011' and group_code = 'I5G1';\n" +
					"delete from tfisa07 where operator_code = 'fi01' and group_code = 'I5G1';\n" +
					"insert into tfisa07 (operator_code, group_code, group_cname) values ('fi01', 'I5G1', '五号机构')");
				Assert.Equal(new[] { "I5ODI5JR1", "I5ODI5JR2", "I5ODI5JR3" }, Choose(form, "ef_order_no", "I5ODI5JR2"));
				Assert.Equal("I5ODI5JR2", Find<ComboBox>(form, "ef_order_no").Text);
				// The three rows name two contracts, and each is listed once.
				Assert.Equal(new[] { "I5HT1", "I5HT2" }, Choose(form, "ef_contract_no", "I5HT2"));
				Assert.Equal("I5HT2", Find<ComboBox>(form, "ef_contract_no").Text);
			}
		}

		[Fact]
		public void F2_lists_the_invoices_page_by_page()
		{
			// 101 extras plus the two seeded invoices make 103 rows.
			using (EFForm form = Open(101))
			{
				Press(form, "F2");
				EFGrid grid = Find<EFGrid>(form, "efGrid2");
				Label page = Find<Label>(form, "ef_pagemsg");
				Assert.Equal("I5FQ01", grid[1, "formate_invoice_no"]);
				// I5FQ01 sums its two slips, 11 + 12 = 23.
				Assert.Equal(23m, Convert.ToDecimal(grid[1, "settle_wt"]));
				Assert.Equal("I5INV02", grid[2, "invoice_no"]);
				Assert.Contains("总页数：2     第1页    总行数：103", page.Text);
				Press(form, "ef_after");
				Assert.Contains("第2页", page.Text);
				// Page 1 holds I5FQ01, I5FQ02 and I5FQ9001 to I5FQ9098, which is 100 rows, so page
				// 2 begins at I5FQ9099.
				Assert.Equal("I5FQ9099", grid[1, "formate_invoice_no"]);
				Press(form, "ef_front");
				Assert.Contains("第1页", page.Text);
				Press(form, "ef_end");
				Assert.Contains("第2页", page.Text);
				Press(form, "ef_frist");
				Assert.Contains("第1页", page.Text);
			}
		}

		[Fact]
		public void F3_shows_the_slips_of_the_ticked_invoices()
		{
			using (EFForm form = Open())
			{
				TickBoth(form);
				Press(form, "F3");
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				Assert.Equal("查询成功：共有3记录！", form.EFMsgInfo);
				Assert.Equal("I5JR1", grid[1, "three_ready_no"]);
				Assert.Equal("I5JR2", grid[2, "three_ready_no"]);
				// I5JR3 sits at row 4, not 3, so one row separates the slips of I5FQ01 from those
				// of I5FQ02.
				Assert.Equal("I5JR3", grid[4, "three_ready_no"]);
			}
		}

		[Fact]
		public void F3_with_nothing_ticked_asks_for_an_invoice()
		{
			using (EFForm form = Open())
			{
				Press(form, "F2");
				string text = null;
				// The message box is answered OK and its text kept.
				WhenMessageBox("OK", t => text = t);
				Press(form, "F3");
				Assert.NotNull(text);
				// The tab stays on the invoice list.
				Assert.Equal(0, Find<TabControl>(form, "efTabControl1").SelectedIndex);
			}
		}

		[Fact]
		public void F4_shows_the_invoice_list_of_the_ticked_invoices()
		{
			using (EFForm form = Open())
			{
				// F4 pressed before any query or tick only sets the message.
				Press(form, "F4");
				Assert.Equal("没有选择数据", form.EFMsgInfo);
				TickBoth(form);
				// Report presses F4 and returns the rows that the FormFISSR01 report received.
				DataTable list = Report<FormFISSR01>(form, "F4");
				Assert.Equal(2, list.Rows.Count);
				Assert.Equal("I5INV01", list.Rows[0]["invoice_no"]);
				// I5INV01 adds the settle_amt of slips 1 and 2, 1000 + 2000 = 3000.
				Assert.Equal(3000m, Convert.ToDecimal(list.Rows[0]["settle_amt"]));
			}
		}

		[Fact]
		public void F5_shows_the_detail_list_of_the_ticked_invoices()
		{
			using (EFForm form = Open())
			{
				TickBoth(form);
				DataTable list = Report<FormFISSR02>(form, "F5");
				// There is one detail row per slip of the two invoices, with I5JR3 last.
				Assert.Equal(3, list.Rows.Count);
				Assert.Equal("I5JR3", list.Rows[2]["three_ready_no"]);
			}
		}

		[Fact]
		public void F6_shows_the_settlement_list_of_the_ticked_invoices()
		{
			using (EFForm form = Open())
			{
				TickBoth(form);
				DataTable list = Report<FormFISSR03>(form, "F6");
				Assert.Equal(3, list.Rows.Count);
				Assert.Equal("I5FQ02", list.Rows[2]["formate_invoice_no"]);
			}
		}
	}
}
