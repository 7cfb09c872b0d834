/*
 * Checks that Main returns 1 for no argument or an unknown code, then drives screen FISS13, where
 * the account-group drop-down refuses until a company is picked.
 */
using EF;
using Xunit;

namespace FI.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void UnknownOrMissingCodeExitsNonZero()
		{
			Assert.Equal(1, Program.Main(new string[0]));
			Assert.Equal(1, Program.Main(new[] { "FISS99" }));
			Assert.Null(Program.Open("FIAAT3"));
		}

		[Fact]
		public void CompanyThenAccountGroupDropDowns()
		{
			TestKit.Sql("delete from tepes01 where user_ename = 'fi01';\n" +
				"insert into tepes01 (user_ename, company_code, can_oper_company_code, can_oper_company_cname_abbr, can_oper_account_group, can_oper_account_group_abbr) values ('fi01', 'BSTBAAAA', 'P2COMPAN', '程序公司', 'P2', '程序组')");
			EFForm form = TestKit.Start("FISS13");
			EFComboBox company = TestKit.Find<EFComboBox>(form, "ef_company_code");
			EFComboBox group = TestKit.Find<EFComboBox>(form, "ef_account_group");

			TestKit.DropDown(group);
			Assert.Equal("请先选择可操作帐套！", form.EFMsgInfo);

			// Arms a timer for the modal pick list the next drop-down opens, so it must come
			// before DropDown.
			TestKit.Pick(1);
			TestKit.DropDown(company);
			Assert.Equal("P2COMPAN", company.Text);
			Assert.Equal("程序公司", TestKit.Find<EFTextBox>(form, "ef_company_cname").Text);

			TestKit.Pick(1);
			TestKit.DropDown(group);
			Assert.Equal("P2", group.Text);
			form.Close();
		}
	}
}
