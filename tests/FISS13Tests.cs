/*
 * Tests FISS13, which keeps settlement posting rules in tfiss13, one row per product code of an
 * account group. It also tests the form's pickers: FormFIAAT3 for account titles, FormFIAAT4 for
 * id and reference code types, and FormFIAAT5 and FormFIAAT6 for the codes of a type. Seed
 * rewrites the operator's rights and group T3AG's products, categories, titles and two rules, and
 * Open seeds, starts the form and chooses company and group. A picker form is driven by
 * registering an action with WhenOpen or Pick before the click that opens it, while Click and
 * Raise fire protected control handlers through reflection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace FI.Tests
{
	/// <summary>结算抛帐规则维护 (FISS13) with its pickers FormFIAAT3-6</summary>
	public class FISS13Tests
	{
		/// <summary>
		/// Every seed row and every lookup below uses this account group.
		/// </summary>
		const string Group = "T3AG";

		static void Seed()
		{
			// Products are written for the current year, passed as @p0. Titles T31122 and T36001
			// hang from ROOT and T3112201 hangs from T31122. The existing rules map T3P01 to
			// T3112201 and T3P02 to T36001, which leaves T3P03 free for new rows.
			TestKit.Sql("delete from tepes01 where user_ename = 'fi01';\n" +
				"insert into tepes01 (user_ename, company_code, can_oper_company_code, can_oper_company_cname_abbr, can_oper_account_group, can_oper_account_group_abbr) values ('fi01', 'BSTBAAAA', 'BSTBAAAA', '股份公司', 'AAAA', '全部');\n" +
				"delete from tfiaa00 where account_group = 'T3AG';\n" +
				"insert into tfiaa00 (company_code, company_cname_abbr, account_group, account_group_cname_abbr) values ('BSTBAAAA', '股份公司', 'T3AG', '测试三组');\n" +
				"delete from tacait1 where account_group = 'T3AG';\n" +
				"insert into tacait1 (company_code, account_group, year, product_code, product_code_cname) values ('BSTBAAAA', 'T3AG', @p0, 'T3P01', '热轧板'), ('BSTBAAAA', 'T3AG', @p0, 'T3P02', '冷轧板'), ('BSTBAAAA', 'T3AG', @p0, 'T3P03', '镀锌板');\n" +
				"delete from tfiap02 where category_code in ('CAA80T1', 'T3X');\n" +
				"insert into tfiap02 (category_code, category_cname) values ('CAA80T1', '钢材报支'), ('T3X', '三位类别');\n" +
				"delete from tfiaa02 where account_group = 'T3AG';\n" +
				"insert into tfiaa02 (company_code, account_group, account_title_code, account_title_cname, account_title_father_code, check_sign) values ('BSTBAAAA', 'T3AG', 'T31122', '应收账款', 'ROOT', 'Y'), ('BSTBAAAA', 'T3AG', 'T3112201', '应收账款-货款', 'T31122', 'Y'), ('BSTBAAAA', 'T3AG', 'T36001', '主营业务收入', 'ROOT', 'Y');\n" +
				"delete from tfiss13 where account_group = 'T3AG';\n" +
				"insert into tfiss13 (company_code, account_group, product_code, product_code_cname, account_title_code, account_title_cname) values ('BSTBAAAA', 'T3AG', 'T3P01', '热轧板', 'T3112201', '应收账款-货款'), ('BSTBAAAA', 'T3AG', 'T3P02', '冷轧板', 'T36001', '主营业务收入')",
				DateTime.Now.Year.ToString());
		}

		/// <summary>starts FISS13 and chooses the company and the account group in their drop-downs</summary>
		static EFForm Open()
		{
			Seed();
			EFForm form = TestKit.Start("FISS13");
			TestKit.Choose(form, "ef_company_code", "BSTBAAAA");
			TestKit.Choose(form, "ef_account_group", Group);
			return form;
		}

		/// <summary>
		/// Finds a grid by name inside any control, efGrid1 unless told otherwise, so the same
		/// helper serves the picker forms.
		/// </summary>
		static EFGrid Grid(Control form, string name = "efGrid1")
		{
			return TestKit.Find<EFGrid>(form, name);
		}

		/// <summary>a mouse click on a cell (ticks a choice box)</summary>
		static void Click(EFGrid g, int row, string col)
		{
			// The cell is selected first so the mouse-down lands on the current cell.
			g.Select(row, g.Cols[col].Index);
			// RectangleToClient turns the cell bounds from EFGetRectangle into grid client
			// coordinates. The click goes 5 pixels in from the left edge at half height, for
			// example (45, 70) for a cell with Left 40, Top 60 and Height 20.
			Rectangle rc = g.RectangleToClient(EFFunction.EFGetRectangle(g, row, g.Cols[col].Index));
			Raise(g, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, rc.Left + 5, rc.Top + rc.Height / 2, 0));
		}

		static void Raise(Control c, string on, EventArgs e)
		{
			// Looks up a non-public instance method named on whose single parameter is exactly the
			// runtime type of e. OnMouseDown therefore needs MouseEventArgs and OnDoubleClick
			// plain EventArgs. With no such method, GetMethod returns null and the Invoke call
			// throws.
			c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
			// DoEvents lets the messages the handler queued run before the test goes on.
			Application.DoEvents();
		}

		/// <summary>F3 row with product T3P03 and, through FormFIAAT3's list, the title T3112201</summary>
		static int NewRowWithTitle(EFForm form)
		{
			EFGrid g = Grid(form);
			TestKit.Press(form, "F3");
			// F3 appends the new row at the end of the grid.
			int row = g.Rows.Count - 1;
			// The product choice is queued before the cell button opens its list, the same order
			// every picker here needs.
			TestKit.Pick("T3P03");
			TestKit.CellButton(g, row, g.Cols["product_code"].Index);
			// This action runs when FormFIAAT3 opens and chooses T3112201 in its list grid
			// efGrid5.
			TestKit.WhenOpen<FormFIAAT3>(f => TestKit.Choose(Grid(f, "efGrid5"), TestKit.RowOf(Grid(f, "efGrid5"), "account_title_code", "T3112201"), "account_title_code"));
			TestKit.CellButton(g, row, g.Cols["account_title_code"].Index);
			return row;
		}

		[Fact]
		public void QueryNeedsCompanyAndGroupThenListsTheGroupsRules()
		{
			Seed();
			EFForm form = TestKit.Start("FISS13");
			TestKit.Key(form, "F2");
			// F2 checks the company first, then the group, and only then queries.
			Assert.Equal("请选择账套！", form.EFMsgInfo);
			TestKit.Choose(form, "ef_company_code", "BSTBAAAA");
			TestKit.Key(form, "F2");
			Assert.Equal("请选择组别！", form.EFMsgInfo);
			TestKit.Choose(form, "ef_account_group", Group);
			TestKit.Key(form, "F2");
			Assert.Equal("查询到2条记录!", form.EFMsgInfo);
			EFGrid g = Grid(form);
			// The rule for T3P02 reads back its seeded title T36001.
			Assert.Equal("T36001", g[TestKit.RowOf(g, "product_code", "T3P02"), "account_title_code"]);
			// product_code_1 carries the product code the row was read with.
			Assert.Equal("T3P01", g[TestKit.RowOf(g, "product_code", "T3P01"), "product_code_1"]);
			form.Close();
		}

		[Fact]
		public void AddSavesTheRowFilledThroughThePickers()
		{
			EFForm form = Open();
			EFGrid g = Grid(form);
			int row = NewRowWithTitle(form);
			// The category column is filled the same way, from the tfiap02 codes.
			TestKit.Pick("CAA80T1");
			TestKit.CellButton(g, row, g.Cols["CATEGORY_CODE"].Index);
			TestKit.Press(form, "确认");
			Assert.Equal("新增成功！", form.EFMsgInfo);
			// Holding is expected to be false once the add is saved.
			Assert.False(TestKit.Holding(form));
			// The names come from the pickers: 镀锌板 from T3P03's product row, 应收账款-货款 from the
			// title and 钢材报支 from the category.
			Assert.Equal("T3112201|应收账款-货款|镀锌板|CAA80T1|钢材报支", TestKit.Scalar("select concat_ws('|', account_title_code, account_title_cname, product_code_cname, category_code, category_cname) from tfiss13 where account_group = 'T3AG' and product_code = 'T3P03'"));
			form.Close();
		}

		[Fact]
		public void AddRefusesARowWithoutProductOrAccountTitle()
		{
			EFForm form = Open();
			EFGrid g = Grid(form);
			TestKit.Press(form, "F3");
			int row = g.Rows.Count - 1;
			TestKit.Press(form, "确认");
			// The empty row is refused first on its product code, and the message names its grid
			// row.
			Assert.Equal("第" + row + "行，产副品代码不为空，且长度为5位！", form.EFMsgInfo);
			TestKit.Pick("T3P03");
			TestKit.CellButton(g, row, g.Cols["product_code"].Index);
			// With a product set, the same row is refused next for its account title, and tfiss13
			// keeps its two seeded rules.
			TestKit.Refused(form, "第" + row + "行，会计科目代码不为空");
			Assert.Equal("2", TestKit.Scalar("select count(*) from tfiss13 where account_group = 'T3AG'"));
			form.Close();
		}

		[Fact]
		public void AddRefusesAProductCodeThatIsNotFiveLong()
		{
			EFForm form = Open();
			// T3Q has three characters, so it passes through the product picker but fails the
			// five-character check.
			TestKit.Sql("insert into tacait1 (company_code, account_group, year, product_code, product_code_cname) values ('BSTBAAAA', 'T3AG', @p0, 'T3Q', '短代码')", DateTime.Now.Year.ToString());
			EFGrid g = Grid(form);
			int row = NewRowWithTitle(form);
			TestKit.Pick("T3Q");
			TestKit.CellButton(g, row, g.Cols["product_code"].Index);
			TestKit.Press(form, "确认");
			Assert.Equal("第" + row + "行，产副品代码不为空，且长度为5位！", form.EFMsgInfo);
			Assert.Null(TestKit.Scalar("select product_code from tfiss13 where product_code = 'T3Q'"));
			form.Close();
		}

		[Fact]
		public void ModifyWritesTheTickedRowUnderTheKeyItWasReadWith()
		{
			EFForm form = Open();
			EFGrid g = Grid(form);
			TestKit.Press(form, "F4");
			// F4 with no row ticked is refused.
			TestKit.Refused(form, "操作前请先选择记录！");
			int row = TestKit.RowOf(g, "product_code", "T3P02");
			// The tick goes through a real mouse-down so the grid handles it as a click.
			Click(g, row, "check_option");
			TestKit.Pick("T3P03");
			TestKit.CellButton(g, row, g.Cols["product_code"].Index);
			TestKit.Press(form, "确认");
			Assert.Equal("修改成功！", form.EFMsgInfo);
			// The update replaced T3P02 with T3P03 in place: T3P02 is gone and T3P03 carries
			// T3P02's title T36001.
			Assert.Equal("T3P01,T3P03:T36001", TestKit.Scalar("select concat(group_concat(product_code order by product_code), ':', max(case when product_code = 'T3P03' then account_title_code end)) from tfiss13 where account_group = 'T3AG'"));
			form.Close();
		}

		[Fact]
		public void DeleteRemovesTheTickedRows()
		{
			EFForm form = Open();
			EFGrid g = Grid(form);
			TestKit.Press(form, "F5");
			TestKit.Refused(form, "操作前请先选择记录！");
			// 取消 leaves delete mode before F5 is pressed again.
			TestKit.Press(form, "取消");
			TestKit.Press(form, "F5");
			Click(g, TestKit.RowOf(g, "product_code", "T3P01"), "check_option");
			TestKit.Press(form, "确认");
			Assert.Equal("删除成功！", form.EFMsgInfo);
			// Only the untouched rule for T3P02 remains.
			Assert.Equal("T3P02", TestKit.Scalar("select group_concat(product_code) from tfiss13 where account_group = 'T3AG'"));
			form.Close();
		}

		[Fact]
		public void AccountTitlePickerOffersTreeAndFilteredList()
		{
			EFForm form = Open();
			EFGrid g = Grid(form);
			TestKit.Press(form, "F3");
			int row = g.Rows.Count - 1;
			int listed = -1;
			TestKit.WhenOpen<FormFIAAT3>(f =>
			{
				// Filtering on 6001 leaves one title, T36001, since neither T31122 nor T3112201
				// contains that text.
				TestKit.Find<EFTextBox>(f, "ef_account_title_code").Text = "6001";
				listed = Grid(f, "efGrid5").EFUserRows;
				TreeView tree = TestKit.Find<TreeView>(f, "efTree1");
				// Tree nodes read as code/name. The top node T31122 has T3112201 as its first
				// child, and the double-click returns that child.
				TreeNode top = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "T31122/应收账款");
				top.Expand();
				tree.SelectedNode = top.Nodes[0];
				Raise(tree, "OnDoubleClick", EventArgs.Empty);
			});
			TestKit.CellButton(g, row, g.Cols["account_title_code"].Index);
			Assert.Equal(1, listed);
			Assert.Equal("T3112201", g[row, "account_title_code"]);
			Assert.Equal("应收账款-货款", g[row, "account_title_cname"]);
			form.Close();
		}

		[Fact]
		public void IdCodeTypePickerTakesUsersEmployeesProjectsAndOrders()
		{
			Seed();
			// Seed's deletes leave tfiaa05, tsosu01, tfiap08 and tfian09 alone, so these rows
			// survive the second Seed inside Open. The four types HKH, HYG, HGC and HHT belong to
			// title T3112201, which NewRowWithTitle picks.
			TestKit.Sql("delete from tfiaa05 where account_group = 'T3AG';\n" +
				"insert into tfiaa05 (company_code, account_group, account_title_code, deal_seq, id_code_type, id_code_type_desc, check_sign) values ('BSTBAAAA', 'T3AG', 'T3112201', 1, 'HKH', '客户', 'Y'), ('BSTBAAAA', 'T3AG', 'T3112201', 2, 'HYG', '员工', 'Y'), ('BSTBAAAA', 'T3AG', 'T3112201', 3, 'HGC', '项目', 'Y'), ('BSTBAAAA', 'T3AG', 'T3112201', 4, 'HHT', '合同', 'Y');\n" +
				"delete from tsosu01 where user_code like 'T3U%';\n" +
				"insert into tsosu01 (user_code, user_cname, user_simple_code) values ('T3U01', '上海客户', 'SH'), ('T3U02', '北京客户', 'BJ');\n" +
				"delete from tfiap08 where user_code like 'T3E%';\n" +
				"insert into tfiap08 (user_code, user_cname, cost_center_cname) values ('T3E01', '张三', '财务部');\n" +
				"delete from tfian09 where account_group = 'T3AG';\n" +
				"insert into tfian09 (company_code, account_group, project_no, project_name, purc_order_no, purc_order_desc) values ('BSTBAAAA', 'T3AG', 'T3J01', '一号项目', 'T3PO1', '一号订单'), ('BSTBAAAA', 'T3AG', 'T3J02', '二号项目', 'T3PO2', '二号订单')");
			EFForm form = Open();
			EFGrid g = Grid(form);
			int row = NewRowWithTitle(form);
			TestKit.WhenOpen<FormFIAAT4>(f =>
			{
				EFGrid types = Grid(f);
				// Typing T3U02 into the filter makes it row 1 of the user list.
				Pick<FormFIAAT5>(types, "HKH", p => { TestKit.Find<EFTextBox>(p, "efTextBox1").Text = "T3U02"; TestKit.Choose(Grid(p), 1, "user_code"); });
				Pick<FormFIAAT5>(types, "HYG", p => TestKit.Choose(Grid(p), TestKit.RowOf(Grid(p), "user_code", "T3E01"), "user_code"));
				// Typing J02 into the project filter makes T3J02 row 1.
				Pick<FormFIAAT6>(types, "HGC", p => { TestKit.Find<EFTextBox>(p, "ef_project_no").Text = "J02"; TestKit.Choose(Grid(p), 1, "project_no"); });
				Pick<FormFIAAT6>(types, "HHT", p => TestKit.Choose(Grid(p), TestKit.RowOf(Grid(p), "purc_order_no", "T3PO1"), "purc_order_no"));
				// Each type row receives the code chosen in its picker, in deal_seq order.
				Assert.Equal("T3U02 T3E01 T3J02 T3PO1", string.Join(" ", Enumerable.Range(1, 4).Select(r => types[r, "id_code"])));
				TestKit.Press(f, "efButton1");
			});
			TestKit.CellButton(g, row, g.Cols["id_code_type"].Index);
			// Confirming with efButton1 writes the types and their descriptions, each joined by
			// spaces.
			Assert.Equal("HKH HYG HGC HHT", g[row, "id_code_type"]);
			Assert.Equal("客户 员工 项目 合同", g[row, "id_code_type_desc"]);
			form.Close();
		}

		[Fact]
		public void TypePickersBeforeAnAccountTitleConfirmNothing()
		{
			EFForm form = Open();
			EFGrid g = Grid(form);
			TestKit.Press(form, "F3");
			int row = g.Rows.Count - 1;
			EF_Args.common_parameter_9 = "";	// as at the program's start, before any 会计科目 was picked
			TestKit.WhenOpen<FormFIAAT4>(f =>
			{
				// Row 1 is clicked while no title has been picked, and both pickers are then
				// confirmed.
				TestKit.Choose(Grid(f), 1, "id_code_type", "OnClick");
				TestKit.Press(f, "efButton1");
			});
			TestKit.CellButton(g, row, g.Cols["id_code_type"].Index);
			TestKit.WhenOpen<FormFIAAT4>(f => TestKit.Press(f, "efButton1"));
			TestKit.CellButton(g, row, g.Cols["re_code_type"].Index);
			// Convert.ToString turns null into an empty string, so this passes only if neither
			// cell received any text.
			Assert.Equal("", Convert.ToString(g[row, "id_code_type"]) + Convert.ToString(g[row, "re_code_type"]));
			form.Close();
		}

		[Fact]
		public void IdCodeTypeClicksOpenTheirOwnListAndCloseLeavesTheRow()
		{
			Seed();
			// Only two types, HKH and HYG, are given for title T3112201, along with a single user,
			// T3U02.
			TestKit.Sql("delete from tfiaa05 where account_group = 'T3AG';\n" +
				"insert into tfiaa05 (company_code, account_group, account_title_code, deal_seq, id_code_type, id_code_type_desc, check_sign) values ('BSTBAAAA', 'T3AG', 'T3112201', 1, 'HKH', '客户', 'Y'), ('BSTBAAAA', 'T3AG', 'T3112201', 2, 'HYG', '员工', 'Y');\n" +
				"delete from tsosu01 where user_code like 'T3U%';\n" +
				"insert into tsosu01 (user_code, user_cname, user_simple_code) values ('T3U02', '北京客户', 'BJ')");
			EFForm form = Open();
			EFGrid g = Grid(form);
			int row = NewRowWithTitle(form);
			bool customers = false;
			string codes = null;
			TestKit.WhenOpen<FormFIAAT4>(f =>
			{
				EFGrid types = Grid(f);
				// HYG also opens FormFIAAT5, and closing it without a choice leaves its code
				// empty.
				Pick<FormFIAAT5>(types, "HYG", p => p.Close());
				// Opening HKH must check the ef_user radio, and T3U02 is picked from that list.
				Pick<FormFIAAT5>(types, "HKH", p => { customers = TestKit.Find<RadioButton>(p, "ef_user").Checked; TestKit.Find<EFTextBox>(p, "efTextBox1").Text = "T3U02"; TestKit.Choose(Grid(p), 1, "user_code"); p.Close(); });
				// Reopening HYG after HKH and closing it again must not carry T3U02 over into
				// HYG's code.
				Pick<FormFIAAT5>(types, "HYG", p => p.Close());
				// codes records both id_code cells before efButton2 closes the picker.
				codes = Convert.ToString(types[1, "id_code"]) + "|" + Convert.ToString(types[2, "id_code"]);
				TestKit.Press(f, "efButton2");
			});
			TestKit.CellButton(g, row, g.Cols["id_code_type"].Index);
			Assert.True(customers);
			Assert.Equal("T3U02|", codes);
			// Closing with efButton2 writes nothing back to the row.
			Assert.Equal("", Convert.ToString(g[row, "id_code_type"]));
			form.Close();
		}

		[Fact]
		public void IdCodeListsAreNotFilteredByAnEarlierAccountsChoice()
		{
			Seed();
			// Both titles offer HZR and HDT. Department T3D1 belongs to cost center T3RVC1 and
			// T3D2 to T3RVC2.
			TestKit.Sql("delete from tfiaa05 where account_group = 'T3AG';\n" +
				"insert into tfiaa05 (company_code, account_group, account_title_code, deal_seq, id_code_type, id_code_type_desc, check_sign) values ('BSTBAAAA', 'T3AG', 'T3112201', 1, 'HZR', '责任中心', 'Y'), ('BSTBAAAA', 'T3AG', 'T3112201', 2, 'HDT', '部门', 'Y'), ('BSTBAAAA', 'T3AG', 'T36001', 1, 'HZR', '责任中心', 'Y'), ('BSTBAAAA', 'T3AG', 'T36001', 2, 'HDT', '部门', 'Y');\n" +
				"delete from tacact6 where account_group = 'T3AG';\n" +
				"insert into tacact6 (company_code, account_group, cost_center, cost_center_cname) values ('BSTBAAAA', 'T3AG', 'T3RVC1', '一号中心');\n" +
				"delete from tacamt3 where account_group = 'T3AG';\n" +
				"insert into tacamt3 values ('BSTBAAAA', 'T3AG', 'T3RVC1', 'T3D1', '一号部门'), ('BSTBAAAA', 'T3AG', 'T3RVC2', 'T3D2', '二号部门')");
			EFForm form = Open();
			EFGrid g = Grid(form);
			int row = NewRowWithTitle(form);
			TestKit.WhenOpen<FormFIAAT4>(f =>
			{
				// HZR is clicked and its first listed code chosen before HDT is clicked and the
				// picker confirmed.
				TestKit.Choose(Grid(f), 1, "id_code_type", "OnClick");
				TestKit.Choose(Grid(f, "efGrid2"), 1, "id_code");
				TestKit.Choose(Grid(f), 2, "id_code_type", "OnClick");
				TestKit.Press(f, "efButton1");
			});
			TestKit.CellButton(g, row, g.Cols["id_code_type"].Index);
			// The title then changes to T36001, which offers the same two types.
			TestKit.WhenOpen<FormFIAAT3>(f => TestKit.Choose(Grid(f, "efGrid5"), TestKit.RowOf(Grid(f, "efGrid5"), "account_title_code", "T36001"), "account_title_code"));
			TestKit.CellButton(g, row, g.Cols["account_title_code"].Index);
			int listed = -1;
			TestKit.WhenOpen<FormFIAAT4>(f =>
			{
				TestKit.Choose(Grid(f), 2, "id_code_type", "OnClick");
				// When the picker is reopened, HDT lists both departments, not just the one under
				// the cost center chosen before.
				listed = Grid(f, "efGrid2").EFUserRows;
				TestKit.Press(f, "efButton2");
			});
			TestKit.CellButton(g, row, g.Cols["id_code_type"].Index);
			// The row keeps the types confirmed the first time, since the second picker was closed
			// with efButton2.
			Assert.Equal("HZR HDT", g[row, "id_code_type"]);
			Assert.Equal(2, listed);
			form.Close();
		}

		/// <summary>clicks the type's row in FormFIAAT4, which opens picker form T</summary>
		static void Pick<T>(EFGrid types, string type, Action<T> act) where T : Form
		{
			// The action is registered first, because clicking the type's row is what opens form
			// T.
			TestKit.WhenOpen(act);
			TestKit.Choose(types, TestKit.RowOf(types, "id_code_type", type), "id_code_type", "OnClick");
		}

		[Fact]
		public void ReCodeTypePickerFillsTypeAndCodes()
		{
			Seed();
			// CXL, T3R and T3Q are the types of T3112201, with T3Q having check_sign N. T3R and
			// T3Q take their codes from tfiaa09.
			TestKit.Sql("delete from tfiaa08 where account_group = 'T3AG';\n" +
				"insert into tfiaa08 (company_code, account_group, account_title_code, deal_seq, re_code_type, re_code_type_desc, check_sign) values ('BSTBAAAA', 'T3AG', 'T3112201', 1, 'CXL', '类别', 'Y'), ('BSTBAAAA', 'T3AG', 'T3112201', 2, 'T3R', '参号三', 'Y'), ('BSTBAAAA', 'T3AG', 'T3112201', 3, 'T3Q', '停用参号', 'N');\n" +
				"delete from tfiaa09 where re_code_type in ('T3R', 'T3Q');\n" +
				"insert into tfiaa09 (can_oper_company_code, re_code_type, re_code, re_code_desc) values ('BSTBAAAA', 'T3R', 'R01', '参号一'), ('BSTBAAAA', 'T3R', 'R02', '参号二'), ('BSTBAAAA', 'T3Q', 'Q01', '停用一')");
			EFForm form = Open();
			EFGrid g = Grid(form);
			int row = NewRowWithTitle(form);
			TestKit.WhenOpen<FormFIAAT4>(f =>
			{
				EFGrid types = Grid(f), codes = Grid(f, "efGrid3");
				TestKit.Choose(types, TestKit.RowOf(types, "re_code_type", "CXL"), "re_code_type", "OnClick");
				// The CXL list offers T3X, one of the categories Seed writes to tfiap02.
				TestKit.Choose(codes, TestKit.RowOf(codes, "re_code", "T3X"), "re_code");
				TestKit.Choose(types, TestKit.RowOf(types, "re_code_type", "T3R"), "re_code_type", "OnClick");
				TestKit.Choose(codes, TestKit.RowOf(codes, "re_code", "R02"), "re_code");
				TestKit.Choose(types, TestKit.RowOf(types, "re_code_type", "T3Q"), "re_code_type", "OnClick");
				// T3Q's first code is chosen, yet both its code and its description come out as
				// ***.
				TestKit.Choose(codes, 1, "re_code");
				TestKit.Press(f, "efButton1");
			});
			TestKit.CellButton(g, row, g.Cols["re_code_type"].Index);
			Assert.Equal("CXL T3R T3Q", g[row, "re_code_type"]);
			Assert.Equal("类别 参号三 停用参号", g[row, "re_code_type_desc"]);
			// Types, codes and descriptions are each joined by spaces in deal_seq order.
			Assert.Equal("T3X R02 ***", g[row, "RE_CODE"]);
			// Trim drops any blanks around the joined descriptions.
			Assert.Equal("三位类别 参号二 ***", Convert.ToString(g[row, "RE_CODE_DESC"]).Trim());
			form.Close();
		}
	}
}
