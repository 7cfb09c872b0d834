/*
 * Drives the invoice transfer screens end to end: each test clears and reseeds rows under the T8
 * prefix, opens a screen, presses its function keys and checks the status message, the grid and
 * the database. Start must run before Line, because Start deletes every T8 row from tfiss03 and
 * tfiss01 and would wipe lines inserted earlier. Line writes a matching tfiss03 and tfiss01 row
 * per slip, so all amounts follow from the weight: at price 1130 and 13 percent tax, 10 tons gives
 * 10000, 1300 and 11300. Grid row 0 is the header, and data rows start at 1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EF;
using Xunit;

namespace FI.Tests
{
	/// <summary>FISS05 download, FISS06 upload, FISS12 rollback and reversal, FISS16 list correction</summary>
	public class InvoiceTransferTests
	{
		/// <summary>one line of a proforma invoice of company BSTBAAAA, group T8, organisation T8G1, with its slip</summary>
		static void Line(string invoice, string slip, decimal wt, string down = null, string paper = null, string voucher = null)
		{
			// The arguments bind in order to @p0 through @p5: invoice, slip, weight, download
			// flag, paper status and voucher. A null download flag leaves down_flag null, which
			// the FISS05 helper uses to mark a line as not yet downloaded.
			TestKit.Sql("insert into tfiss03 (company_code, account_group, group_code, formate_invoice_no, three_ready_no, contract_no, order_no, settle_user_code, settle_user_cname, prod_cname, spec, wt_unit, sale_price, tax_rate, settle_wt, settle_amt, settle_tax_amt, settle_date, paper_drew_type, down_flag, paper_status, voucher_no) values ('BSTBAAAA', 'T8', 'T8G1', @p0, @p1, 'T8C1', 'T8O1', 'T8U1', '上海钢贸', '热轧板', '2.0*1250', '吨', 1130, 13, @p2, @p2 * 1000, @p2 * 130, '20240105', '2', @p3, @p4, @p5);\n" +
				"insert into tfiss01 (three_ready_no, formate_invoice_no, three_ready_status, audit_flag, company_code, account_group, group_code, contract_no, order_no, sale_mode, sale_mode_name, prod_cname, spec, sg_sign, sale_price, tax_rate, settle_wt, settle_amt, settle_tax_amt, settle_total_amt, freight_paper_num, frei_invoice_amt) values (@p1, @p0, '6', '1', 'BSTBAAAA', 'T8', 'T8G1', 'T8C1', 'T8O1', '1', '网点销售', '热轧板', '2.0*1250', 'Q235', 1130, 13, @p2, @p2 * 1000, @p2 * 130, @p2 * 1130, 1, 10)",
				invoice, slip, wt, down, paper, voucher);
		}

		static EFForm Start(string code)
		{
			// Also recreates customer T8U1, whose name, tax number, address and bank reappear in
			// the FISS05 query grid and in the downloaded head line.
			TestKit.Sql("delete from tfiss03 where formate_invoice_no like 'T8%';\ndelete from tfiss01 where three_ready_no like 'T8%' or three_ready_no like 'XZT8%';\n" +
				"delete from tsosu01 where user_code = 'T8U1';\ninsert into tsosu01 (user_code, user_cname, tax_num, user_addr, bank_name) values ('T8U1', '上海钢贸有限公司', '3101', '浦东1号', '工行')");
			EFForm form = TestKit.Start(code);
			// Company, account group and organisation are set to the values Line writes, so later
			// queries target the seeded T8 rows.
			TestKit.Find<EFComboBox>(form, "ef_company_code").Text = "BSTBAAAA";
			TestKit.Find<EFComboBox>(form, "ef_account_group").Text = "T8";
			TestKit.Find<EFComboBox>(form, "ef_group_code").Text = "T8G1";
			return form;
		}

		static EFGrid Grid(EFForm form, string name = "efGrid1")
		{
			return TestKit.Find<EFGrid>(form, name);
		}

		static void TickAll(EFGrid grid)
		{
			// Starting at 1 skips the header row, so only data rows are ticked.
			for (int r = 1; r < grid.Rows.Count; r++) grid[r, "check_option"] = true;
		}

		static EFForm Fiss05(bool downloaded)
		{
			// With downloaded false, the three slips of T8F01 and T8F02 have no mark and T8F03's
			// single slip is marked D; with true the marks swap. Either way, the chosen radio
			// button should find T8F01 and T8F02 and leave out T8F03.
			EFForm form = Start("FISS05");
			Line("T8F01", "T8S01", 10, downloaded ? "D" : null);
			Line("T8F01", "T8S02", 5, downloaded ? "D" : null);
			Line("T8F02", "T8S03", 20, downloaded ? "D" : null);
			Line("T8F03", "T8S04", 1, downloaded ? null : "D");
			TestKit.Find<EFComboBox>(form, "ef_settle_sort_code").SelectedIndex = 0;
			TestKit.Find<RadioButton>(form, downloaded ? "ef_down" : "ef_undown").Checked = true;
			TestKit.Key(form, "F2");
			return form;
		}

		[Fact]
		public void Fiss05QueryListsInvoicesNotDownloaded()
		{
			EFForm form = Fiss05(false);
			EFGrid grid = Grid(form);
			// Two records because the two slips of T8F01 form one invoice row, whose weight is 10
			// + 5 = 15.
			Assert.Equal("查询到2记录！", form.EFMsgInfo);
			Assert.Equal("T8F01", grid[1, "formate_invoice_no"]);
			Assert.Equal("上海钢贸有限公司", grid[1, "user_cname"]);
			Assert.Equal(15m, Convert.ToDecimal(grid[1, "settle_wt"]));
			form.Close();
		}

		[Fact]
		public void Fiss05DownloadWritesTheFileAndMarksTheInvoices()
		{
			// Deleting first means the assertions read only what this download wrote.
			string file = Path.Combine(Path.GetTempPath(), "fiss05_test.txt");
			File.Delete(file);
			EFForm form = Fiss05(false);
			TickAll(Grid(form));
			TestKit.Find<EFTextBox>(form, "ef_money_person").Text = "开票员";
			// The save dialog's answer is registered before F3 opens it.
			TestKit.WhenFileDialog(file);
			TestKit.Key(form, "F3");
			Assert.Equal("下载成功!", form.EFMsgInfo);
			string[] lines = File.ReadAllLines(file);
			Assert.Equal("SJJK0101~~销售单据传入", lines[0]);
			Assert.Equal("//单据1", lines[1]);
			Assert.Equal("T8F01~~2~~上海钢贸有限公司~~3101~~浦东1号~~工行~~~~财务一~~开票员", lines[2]);
			Assert.StartsWith("热轧板~~吨~~2.0*1250~~10.000~~1130", lines[3]);
			Assert.Equal("//单据2", lines[5]);
			// Eight lines: the header, then for T8F01 a marker, a head line and two item lines
			// (slips of 10 and 5), then for T8F02 a marker, a head line and one item line.
			Assert.Equal(8, lines.Length);
			// Three slips now carry D: two of T8F01 and one of T8F02.
			Assert.Equal("3", TestKit.Scalar("select count(*) from tfiss03 where formate_invoice_no in ('T8F01', 'T8F02') and down_flag = 'D'"));
			// Only the header row remains, so downloaded invoices leave the grid.
			Assert.Equal(1, Grid(form).Rows.Count);
			form.Close();
		}

		[Fact]
		public void Fiss05SecondDownloadAsksFirstAndCancelUnticks()
		{
			EFForm form = Fiss05(true);
			EFGrid grid = Grid(form);
			TickAll(grid);
			string asked = null;
			// The question box is answered with Cancel and its text is recorded; the test needs
			// only that a question was asked.
			TestKit.WhenMessageBox("Cancel", t => asked = t);
			TestKit.Key(form, "F3");
			Assert.NotNull(asked);
			// Cancelling clears every tick instead of downloading again.
			Assert.Equal(0, grid.EFChoiceCount);
			form.Close();
		}

		static EFForm Fiss06(string file)
		{
			EFForm form = Start("FISS06");
			Line("T8F01", "T8S01", 10, "D");
			Line("T8F02", "T8S02", 20, "D");
			// T8F03 has paper status 2 and is not named in the file.
			Line("T8F03", "T8S03", 5, "D", "2");
			// Each invoice line holds two fields that are joined into the invoice number, then a
			// date, a name and, last, the proforma invoice number: 3100 and 0001 give 31000001 for
			// T8F01.
			File.WriteAllText(file, "SJJK0201~~已开发票传出\r\n//发票1\r\n0~~2~~T8~~3100~~0001~~1~~20240110~~财务一~~T8F01\r\n//发票2\r\n0~~2~~T8~~3100~~0002~~1~~20240111~~财务一~~T8F02\r\n");
			TestKit.Key(form, "F2");
			// The open dialog's answer is registered before F3 shows it.
			TestKit.WhenFileDialog(file);
			TestKit.Press(form, "F3");
			return form;
		}

		[Fact]
		public void Fiss06UploadReadsTheFileAndStoresTheInvoiceNumbers()
		{
			EFForm form = Fiss06(Path.Combine(Path.GetTempPath(), "fiss06_test.txt"));
			EFGrid grid = Grid(form);
			// Only the two invoices named in the file are ticked.
			Assert.Equal(2, grid.EFChoiceCount);
			Assert.Equal("31000002", grid[2, "invoice_no"]);
			Assert.Equal("20240111", grid[2, "paper_drew_date"]);
			TestKit.Press(form, "确认");
			Assert.Equal("上传完成!", form.EFMsgInfo);
			// concat_ws joins the stored columns with |, so one scalar checks the invoice number,
			// date, status 2 and the name taken from the file.
			Assert.Equal("31000001|20240110|2|财务一", TestKit.Scalar("select concat_ws('|', invoice_no, paper_drew_date, paper_status, rec_revisor_cname) from tfiss03 where formate_invoice_no = 'T8F01'"));
			// Uploaded invoices leave the grid, and only the header row stays.
			Assert.Equal(1, grid.Rows.Count);
			form.Close();
		}

		[Fact]
		public void Fiss06AnotherCompanyDropsTheGroup()
		{
			Maintenance.AnotherCompanyDropsTheGroup("FISS06");
		}

		[Fact]
		public void Fiss06CancelUnticks()
		{
			EFForm form = Fiss06(Path.Combine(Path.GetTempPath(), "fiss06_test.txt"));
			TestKit.Press(form, "取消");
			Assert.Equal("上传取消！", form.EFMsgInfo);
			Assert.Equal(0, Grid(form).EFChoiceCount);
			// max over no stored numbers is null, which proves cancel wrote nothing.
			Assert.Null(TestKit.Scalar("select max(invoice_no) from tfiss03 where formate_invoice_no in ('T8F01', 'T8F02')"));
			form.Close();
		}

		static EFForm Fiss12(bool reversal)
		{
			EFForm form = Start("FISS12");
			Line("T8F01", "T8S01", 10);
			Line("T8F02", "T8S02", 20);
			// T8F03 and T8F04 carry vouchers V1 and V2; T8F01 and T8F02 have none.
			Line("T8F03", "T8S03", 5, null, null, "V1");
			Line("T8F04", "T8S04", 8, null, null, "V2");
			TestKit.Find<RadioButton>(form, reversal ? "efRadioButton2" : "efRadioButton1").Checked = true;
			TestKit.Key(form, "F2");
			return form;
		}

		[Fact]
		public void Fiss12RollbackQueryAndRollBack()
		{
			EFForm form = Fiss12(false);
			EFGrid grid = Grid(form);
			// Rollback mode lists only the two lines without a voucher.
			Assert.Equal("查询成功：共有2记录！", form.EFMsgInfo);
			// T8F01 weighs 10 tons: 10 × 1130 = 11300.
			Assert.Equal(11300d, Convert.ToDouble(grid[1, "settle_tot_amt"]));
			TickAll(grid);
			TestKit.Key(form, "F3");
			Assert.Equal("发票回退成功！", form.EFMsgInfo);
			// Rollback deletes the tfiss03 lines and resets each slip to status 4 with no proforma
			// number, while the lines with vouchers stay as they were.
			Assert.Equal("0", TestKit.Scalar("select count(*) from tfiss03 where formate_invoice_no in ('T8F01', 'T8F02')"));
			Assert.Equal("4", TestKit.Scalar("select three_ready_status from tfiss01 where three_ready_no = 'T8S01' and formate_invoice_no is null"));
			Assert.Equal("2", TestKit.Scalar("select count(*) from tfiss03 where voucher_no in ('V1', 'V2')"));
			form.Close();
		}

		[Fact]
		public void Fiss12RedReversalNeedsTheReversalDate()
		{
			EFForm form = Fiss12(true);
			EFGrid grid = Grid(form);
			Assert.Equal("T8F03", grid[1, "formate_invoice_no"]);
			TickAll(grid);
			string refused = null;
			// OK answers the refusal shown while rows lack a reversal date; no date may be written
			// before the dates are entered.
			TestKit.WhenMessageBox("OK", t => refused = t);
			TestKit.Key(form, "F4");
			Assert.NotNull(refused);
			Assert.Null(TestKit.Scalar("select max(rol_voucher_date) from tfiss03 where formate_invoice_no like 'T8%'"));
			// Row 2 is T8F04, so its date is stored as 20240126.
			grid[1, "rol_voucher_date"] = new DateTime(2024, 1, 25);
			grid[2, "rol_voucher_date"] = new DateTime(2024, 1, 26);
			TestKit.Key(form, "F4");
			Assert.Equal("发票红冲成功！", form.EFMsgInfo);
			Assert.Equal("20240126", TestKit.Scalar("select rol_voucher_date from tfiss03 where formate_invoice_no = 'T8F04'"));
			Assert.Equal("4", TestKit.Scalar("select three_ready_status from tfiss01 where three_ready_no = 'T8S03'"));
			form.Close();
		}

		static EFForm Fiss16()
		{
			EFForm form = Start("FISS16");
			Line("T8F01", "T8S01", 10);
			Line("T8F01", "T8S02", 20);
			Line("T8F02", "T8S03", 5);
			// T8F01's slips get printed invoice number 3100001. The two XZT rows name T8F01 and
			// T8F02 in rebate_reason_desc, which the FISS16 tests treat as the mark of an invoice
			// needing correction.
			TestKit.Sql("update tfiss03 set invoice_no = '3100001' where formate_invoice_no = 'T8F01';\n" +
				"insert into tfiss01 (three_ready_no, rebate_reason_desc) values ('XZT801', 'T8F01');\ninsert into tfiss01 (three_ready_no, rebate_reason_desc) values ('XZT802', 'T8F02')");
			return form;
		}

		[Fact]
		public void Fiss16DropDownListsTheInvoicesToCorrect()
		{
			EFForm form = Fiss16();
			// Pick(2) makes the list that opens next take its second entry, T8F02.
			TestKit.Pick(2);
			TestKit.DropDown(TestKit.Find<EFComboBox>(form, "ef_formate_invoice_no"));
			Assert.Equal("T8F02", TestKit.Find<EFComboBox>(form, "ef_formate_invoice_no").Text);
			form.Close();
		}

		[Fact]
		public void Fiss16QueryThenCorrectTheListWithTheNewPrice()
		{
			EFForm form = Fiss16();
			TestKit.Find<EFComboBox>(form, "ef_formate_invoice_no").Text = "T8F01";
			TestKit.Key(form, "F2");
			Assert.Equal("网点销售", TestKit.Find<EFTextBox>(form, "ef_sale_mode_name").Text);
			// The stored rate 13 is shown as 0.13.
			Assert.Equal("0.13", TestKit.Find<EFTextBox>(form, "ef_tax_rate").Text);
			// T8F01 has slips of 10 and 20 tons: 30 × 1130 = 33900.
			Assert.Equal("33,900.00", TestKit.Find<EFTextBox>(form, "ef_settle_total_amt").Text);
			Assert.Equal("3100001", Grid(form)[1, "invoice_no"]);
			Assert.Equal("2.0*1250", Grid(form, "efGrid2")[1, "spec"]);
			TestKit.Find<EFTextBox>(form, "ef_sale_price").Text = "-";
			TestKit.Find<EFTextBox>(form, "ef_sale_price").Text = "1243";
			// 30 × 1243 = 37290 with tax, which splits into 33000 before tax and 4290 tax at 13
			// percent.
			Assert.Equal("4290.00", TestKit.Find<EFTextBox>(form, "ef_settle_tax_amt").Text);
			TestKit.Key(form, "F3");
			Assert.Equal("修正清单成功", form.EFMsgInfo);
			// The corrected amounts are written back over both slips in tfiss01 and over the lines
			// in tfiss03.
			Assert.Equal("33000.00|4290.00|37290.00", TestKit.Scalar("select concat_ws('|', sum(settle_amt), sum(settle_tax_amt), sum(settle_total_amt)) from tfiss01 where formate_invoice_no = 'T8F01'"));
			Assert.Equal("33000.00", TestKit.Scalar("select sum(settle_amt) from tfiss03 where formate_invoice_no = 'T8F01'"));
			form.Close();
		}

		[Fact]
		public void Fiss16CorrectionClearsTheMarkOnce()
		{
			EFForm form = Fiss16();
			TestKit.Press(form, "F12");
			TestKit.Find<EFTextBox>(form, "ef_formate_invoice_no_1").Text = "T8F02";
			TestKit.Press(form, "确认");
			Assert.Equal("更正成功", form.EFMsgInfo);
			// Correction leaves a single space in rebate_reason_desc, so T8F02 no longer counts as
			// needing correction and a second attempt fails with a message naming it.
			Assert.Equal(" ", TestKit.Scalar("select rebate_reason_desc from tfiss01 where three_ready_no = 'XZT802'"));
			TestKit.Key(form, "F12");
			Assert.Equal("更正失败！[T8F02]不是需要修正的形式发票号", form.EFMsgInfo);
			form.Close();
		}
	}
}
