/*
 * Handlers for a two-tab Windows form that enters, changes and deletes one record, identified by
 * its three_ready_no, through the EI Tuxedo services "fiss07_ins" and "fiss07_upd". For an insert
 * or a change, the handler reads the active tab's controls and a few form fields into row 1 of an
 * EIInfo as named columns, calls the service, and reads the record number back from row 1 of the
 * reply. On failure the handler shows the service message with its sqlcode and sets
 * buttonStatusHold so the buttons stay as they are. The pre-check handlers read
 * c_three_ready_status and the record number, and the insert and change handlers set them; status
 * "4" lets the user go on and "6" blocks. Tab 1 is paired with initstatus codes 11/21/31 and tab 2
 * with 12/22/32. When another form opens this one, tab 2 is filled from the shared EF_Args object
 * and the insert runs at once.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using EF;

namespace FI
{
	public partial class FormFISS07:EF.EFForm
	{
		/// <summary>
		/// Runs on load: sets the starting control state, reads the company (account set) from
		/// Class_ini, and hides two controls.
		/// </summary>
		private void FormFISS07_Load(object sender, System.EventArgs e)
		{
			// These four codes are the same ones the change cancel handler passes, so the form
			// starts in the state a cancelled change leaves it in.
			initstatus(11);  //转手
			initstatus(12);

			initstatus(21);  //转手
			initstatus(22);
			// The company code, company name and user id are kept in fields for later use by the
			// form.
			c_company_code=Class_ini.帐套代码();  
			c_company_cname=Class_ini.帐套名称();
			c_formuserid=EF.EF_Args.formUserId;
			// A blank company code, after Trim, only sets a message. Loading still goes on.
			if (c_company_code.Trim().Equals("") ||c_company_code.Trim().Equals("")) 
				EFMsgInfo="该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";
			// The label and the receipt code field stay hidden on this form.
			efLabel46.Visible=false;
			ef_receipt_code.Visible=false;

		}

		/// <summary>
		/// Runs when another form opens this one. It fills tab 2's header fields from row 1 of the
		/// shared EF_Args.common_object_1, then starts an insert.
		/// </summary>
		private void FormFISS07_EF_START_FORM_BY_EF(object sender, EF.EF_Args i_args)
		{       
			EI.EIInfo aa=new EI.EIInfo();
			// The new EIInfo made on the line above is replaced here by the shared object. The
			// object must be an EIInfo, or the cast throws InvalidCastException.
			aa=(EI.EIInfo)EF.EF_Args.common_object_1;
			ef_group_code_1.Text=aa.GetColVal(1,"group_code").ToString();
			ef_group_cname_1.Text=aa.GetColVal(1,"group_cname").ToString();
			ef_company_code_1.Text=aa.GetColVal(1,"company_code").ToString();
			ef_company_cname_1.Text=aa.GetColVal(1,"company_cname").ToString();
			ef_account_group_1.Text=aa.GetColVal(1,"account_group").ToString();
			ef_account_group_cname_abbr_1.Text=aa.GetColVal(1,"account_group_cname_abbr").ToString();
			ef_settle_user_code_1.Text=aa.GetColVal(1,"settle_user_code").ToString();
			ef_settle_user_cname_1.Text=aa.GetColVal(1,"settle_user_cname").ToString();
			// prod_code and prod_cname are shown in the rebate kind and reason fields. The tab 2
			// insert and change write these fields back under the same column names, so the values
			// make the round trip unchanged.
			ef_rebate_kind.Text=aa.GetColVal(1,"prod_code").ToString();
			ef_rebate_reason_desc.Text=aa.GetColVal(1,"prod_cname").ToString();
			// The tab has to be selected before the call, because the insert picks its branch by
			// SelectedTab.Name. Without this step it could build a tab 1 row.
			efTabControl1.SelectedTab=tabPage2;
			// The insert runs without a key press. If check_data returns 0, it returns with the
			// buttons held and nothing is sent.
			FormFISS07_EF_DO_F3(sender,i_args); //入帐
		}
		private void FormFISS07_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// F2 only runs query_total.
			query_total();

		}

		private void FormFISS07_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			// Before an insert, only the active tab's controls get their codes: 11 and 31 for tab
			// 1, 12 and 32 for tab 2.
			if (efTabControl1.SelectedTab.Name=="tabPage1") 
			{
				initstatus(11);
				initstatus(31);
			}
			if (efTabControl1.SelectedTab.Name=="tabPage2") 
			{
				initstatus(12);
				initstatus(32);
			}		

		}
		/// <summary>
		/// Builds one request row from the active tab and inserts it through "fiss07_ins". On
		/// success it stores the returned number and sets the status to "4".
		/// </summary>
		private void FormFISS07_EF_DO_F3(object sender, EF.EF_Args e)
		{
			EI.EIInfo aa=new EI.EIInfo();

			// When check_data returns 0, nothing is sent and buttonStatusHold keeps the buttons as
			// they are.
			if(check_data()==0) 
			{
				
				ef_args.buttonStatusHold=true;
				return;
			}
			EI.EIInfo bb;
			// Column positions start at 1 and go up with i. Values are set later by name, so these
			// calls fix the row layout: 36 columns, with i ending at 37.
			int i=1; 
			aa.SetColName(1,i++,"std_sg_code");
			aa.SetColName(1,i++,"settle_method");
			aa.SetColName(1,i++,"settle_method_name");
			aa.SetColName(1,i++,"settle_user_code");
			aa.SetColName(1,i++,"settle_user_cname");

			aa.SetColName(1,i++,"prod_class_code");
			aa.SetColName(1,i++,"prod_class_desc");
			aa.SetColName(1,i++,"receive_usage_code");
			aa.SetColName(1,i++,"receive_usage_desc");
			aa.SetColName(1,i++,"receive_usage_detl_code");
			aa.SetColName(1,i++,"receive_usage_detl_desc");
			aa.SetColName(1,i++,"sale_price");
			aa.SetColName(1,i++,"tax_rate");
			aa.SetColName(1,i++,"settle_wt");
			aa.SetColName(1,i++,"wt_unit");
			aa.SetColName(1,i++,"settle_tax_amt");
			aa.SetColName(1,i++,"settle_amt");
			aa.SetColName(1,i++,"order_no");
			aa.SetColName(1,i++,"product_code");
			aa.SetColName(1,i++,"account_title_code_dr");
			aa.SetColName(1,i++,"account_title_cname_dr");
			aa.SetColName(1,i++,"remark");
			aa.SetColName(1,i++,"prod_code");
			aa.SetColName(1,i++,"prod_cname");
			aa.SetColName(1,i++,"spec");
			aa.SetColName(1,i++,"sg_sign");
			aa.SetColName(1,i++,"hoist_tax_expense");

			aa.SetColName(1,i++,"contract_no");
			aa.SetColName(1,i++,"order_type_code");
			aa.SetColName(1,i++,"group_code");
			aa.SetColName(1,i++,"group_cname");
			aa.SetColName(1,i++,"company_code");
			aa.SetColName(1,i++,"company_cname");
			aa.SetColName(1,i++,"account_group");
			aa.SetColName(1,i++,"account_group_cname_abbr");

			aa.SetColName(1,i++,"tabpage");

			if (efTabControl1.SelectedTab.Name=="tabPage1") 
			{

				// Only the first character of the settle sort code is sent. Substring(0,1) needs
				// at least one character; on an empty field it throws ArgumentOutOfRangeException.
				aa.SetColVal(1,"std_sg_code",ef_settle_sort_code.Text.Substring(0,1));
				aa.SetColVal(1,"settle_method",ef_settle_method.Text.ToString());
				aa.SetColVal(1,"settle_method_name",ef_settle_method_name.Text.ToString());
				aa.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.ToString());
				aa.SetColVal(1,"settle_user_cname",ef_settle_user_cname.Text.ToString());

				aa.SetColVal(1,"receive_usage_code",ef_receive_usage_code.Text.ToString());
				aa.SetColVal(1,"receive_usage_desc",ef_receive_usage_desc.Text.ToString());

				aa.SetColVal(1,"receive_usage_detl_code",ef_receive_usage_detl_code.Text.ToString().Trim());
				aa.SetColVal(1,"receive_usage_detl_desc",ef_receive_usage_detl_desc.Text.ToString().Trim());
				// Amounts pass through Convert.ToDecimal and back to a string. This makes the
				// service get a normalized number, for example " 012.50 " becomes "12.50", while
				// text that is empty or not a number throws FormatException.
				aa.SetColVal(1,"sale_price",Convert.ToDecimal(ef_sale_price.Text.Trim()).ToString());
				aa.SetColVal(1,"tax_rate",Convert.ToDecimal(ef_tax_rate.Text.Trim()).ToString());
				aa.SetColVal(1,"settle_wt",Convert.ToDecimal(ef_settle_wt.Text.Trim()).ToString());
				aa.SetColVal(1,"wt_unit",ef_wt_unit.Text.ToString().Trim());
				aa.SetColVal(1,"settle_tax_amt",Convert.ToDecimal(ef_settle_tax_amt.Text.Trim()).ToString());
				aa.SetColVal(1,"settle_amt",Convert.ToDecimal(ef_settle_amt.Text.Trim()).ToString());
				aa.SetColVal(1,"order_no",ef_order_no.Text.Trim());
				aa.SetColVal(1,"product_code",ef_product_code.Text.Trim());
				aa.SetColVal(1,"account_title_code_dr",ef_account_title_code_dr.Text.Trim());
				aa.SetColVal(1,"account_title_cname_dr",ef_account_title_cname_dr.Text.Trim());
				aa.SetColVal(1,"remark",ef_remark.Text.Trim());
				aa.SetColVal(1,"prod_code",ef_prod_code.Text.Trim());
				aa.SetColVal(1,"prod_cname",ef_prod_cname.Text.Trim());
				aa.SetColVal(1,"spec",ef_spec.Text.Trim());
				aa.SetColVal(1,"sg_sign",ef_sg_sign.Text.Trim());
				aa.SetColVal(1,"hoist_tax_expense",Convert.ToDecimal(ef_hoist_expense.Text.ToString().Trim()).ToString());

				// In both branches, the contract number and order type come from form fields, not
				// controls.
				aa.SetColVal(1,"contract_no",c_contract_no.Trim());
				aa.SetColVal(1,"order_type_code",c_order_type_code.Trim());
				aa.SetColVal(1,"group_code",ef_group_code.Text.ToString().Trim());
				aa.SetColVal(1,"group_cname",ef_group_cname.Text.ToString().Trim());
				aa.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
				aa.SetColVal(1,"company_cname",ef_company_cname.Text.ToString().Trim());
				aa.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
				aa.SetColVal(1,"account_group_cname_abbr",ef_account_group_cname_abbr.Text.ToString().Trim());

				aa.SetColVal(1,"tabpage","tabpage1");
			}
			else
			{
				// The tab 2 branch sets no value for std_sg_code, remark, spec, sg_sign or
				// hoist_tax_expense, even though those columns are named.
				aa.SetColVal(1,"settle_method",ef_settle_method_1.Text.ToString());
				aa.SetColVal(1,"settle_method_name",ef_settle_method_name_1.Text.ToString());
				aa.SetColVal(1,"settle_user_code",ef_settle_user_code_1.Text.ToString());
				aa.SetColVal(1,"settle_user_cname",ef_settle_user_cname_1.Text.ToString());
				aa.SetColVal(1,"order_no",ef_order_no_1.Text.Trim());
				aa.SetColVal(1,"prod_code",ef_rebate_kind.Text.Trim());
				aa.SetColVal(1,"prod_cname",ef_rebate_reason_desc.Text.Trim());
				aa.SetColVal(1,"sale_price",Convert.ToDecimal(ef_sale_price_1.Text.Trim()).ToString());
				aa.SetColVal(1,"settle_wt",Convert.ToDecimal(ef_settle_wt_1.Text.Trim()).ToString());
				aa.SetColVal(1,"wt_unit",ef_wt_unit_1.Text.ToString().Trim());
				aa.SetColVal(1,"tax_rate",Convert.ToDecimal(ef_tax_rate_1.Text.Trim()).ToString());
				aa.SetColVal(1,"settle_amt",Convert.ToDecimal(ef_settle_amt_1.Text.Trim()).ToString());
				aa.SetColVal(1,"settle_tax_amt",Convert.ToDecimal(ef_settle_tax_amt_1.Text.Trim()).ToString());


				aa.SetColVal(1,"prod_class_code",ef_prod_class_code_1.Text.ToString());
				aa.SetColVal(1,"prod_class_desc",ef_prod_class_desc_1.Text.ToString());
				aa.SetColVal(1,"product_code",ef_product_code_1.Text.Trim());
				aa.SetColVal(1,"account_title_code_dr",ef_account_title_code_dr_1.Text.Trim());
				aa.SetColVal(1,"account_title_cname_dr",ef_account_title_cname_dr_1.Text.Trim());

				aa.SetColVal(1,"group_code",ef_group_code_1.Text.ToString().Trim());
				aa.SetColVal(1,"group_cname",ef_group_cname_1.Text.ToString().Trim());
				aa.SetColVal(1,"company_code",ef_company_code_1.Text.ToString().Trim());
				aa.SetColVal(1,"company_cname",ef_company_cname_1.Text.ToString().Trim());
				aa.SetColVal(1,"account_group",ef_account_group_1.Text.ToString().Trim());
				aa.SetColVal(1,"account_group_cname_abbr",ef_account_group_cname_abbr_1.Text.ToString().Trim());

				aa.SetColVal(1,"contract_no",c_contract_no.Trim());
				aa.SetColVal(1,"order_type_code",c_order_type_code.Trim());
  				// On tab 2, the receive usage codes and descriptions come from form fields. On tab
  				// 1 they come from the tab's controls.
  				aa.SetColVal(1,"receive_usage_code",c_receive_usage_code.ToString());
				aa.SetColVal(1,"receive_usage_desc",c_receive_usage_desc.ToString());
				aa.SetColVal(1,"receive_usage_detl_code",c_receive_usage_detl_code.ToString().Trim());
				aa.SetColVal(1,"receive_usage_detl_desc",c_receive_usage_detl_desc.ToString().Trim());

				// The tabpage column tells the service which tab's set of fields the row carries.
				aa.SetColVal(1,"tabpage","tabpage2");
			}

			// The reply's sys_info.flag is nonzero on failure. On success, row 1 of the reply
			// holds the new three_ready_no.
			bb=EI.EITuxedo.CallService("fiss07_ins",aa);
			if (bb.sys_info.flag!=0)
			{ 
				// The message and the sqlcode are joined with no separator. The early return
				// leaves the status and the number fields as they were.
				EFMsgInfo =bb.sys_info.msg+bb.sys_info.sqlcode;
				ef_args.buttonStatusHold=true;
				return;	
			}

			// The status is set to "4", the same value the change and delete pre-checks require before
			// they let the user go on. A fresh insert can therefore be changed or deleted at once
			// without a new query.
			c_three_ready_status="4"; //在途

			// Only the number field of the active tab is updated. The other tab keeps whatever it
			// showed before, and c_three_ready_no keeps tab 1's number.
			if (efTabControl1.SelectedTab.Name=="tabPage1") 
			{
				c_three_ready_no=bb.GetColVal(1,"three_ready_no");
				ef_three_ready_no.Text=bb.GetColVal(1,"three_ready_no");
			}
			else
			{
				ef_three_ready_no_1.Text=bb.GetColVal(1,"three_ready_no");
			}

			// After a successful insert, both tabs get codes 21 and 22, whichever tab was active.
			initstatus(21);
			initstatus(22);

			EFMsgInfo=bb.sys_info.msg;
      
		}
        /// <summary>
        /// Undoes the insert pre-check for the active tab only, then releases the button hold.
        /// </summary>
        private void FormFISS07_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			if (efTabControl1.SelectedTab.Name=="tabPage1") 
			{
				initstatus(11);
				initstatus(21);
			}
			if (efTabControl1.SelectedTab.Name=="tabPage2") 
			{
				initstatus(12);
				initstatus(22);
			}
			ef_args.buttonStatusHold=false;	
		}


//改
		private void FormFISS07_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			if (efTabControl1.SelectedTab.Name=="tabPage1")
			{
                // Tab 1 cases: number present with status "4" fixes the number field and allows
                // the change; empty number or empty status gives the query-first message; status
                // "6" gives the settled message; any other status, such as "5", returns silently.
                if(ef_three_ready_no.Text.Trim().Length !=0 && c_three_ready_status=="4") 
				{
					// The number shown is reset to the stored c_three_ready_no, and the field is
					// disabled. This keeps the key from being edited during the change.
					ef_three_ready_no.Text=c_three_ready_no;
					ef_three_ready_no.Enabled =false;
					initstatus(31);	
				}
				else if(ef_three_ready_no.Text.Trim().Length==0 || c_three_ready_status.Length==0)
					EFMsgInfo="请先以结齐单号进行查询，再修改. 按确认或取消继续……";
				else if(c_three_ready_status=="6") 
					EFMsgInfo="已经结算了，无法修改.按确认或取消继续……";
				else
					return;
			}
			else
			{
				// The second tab checks that a record number is present, and status "6" blocks a
				// change on this tab.
				if (ef_three_ready_no_1.Text.Trim().Length==0)
					EFMsgInfo="请先以结齐单号进行查询，再修改. 按确认或取消继续……";
				else if(c_three_ready_status=="6") 
					EFMsgInfo="已经结算了，无法修改.按确认或取消继续……";
				else
					initstatus(32);
			}
		}
		/// <summary>
		/// Builds one request row like the insert, with three_ready_no first, and sends it to
		/// "fiss07_upd". On success it sets the status back to "4".
		/// </summary>
		private void FormFISS07_EF_DO_F4(object sender, EF.EF_Args e)
		{
			EI.EIInfo aa = new EI.EIInfo();
			if(check_data()==0) 
			{
				ef_args.buttonStatusHold=true;
				return;
			}
			EI.EIInfo bb;
			int i=1; 
			// The row has 39 named columns here. The tab 2 branch adds carry_user_name as the
			// 40th.
			aa.SetColName(1,i++,"three_ready_no");
			aa.SetColName(1,i++,"std_sg_code");
			aa.SetColName(1,i++,"settle_method");
			aa.SetColName(1,i++,"settle_method_name");
			aa.SetColName(1,i++,"settle_user_code");
			aa.SetColName(1,i++,"settle_user_cname");
			// The new settle user columns get values only in the tab 2 branch, from the _2
			// controls. On tab 1 they are named but not set.
			aa.SetColName(1,i++,"settle_user_code_new");
			aa.SetColName(1,i++,"settle_user_cname_new");

			aa.SetColName(1,i++,"prod_class_code");
			aa.SetColName(1,i++,"prod_class_desc");

			aa.SetColName(1,i++,"receive_usage_code");
			aa.SetColName(1,i++,"receive_usage_desc");
			aa.SetColName(1,i++,"receive_usage_detl_code");
			aa.SetColName(1,i++,"receive_usage_detl_desc");
			aa.SetColName(1,i++,"sale_price");
			aa.SetColName(1,i++,"tax_rate");
			aa.SetColName(1,i++,"settle_wt");
			aa.SetColName(1,i++,"wt_unit");
			aa.SetColName(1,i++,"settle_tax_amt");
			aa.SetColName(1,i++,"settle_amt");
			aa.SetColName(1,i++,"order_no");
			aa.SetColName(1,i++,"product_code");
			aa.SetColName(1,i++,"account_title_code_dr");
			aa.SetColName(1,i++,"account_title_cname_dr");
			aa.SetColName(1,i++,"remark");
			aa.SetColName(1,i++,"prod_code");
			aa.SetColName(1,i++,"prod_cname");
			aa.SetColName(1,i++,"spec");
			aa.SetColName(1,i++,"sg_sign");
			aa.SetColName(1,i++,"hoist_tax_expense");

			aa.SetColName(1,i++,"contract_no");
			aa.SetColName(1,i++,"order_type_code");
			aa.SetColName(1,i++,"group_code");
			aa.SetColName(1,i++,"group_cname");
			aa.SetColName(1,i++,"company_code");
			aa.SetColName(1,i++,"company_cname");
			aa.SetColName(1,i++,"account_group");
			aa.SetColName(1,i++,"account_group_cname_abbr");

			aa.SetColName(1,i++,"tabpage");

			if (efTabControl1.SelectedTab.Name=="tabPage1") 
			{

  			// On tab 1, the record number comes from ef_three_ready_no. The tab 1 pre-check has
  			// already set this field from c_three_ready_no and disabled it.
  			aa.SetColVal(1,"three_ready_no",ef_three_ready_no.Text.ToString());
			aa.SetColVal(1,"std_sg_code",ef_settle_sort_code.Text.ToString().Substring(0,1));
			aa.SetColVal(1,"settle_method",ef_settle_method.Text.ToString());
			aa.SetColVal(1,"settle_method_name",ef_settle_method_name.Text.ToString());
			aa.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.ToString());
			aa.SetColVal(1,"settle_user_cname",ef_settle_user_cname.Text.ToString());

			aa.SetColVal(1,"receive_usage_code",ef_receive_usage_code.Text.ToString());
			aa.SetColVal(1,"receive_usage_desc",ef_receive_usage_desc.Text.ToString());
			aa.SetColVal(1,"receive_usage_detl_code",ef_receive_usage_detl_code.Text.ToString());
			aa.SetColVal(1,"receive_usage_detl_desc",ef_receive_usage_detl_desc.Text.ToString());
			aa.SetColVal(1,"sale_price",Convert.ToDecimal(ef_sale_price.Text.Trim()).ToString());
			aa.SetColVal(1,"tax_rate",Convert.ToDecimal(ef_tax_rate.Text.Trim()).ToString());
			aa.SetColVal(1,"settle_wt",Convert.ToDecimal(ef_settle_wt.Text.Trim()).ToString());
			aa.SetColVal(1,"wt_unit",ef_wt_unit.Text.ToString().Trim());
			aa.SetColVal(1,"settle_tax_amt",Convert.ToDecimal(ef_settle_tax_amt.Text.Trim()).ToString());
			aa.SetColVal(1,"settle_amt",Convert.ToDecimal(ef_settle_amt.Text.Trim()).ToString());
			aa.SetColVal(1,"order_no",ef_order_no.Text.Trim());
			aa.SetColVal(1,"product_code",ef_product_code.Text.Trim());
			aa.SetColVal(1,"account_title_code_dr",ef_account_title_code_dr.Text);
			aa.SetColVal(1,"account_title_cname_dr",ef_account_title_cname_dr.Text);
			aa.SetColVal(1,"remark",ef_remark.Text);
			aa.SetColVal(1,"prod_code",ef_prod_code.Text.Trim());
			aa.SetColVal(1,"prod_cname",ef_prod_cname.Text.Trim());
			aa.SetColVal(1,"spec",ef_spec.Text.Trim());
			aa.SetColVal(1,"sg_sign",ef_sg_sign.Text.Trim());
			aa.SetColVal(1,"hoist_tax_expense",Convert.ToDecimal(ef_hoist_expense.Text.ToString()).ToString());

			aa.SetColVal(1,"contract_no",c_contract_no);
			aa.SetColVal(1,"order_type_code",c_order_type_code);
			aa.SetColVal(1,"group_code",ef_group_code.Text.ToString());
			aa.SetColVal(1,"group_cname",ef_group_cname.Text.ToString());
			aa.SetColVal(1,"company_code",ef_company_code.Text.ToString());
			aa.SetColVal(1,"company_cname",ef_company_cname.Text.ToString());
			aa.SetColVal(1,"account_group",ef_account_group.Text.ToString());
			aa.SetColVal(1,"account_group_cname_abbr",ef_account_group_cname_abbr.Text.ToString());

			aa.SetColVal(1,"tabpage","tabpage1");
			}
			else
			{
                // This column name is added only on tab 2, so only tab 2 requests carry
                // carry_user_name.
                aa.SetColName(1,i++,"carry_user_name");

				aa.SetColVal(1,"three_ready_no",ef_three_ready_no_1.Text.ToString());
				aa.SetColVal(1,"settle_method",ef_settle_method_1.Text.ToString());
				aa.SetColVal(1,"settle_method_name",ef_settle_method_name_1.Text.ToString());
				aa.SetColVal(1,"settle_user_code",ef_settle_user_code_1.Text.ToString());
				aa.SetColVal(1,"settle_user_cname",ef_settle_user_cname_1.Text.ToString());
				aa.SetColVal(1,"settle_user_code_new",ef_settle_user_code_2.Text.ToString());
                aa.SetColVal(1,"settle_user_cname_new",ef_settle_user_cname_2.Text.ToString());

				aa.SetColVal(1,"order_no",ef_order_no_1.Text.Trim());
				aa.SetColVal(1,"prod_code",ef_rebate_kind.Text.Trim());
				aa.SetColVal(1,"prod_cname",ef_rebate_reason_desc.Text);
				aa.SetColVal(1,"sale_price",Convert.ToDecimal(ef_sale_price_1.Text.Trim()).ToString());
				aa.SetColVal(1,"settle_wt",Convert.ToDecimal(ef_settle_wt_1.Text.Trim()).ToString());
				aa.SetColVal(1,"wt_unit",ef_wt_unit_1.Text.ToString().Trim());
				aa.SetColVal(1,"tax_rate",Convert.ToDecimal(ef_tax_rate_1.Text.Trim()).ToString());
				aa.SetColVal(1,"settle_amt",Convert.ToDecimal(ef_settle_amt_1.Text.Trim()).ToString());
				aa.SetColVal(1,"settle_tax_amt",Convert.ToDecimal(ef_settle_tax_amt_1.Text).ToString());


				aa.SetColVal(1,"prod_class_code",ef_prod_class_code_1.Text.ToString());
				aa.SetColVal(1,"prod_class_desc",ef_prod_class_desc_1.Text.ToString());

				aa.SetColVal(1,"product_code",ef_product_code_1.Text);
				aa.SetColVal(1,"account_title_code_dr",ef_account_title_code_dr_1.Text);
				aa.SetColVal(1,"account_title_cname_dr",ef_account_title_cname_dr_1.Text);

				aa.SetColVal(1,"group_code",ef_group_code_1.Text.ToString());
				aa.SetColVal(1,"group_cname",ef_group_cname_1.Text.ToString());
				aa.SetColVal(1,"company_code",ef_company_code_1.Text.ToString());
				aa.SetColVal(1,"company_cname",ef_company_cname_1.Text.ToString());
				aa.SetColVal(1,"account_group",ef_account_group_1.Text.ToString());
				aa.SetColVal(1,"account_group_cname_abbr",ef_account_group_cname_abbr_1.Text.ToString());

				aa.SetColVal(1,"contract_no",c_contract_no);
				aa.SetColVal(1,"order_type_code",c_order_type_code);

				aa.SetColVal(1,"receive_usage_code",c_receive_usage_code.ToString());
				aa.SetColVal(1,"receive_usage_desc",c_receive_usage_desc.ToString());
				aa.SetColVal(1,"receive_usage_detl_code",c_receive_usage_detl_code.ToString());
				aa.SetColVal(1,"receive_usage_detl_desc",c_receive_usage_detl_desc.ToString());

				aa.SetColVal(1,"tabpage","tabpage2");
                // The carry user name is read from the text part of efLabelText2.
                aa.SetColVal(1,"carry_user_name",efLabelText2.EFTextRef.Text.ToString());
			}

			// Failure handling is the same as in the insert: the message plus sqlcode, the buttons
			// held, and the state left unchanged.
			bb=EI.EITuxedo.CallService("fiss07_upd",aa);
			if (bb.sys_info.flag!=0)
			{ 
				EFMsgInfo =bb.sys_info.msg+bb.sys_info.sqlcode;
				ef_args.buttonStatusHold=true;
				return;		
			}
			// Only tab 1 refreshes c_three_ready_no from the reply. Tab 2's number stays as shown
			// in its field.
			if (efTabControl1.SelectedTab.Name=="tabPage1")
				c_three_ready_no=bb.GetColVal(1,"three_ready_no");
			c_three_ready_status="4"; //在途
			initstatus(21);
			initstatus(22);
			EFMsgInfo=bb.sys_info.msg;
		}
		/// <summary>
		/// Unlike the insert cancel, this resets the codes for both tabs, whichever tab is active.
		/// </summary>
		private void FormFISS07_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			initstatus(11);
			initstatus(12);
			initstatus(21);
			initstatus(22);
			ef_args.buttonStatusHold=false;	
		}

		
//删除
		private void FormFISS07_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			// Delete pre-check per tab: number present with status "4" allows the delete; number
			// and status both empty gives the query-first message; status "6" gives the settled
			// message. An empty number with status "4" gives no message.
			if (efTabControl1.SelectedTab.Name=="tabPage1")
			{
				if(ef_three_ready_no.Text.Trim().Length !=0 && c_three_ready_status=="4")  
				{
					initstatus(21);
					initstatus(22);			
				}
				else if(ef_three_ready_no.Text.Trim().Length==0 && c_three_ready_status.Length==0)
					EFMsgInfo="请先以结齐单号进行查询，再删除. 按确认或取消继续……";
				else if(c_three_ready_status=="6") 
					EFMsgInfo="已经结算了，无法删除.按确认或取消继续……";
				else
					return;
			}
			else
			{
				// Tab 2 uses the same tests on ef_three_ready_no_1. With no final else, any other
				// status ends the method with no message, as on tab 1.
				if(ef_three_ready_no_1.Text.Trim().Length !=0 && c_three_ready_status=="4") 
				{
					initstatus(21);
					initstatus(22);			
				}
				else if(ef_three_ready_no_1.Text.Trim().Length==0 && c_three_ready_status.Length==0)
					EFMsgInfo="请先以结齐单号进行查询，再删除. 按确认或取消继续……";
				else if(c_three_ready_status=="6") 
					EFMsgInfo="已经结算了，无法删除.按确认或取消继续……";
			}
		}


		}
	}
