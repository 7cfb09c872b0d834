/*
 * Tests the FISS03 form on tfiss03 rows of company T7CO03. Seed rewrites the rows, opens the form
 * and sets a settle-date range that covers every seeded settle_date. Each test then checks one
 * feature (the order drop-down, the grouped and paged query, or the proforma-invoice drop-down)
 * and closes the form.
 */
using System;
using EF;
using Xunit;

namespace FI.Tests
{
	public class FISS03Tests
	{
		/// <summary>proforma invoice T7B1 with two lines and T7B2 with 99 (two pages of 100), company T7CO03</summary>
		private static EFForm Seed()
		{
			// The delete means each run starts from exactly these 101 rows. Seq 1 and 2 go to T7B1
			// with settle_wt 1 and 2, and seq 3 to 101 go to T7B2.
			TestKit.Sql("delete from tfiss03 where company_code = 'T7CO03';\n" +
				"insert into tfiss03 (company_code, account_group, group_code, formate_invoice_no, three_ready_no, invoice_no, settle_wt, settle_amt, settle_tax_amt, hoist_tax_expense, frei_invoice_amt, settle_total_amt, settle_date) " +
				"select 'T7CO03', 'T7', 'T7G1', case when seq <= 2 then 'T7B1' else 'T7B2' end, concat('T7B', lpad(seq, 5, '0')), 'INV7B', seq, 100, 17, 0, 0, 117, '20240310' from seq_1_to_101");
			EFForm form = TestKit.Start("FISS03");
			TestKit.Find<EFComboBox>(form, "ef_company_code").Text = "T7CO03";
			TestKit.Find<EFDateTimePicker>(form, "ef_settle_date_s").Value = new DateTime(2024, 3, 1);
			TestKit.Find<EFDateTimePicker>(form, "ef_settle_date_e").Value = new DateTime(2024, 3, 31);
			return form;
		}

		[Fact]
		public void OrderDropDownListsTheOrdersOfTheCompany()
		{
			EFForm form = Seed();
			// Slips T7B00001 and T7B00002 get order O7B1 and the rest get O7B2. The tfisa07 row
			// ties operator fi01 to group T7G1, the group of every seeded row, before the
			// drop-down opens.
			TestKit.Sql("update tfiss03 set order_no = case when three_ready_no <= 'T7B00002' then 'O7B1' else 'O7B2' end where company_code = 'T7CO03';\n" +
				"delete from tfisa07 where operator_code = 'fi01' and group_code = 'T7G1';\n" +
				"insert into tfisa07 (operator_code, group_code, group_cname) values ('fi01', 'T7G1', '七分部')");
			// Choose returns the listed entries and picks O7B2. Two entries for 101 rows means
			// each order is listed once.
			Assert.Equal(new[] { "O7B1", "O7B2" }, TestKit.Choose(form, "ef_order_no", "O7B2"));
			Assert.Equal("O7B2", TestKit.Find<EFComboBox>(form, "ef_order_no").Text);
			form.Close();
		}

		[Fact]
		public void QueryWithSubtotalsAndPages()
		{
			EFForm form = Seed();
			EFGrid grid = TestKit.Find<EFGrid>(form, "efGrid1");
			System.Windows.Forms.Label pages = TestKit.Find<System.Windows.Forms.Label>(form, "ef_pagemsg");
			TestKit.Key(form, "F2");
			Assert.Equal("查询成功！", form.EFMsgInfo);
			// 101 rows in pages of 100 give two pages.
			Assert.Equal("总页数：2     第1页    总行数：101      每页行数：100", pages.Text);
			// Row 1 is the grand total and row 2 is the T7B1 subtotal with settle_wt 1 + 2 = 3.
			// Rows 3 and 4 are its two slips, so row 5 is the T7B2 subtotal.
			Assert.Equal("总计:", grid[1, "formate_invoice_no"]);
			Assert.Equal("T7B1", grid[2, "formate_invoice_no"]);
			Assert.Equal(3m, Convert.ToDecimal(grid[2, "settle_wt"]));
			Assert.Equal("T7B00001", grid[3, "three_ready_no"]);
			Assert.Equal("T7B2", grid[5, "formate_invoice_no"]);

			TestKit.Press(form, "ef_after");
			Assert.StartsWith("总页数：2     第2页", pages.Text);
			// Page 2 holds only slip 101, again after a total row and a subtotal row, so it sits
			// at row 3.
			Assert.Equal("T7B00101", grid[3, "three_ready_no"]);
			TestKit.Press(form, "ef_after");
			Assert.Equal("已经到达尾页！", form.EFMsgInfo);
			TestKit.Press(form, "ef_frist");
			Assert.StartsWith("总页数：2     第1页", pages.Text);
			TestKit.Press(form, "ef_front");
			Assert.Equal("已经到达首页！", form.EFMsgInfo);
			// Pressing ef_end and then ef_front must land back on page 1 of two.
			TestKit.Press(form, "ef_end");
			TestKit.Press(form, "ef_front");
			Assert.StartsWith("总页数：2     第1页", pages.Text);
			form.Close();
		}

		[Fact]
		public void ProformaInvoiceDropDown()
		{
			EFForm form = Seed();
			EFComboBox box = TestKit.Find<EFComboBox>(form, "ef_formate_invoice_no");
			// The choice of the second entry is set up before DropDown opens the list.
			TestKit.Pick(2);
			TestKit.DropDown(box);
			Assert.Equal("T7B2", box.Text);
			form.Close();
		}
	}
}
