/*
 * Covers FISS10 on 22 slips of company T7CO10. Seed writes them, gives the first slip two material
 * lines and opens the form. The tests check the order drop-down, F2 paging by function key with a
 * total row per page, the material list opened from a slip's cell button, and the F6 Excel export
 * read back with NPOI.
 */
using System.IO;
using EF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace FI.Tests
{
	public class FISS10Tests
	{
		/// <summary>22 slips of company T7CO10 (two pages of 20), the first with two material lines</summary>
		private static EFForm Seed()
		{
			// Slip n gets settle_wt n and settle_amt n × 1000, and every slip gets order O7A1.
			// Only T7A00001 has materials, weighing 5.5 and 5.
			TestKit.Sql("delete from tfiss01 where company_code = 'T7CO10';\n" +
				"delete from tfiss02 where three_ready_no like 'T7A%';\n" +
				"insert into tfiss01 (three_ready_no, three_ready_date, three_ready_status, company_code, account_group, group_code, group_cname, order_no, settle_user_code, settle_user_cname, prod_class_code, prod_cname, settle_wt, wt_unit, settle_amt, proc_flag) " +
				"select concat('T7A', lpad(seq, 5, '0')), '20240401', '6', 'T7CO10', 'T7', 'T7G1', '七分部', 'O7A1', 'U7001', '用户甲', '1', '线材', seq, '吨', seq * 1000, '0' from seq_1_to_22;\n" +
				"insert into tfiss02 (three_ready_no, mat_no, prod_code_hp_desc, wt, wt_unit) values ('T7A00001', 'M1', '热轧卷', 5.5, '吨'), ('T7A00001', 'M2', '热轧卷', 5, '吨')");
			EFForm form = TestKit.Start("FISS10");
			TestKit.Find<EFComboBox>(form, "ef_company_code").Text = "T7CO10";
			return form;
		}

		[Fact]
		public void OrderDropDownListsTheOrdersOfTheCompany()
		{
			EFForm form = Seed();
			// Slips 21 and 22 move to order O7A2, so the drop-down has two orders to offer. The
			// tfisa07 row gives fi01 the group T7G1.
			TestKit.Sql("update tfiss01 set order_no = 'O7A2' where company_code = 'T7CO10' and three_ready_no > 'T7A00020';\n" +
				"delete from tfisa07 where operator_code = 'fi01' and group_code = 'T7G1';\n" +
				"insert into tfisa07 (operator_code, group_code, group_cname) values ('fi01', 'T7G1', '七分部')");
			Assert.Equal(new[] { "O7A1", "O7A2" }, TestKit.Choose(form, "ef_order_no", "O7A2"));
			Assert.Equal("O7A2", TestKit.Find<EFComboBox>(form, "ef_order_no").Text);
			form.Close();
		}

		[Fact]
		public void QueryPagesAndSlipMaterials()
		{
			EFForm form = Seed();
			EFGrid grid = TestKit.Find<EFGrid>(form, "efGrid1");
			TestKit.Key(form, "F2");
			Assert.Equal("查询成功！查询到的记录数共 2 页 22 行，每页 20 行，当前为第 1 页", form.EFMsgInfo);
			Assert.Equal("T7A00001", grid[1, "three_ready_no"]);
			// Row 21 follows the 20 slips of page 1, and its weight sums 1 to 20: 20 × 21 / 2 =
			// 210.
			Assert.Equal("合计:", grid[21, "THREE_READY_DATE"]);
			Assert.Equal(210m, System.Convert.ToDecimal(grid[21, "settle_wt"]));

			// F10 steps forward, F8 goes to the first page, F11 to the last and F9 steps back.
			TestKit.Key(form, "F10");
			Assert.Equal("T7A00021", grid[1, "three_ready_no"]);
			Assert.EndsWith("当前为第 2 页", form.EFMsgInfo);
			TestKit.Key(form, "F10");
			Assert.Equal("已经到达尾页！", form.EFMsgInfo);
			TestKit.Key(form, "F8");
			Assert.EndsWith("当前为第 1 页", form.EFMsgInfo);
			TestKit.Key(form, "F11");
			TestKit.Key(form, "F9");
			Assert.EndsWith("当前为第 1 页", form.EFMsgInfo);

			// The slip button on row 1 lists the materials of T7A00001 in efGrid2.
			TestKit.CellButton(grid, 1, "three_ready_no");
			EFGrid mats = TestKit.Find<EFGrid>(form, "efGrid2");
			Assert.Equal("找到2条结齐单[T7A00001]对应的结齐材料信息", form.EFMsgInfo);
			Assert.Equal("M1", mats[1, "MAT_NO"]);
			Assert.Equal("合计：", mats[3, "PROD_CODE_HP_DESC"]);
			// Row 3 totals the two material lines, 5.5 + 5 = 10.5.
			Assert.Equal(10.5m, System.Convert.ToDecimal(mats[3, "wt"]));
			form.Close();
		}

		[Fact]
		public void SlipButtonOnTheTotalRowDoesNothing()
		{
			EFForm form = Seed();
			EFGrid grid = TestKit.Find<EFGrid>(form, "efGrid1");
			TestKit.Key(form, "F2");
			grid[2, "check_option"] = true;
			// Row 21 is the page's total row. Its button leaves both the tick on row 2 and the tab
			// where they were.
			TestKit.CellButton(grid, 21, "three_ready_no");
			Assert.Equal(true, grid[2, "check_option"]);
			Assert.Equal(0, TestKit.Find<System.Windows.Forms.TabControl>(form, "efTabControl1").SelectedIndex);
			form.Close();
		}

		[Fact]
		public void ExportAllPagesToExcel()
		{
			EFForm form = Seed();
			string file = Path.Combine(Path.GetTempPath(), "fiss10_export.xls");
			// Deleting first means the checks below read a file this run wrote.
			File.Delete(file);
			TestKit.Key(form, "F2");
			// The answer to the save dialog is set up before F6 opens it.
			TestKit.WhenFileDialog(file);
			TestKit.Key(form, "F6");
			Assert.Equal("导出成功!!", form.EFMsgInfo);

			using (FileStream fs = File.OpenRead(file))
			{
				ISheet sheet = new HSSFWorkbook(fs).GetSheet("result");
				Assert.Equal("结齐日期", sheet.GetRow(0).GetCell(0).StringCellValue);
				Assert.Equal("结齐单号", sheet.GetRow(0).GetCell(1).StringCellValue);
				// Row 0 holds the headings and rows 1 to 22 hold all 22 slips from both pages,
				// with no total row.
				Assert.Equal(22, sheet.LastRowNum);
				Assert.Equal("T7A00001", sheet.GetRow(1).GetCell(1).StringCellValue);
				Assert.Equal("T7A00022", sheet.GetRow(22).GetCell(1).StringCellValue);
			}
			form.Close();
		}
	}
}
