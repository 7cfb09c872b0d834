/*
 * Tests four grid-maintenance screens. FISS14, FISS15 and FISS22 open through Maintenance.Open,
 * which seeds a tepes01 rights row for user fi01 and chooses company I4COMPAN and group I4, while
 * FISS19 starts directly. Each test class reseeds its tables with I4-prefixed rows, then drives
 * the screen with F2 to query, F3 to add, F4 to modify and F5 to delete, each finished with 确认 or
 * 取消. Pick lists and dialogs are answered by registering the choice with Pick or WhenOpen before
 * the key or cell button that opens them. Results are checked through the status message, the grid
 * and SQL scalars.
 */
using System.Reflection;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>what the four grid-maintenance screens share: the user's company and group, cell buttons, pick lists</summary>
	internal static class Maintenance
	{
		/// <summary>starts the screen and chooses company I4COMPAN and account group I4 in its drop-downs</summary>
		public static EFForm Open(string code)
		{
			// Replaces fi01's rights with a single row granting company I4COMPAN and group I4, and
			// these values fill the two drop-downs.
			Sql("delete from tepes01 where user_ename = 'fi01';\n" +
				"insert into tepes01 (user_ename, company_code, can_oper_company_code, can_oper_company_cname_abbr, can_oper_account_group, can_oper_account_group_abbr) values ('fi01', 'BSTBAAAA', 'I4COMPAN', '四号公司', 'I4', '四号组')");
			EFForm form = Start(code);
			// Pick(1) comes before each DropDown, so the opened list takes its first entry: the
			// only company, then the only group for it.
			Pick(1);
			DropDown(Find<EFComboBox>(form, "ef_company_code"));
			Pick(1);
			DropDown(Find<EFComboBox>(form, "ef_account_group"));
			Assert.Equal("I4", Find<EFComboBox>(form, "ef_account_group").Text);
			return form;
		}

		/// <summary>
		/// Takes Form rather than EFForm, so it also finds efGrid1 on dialogs such as FormFIAAT4
		/// and FormFIAAT5.
		/// </summary>
		public static EFGrid Grid(Form form)
		{
			return Find<EFGrid>(form, "efGrid1");
		}

		/// <summary>after Open, chooses the user's second company: the first one's account group must not stay</summary>
		public static void AnotherCompanyDropsTheGroup(string code)
		{
			using (EFForm form = Open(code))
			{
				// The I5COMPAN row is added after the screen is open, so it shows up when the
				// company list is dropped again.
				Sql("insert into tepes01 (user_ename, company_code, can_oper_company_code, can_oper_company_cname_abbr, can_oper_account_group, can_oper_account_group_abbr) values ('fi01', 'BSTBAAAA', 'I5COMPAN', '五号公司', 'I5', '五号组')");
				Pick("I5COMPAN");
				DropDown(Find<EFComboBox>(form, "ef_company_code"));
				Assert.Equal("五号公司", Find<EFTextBox>(form, "ef_company_cname").Text);
				// Choosing another company empties both the group code and its name instead of
				// keeping I4.
				Assert.Equal("", Find<EFComboBox>(form, "ef_account_group").Text);
				Assert.Equal("", Find<EFTextBox>(form, "ef_account_group_cname").Text);
			}
		}

		/// <summary>F2, then F5 with the row ticked and 确认: the row is deleted</summary>
		public static void Delete(EFForm form, int row)
		{
			// The query fills the grid so the row index points at a shown record; F5 then switches
			// to delete.
			Press(form, "F2");
			Press(form, "F5");
			Grid(form)[row, "check_option"] = true;
			Press(form, "确认");
			Assert.Equal("删除成功！", form.EFMsgInfo);
		}

		/// <summary>chooses an item of the cell's drop list (its ComboList) as a user would</summary>
		public static void ChooseInCell(EFGrid grid, int row, string col, string item)
		{
			grid.Select(row, grid.Cols[col].Index);
			// Editing must start, or the editor read next would not be the cell's drop list.
			Assert.True(grid.StartEditing());
			ComboBox list = (ComboBox)grid.Editor;
			// IndexOf gives -1 for an item not in the list, which clears the selection rather than
			// throwing.
			list.SelectedIndex = list.Items.IndexOf(item);
			// Ending the edit writes the chosen item into the cell.
			grid.FinishEditing(false);
		}
	}

	public class FISS14Tests
	{
		private static EFForm Seeded()
		{
			// Two products, A1 and B2, for I4COMPAN group I4; the delete first removes rows left
			// by earlier runs.
			Sql("delete from tfiss09 where company_code = 'I4COMPAN';\n" +
				"insert into tfiss09 (company_code, account_group, prod_code, prod_cname) values ('I4COMPAN', 'I4', 'A1', '热轧板卷'), ('I4COMPAN', 'I4', 'B2', '冷轧板卷')");
			return Maintenance.Open("FISS14");
		}

		[Fact]
		public void AnotherCompanyDropsTheGroup()
		{
			Maintenance.AnotherCompanyDropsTheGroup("FISS14");
		}

		[Fact]
		public void QueryShowsTheGroupsProductNames()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F2");
				EFGrid grid = Maintenance.Grid(form);
				Assert.Equal("查询到2条记录!", form.EFMsgInfo);
				Assert.Equal("A1", grid[1, "prod_code"]);
				Assert.Equal("冷轧板卷", grid[2, "prod_cname"]);
			}
		}

		[Fact]
		public void AddSavesTheNewRow()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F3");
				EFGrid grid = Maintenance.Grid(form);
				// F3 appends an empty row as the last grid row, EFRows - 1, which receives the new
				// product.
				grid[grid.EFRows - 1, "prod_code"] = "C3";
				grid[grid.EFRows - 1, "prod_cname"] = "中厚板";
				Press(form, "确认");
				Assert.Equal("新增成功！", form.EFMsgInfo);
				Assert.Equal("中厚板", Scalar("select prod_cname from tfiss09 where company_code = 'I4COMPAN' and account_group = 'I4' and prod_code = 'C3'"));
				// The two seeded rows plus the new one.
				Assert.Equal(3, grid.EFUserRows);
			}
		}

		[Fact]
		public void AddOfAnExistingCodeIsRefused()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F3");
				EFGrid grid = Maintenance.Grid(form);
				grid[grid.EFRows - 1, "prod_code"] = "B2";
				grid[grid.EFRows - 1, "prod_cname"] = "重复";
				// B2 already exists, so confirmation is refused with a message naming the code.
				Refused(form, "品名代码[B2]已存在！");
				// group_concat would list two names if a duplicate had been saved.
				Assert.Equal("冷轧板卷", Scalar("select group_concat(prod_cname) from tfiss09 where company_code = 'I4COMPAN' and prod_code = 'B2'"));
			}
		}

		[Fact]
		public void ModifyChangesCodeAndName()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F2");
				Press(form, "F4");
				EFGrid grid = Maintenance.Grid(form);
				grid[2, "check_option"] = true;
				// The key itself changes, so B2 must disappear and B9 must carry the new name.
				grid[2, "prod_code"] = "B9";
				grid[2, "prod_cname"] = "冷轧薄板";
				Press(form, "确认");
				Assert.Equal("修改成功！", form.EFMsgInfo);
				Assert.Null(Scalar("select prod_cname from tfiss09 where company_code = 'I4COMPAN' and prod_code = 'B2'"));
				Assert.Equal("冷轧薄板", Scalar("select prod_cname from tfiss09 where company_code = 'I4COMPAN' and prod_code = 'B9'"));
			}
		}

		[Fact]
		public void DeleteRemovesTheTickedRow()
		{
			using (EFForm form = Seeded())
			{
				// Deleting A1 leaves one row and moves B2 up to row 1.
				Maintenance.Delete(form, 1);
				Assert.Equal("1", Scalar("select count(*) from tfiss09 where company_code = 'I4COMPAN'"));
				Assert.Equal("B2", Maintenance.Grid(form)[1, "prod_code"]);
			}
		}

		[Fact]
		public void RefusalsKeepConfirmCancel()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F2");
				Press(form, "F4");
				// F4 with nothing ticked is refused first.
				Refused(form, "操作前请先选择记录！");
				EFGrid grid = Maintenance.Grid(form);
				grid[1, "check_option"] = true;
				grid[1, "prod_cname"] = "";
				// An emptied name on the ticked first row is refused, and the message gives the
				// row number.
				Refused(form, "第1行，品名中文名称不为空");
				Press(form, "取消");
				// Cancel leaves the database as seeded.
				Assert.Equal("A1", Scalar("select prod_code from tfiss09 where company_code = 'I4COMPAN' and prod_cname = '热轧板卷'"));
			}
		}
	}

	public class FISS15Tests
	{
		private static EFForm Seeded()
		{
			// Seeds two rules, product C3 for the product picker, account titles I4001 and I4002
			// for FormFIAAT3, and one id code type and one re code type for I4001, each with flag
			// N.
			Sql("delete from tfiss15 where company_code = 'I4COMPAN';\n" +
				"insert into tfiss15 (company_code, account_group, prod_code, prod_cname, account_title_code, account_title_cname) values ('I4COMPAN', 'I4', 'A1', '热轧板卷', 'I4001', '四号科目一'), ('I4COMPAN', 'I4', 'B2', '冷轧板卷', 'I4002', '四号科目二');\n" +
				"delete from tfiss09 where company_code = 'I4COMPAN';\n" +
				"insert into tfiss09 (company_code, account_group, prod_code, prod_cname) values ('I4COMPAN', 'I4', 'C3', '中厚板');\n" +
				"delete from tfiaa02 where company_code = 'I4COMPAN';\n" +
				"insert into tfiaa02 (company_code, account_group, account_title_code, account_title_cname, account_title_father_code, check_sign) values ('I4COMPAN', 'I4', 'I4001', '四号科目一', 'ROOT', 'Y'), ('I4COMPAN', 'I4', 'I4002', '四号科目二', 'ROOT', 'Y');\n" +
				"delete from tfiaa05 where company_code = 'I4COMPAN';\n" +
				"insert into tfiaa05 values ('I4COMPAN', 'I4', 'I4001', 1, 'I4T', '四号户号类型', 'N');\n" +
				"delete from tfiaa08 where company_code = 'I4COMPAN';\n" +
				"insert into tfiaa08 values ('I4COMPAN', 'I4', 'I4001', 1, 'I4C', '四号参号类型', 'N')");
			return Maintenance.Open("FISS15");
		}

		/// <summary>picks the account title of the row'th line in FormFIAAT3's list</summary>
		private static void AccountTitle(EFGrid grid, int row, int line)
		{
			// The handler is registered before the cell button opens FormFIAAT3, and it chooses
			// the given line in efGrid5's account_title_code column.
			WhenOpen<FormFIAAT3>(d => Choose(Find<EFGrid>(d, "efGrid5"), line, "account_title_code"));
			CellButton(grid, row, "account_title_code");
		}

		[Fact]
		public void AnotherCompanyDropsTheGroup()
		{
			Maintenance.AnotherCompanyDropsTheGroup("FISS15");
		}

		[Fact]
		public void QueryShowsTheGroupsRules()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F2");
				Assert.Equal("查询到2条记录!", form.EFMsgInfo);
				Assert.Equal("四号科目二", Maintenance.Grid(form)[2, "account_title_cname"]);
			}
		}

		[Fact]
		public void AddWithProductAndAccountTitlePickers()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F3");
				EFGrid grid = Maintenance.Grid(form);
				Pick("C3");
				// The product picker also fills prod_cname for C3.
				CellButton(grid, 1, "prod_code");
				Assert.Equal("中厚板", grid[1, "prod_cname"]);
				// The second entry of the title list is I4002.
				AccountTitle(grid, 1, 2);
				Assert.Equal("I4002", grid[1, "account_title_code"]);
				Press(form, "确认");
				Assert.Equal("新增成功！", form.EFMsgInfo);
				// The saved title name matches I4002's row in tfiaa02.
				Assert.Equal("四号科目二", Scalar("select account_title_cname from tfiss15 where company_code = 'I4COMPAN' and account_group = 'I4' and prod_code = 'C3'"));
			}
		}

		[Fact]
		public void AccountTitleTreeOfAGroupWithoutAccountsTakesNothing()
		{
			using (EFForm form = Seeded())
			{
				// With no account titles, the tree in FormFIAAT3 has nothing to choose.
				Sql("delete from tfiaa02 where company_code = 'I4COMPAN'");
				Press(form, "F3");
				EFGrid grid = Maintenance.Grid(form);
				WhenOpen<FormFIAAT3>(d =>
				{
					// OnDoubleClick is protected on Control, so reflection raises the tree's
					// double click as a user would; the dialog is then closed.
					typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<TreeView>(d, "efTree1"), new object[] { System.EventArgs.Empty });
					d.Close();
				});
				CellButton(grid, 1, "account_title_code");
				// Nothing is taken into the cell, which stays empty.
				Assert.Equal("", System.Convert.ToString(grid[1, "account_title_code"]));
			}
		}

		[Fact]
		public void IdCodeTypeWithoutACodeKeepsItsPlace()
		{
			using (EFForm form = Seeded())
			{
				// Two id code types for I4001, HKH in place 1 and HYG in place 2, both flagged Y,
				// plus customer I4U01 for the code picker.
				Sql("delete from tfiaa05 where company_code = 'I4COMPAN';\n" +
					"insert into tfiaa05 values ('I4COMPAN', 'I4', 'I4001', 1, 'HKH', '客户', 'Y'), ('I4COMPAN', 'I4', 'I4001', 2, 'HYG', '员工', 'Y');\n" +
					"delete from tsosu01 where user_code = 'I4U01';\n" +
					"insert into tsosu01 (user_code, user_cname, user_simple_code) values ('I4U01', '四号客户', 'SQ')");
				Press(form, "F4");
				EFGrid grid = Maintenance.Grid(form);
				grid[2, "check_option"] = true;
				AccountTitle(grid, 2, 1);
				WhenOpen<FormFIAAT4>(d =>
				{
					EFGrid types = Maintenance.Grid(d);
					// Inside FormFIAAT4, a nested handler answers FormFIAAT5 by typing I4U01 and
					// choosing the first user row.
					WhenOpen<FormFIAAT5>(p => { Find<EFTextBox>(p, "efTextBox1").Text = "I4U01"; Choose(Maintenance.Grid(p), 1, "user_code"); });
					// Only the HKH row is clicked, so HYG gets no code before efButton1 closes the
					// dialog.
					Choose(types, RowOf(types, "id_code_type", "HKH"), "id_code_type", "OnClick");
					Press(d, "efButton1");
				});
				CellButton(grid, 2, "id_code_type");
				// Both types come back in their places, joined by spaces, even though HYG has no
				// code.
				Assert.Equal("HKH HYG", grid[2, "id_code_type"]);
				Assert.Equal("客户 员工", grid[2, "id_code_type_desc"]);
			}
		}

		[Fact]
		public void ModifyWithIdAndReCodeTypePickers()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F4");
				EFGrid grid = Maintenance.Grid(form);
				grid[2, "check_option"] = true;
				// Row 2, product B2, gets account title I4001, whose id and re code types are I4T
				// and I4C.
				AccountTitle(grid, 2, 1);
				// Each FormFIAAT4 is confirmed at once with efButton1, taking the types as
				// offered.
				WhenOpen<FormFIAAT4>(d => Press(d, "efButton1"));
				CellButton(grid, 2, "id_code_type");
				WhenOpen<FormFIAAT4>(d => Press(d, "efButton1"));
				CellButton(grid, 2, "re_code_type");
				Press(form, "确认");
				Assert.Equal("修改成功！", form.EFMsgInfo);
				// concat_ws joins the saved columns with spaces, and re_code holds *** when no
				// code was chosen.
				Assert.Equal("I4001 I4T 四号户号类型 I4C ***", Scalar("select concat_ws(' ', account_title_code, id_code_type, id_code_type_desc, re_code_type, re_code) from tfiss15 where company_code = 'I4COMPAN' and prod_code = 'B2'"));
			}
		}

		[Fact]
		public void DeleteRemovesTheTickedRow()
		{
			using (EFForm form = Seeded())
			{
				// Removing B2 leaves only A1.
				Maintenance.Delete(form, 2);
				Assert.Equal("A1", Scalar("select group_concat(prod_code) from tfiss15 where company_code = 'I4COMPAN'"));
			}
		}

		[Fact]
		public void RefusalsKeepConfirmCancel()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F3");
				// F3's new row starts out selected, so an empty product is refused first;
				// unticking it then gives the select-first refusal.
				Refused(form, "第1行，品名不为空");
				Maintenance.Grid(form)[1, "check_option"] = false;
				Refused(form, "操作前请先选择记录！");
			}
		}
	}

	public class FISS19Tests
	{
		private static EFForm Seeded()
		{
			// Seeds two SU18 groups and three operators: I4OP1 and I4OP3 under I4G1, and I4OP2
			// under I4G2. Only I4OP1 has right 1.
			Sql("delete from tep0002 where code_class = 'SU18' and code like 'I4%';\n" +
				"insert into tep0002 (code_class, code, code_desc_1_content) values ('SU18', 'I4G1', '四号机构一'), ('SU18', 'I4G2', '四号机构二');\n" +
				"delete from tfisa07 where operator_code like 'I4%';\n" +
				"insert into tfisa07 values ('I4OP1', '四号操作员一', 'I4G1', '四号机构一', null, null, '1'), ('I4OP2', '四号操作员二', 'I4G2', '四号机构二', 'I4G1', '四号机构一', '0'), ('I4OP3', '四号操作员三', 'I4G1', '四号机构一', 'I4G2', '四号机构二', '0')");
			// This screen needs no company or group choice, so Start is used directly.
			return Start("FISS19");
		}

		[Fact]
		public void QueryByTheGroupDropDown()
		{
			using (EFForm form = Seeded())
			{
				Pick("I4G1");
				// Choosing I4G1 fills its name and limits the query to I4OP1 and I4OP3.
				DropDown(Find<EFComboBox>(form, "ef_group_code"));
				Assert.Equal("四号机构一", Find<EFTextBox>(form, "ef_group_cname").Text);
				Press(form, "F2");
				EFGrid grid = Maintenance.Grid(form);
				Assert.Equal(2, grid.EFUserRows);
				// Stored rights 1 and 0 are shown with their labels.
				Assert.Equal("1--可增删改", grid[1, "OPERATOR_AUTHORIT"]);
				Assert.Equal("0--只可查询", grid[2, "OPERATOR_AUTHORIT"]);
			}
		}

		[Fact]
		public void AddWithGroupPickersAndRightsList()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F3");
				EFGrid grid = Maintenance.Grid(form);
				int row = grid.EFRows - 1;
				Pick("I4G2");
				CellButton(grid, row, "GROUP_CODE");
				Pick("FFFF");
				CellButton(grid, row, "settle_group_code");
				Assert.Equal("大库", grid[row, "settle_group_cname"]);
				grid[row, "OPERATOR_CODE"] = "I4OP9";
				grid[row, "OPERATOR_NAME"] = "四号操作员九";
				// The rights column takes fixed labels, so it is set through the cell's drop list.
				Maintenance.ChooseInCell(grid, row, "OPERATOR_AUTHORIT", "1--可增删改");
				Press(form, "确认");
				Assert.Equal("新增成功！", form.EFMsgInfo);
				// Only the leading code 1 of the chosen label is saved, together with the picked
				// group names.
				Assert.Equal("四号机构二 FFFF 大库 1", Scalar("select concat_ws(' ', group_cname, settle_group_code, settle_group_cname, operator_authorit) from tfisa07 where operator_code = 'I4OP9'"));
			}
		}

		[Fact]
		public void ModifyRightsToQueryOnly()
		{
			using (EFForm form = Seeded())
			{
				// Filtering by I4OP1 leaves it as the single row 1.
				Find<EFTextBox>(form, "ef_operator_code").Text = "I4OP1";
				Press(form, "F2");
				Press(form, "F4");
				EFGrid grid = Maintenance.Grid(form);
				grid[1, "check_option"] = true;
				Maintenance.ChooseInCell(grid, 1, "OPERATOR_AUTHORIT", "0--只可查询");
				Press(form, "确认");
				Assert.Equal("修改成功！", form.EFMsgInfo);
				Assert.Equal("0", Scalar("select operator_authorit from tfisa07 where operator_code = 'I4OP1'"));
				// After saving, the grid shows the label again, not the bare code.
				Assert.Equal("0--只可查询", grid[1, "OPERATOR_AUTHORIT"]);
			}
		}

		[Fact]
		public void DeleteRemovesTheTickedRow()
		{
			using (EFForm form = Seeded())
			{
				Pick("I4G1");
				DropDown(Find<EFComboBox>(form, "ef_group_code"));
				// Delete queries again under the I4G1 filter, so row 2 is I4OP3.
				Maintenance.Delete(form, 2);
				Assert.Null(Scalar("select operator_code from tfisa07 where operator_code = 'I4OP3'"));
				Assert.Equal("I4OP1", Maintenance.Grid(form)[1, "OPERATOR_CODE"]);
			}
		}

		[Fact]
		public void RefusalsKeepConfirmCancel()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F3");
				EFGrid grid = Maintenance.Grid(form);
				// The message gives the new row's index, EFRows - 1, as its row number.
				Refused(form, "第" + (grid.EFRows - 1) + "行，组织机构代码不能为空!");
				grid[grid.EFRows - 1, "check_option"] = false;
				Refused(form, "操作前请先选择记录！");
			}
		}
	}

	public class FISS22Tests
	{
		private static EFForm Seeded()
		{
			// Pairs A1 and B2 with receive usage details I4R1 and I4R2; C3 and the two tfisa0f
			// details feed the pickers.
			Sql("delete from tfiss22 where company_code = 'I4COMPAN';\n" +
				"insert into tfiss22 values ('I4COMPAN', 'I4', 'A1', '热轧板卷', 'I4R1', '四号细类一'), ('I4COMPAN', 'I4', 'B2', '冷轧板卷', 'I4R2', '四号细类二');\n" +
				"delete from tfiss09 where company_code = 'I4COMPAN';\n" +
				"insert into tfiss09 (company_code, account_group, prod_code, prod_cname) values ('I4COMPAN', 'I4', 'C3', '中厚板');\n" +
				"delete from tfisa0f where receive_usage_detl_code like 'I4%';\n" +
				"insert into tfisa0f values ('I4', '四号用途', 'I4R1', '四号细类一'), ('I4', '四号用途', 'I4R2', '四号细类二')");
			return Maintenance.Open("FISS22");
		}

		[Fact]
		public void AnotherCompanyDropsTheGroup()
		{
			Maintenance.AnotherCompanyDropsTheGroup("FISS22");
		}

		[Fact]
		public void QueryShowsTheGroupsPairs()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F2");
				Assert.Equal("查询到2条记录!", form.EFMsgInfo);
				Assert.Equal("四号细类二", Maintenance.Grid(form)[2, "RECEIVE_USAGE_DETL_DESC"]);
			}
		}

		[Fact]
		public void AddWithProductAndReceiveUsagePickers()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F3");
				EFGrid grid = Maintenance.Grid(form);
				Pick("C3");
				CellButton(grid, 1, "prod_code");
				Pick("I4R2");
				CellButton(grid, 1, "receive_usage_detl_code");
				Press(form, "确认");
				Assert.Equal("新增成功！", form.EFMsgInfo);
				// Both names are filled in from the picked codes.
				Assert.Equal("中厚板 四号细类二", Scalar("select concat_ws(' ', prod_cname, receive_usage_detl_desc) from tfiss22 where company_code = 'I4COMPAN' and prod_code = 'C3'"));
			}
		}

		[Fact]
		public void ModifyChangesTheReceiveUsage()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F2");
				Press(form, "F4");
				EFGrid grid = Maintenance.Grid(form);
				grid[1, "check_option"] = true;
				Pick("I4R2");
				CellButton(grid, 1, "receive_usage_detl_code");
				Press(form, "确认");
				Assert.Equal("修改成功！", form.EFMsgInfo);
				// A1 now points to I4R2.
				Assert.Equal("I4R2", Scalar("select receive_usage_detl_code from tfiss22 where company_code = 'I4COMPAN' and prod_code = 'A1'"));
			}
		}

		[Fact]
		public void DeleteRemovesTheTickedRow()
		{
			using (EFForm form = Seeded())
			{
				Maintenance.Delete(form, 1);
				// Deleting row 1 removes A1 and leaves only B2.
				Assert.Equal("B2", Scalar("select group_concat(prod_code) from tfiss22 where company_code = 'I4COMPAN'"));
			}
		}

		[Fact]
		public void RefusalsShowTheirMessages()
		{
			using (EFForm form = Seeded())
			{
				Press(form, "F3");
				Refused(form, "第1行，品名不为空");
				Maintenance.Grid(form)[1, "check_option"] = false;
				// Here the select-first message is read from EFMsgInfo after pressing 确认 directly.
				Press(form, "确认");
				Assert.Equal("操作前请先选择记录！", form.EFMsgInfo);
			}
		}
	}
}
