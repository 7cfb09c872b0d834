/*
 * Tests FISS04, which lists formal invoices one record per invoice_no and posts the ticked ones.
 * Seed writes three status-6 slips and their tfiss03 lines under T7INV1 and T7INV2, then opens the
 * form on company BSTBAAAA and group T7A4. Each test then queries with F2 and either posts with F3
 * or works a drop-down.
 */
using System.Linq;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace FI.Tests
{
	public class FISS04Tests
	{
		/// <summary>formal invoices T7INV1 (proforma T7C1, two slips) and T7INV2 (T7C2) of the login company, account group T7A4</summary>
		private static EFForm Seed()
		{
			// The T7C prefix limits every delete to this fixture, so reruns start from the same
			// three slips. The tfisa07 row gives operator fi01 the group T7G4.
			TestKit.Sql("delete from tfiss03 where formate_invoice_no like 'T7C%';\n" +
				"delete from tfiss04 where formate_invoice_no like 'T7C%';\n" +
				"delete from tfiss01 where three_ready_no like 'T7C%';\n" +
				"delete from tfisa07 where operator_code = 'fi01' and group_code = 'T7G4';\n" +
				"insert into tfisa07 (operator_code, group_code, group_cname) values ('fi01', 'T7G4', '七分部');\n" +
				"insert into tfiss01 (three_ready_no, three_ready_status, company_code) values ('T7C00001', '6', 'BSTBAAAA'), ('T7C00002', '6', 'BSTBAAAA'), ('T7C00003', '6', 'BSTBAAAA');\n" +
				"insert into tfiss03 (company_code, account_group, group_code, formate_invoice_no, three_ready_no, invoice_no, order_no, settle_wt, settle_amt, settle_tax_amt, settle_total_amt, paper_drew_type) values " +
				"('BSTBAAAA', 'T7A4', 'T7G4', 'T7C1', 'T7C00001', 'T7INV1', 'O7C1', 1, 100, 17, 117, '2'), ('BSTBAAAA', 'T7A4', 'T7G4', 'T7C1', 'T7C00002', 'T7INV1', 'O7C1', 2, 200, 34, 234, '2'), " +
				"('BSTBAAAA', 'T7A4', 'T7G4', 'T7C2', 'T7C00003', 'T7INV2', 'O7C2', 4, 400, 68, 468, '2')");
			EFForm form = TestKit.Start("FISS04");
			TestKit.Find<EFComboBox>(form, "ef_company_code").Text = "BSTBAAAA";
			TestKit.Find<EFComboBox>(form, "ef_account_group").Text = "T7A4";
			// Every test runs with index 1 of the settle sort drop-down.
			TestKit.Find<EFComboBox>(form, "ef_settle_sort_code").SelectedIndex = 1;
			return form;
		}

		[Fact]
		public void QueryAndPostTickedInvoices()
		{
			EFForm form = Seed();
			EFGrid grid = TestKit.Find<EFGrid>(form, "efGrid1");
			TestKit.Key(form, "F2");
			// The three tfiss03 lines collapse into two records, one per invoice.
			Assert.Equal("查询成功：共有2记录！", form.EFMsgInfo);
			Assert.Equal("T7INV1", grid[1, "invoice_no"]);
			// T7INV1 sums the settle_wt of its two slips, 1 + 2 = 3.
			Assert.Equal(3m, System.Convert.ToDecimal(grid[1, "settle_wt"]));

			grid[1, "check_option"] = true;
			grid[2, "check_option"] = true;
			TestKit.Key(form, "F3");
			Assert.Equal("发票抛帐成功！", form.EFMsgInfo);
			string date = TestKit.Find<EFDateTimePicker>(form, "ef_app_date").Text;
			// A voucher number is PZ followed by the date shown in ef_app_date.
			Assert.StartsWith("PZ" + date, grid[1, "voucher_no"].ToString());
			// The two ticked invoices get different vouchers.
			Assert.NotEqual(grid[1, "voucher_no"], grid[2, "voucher_no"]);
			// The voucher in grid row 1 is written back to the lines of T7INV1, read here through
			// its second slip T7C00002.
			Assert.Equal(grid[1, "voucher_no"].ToString(), TestKit.Scalar("select max(voucher_no) from tfiss03 where three_ready_no = 'T7C00002'"));
			// Posting moves a slip of T7INV1 from status 6 to 7.
			Assert.Equal("7", TestKit.Scalar("select three_ready_status from tfiss01 where three_ready_no = 'T7C00001'"));
			form.Close();
		}

		[Fact]
		public void PostWithNothingTicked()
		{
			EFForm form = Seed();
			TestKit.Key(form, "F2");
			TestKit.Key(form, "F3");
			// With nothing ticked, F3 stops at the message and writes no voucher, so max over the
			// T7C lines is null.
			Assert.Equal("请选择要抛帐的的发票记录！", form.EFMsgInfo);
			Assert.Null(TestKit.Scalar("select max(voucher_no) from tfiss03 where formate_invoice_no like 'T7C%'"));
			form.Close();
		}

		[Fact]
		public void InvoiceAndOrderDropDowns()
		{
			EFForm form = Seed();
			EFComboBox invoice = TestKit.Find<EFComboBox>(form, "ef_invoice_no");
			// The invoice is picked by value here; the order box below is picked by position.
			TestKit.Pick("T7INV2");
			TestKit.DropDown(invoice);
			Assert.Equal("T7INV2", invoice.Text);

			EFComboBox order = TestKit.Find<EFComboBox>(form, "ef_order_no");
			TestKit.Pick(2);
			TestKit.DropDown(order);
			Assert.Equal("O7C2", order.Text);
			// Choosing an order leaves the company selection unchanged.
			Assert.Equal("BSTBAAAA", TestKit.Find<EFComboBox>(form, "ef_company_code").Text);
			form.Close();
		}
	}
}
