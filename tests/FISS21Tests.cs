/*
 * Tests the assignment of customers to a sales unit (FISS21). F2 lists candidates by short code
 * beside the unit's current customers, F3 with 确认 assigns the ticked candidates, and F5 removes
 * ticked assignments, including a delete the database refuses. Start reseeds one unit and four
 * users and opens the form with unit K21 picked, so every test begins with only K21U3 assigned.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EF;
using EI;
using Xunit;

namespace FI.Tests
{
	public class FISS21Tests
	{
		/// <summary>customers K21U1 (KQA), K21U2 (KQB), K21U3 (KQC), K21U4 (ZQD); K21U3 already belongs to unit K21</summary>
		static EFForm Start()
		{
			TestKit.Sql("delete from tfiaa00 where account_group = 'K21';\n" +
				"insert into tfiaa00 (company_code, company_cname_abbr, account_group, account_group_cname_abbr) values ('K21COMPA', '二一公司', 'K21', '二一营销');\n" +
				"delete from tsosu01 where user_code like 'K21U%';\n" +
				"insert into tsosu01 (user_code, user_cname, user_simple_code) values ('K21U1', '二一甲', 'KQA'), ('K21U2', '二一乙', 'KQB'), ('K21U3', '二一丙', 'KQC'), ('K21U4', '二一丁', 'ZQD');\n" +
				"delete from tfiss21 where user_code like 'K21U%';\n" +
				"insert into tfiss21 (user_code, account_group) values ('K21U3', 'K21')");
			EFForm form = TestKit.Start("FISS21");
			TestKit.Pick("K21");
			TestKit.DropDown(TestKit.Find<EFComboBox>(form, "efComboBoxaccount_name"));
			return form;
		}

		static string[] Codes(EFGrid g)
		{
			// Reads the user codes of the data rows, skipping row 0. It keeps only the K21U test
			// users, so other rows in the shared database don't affect the asserts.
			return Enumerable.Range(1, g.Rows.Count - 1).Select(r => Convert.ToString(g[r, "user_code"])).Where(c => c.StartsWith("K21U")).ToArray();
		}

		static void Tick(EFGrid g, string code)
		{
			// Ticks check_option on each row whose user_code matches; a code that is not in the
			// grid ticks nothing.
			for (int r = 1; r < g.Rows.Count; r++)
				if (Convert.ToString(g[r, "user_code"]) == code) g[r, "check_option"] = true;
		}

		[Fact]
		public void F2ListsCandidatesByShortCodeAndTheUnitsCustomers()
		{
			EFForm form = Start();
			TestKit.Find<EFTextBox>(form, "efTextBoxuser_simple_code").Text = "KQ";
			TestKit.Key(form, "F2");

			Assert.Equal("查询成功！", form.EFMsgInfo);
			// KQ matches K21U1 to K21U3, but K21U3 is already assigned and shows only in efGrid2.
			// K21U4's ZQD doesn't match.
			Assert.Equal(new[] { "K21U1", "K21U2" }, Codes(TestKit.Find<EFGrid>(form, "efGrid1")));
			EFGrid assigned = TestKit.Find<EFGrid>(form, "efGrid2");
			Assert.Equal(new[] { "K21U3" }, Codes(assigned));
			Assert.Equal("二一营销", assigned[1, "group_cname"]);
			form.Close();
		}

		[Fact]
		public void F3AssignsTheTickedCandidates()
		{
			EFForm form = Start();
			TestKit.Find<EFTextBox>(form, "efTextBoxuser_simple_code").Text = "KQ";
			TestKit.Key(form, "F2");
			Tick(TestKit.Find<EFGrid>(form, "efGrid1"), "K21U2");

			TestKit.Press(form, "F3");
			// F3 takes the ticked K21U2 out of the candidates. After 确认, tfiss21 holds K21U2 and
			// efGrid2 lists it.
			Assert.Equal(new[] { "K21U1" }, Codes(TestKit.Find<EFGrid>(form, "efGrid1")));
			TestKit.Press(form, "确认");

			Assert.Equal("1", TestKit.Scalar("select count(*) from tfiss21 where user_code = 'K21U2' and account_group = 'K21'"));
			Assert.Equal(new[] { "K21U2", "K21U3" }, Codes(TestKit.Find<EFGrid>(form, "efGrid2")));
			form.Close();
		}

		[Fact]
		public void F5RemovesTheTickedAssignments()
		{
			EFForm form = Start();
			TestKit.Key(form, "F2");
			Tick(TestKit.Find<EFGrid>(form, "efGrid2"), "K21U3");

			TestKit.Key(form, "F5");

			Assert.Equal("0", TestKit.Scalar("select count(*) from tfiss21 where user_code = 'K21U3'"));
			Assert.Empty(Codes(TestKit.Find<EFGrid>(form, "efGrid2")));
			// Removing K21U3 puts it back among the candidates.
			Assert.Contains("K21U3", Codes(TestKit.Find<EFGrid>(form, "efGrid1")));
			form.Close();
		}

		[Fact]
		public void F5ShowsARefusedDelete()
		{
			EFForm form = Start();
			TestKit.Key(form, "F2");
			Tick(TestKit.Find<EFGrid>(form, "efGrid2"), "K21U3");
			// This trigger signals SQLSTATE 45000, so every delete on tfiss21 fails. Dropping it
			// in finally keeps it from reaching other tests even when F5 throws.
			TestKit.Sql("create trigger tfiss21_refuse before delete on tfiss21 for each row signal sqlstate '45000' set message_text = 'refused'");
			try { TestKit.Key(form, "F5"); }
			finally { TestKit.Sql("drop trigger tfiss21_refuse"); }

			Assert.StartsWith("提示：操作失败", form.EFMsgInfo);
			// The failed delete leaves K21U3 in the assigned grid.
			Assert.Equal(new[] { "K21U3" }, Codes(TestKit.Find<EFGrid>(form, "efGrid2")));
			form.Close();
		}
	}
}
