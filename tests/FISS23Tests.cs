using System;
using System.Linq;
using System.Windows.Forms;
using EF;
using Xunit;

namespace FI.Tests
{
	public class FISS23Tests
	{
		/// <summary>22 settled slips of company K23COMPA (two pages), 11 in area 区内 and 11 in 区外; F2 pressed</summary>
		static EFForm StartAndQuery()
		{
			TestKit.Sql("delete from tepes01 where user_ename = 'fi01';\n" +
				"insert into tepes01 (user_ename, company_code, can_oper_company_code, can_oper_company_cname_abbr) values ('fi01', 'BSTBAAAA', 'K23COMPA', '二三公司');\n" +
				"delete from tfiss01 where company_code = 'K23COMPA';\n" +
				"insert into tfiss01 (three_ready_no, three_ready_date, settle_date, company_code, account_group, account_group_cname_abbr, area_desc, region_desc, group_code, group_cname, settle_user_cname, prod_cname, spec, sg_sign, settle_wt, settle_amt)\n" +
				" with recursive n(i) as (select 1 from dual union all select i + 1 from n where i < 22)\n" +
				" select 'K23S' || lpad(i, 4, '0'), '20260110', '20260115', 'K23COMPA', 'K2', '二三营销', case when i <= 11 then '区内' else '区外' end, '东片',\n" +
				" 'G23', '二三部', '二三用户', '热轧板', '2.0', 'Q' || lpad(i, 3, '0'), i, i * 100 from n");
			EFForm form = TestKit.Start("FISS23");
			TestKit.Pick(1);
			TestKit.DropDown(TestKit.Find<EFComboBox>(form, "ef_company_code"));
			// as under a debugger, a control used from another thread than its own throws; a progress
			// window still up after 10 s is closed, so a query that fails to close it fails the test
			Control.CheckForIllegalCrossThreadCalls = true;
			Timer stuck = new Timer { Interval = 10000 };
			stuck.Tick += delegate { stuck.Dispose(); foreach (Form f in Application.OpenForms.OfType<FormProgressBar>().ToList()) f.Close(); };
			stuck.Start();
			try { TestKit.Key(form, "F2"); }
			finally { stuck.Dispose(); Control.CheckForIllegalCrossThreadCalls = false; }
			return form;
		}

		[Fact]
		public void F2LoadsEveryPageAndSubtotalsByArea()
		{
			EFForm form = StartAndQuery();
			EFGrid grid = TestKit.Find<EFGrid>(form, "efGrid1");
			var rows = Enumerable.Range(1, grid.Rows.Count - 1);

			Assert.Equal(22, rows.Count(r => Convert.ToString(grid[r, "prod_cname"]) == "热轧板"));
			int area = rows.Single(r => Convert.ToString(grid[r, "group"]) == "区内");
			Assert.Equal(66m, Convert.ToDecimal(grid[area, "settle_wt"]));
			Assert.Equal(6600m, Convert.ToDecimal(grid[area, "settle_amt"]));
			Assert.Equal(100m, Convert.ToDecimal(grid[area, "settle_price"]));
			form.Close();
		}
	}
}
