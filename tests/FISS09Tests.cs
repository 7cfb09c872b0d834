/*
 * Tests FISS09, which shows a contract with its orders and switches it between state 7, shown as
 * 业务结案, and state 8, shown as 财务结案. Seed writes contract I9C0001 in state 7 with two orders and
 * I9C0002 in state 8 with one. Query opens the form and runs F2 on a contract number, and F3 and
 * F4 then move the state each way.
 */
using System.Windows.Forms;
using EF;
using Xunit;
using static FI.Tests.TestKit;

namespace FI.Tests
{
	/// <summary>FISS09 合约财务结案</summary>
	public class FISS09Tests
	{
		private static void Seed()
		{
			// The deletes keep the two contracts, their orders and fi01's group I9GRP1 at exactly
			// these rows on every run.
			Sql("delete from tfiso01 where contract_no in ('I9C0001','I9C0002');\n" +
				"delete from tfiso02 where contract_no in ('I9C0001','I9C0002');\n" +
				"delete from tfisa07 where operator_code = 'fi01' and group_code = 'I9GRP1';\n" +
				"insert into tfisa07 (operator_code, group_code, group_cname) values ('fi01', 'I9GRP1', '九部');\n" +
				"insert into tfiso01 (contract_no, company_code, account_group, group_code, settle_user_code, settle_user_cname, settle_method_name, cont_stat_code, cont_settle_amt, cont_freight_amt, cont_dw_payment_rate, cont_paid_amt) values " +
				"('I9C0001', 'BSTBAAAA', 'I9AG', 'I9GRP1', 'U9001', '九号用户', '现款', '7', 10000, 500, 0.3, 4000), " +
				"('I9C0002', 'BSTBAAAA', 'I9AG', 'I9GRP1', 'U9002', '九号用户二', '现款', '8', 2000, 0, 0, 2000);\n" +
				"insert into tfiso02 (contract_no, order_no, prod_cname, order_wt, sale_price, order_amt, order_status_code) values " +
				"('I9C0001', 'I9O00011', '热轧板', 10, 1000, 10000, '7'), ('I9C0001', 'I9O00012', '冷轧板', 5, 1200, 6000, '7'), " +
				"('I9C0002', 'I9O00021', '热轧板', 2, 1000, 2000, '8')");
		}

		private static EFForm Query(string contract)
		{
			EFForm form = Start("FISS09");
			Find<ComboBox>(form, "ef_contract_no").Text = contract;
			Press(form, "F2");
			return form;
		}

		[Fact]
		public void F2_shows_the_contract_and_its_orders_and_refuses_a_short_number()
		{
			Seed();
			string said = null;
			// The message box is answered and its text kept. I9C001 has six characters against the
			// seven of the seeded numbers, and being refused leaves the status name empty.
			WhenMessageBox("", t => said = t);
			using (EFForm form = Query("I9C001"))
			{
				Assert.NotNull(said);
				Assert.Equal("", Find<TextBox>(form, "ef_cont_stat_name").Text);
				Find<ComboBox>(form, "ef_contract_no").Text = "I9C0001";
				Press(form, "F2");
				Assert.Equal("业务结案", Find<TextBox>(form, "ef_cont_stat_name").Text);
				// 6,000.00 equals I9C0001's cont_settle_amt of 10000 less its cont_paid_amt of
				// 4000.
				Assert.Equal("6,000.00", Find<TextBox>(form, "ef_lack_amt").Text);
				EFGrid grid = Find<EFGrid>(form, "efGrid1");
				// The three rows are the grid header and the contract's two orders.
				Assert.Equal(3, grid.Rows.Count);
				Assert.Equal("I9O00012", grid[2, "order_no"].ToString());
				Assert.Equal("查询到2条记录!", form.EFMsgInfo);
			}
		}

		[Fact]
		public void F2_on_an_unknown_contract_empties_the_orders()
		{
			Seed();
			using (EFForm form = Query("I9C0001"))
			{
				Find<ComboBox>(form, "ef_contract_no").Text = "I9C0009";
				Press(form, "F2");
				Assert.Equal("未查询到信息!", form.EFMsgInfo);
				// Only the header row remains after the query finds nothing.
				Assert.Equal(1, Find<EFGrid>(form, "efGrid1").Rows.Count);
			}
		}

		[Fact]
		public void F3_force_closes_a_business_closed_contract()
		{
			Seed();
			using (EFForm form = Query("I9C0001"))
			{
				Key(form, "F3");
				Assert.Equal("强制结案成功!", form.EFMsgInfo);
				Assert.Equal("财务结案", Find<TextBox>(form, "ef_cont_stat_name").Text);
				// F3 moves I9C0001 from state 7 to 8 in the table, in the status box and in the
				// order rows.
				Assert.Equal("8", Scalar("select cont_stat_code from tfiso01 where contract_no = 'I9C0001'"));
				Assert.Equal("财务结案", Find<EFGrid>(form, "efGrid1")[1, "ORDER_STATUS_NAME"].ToString());
			}
		}

		[Fact]
		public void F4_releases_a_forced_close()
		{
			Seed();
			using (EFForm form = Query("I9C0002"))
			{
				Key(form, "F4");
				Assert.Equal("解除强制结案成功!", form.EFMsgInfo);
				// F4 takes I9C0002 back from state 8 to 7.
				Assert.Equal("7", Scalar("select cont_stat_code from tfiso01 where contract_no = 'I9C0002'"));
				Assert.Equal("业务结案", Find<TextBox>(form, "ef_cont_stat_name").Text);
			}
		}

		[Fact]
		public void Contract_drop_down_lists_the_operators_contracts()
		{
			Seed();
			using (EFForm form = Start("FISS09"))
			{
				Find<ComboBox>(form, "ef_company_code").Text = "BSTBAAAA";
				Find<ComboBox>(form, "ef_account_group").Text = "I9AG";
				// The second contract of group I9AG is I9C0002, so Pick(2) chooses it.
				Pick(2);
				DropDown(Find<ComboBox>(form, "ef_contract_no"));
				Assert.Equal("I9C0002", Find<ComboBox>(form, "ef_contract_no").Text);
			}
		}
	}
}
