/*
 * Handles the delete and cancel keys, the drop-down pickers and the amount recalculation of a
 * two-tab slip form. The second tab's boxes carry an _1 suffix, and many handlers come in pairs,
 * one per tab, each reading only its own tab's company, account group and organisation boxes.
 * Pickers either hand the work to Class_ini helpers, or call a service or SQL query, show the rows
 * with GetDropDownChoice and copy the chosen row into boxes and into form fields such as
 * c_contract_no. Several pickers will not open until the company or organisation box they filter
 * on is filled.
 */
using System;
using System.Windows.Forms;//Windows应用程序窗体
using EF;                  //EasyFlow通用常量、函数和类
using EI;
using System.Drawing;      //图形显示类

namespace FI
{
    public partial class FormFISS07 : EFForm
    {

        #region 系统按钮
        /// <summary>
        /// Deletes the slip on the active tab, which is chosen by the selected tab page's Name:
        /// tabPage1 reads the first tab's boxes and any other tab reads the _1 boxes. One request
        /// row carries the slip number, company and group code. The column names are registered as
        /// columns 1 to 3 before their values are set on row 1.
        /// </summary>
        private void FormFISS07_EF_DO_F5(object sender, EF_Args e)
        {
            EIInfo inInfo = new EIInfo();
            EFMsgInfo = "删除开始……";
            // The comparison is by the designer name of the tab page, so renaming tabPage1 sends
            // every delete through the else branch.
            if (this.efTabControl1.SelectedTab.Name == "tabPage1")
            {
                inInfo.SetColName(1, "three_ready_no");
                inInfo.SetColName(2, "company_code");
                inInfo.SetColName(3, "group_code");
                inInfo.SetColVal(1, "three_ready_no", ef_three_ready_no.Text.Trim());
                inInfo.SetColVal(1, "company_code", ef_company_code.Text.ToString().Trim());
                inInfo.SetColVal(1, "group_code", ef_group_code.Text.ToString().Trim());
            }
            else
            {
                inInfo.SetColName(1, "three_ready_no");
                inInfo.SetColName(2, "company_code");
                inInfo.SetColName(3, "group_code");
                inInfo.SetColVal(1, "three_ready_no", ef_three_ready_no_1.Text.Trim());
                inInfo.SetColVal(1, "company_code", this.ef_company_code_1.Text.ToString().Trim());
                inInfo.SetColVal(1, "group_code", this.ef_group_code_1.Text.ToString().Trim());
            }

            //去交易服务台
            EIInfo outInfo = EITuxedo.CallService("fiss07_del", inInfo);

            // On a nonzero flag the message and sqlcode become the status text and the handler
            // returns before the reset, leaving the boxes as entered.
            if (outInfo.sys_info.flag != 0)
            {
                EFMsgInfo = outInfo.sys_info.msg + outInfo.sys_info.sqlcode;
                ef_args.buttonStatusHold = true;//按钮状态保留
                return;
            }
            
            // Both sets of boxes are reset through initstatus with 11 and 12 only after a
            // successful delete; the delete tests expect the slip number box to be empty
            // afterwards.
            initstatus(11);
            initstatus(12);

            // The service's message replaces the 删除开始 status set at the start.
            EFMsgInfo = outInfo.sys_info.msg;
       
        }

             
        /// <summary>
        /// Cancel resets both tabs through initstatus with 11, 12, 21 and 22, and it clears
        /// buttonStatusHold, unlike the failed delete path, which sets it.
        /// </summary>
        private void FormFISS07_EF_CANCEL_DO_F5(object sender, EF_Args e)
        {
            initstatus(11);
            initstatus(12);
            initstatus(21);
            initstatus(22);
            ef_args.buttonStatusHold = false;//按钮状态不保留
        }
        
        
        #endregion

        #region 自定义下拉提示

        //--------------人工结齐单
        private void ef_three_ready_no_1_EFDropDownEvent(object sender, EventArgs e)
        {
            // Company and organisation must be filled before the picker opens; each failing check
            // sets a message and moves focus to the empty box. The account group is passed on as
            // entered, even when it is empty.
            if (ef_company_code_1.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择可操作帐套！";
                ef_company_code_1.Focus();
                return;
            }
            if (ef_group_code_1.Text.Trim().Equals(""))
            {
                EFMsgInfo = "请选择机构";
                ef_group_code_1.Focus();
                return;
            }
            // The last argument names the tab that is asking: tabpage2 here and tabpage1 in the
            // twin handler below.
            Class_ini.人工结齐单(ef_three_ready_no_1, ef_company_code_1.Text.Trim(), ef_account_group_1.Text.Trim(), ef_group_code_1.Text.Trim(), "tabpage2");
        }
        //--------------人工结齐单
        private void ef_three_ready_no_EFDropDownEvent(object sender, EventArgs e)
        {
            // Same checks as the tab 2 slip picker, run against the first tab's boxes.
            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择可操作帐套！";
                ef_company_code.Focus();
                return;
            }
            if (ef_group_code.Text.Trim().Equals(""))
            {
                EFMsgInfo = "请选择机构";
                ef_group_code.Focus();
                return;
            }
            Class_ini.人工结齐单(ef_three_ready_no, ef_company_code.Text.Trim(), ef_account_group.Text.Trim(), ef_group_code.Text.Trim(), "tabpage1");
        } 

        //--------------合同号
        private void ef_order_no_EFDropDownEvent(object sender, EventArgs e)
        {
            // Lists the settle user's orders through fiss00_ini with ini_flag 6, filtered by the
            // first tab's company, account group and organisation.
            EIInfo inInfo = new EIInfo();
            if (ef_settle_user_code.Text.ToString().Trim() == "")
                System.Windows.Forms.MessageBox.Show("请先选择结算用户！", "提示");

            // inCount numbers the columns 1 to 5 in call order, and the values are then set on row
            // 1 by column name.
            int inCount = 1;
            inInfo.SetColName(inCount++, "settle_user_code");
            inInfo.SetColName(inCount++, "ini_flag");
            inInfo.SetColName(inCount++, "company_code");
            inInfo.SetColName(inCount++, "account_group");
            inInfo.SetColName(inCount++, "group_code");
            inInfo.SetColVal(1, "settle_user_code", ef_settle_user_code.Text.ToString().Trim());
            inInfo.SetColVal(1, "company_code", ef_company_code.Text.ToString().Trim());
            inInfo.SetColVal(1, "account_group", ef_account_group.Text.ToString().Trim());
            inInfo.SetColVal(1, "group_code", ef_group_code.Text.ToString().Trim());


            inInfo.SetColVal(1, "ini_flag", "6");
            EIInfo outInfo = EITuxedo.CallService("fiss00_ini", inInfo);
            // When the first result block has no rows, the order box is cleared and the status
            // shows the not-found text followed by the service message.
            if (outInfo.blk_info[0].row <= 0)
            {
                EFMsgInfo = "没有要查询的合同号！" + outInfo.sys_info.msg;
                ef_order_no.Text = "";
                return;
            }
            int i;
            // GetDropDownChoice lists the named columns under the order box and returns the picked
            // row index, or -1 when nothing is picked.
            i = outInfo.GetDropDownChoice(
                EF.EFFunction.EFGetRectangle(
                ef_order_no),
                10,
                "order_no",
                "contract_no",
                "order_type_code",
                "order_type_cname"
                 );
            if (i != -1)
            {
                // Contract number and order type go into form fields, not boxes; the add test
                // shows contract I6C01 reaching the saved row this way.
                ef_order_no.Text = outInfo.GetColVal(i, "order_no");
                c_contract_no = outInfo.GetColVal(i, "contract_no");
                c_order_type_code = outInfo.GetColVal(i, "order_type_code");
                EFMsgInfo = "";
            }
            else
            {
                // On -1 the order box and both hidden fields are emptied together.
                ef_order_no.Text = ""; c_contract_no = ""; c_order_type_code = "";
                EFMsgInfo = "";
            }
        }

        /// <summary>
        /// Tab 2 version: same service and ini_flag, but the list also carries receive usage and
        /// debit account title columns.
        /// </summary>
        private void ef_order_no_1_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo inInfo = new EIInfo();
            if (ef_settle_user_code_1.Text.ToString().Trim() == "")
                System.Windows.Forms.MessageBox.Show("请先选择结算用户！", "提示");

            int inCount = 1;
            inInfo.SetColName(inCount++, "settle_user_code");
            inInfo.SetColName(inCount++, "company_code");
            inInfo.SetColName(inCount++, "account_group");
            inInfo.SetColName(inCount++, "group_code");
            inInfo.SetColName(inCount++, "ini_flag");
            
            inInfo.SetColVal(1, "settle_user_code", ef_settle_user_code_1.Text.ToString().Trim());
            inInfo.SetColVal(1, "company_code", ef_company_code_1.Text.ToString().Trim());
            inInfo.SetColVal(1, "account_group", ef_account_group_1.Text.ToString().Trim());
            inInfo.SetColVal(1, "group_code", ef_group_code_1.Text.ToString().Trim());
            
            inInfo.SetColVal(1, "ini_flag", "6");
            EIInfo outInfo = EITuxedo.CallService("fiss00_ini", inInfo);
            if (outInfo.blk_info[0].row <= 0)
            {
                EFMsgInfo = "没有要查询的合同号！"; ef_order_no_1.Text = "";
                return;
            }
            int i; i = outInfo.GetDropDownChoice(
                EF.EFFunction.EFGetRectangle(
                ef_order_no_1),
                10,
                "order_no",
                "contract_no",
                "order_type_code",
                "order_type_cname",
                "receive_usage_code",
                "receive_usage_desc",
                "receive_usage_detl_code",
                "receive_usage_detl_desc",
                "account_title_code",
                "account_title_cname");
            // Besides the order and the hidden contract and type fields, a pick fills four receive
            // usage fields and the tab 2 debit account title boxes. A later rebate kind pick
            // overwrites those two boxes, so the tab 2 add test sees 112201 after this pick but
            // saves 660101.
            if (i != -1)
            {
                this.ef_order_no_1.Text = outInfo.GetColVal(i, "order_no");
                c_contract_no = outInfo.GetColVal(i, "contract_no");
                c_order_type_code = outInfo.GetColVal(i, "order_type_code");
                
                c_receive_usage_code = outInfo.GetColVal(i, "receive_usage_code");
                c_receive_usage_desc = outInfo.GetColVal(i, "receive_usage_desc");
                c_receive_usage_detl_code = outInfo.GetColVal(i, "receive_usage_detl_code");
                c_receive_usage_detl_desc = outInfo.GetColVal(i, "receive_usage_detl_desc");
                ef_account_title_code_dr_1.Text = outInfo.GetColVal(i, "account_title_code");
                ef_account_title_cname_dr_1.Text = outInfo.GetColVal(i, "account_title_cname");
                
                EFMsgInfo = "";
            }
            else
            {
                // Only the order box and the contract and order type fields are emptied; the
                // receive usage fields and account title boxes keep their earlier values.
                this.ef_order_no_1.Text = "";
                c_contract_no = ""; c_order_type_code = "";
                EFMsgInfo = "";
            }
        }

        //------------产品品种代码和中文名称下拉
        private void ef_prod_code_EFDropDownEvent(object sender, EventArgs e)
        {
            // Needs the company first, then the account group; the first empty one sets a message
            // and nothing else runs.
            if (ef_company_code.Text.ToString().Trim().Length == 0)
                EFMsgInfo = "请选择账套";
            else if (ef_account_group.Text.ToString().Trim().Length == 0)
                EFMsgInfo = "请选择组别";
            else
            {
                // Class_ini.产品品种 handles the pick and writes the code and name boxes; the lines
                // after it derive the product class from the code's first character.
                Class_ini.产品品种(ef_prod_code, ef_prod_cname, ef_company_code.Text, ef_account_group.Text);
                EIInfo inInfo = new EIInfo();
                if (this.ef_prod_code.Text.ToString().Trim() == "")
                {
                    MessageBox.Show("请先选择产品品种", "提示"); return;
                }

                inInfo.SetColName(1, "prod_class_code");
                inInfo.SetColName(2, "ini_flag");
                // Example: picking 6A sends prod_class_code 6 with ini_flag 7, and with the test
                // data row 1 returns 六大类.
                inInfo.SetColVal(1, "prod_class_code", this.ef_prod_code.Text.ToString().Trim().Substring(0, 1));
                inInfo.SetColVal(1, "ini_flag", "7");
                //去交易服务台
                EIInfo outInfo = EITuxedo.CallService("fiss00_ini", inInfo);
                // Only row 1 is read; with no rows both class boxes are cleared and a message is
                // shown.
                if (outInfo.blk_info[0].row > 0)
                {
                    this.ef_prod_class_code.Text = this.ef_prod_code.Text.ToString().Trim().Substring(0, 1);
                    this.ef_prod_class_desc.Text = outInfo.GetColVal(1, "prod_class_cname");
                }
                else
                {
                    EFMsgInfo = "没有要查询的产品大类！";
                    this.ef_prod_class_code.Text = ""; this.ef_prod_class_desc.Text = "";
                }
            }
        }

        private void ef_prod_class_code_1_EFDropDownEvent(Object sender, EventArgs e)
        {
            // Fills the tab 2 product class code and description boxes from the value set named by
            // the literal QM01.
            Class_ini.读取值集信息(ef_prod_class_code_1, ef_prod_class_desc_1, "QM01");
        }

        //-------结算用户
        private void ef_settle_user_code_EFDropDownEvent(object sender, EventArgs e)
        {
            // The settle user list is filtered by organisation, so an empty organisation box stops
            // here. Otherwise the helper's returned string becomes the status text.
            if (ef_group_code.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择组织机构！";
                return;
            }
            EFMsgInfo = Class_ini.结算用户信息(ef_settle_user_code, ef_settle_user_cname, ef_group_code.Text.ToString().Trim());
        }

        //-------结算用户
        private void ef_settle_user_code_1_EFDropDownEvent(object sender, EventArgs e)
        {
            if (ef_group_code_1.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择组织机构！";
                return;
            }
            EFMsgInfo = Class_ini.结算用户信息(ef_settle_user_code_1, ef_settle_user_cname_1, ef_group_code_1.Text.ToString().Trim());
        }

        /// <summary>
        /// Second settle user picker on tab 2, filtered by the same tab 2 organisation box; the tab
        /// 2 modify test uses it to hand a slip to another user.
        /// </summary>
        private void ef_settle_user_code_2_EFDropDownEvent(object sender, EventArgs e)
        {
            if (ef_group_code_1.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择组织机构！";
                return;
            }
            EFMsgInfo = Class_ini.结算用户信息(ef_settle_user_code_2, ef_settle_user_cname_2, ef_group_code_1.Text.ToString().Trim());
        }

        //-----收入用途代码和明称
        private void ef_receive_usage_code_EFDropDownEvent(object sender, EventArgs e)
        {
            // inInfo starts empty and is replaced by the query result below.
            EIInfo inInfo = new EIInfo();
            if (ef_company_code.Text.ToString().Trim().Length == 0)
                EFMsgInfo = "请选择账套";
            else if (ef_account_group.Text.ToString().Trim().Length == 0)
                EFMsgInfo = "请选择组别";
            else
            {
                // Lists receive usage and detail pairs with their debit account title for the
                // first tab's company and account group, keeping only rows with dr_cr_flag 1,
                // ordered by usage code and then detail code.
                String select = "select receive_usage_code,receive_usage_desc,receive_usage_detl_code,receive_usage_detl_desc,account_title_code,account_title_cname from tfisa0b ";
                // Single quotes in the box text are doubled so the value stays inside its SQL
                // string literal; unlike the rebate kind query, the text is not trimmed here.
                String where = "where company_code =  '" + ef_company_code.Text.Replace("'", "''") + "' ";
                String where2 = "and account_group =  '" + ef_account_group.Text.Replace("'", "''") + "' ";
                String where3 = "and dr_cr_flag = '1' ";
                String order = "order by receive_usage_code,receive_usage_detl_code";
                string MainQuery = select + where + where2 + where3 + order;

                inInfo = ExecQuery(MainQuery);
                // The result is used only when ExecQuery returns non-null; a null result leaves
                // all six boxes untouched and sets no message.
                if (inInfo != null)
                {
                    int i = inInfo.GetDropDownChoice(
                        EF.EFFunction.EFGetRectangle(ef_receive_usage_code),
                        10,
                        "RECEIVE_USAGE_CODE",
                        "RECEIVE_USAGE_DESC",
                        "RECEIVE_USAGE_DETL_CODE",
                        "RECEIVE_USAGE_DETL_DESC",
                        "ACCOUNT_TITLE_CODE",
                        "ACCOUNT_TITLE_CNAME"
                        );
                    // A pick fills all six boxes from one row, so usage, detail and account title
                    // come from the same record; -1 empties all six.
                    if (i != -1)
                    {
                        this.ef_receive_usage_code.Text = inInfo.GetColVal(i, "receive_usage_code");
                        this.ef_receive_usage_desc.Text = inInfo.GetColVal(i, "receive_usage_desc");
                        this.ef_receive_usage_detl_code.Text = inInfo.GetColVal(i, "receive_usage_detl_code");
                        this.ef_receive_usage_detl_desc.Text = inInfo.GetColVal(i, "receive_usage_detl_desc");
                        this.ef_account_title_code_dr.Text = inInfo.GetColVal(i, "account_title_code");
                        this.ef_account_title_cname_dr.Text = inInfo.GetColVal(i, "account_title_cname");
                    }
                    else
                    {
                        this.ef_receive_usage_code.Text = "";
                        this.ef_receive_usage_desc.Text = "";
                        this.ef_receive_usage_detl_code.Text = "";
                        this.ef_receive_usage_detl_desc.Text = "";
                        this.ef_account_title_code_dr.Text = "";
                        this.ef_account_title_cname_dr.Text = "";
                    }
                }

            }

        }

        //价外信息类型
        private void ef_rebate_kind_EFDropDownEvent(object sender, EventArgs e)
        {
            // Tab 2 only: lists rebate kinds from tfiss15 through the ed_dyn_sql service, which
            // receives the whole statement as its sql_query value.
            EIInfo inInfo = new EIInfo();
            if (ef_company_code_1.Text.ToString().Trim().Length == 0)
                EFMsgInfo = "请选择账套";
            else if (ef_account_group_1.Text.ToString().Trim().Length == 0)
                EFMsgInfo = "请选择组别";
            else
            {
                EIInfo outInfo;
                String select = "select prod_code,prod_cname,account_title_code,account_title_cname from tfiss15 ";
                // Keeps only codes with no second character, or a blank one, so the one-letter
                // code Z in the test data passes while a code such as 6A would not.
                String where = "where trim(substr(prod_code,2,1)) is null ";
                String where2 = "and company_code =  '" + ef_company_code_1.Text.ToString().Trim().Replace("'", "''") + "' ";
                String where3 = "and account_group =  '" + ef_account_group_1.Text.ToString().Trim().Replace("'", "''") + "' ";
                String order = "order by prod_code";
                string MainQuery = select + where + where2 + where3 + order;
                inInfo.SetColName(1, 1, "sql_query");
                inInfo.SetColVal(1, 1, "sql_query", MainQuery);
                outInfo = EI.EITuxedo.CallService("ed_dyn_sql", inInfo);
                if (outInfo.blk_info[0].Row > 0)
                {
                    int i = outInfo.GetDropDownChoice(
                        EF.EFFunction.EFGetRectangle(ef_rebate_kind),
                10,
                "PROD_CODE",
                "PROD_CNAME",
                "ACCOUNT_TITLE_CODE",
                "ACCOUNT_TITLE_CNAME");
                    // A pick sets the kind, its description and the tab 2 debit account title; -1
                    // empties those four boxes.
                    if (i != -1)
                    {
                        this.ef_rebate_kind.Text = outInfo.GetColVal(i, "PROD_CODE");
                        this.ef_rebate_reason_desc.Text = outInfo.GetColVal(i, "PROD_CNAME");
                        this.ef_account_title_code_dr_1.Text = outInfo.GetColVal(i, "ACCOUNT_TITLE_CODE");
                        this.ef_account_title_cname_dr_1.Text = outInfo.GetColVal(i, "ACCOUNT_TITLE_CNAME");
                    }
                    else
                    {
                        this.ef_rebate_kind.Text = "";
                        this.ef_rebate_reason_desc.Text = "";
                        this.ef_account_title_code_dr_1.Text = "";
                        this.ef_account_title_cname_dr_1.Text = "";
                    }
                }
                else EFMsgInfo = "没有要查询的价外信息类型";
            }
        }

        //------------正副品代码和中文名称下拉
        private void ef_product_code_EFDropDownEvent(object sender, EventArgs e)
        {
            // Both tabs' product pickers pass c_company_code, a form field, rather than the
            // company box of either tab.
            Class_ini.产副品(ef_product_code, c_company_code);
        }

        private void ef_product_code_1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class_ini.产副品(ef_product_code_1, c_company_code);
        }

        /// <summary>
        /// 金额框都是数字时才重算（如只输入了负号则不算）
        /// </summary>
        private bool amounts_are_numbers()
        {
            // TryParse uses the current culture, so a lone minus sign or a stray letter fails and
            // the handlers return before Convert.ToDecimal could throw.
            return decimal.TryParse(ef_sale_price.Text.Trim(), out _) && decimal.TryParse(ef_tax_rate.Text.Trim(), out _)
                && decimal.TryParse(ef_settle_wt.Text.Trim(), out _) && decimal.TryParse(ef_hoist_expense.Text.Trim(), out _);
        }

        /// <summary>
        /// The tab 2 check leaves out hoist expense, matching a tab 2 total that does not include
        /// it.
        /// </summary>
        private bool amounts_are_numbers_1()
        {
            return decimal.TryParse(ef_sale_price_1.Text.Trim(), out _) && decimal.TryParse(ef_tax_rate_1.Text.Trim(), out _)
                && decimal.TryParse(ef_settle_wt_1.Text.Trim(), out _);
        }

        /// <summary>
        /// Empty boxes are first set to 0 so that every operand is a number; the recalculation then
        /// runs only if all four boxes parse.
        /// </summary>
        private void ef_hoist_expense_TextChanged(object sender, EventArgs e)
        {
            if (ef_sale_price.Text.Trim().Length == 0)
                ef_sale_price.Text = "0";

            if (ef_settle_wt.Text.Trim().Length == 0)
                ef_settle_wt.Text = "0";

            if (ef_tax_rate.Text.Trim().Length == 0)
                ef_tax_rate.Text = "0";

            if (ef_hoist_expense.Text.Trim().Length == 0)
                ef_hoist_expense.Text = "0";

            if (!amounts_are_numbers()) return;
            // Net unit price: price 113 at rate 13 gives round(113 / 1.13, 2) = 100.00.
            decimal F_不含税金额 = Math.Round(Convert.ToDecimal(ef_sale_price.Text.Trim()) / (1 + Convert.ToDecimal(ef_tax_rate.Text.Trim()) / 100), 2); //--不含税金额

            // Tax is the gross unit price minus the net unit price, times weight: (113 − 100.00) ×
            // 10 = 130.00.
            ef_settle_tax_amt.Text = Convert.ToString((Convert.ToDecimal(ef_sale_price.Text.Trim()) - F_不含税金额) * Convert.ToDecimal(ef_settle_wt.Text.Trim()));

            // Net amount is gross times weight minus the tax read back from the tax box, so this
            // line must follow the tax line: 1130 − 130.00 = 1000.00.
            ef_settle_amt.Text = Convert.ToString(Convert.ToDecimal(ef_sale_price.Text.Trim()) * Convert.ToDecimal(this.ef_settle_wt.Text.Trim()) - Convert.ToDecimal(this.ef_settle_tax_amt.Text));

            // The total adds the hoist expense: 1000.00 + 130.00 + 0 = 1130.00.
            ef_settle_total_amt.Text = Convert.ToString(Convert.ToDecimal(ef_settle_amt.Text.Trim()) + Convert.ToDecimal(ef_settle_tax_amt.Text.Trim()) + Convert.ToDecimal(ef_hoist_expense.Text.Trim()));

        }

        /// <summary>
        /// Same recalculation as the hoist expense handler, except that an empty hoist expense box
        /// is not set to 0; it then fails amounts_are_numbers and nothing is recalculated.
        /// </summary>
        private void ef_sale_price_TextChanged(object sender, EventArgs e)
        {
            if (ef_sale_price.Text.Trim().Length == 0)
                ef_sale_price.Text = "0";

            if (ef_settle_wt.Text.Trim().Length == 0)
                ef_settle_wt.Text = "0";

            if (ef_tax_rate.Text.Trim().Length == 0)
                ef_tax_rate.Text = "0";

            if (!amounts_are_numbers()) return;
            decimal F_不含税金额 = Math.Round(Convert.ToDecimal(ef_sale_price.Text.Trim()) / (1 + Convert.ToDecimal(ef_tax_rate.Text.Trim()) / 100), 2); //--不含税金额

            ef_settle_tax_amt.Text = Convert.ToString((Convert.ToDecimal(ef_sale_price.Text.Trim()) - F_不含税金额) * Convert.ToDecimal(ef_settle_wt.Text.Trim()));

            ef_settle_amt.Text = Convert.ToString(Convert.ToDecimal(ef_sale_price.Text.Trim()) * Convert.ToDecimal(this.ef_settle_wt.Text.Trim()) - Convert.ToDecimal(this.ef_settle_tax_amt.Text));

            ef_settle_total_amt.Text = Convert.ToString(Convert.ToDecimal(ef_settle_amt.Text.Trim()) + Convert.ToDecimal(ef_settle_tax_amt.Text.Trim()) + Convert.ToDecimal(ef_hoist_expense.Text.Trim()));

        }

        /// <summary>
        /// Same steps as the price handler, triggered by a rate change.
        /// </summary>
        private void ef_tax_rate_TextChanged(object sender, EventArgs e)
        {
            if (ef_sale_price.Text.Trim().Length == 0)
                ef_sale_price.Text = "0";

            if (ef_settle_wt.Text.Trim().Length == 0)
                ef_settle_wt.Text = "0";

            if (ef_tax_rate.Text.Trim().Length == 0)
                ef_tax_rate.Text = "0";

            if (!amounts_are_numbers()) return;
            decimal F_不含税金额 = Math.Round(Convert.ToDecimal(ef_sale_price.Text.Trim()) / (1 + Convert.ToDecimal(ef_tax_rate.Text.Trim()) / 100), 2); //--不含税金额

            ef_settle_tax_amt.Text = Convert.ToString((Convert.ToDecimal(ef_sale_price.Text.Trim()) - F_不含税金额) * Convert.ToDecimal(ef_settle_wt.Text.Trim()));

            ef_settle_amt.Text = Convert.ToString(Convert.ToDecimal(ef_sale_price.Text.Trim()) * Convert.ToDecimal(this.ef_settle_wt.Text.Trim()) - Convert.ToDecimal(this.ef_settle_tax_amt.Text));

            ef_settle_total_amt.Text = Convert.ToString(Convert.ToDecimal(ef_settle_amt.Text.Trim()) + Convert.ToDecimal(ef_settle_tax_amt.Text.Trim()) + Convert.ToDecimal(ef_hoist_expense.Text.Trim()));

        }

        /// <summary>
        /// Example from the modify test: typing a minus sign leaves the amounts unchanged; typing
        /// 20 then gives tax 13.00 × 20 = 260.00 and net amount 2260 − 260.00 = 2000.00 at price
        /// 113 and rate 13.
        /// </summary>
        private void ef_settle_wt_TextChanged(object sender, EventArgs e)
        {
            if (ef_sale_price.Text.Trim().Length == 0)
                ef_sale_price.Text = "0";

            if (ef_settle_wt.Text.Trim().Length == 0)
                ef_settle_wt.Text = "0";

            if (ef_tax_rate.Text.Trim().Length == 0)
                ef_tax_rate.Text = "0";

            if (!amounts_are_numbers()) return;
            decimal F_不含税金额 = Math.Round(Convert.ToDecimal(ef_sale_price.Text.Trim()) / (1 + Convert.ToDecimal(ef_tax_rate.Text.Trim()) / 100), 2); //--不含税金额

            ef_settle_tax_amt.Text = Convert.ToString((Convert.ToDecimal(ef_sale_price.Text.Trim()) - F_不含税金额) * Convert.ToDecimal(ef_settle_wt.Text.Trim()));

            ef_settle_amt.Text = Convert.ToString(Convert.ToDecimal(ef_sale_price.Text.Trim()) * Convert.ToDecimal(this.ef_settle_wt.Text.Trim()) - Convert.ToDecimal(this.ef_settle_tax_amt.Text));

            ef_settle_total_amt.Text = Convert.ToString(Convert.ToDecimal(ef_settle_amt.Text.Trim()) + Convert.ToDecimal(ef_settle_tax_amt.Text.Trim()) + Convert.ToDecimal(ef_hoist_expense.Text.Trim()));

        }

        /// <summary>
        /// Tab 2 recalculation: the same net, tax and amount steps on the _1 boxes, but the total
        /// is net amount plus tax, with no hoist expense. Example: price 11.3, weight 5 and an
        /// empty rate set to 0 give net unit price 11.3, tax 0 and amount 56.5, which is saved as
        /// 56.50.
        /// </summary>
        private void ef_sale_price_1_TextChanged(object sender, EventArgs e)
        {
            if (ef_sale_price_1.Text.Trim().Length == 0)
                ef_sale_price_1.Text = "0";

            if (ef_settle_wt_1.Text.Trim().Length == 0)
                ef_settle_wt_1.Text = "0";

            if (ef_tax_rate_1.Text.Trim().Length == 0)
                ef_tax_rate_1.Text = "0";

            if (!amounts_are_numbers_1()) return;
            decimal F_不含税金额 = Math.Round(Convert.ToDecimal(ef_sale_price_1.Text.Trim()) / (1 + Convert.ToDecimal(this.ef_tax_rate_1.Text.Trim()) / 100), 2); //--不含税金额

            ef_settle_tax_amt_1.Text = Convert.ToString((Convert.ToDecimal(ef_sale_price_1.Text.Trim()) - F_不含税金额) * Convert.ToDecimal(ef_settle_wt_1.Text.Trim()));

            ef_settle_amt_1.Text = Convert.ToString(Convert.ToDecimal(ef_sale_price_1.Text.Trim()) * Convert.ToDecimal(this.ef_settle_wt_1.Text.Trim()) - Convert.ToDecimal(this.ef_settle_tax_amt_1.Text));

            ef_settle_total_amt_1.Text = Convert.ToString(Convert.ToDecimal(ef_settle_amt_1.Text.Trim()) + Convert.ToDecimal(ef_settle_tax_amt_1.Text.Trim())  );


        }

        /// <summary>
        /// Same steps as the tab 2 price handler, triggered by a rate change.
        /// </summary>
        private void ef_tax_rate_1_TextChanged(object sender, EventArgs e)
        {
            if (ef_sale_price_1.Text.Trim().Length == 0)
                ef_sale_price_1.Text = "0";

            if (ef_settle_wt_1.Text.Trim().Length == 0)
                ef_settle_wt_1.Text = "0";

            if (ef_tax_rate_1.Text.Trim().Length == 0)
                ef_tax_rate_1.Text = "0";

            if (!amounts_are_numbers_1()) return;
            decimal F_不含税金额 = Math.Round(Convert.ToDecimal(ef_sale_price_1.Text.Trim()) / (1 + Convert.ToDecimal(this.ef_tax_rate_1.Text.Trim()) / 100), 2); //--不含税金额

            ef_settle_tax_amt_1.Text = Convert.ToString((Convert.ToDecimal(ef_sale_price_1.Text.Trim()) - F_不含税金额) * Convert.ToDecimal(ef_settle_wt_1.Text.Trim()));

            ef_settle_amt_1.Text = Convert.ToString(Convert.ToDecimal(ef_sale_price_1.Text.Trim()) * Convert.ToDecimal(this.ef_settle_wt_1.Text.Trim()) - Convert.ToDecimal(this.ef_settle_tax_amt_1.Text));

            ef_settle_total_amt_1.Text = Convert.ToString(Convert.ToDecimal(ef_settle_amt_1.Text.Trim()) + Convert.ToDecimal(ef_settle_tax_amt_1.Text.Trim()) );

        }
        #endregion

    }
}
