/*
 * Drives a two-tab settlement form: tab one edits a normal settlement and tab two (controls ending
 * in _1) edits a 价外 settlement. Drop-down handlers fill picker controls through backend services
 * or Class_ini helpers. The company, account group and group pickers form a chain: each marks the
 * fields it depends on with Tag "1", marks the ones that depend on it with Tag "0", clears the
 * group box, and then loads its own list. query_total loads one record for the selected tab into
 * its controls and stores the number, status and audit flag in form fields. initstatus, clear and
 * ini_status switch the group boxes between blank, locked and editable, and check_data checks the
 * required fields before the record is saved.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EI;
using EF;
namespace FI
{
    public partial class FormFISS07
    {
        /// <summary>
        /// 更改结算量、价外金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ef_settle_wt_1_TextChanged(object sender, EventArgs e)
        {
            // Blank inputs are written back as "0" so the Convert.ToDecimal calls below have a
            // number to read.
            if (ef_sale_price_1.Text.Trim().Length == 0) ef_sale_price_1.Text = "0";
            if (ef_settle_wt_1.Text.Trim().Length == 0) ef_settle_wt_1.Text = "0";
            if (ef_tax_rate_1.Text.Trim().Length == 0) ef_tax_rate_1.Text = "0";
            // When amounts_are_numbers_1 returns false, the handler stops here and the three
            // derived amount fields keep their old text.
            if (!amounts_are_numbers_1()) return;
            // Takes the tax out of the unit price, treating the tax rate as a percentage, and
            // rounds only this per-unit value to 2 decimals. For example, a price of 113 at rate
            // 13 gives 113 / 1.13 = 100.00.
            decimal d_noTaxPrice = Math.Round(Convert.ToDecimal(ef_sale_price_1.Text.Trim()) / (1 + Convert.ToDecimal(ef_tax_rate_1.Text.Trim()) / 100), 2);
            // The tax amount is the per-unit tax times the quantity. With price 113, net unit
            // price 100.00 and quantity 10, this gives (113 - 100) * 10 = 130.
            ef_settle_tax_amt_1.Text = Convert.ToString((Convert.ToDecimal(ef_sale_price_1.Text.Trim()) - d_noTaxPrice) * Convert.ToDecimal(ef_settle_wt_1.Text.Trim()));
            ef_settle_amt_1.Text = Convert.ToString(Convert.ToDecimal(ef_sale_price_1.Text.Trim()) * Convert.ToDecimal(ef_settle_wt_1.Text.Trim()) - Convert.ToDecimal(ef_settle_tax_amt_1.Text));
            // The total adds the net amount and the tax back together, so it always equals price
            // times quantity. In the example this is 1000 + 130 = 1130. No result is rounded
            // beyond the per-unit price.
            ef_settle_total_amt_1.Text = Convert.ToString(Convert.ToDecimal(ef_settle_amt_1.Text.Trim()) + Convert.ToDecimal(ef_settle_tax_amt_1.Text.Trim()));
        }

        /// <summary>
        /// Lets the user pick the tab-one unit of measure from the code list of class "SO46", which
        /// is read through the ep02_inq service.
        /// </summary>
        private void ef_wt_unit_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo reInfo = new EIInfo();
            reInfo.SetColName(1, "code_class");
            reInfo.SetColVal(1, "code_class", "SO46");
            EIInfo outInfo = EITuxedo.CallService("ep02_inq", reInfo);

            // Shows a pick list under the unit control with the code and description columns. A
            // return of -1 means nothing was chosen.
            int iItem = outInfo.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ef_wt_unit), 10, new object[] { "code", "code_desc_1_content" });
            if (iItem != -1)
            {
                // The combo is emptied and gets only the chosen description, so after a pick its
                // list holds just that one value.
                ef_wt_unit.Items.Clear();
                ef_wt_unit.Items.Add(outInfo.GetColVal(iItem, "code_desc_1_content"));
                ef_wt_unit.Text = outInfo.GetColVal(iItem, "code_desc_1_content");
            }
            else
                ef_wt_unit.Text = "";
        }

        /// <summary>
        /// Works the same way as ef_wt_unit_EFDropDownEvent, but for the tab-two unit control.
        /// </summary>
        private void ef_wt_unit_1_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo reInfo = new EIInfo();
            reInfo.SetColName(1, "code_class");
            reInfo.SetColVal(1, "code_class", "SO46");
            EIInfo outInfo = EITuxedo.CallService("ep02_inq", reInfo);

            int iItem = outInfo.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ef_wt_unit_1), 10, new object[] { "code", "code_desc_1_content" });
            if (iItem != -1)
            {
                ef_wt_unit_1.Items.Clear();
                ef_wt_unit_1.Items.Add(outInfo.GetColVal(iItem, "code_desc_1_content"));
                ef_wt_unit_1.Text = outInfo.GetColVal(iItem, "code_desc_1_content");
            }
            else
                ef_wt_unit_1.Text = "";
        }

        /// <summary>
        /// The group list depends on both the company and the account group, so these must be
        /// filled in that order. Otherwise a message is shown and focus moves to the first missing
        /// field.
        /// </summary>
        private void ef_group_code_EFDropDownEvent(object sender, EventArgs e)
        {
            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择可操作帐套！";
                ef_company_code.Focus();
            }
            else
            {
                if (ef_account_group.Text.ToString().Trim().Length == 0)
                {
                    EFMsgInfo = "请先选择主办单位！";
                    ef_account_group.Focus();
                }
                else
                {
                    // The two upstream field pairs are tagged "1" just before efGroupBox4 is
                    // cleared. This file's own clear method resets text boxes and combos tagged
                    // "1" to "0" and blanks the rest.
                    ef_company_code.Tag = "1";
                    ef_company_cname.Tag = "1";
                    ef_account_group.Tag = "1";
                    ef_account_group_cname_abbr.Tag = "1";
                    Class_ini.clear(efGroupBox4);
                    // Whatever string Class_ini.可操作机构 returns becomes the status message. It
                    // receives the picker and name controls that it fills.
                    EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(), ef_account_group.Text.Trim(), EF_Args.formUserId, ef_group_code, ef_group_cname);
                }
            }
        }

        /// <summary>
        /// Works the same way as ef_group_code_EFDropDownEvent, for the tab-two controls and
        /// efGroupBox1.
        /// </summary>
        private void ef_group_code_1_EFDropDownEvent(object sender, EventArgs e)
        {
            if (ef_company_code_1.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择可操作帐套！";
                ef_company_code_1.Focus();
            }
            else
            {
                if (ef_account_group_1.Text.ToString().Trim().Length == 0)
                {
                    EFMsgInfo = "请先选择主办单位！";
                    ef_account_group_1.Focus();
                }
                else
                {
                    ef_company_code_1.Tag = "1";
                    ef_company_cname_1.Tag = "1";
                    ef_account_group_1.Tag = "1";
                    ef_account_group_cname_abbr_1.Tag = "1";
                    Class_ini.clear(efGroupBox1);
                    EFMsgInfo = Class_ini.可操作机构(ef_company_code_1.Text.Trim(), ef_account_group_1.Text.Trim(), EF_Args.formUserId, ef_group_code_1, ef_group_cname_1);
                }
            }
        }

        /// <summary>
        /// 仅可操作公司
        /// </summary>
        private void ef_company_code_EFDropDownEvent(object sender, EventArgs e)
        {
            // The company is the top of the chain, so the group and account group fields below it
            // are tagged "0" before the box is cleared and the company list is loaded.
            ef_group_code.Tag = "0";
            ef_group_cname.Tag = "0";
            ef_account_group.Tag = "0";
            ef_account_group_cname_abbr.Tag = "0";
            Class_ini.clear(efGroupBox4);
            // This call identifies the user with c_company_code and c_formuserid, while the group
            // picker uses EF_Args.formUserId.
            Class_ini.可操作帐套(c_company_code, c_formuserid, ef_company_code, ef_company_cname);
        }

        /// <summary>
        /// 仅可操作公司
        /// </summary>
        private void ef_company_code_1_EFDropDownEvent(object sender, EventArgs e)
        {
            // Works the same way as ef_company_code_EFDropDownEvent, for tab two and efGroupBox1.
            ef_group_code_1.Tag = "0";
            ef_group_cname_1.Tag = "0";
            ef_account_group_1.Tag = "0";
            ef_account_group_cname_abbr_1.Tag = "0";
            Class_ini.clear(efGroupBox1);
            Class_ini.可操作帐套(c_company_code, c_formuserid, ef_company_code_1, ef_company_cname_1);
        }

        private void ef_account_group_EFDropDownEvent(object sender, EventArgs e)
        {
            // The company above is tagged "1" and the group below is tagged "0". The box is
            // cleared before the company check, so the clear happens even when the check then
            // fails.
            ef_company_code.Tag = "1";
            ef_company_cname.Tag = "1";
            ef_group_code.Tag = "0";
            ef_group_cname.Tag = "0";
            Class_ini.clear(efGroupBox4);
            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择可操作帐套！";
                ef_company_code.Focus();
            }
            else
            {
                // Loads the account groups for the chosen company into the picker and its
                // short-name control.
                Class_ini.组别(ef_company_code.Text, c_formuserid, ef_account_group, ef_account_group_cname_abbr);
            }
        }

        private void ef_account_group_1_EFDropDownEvent(object sender, EventArgs e)
        {
            // Works the same way as ef_account_group_EFDropDownEvent, for tab two and efGroupBox1.
            ef_company_code_1.Tag = "1";
            ef_company_cname_1.Tag = "1";
            ef_group_code_1.Tag = "0";
            ef_group_cname_1.Tag = "0";
            Class_ini.clear(efGroupBox1);
            if (ef_company_code_1.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择可操作帐套！";
                ef_company_code_1.Focus();
            }
            else
            {
                Class_ini.组别(ef_company_code_1.Text, c_formuserid, ef_account_group_1, ef_account_group_cname_abbr_1);
            }
        }

        private void ef_settle_method_EFDropDownEvent(object sender, EventArgs e)
        {
            // Both settlement-method pickers load the value set "SO05" into a code control and a
            // name control.
            Class_ini.读取值集信息(ef_settle_method, ef_settle_method_name,"SO05");
        }

        private void ef_settle_method_1_EFDropDownEvent(object sender, EventArgs e)
        {
            Class_ini.读取值集信息(ef_settle_method_1, ef_settle_method_name_1,"SO05");
        }

        /// <summary>
        /// Queries fiss07_inq for the record whose number is in the selected tab's number box and
        /// spreads row 1 of the result over that tab's controls.
        /// </summary>
        private void query_total()
        {
            EIInfo inInfo=new EIInfo();
            EIInfo outInfo;
            // inside is always sent as 0.
            int inside = 0;
            if (efTabControl1.SelectedTab.Name == "tabPage1")
            {
                // Tab one declares six columns and adds audit_flag, taken from c_audit_flag, which
                // a previous query filled. No value is set for formate_invoice_no in either
                // branch.
                inInfo.SetColName(1, "three_ready_no");
                inInfo.SetColName(2, "formate_invoice_no");
                inInfo.SetColName(3, "inside");
                inInfo.SetColName(4, "company_code");
                inInfo.SetColName(5, "audit_flag");
                inInfo.SetColName(6, "tabpage");
                inInfo.SetColVal(1, "three_ready_no", ef_three_ready_no.Text.Trim());
                inInfo.SetColVal(1, "inside", inside);
                inInfo.SetColVal(1, "company_code", ef_company_code.Text.Trim());
                inInfo.SetColVal(1, "audit_flag", c_audit_flag);
                inInfo.SetColVal(1, "tabpage", "tabpage1"); 
            }
            else
            {
                // Tab two declares five columns and sends no audit flag. The tabpage value lets
                // the service tell the two kinds of record apart.
                inInfo.SetColName(1, "three_ready_no");
                inInfo.SetColName(2, "formate_invoice_no");
                inInfo.SetColName(3, "inside");
                inInfo.SetColName(4, "company_code");
                inInfo.SetColName(5, "tabpage");
                inInfo.SetColVal(1, "three_ready_no", ef_three_ready_no_1.Text.Trim());
                inInfo.SetColVal(1, "inside", inside);
                inInfo.SetColVal(1, "company_code", ef_company_code_1.Text.Trim());
                inInfo.SetColVal(1, "tabpage", "tabpage2");
                // The sales invoice number label and box are made visible on every tab-two query,
                // even one that finds nothing.
                efLabel46.Visible = true;//销售发票号码
                ef_receipt_code.Visible = true;
            }
            
            outInfo = EITuxedo.CallService("fiss07_inq", inInfo);

            // A row count above zero in the first block means the record was found. Only row 1 is
            // read.
            if (outInfo.blk_info[0].row > 0)
            {
                if (efTabControl1.SelectedTab.Name == "tabPage1")
                {
                    ef_group_code.Text = outInfo.GetColVal(1, "group_code").ToString();
                    ef_group_cname.Text = outInfo.GetColVal(1, "group_cname").ToString();
                    ef_company_code.Text = outInfo.GetColVal(1, "company_code").ToString();
                    ef_company_cname.Text = outInfo.GetColVal(1, "company_cname").ToString();
                    ef_account_group.Text = outInfo.GetColVal(1, "account_group").ToString();
                    ef_account_group_cname_abbr.Text = outInfo.GetColVal(1, "account_group_cname_abbr").ToString();
                    ef_settle_user_code.Text = outInfo.GetColVal(1, "settle_user_code").ToString();
                    ef_settle_user_cname.Text = outInfo.GetColVal(1, "settle_user_cname").ToString();
                    ef_prod_class_code.Text = outInfo.GetColVal(1, "prod_class_code").ToString();
                    ef_prod_class_desc.Text = outInfo.GetColVal(1, "prod_class_desc").ToString();
                    ef_prod_code.Text = outInfo.GetColVal(1, "prod_code").ToString();
                    ef_prod_cname.Text = outInfo.GetColVal(1, "prod_cname").ToString();
                    ef_spec.Text = outInfo.GetColVal(1, "spec").ToString();
                    ef_sg_sign.Text = outInfo.GetColVal(1, "sg_sign").ToString();
                    ef_receive_usage_code.Text = outInfo.GetColVal(1, "receive_usage_code").ToString();
                    ef_receive_usage_desc.Text = outInfo.GetColVal(1, "receive_usage_desc").ToString();
                    ef_settle_method.Text = outInfo.GetColVal(1, "settle_method").ToString();
                    ef_settle_method_name.Text = outInfo.GetColVal(1, "settle_method_name").ToString();
                    ef_settle_sort_code.Text = outInfo.GetColVal(1, "std_sg_code").ToString();

                    // Numeric columns go through Convert.ToDecimal and are then formatted with "N"
                    // and the form's nfi format, so these boxes show formatted numbers rather than
                    // raw service text.
                    ef_sale_price.Text = Convert.ToDecimal(outInfo.GetColVal(1, "sale_price")).ToString("N", nfi);
                    ef_tax_rate.Text = Convert.ToDecimal(outInfo.GetColVal(1, "tax_rate")).ToString("N", nfi);
                    ef_hoist_expense.Text = Convert.ToDecimal(outInfo.GetColVal(1, "hoist_tax_expense")).ToString("N", nfi);
                    ef_settle_wt.Text = Convert.ToDecimal(outInfo.GetColVal(1, "settle_wt")).ToString("N", nfi);
                    ef_wt_unit.Text = outInfo.GetColVal(1, "wt_unit").ToString();
                    ef_settle_amt.Text = Convert.ToDecimal(outInfo.GetColVal(1, "settle_amt")).ToString("N", nfi);
                    ef_settle_tax_amt.Text = Convert.ToDecimal(outInfo.GetColVal(1, "settle_tax_amt")).ToString("N", nfi);
                    ef_settle_total_amt.Text = Convert.ToDecimal(outInfo.GetColVal(1, "settle_total_amt")).ToString("N", nfi);
                    ef_order_no.Text = outInfo.GetColVal(1, "order_no");

                    ef_product_code.Text = outInfo.GetColVal(1, "product_code");
                    ef_account_title_code_dr.Text = outInfo.GetColVal(1, "account_title_code_dr");
                    ef_account_title_cname_dr.Text = outInfo.GetColVal(1, "account_title_cname_dr");
                    ef_remark.Text = outInfo.GetColVal(1, "remark");
                }
                else
                {
                    ef_group_code_1.Text = outInfo.GetColVal(1, "group_code").ToString();
                    ef_group_cname_1.Text = outInfo.GetColVal(1, "group_cname").ToString();
                    ef_company_code_1.Text = outInfo.GetColVal(1, "company_code").ToString();
                    ef_company_cname_1.Text = outInfo.GetColVal(1, "company_cname").ToString();
                    ef_account_group_1.Text = outInfo.GetColVal(1, "account_group").ToString();
                    ef_account_group_cname_abbr_1.Text = outInfo.GetColVal(1, "account_group_cname_abbr").ToString();
                    ef_settle_user_code_1.Text = outInfo.GetColVal(1, "settle_user_code").ToString();
                    ef_settle_user_cname_1.Text = outInfo.GetColVal(1, "settle_user_cname").ToString();

                    ef_sale_price_1.Text = Convert.ToDecimal(outInfo.GetColVal(1, "sale_price")).ToString("N", nfi);
                    ef_tax_rate_1.Text = Convert.ToDecimal(outInfo.GetColVal(1, "tax_rate")).ToString("N", nfi);
                    ef_settle_wt_1.Text = Convert.ToDecimal(outInfo.GetColVal(1, "settle_wt")).ToString("N", nfi);
                    ef_wt_unit_1.Text = outInfo.GetColVal(1, "wt_unit").ToString();
                    ef_settle_amt_1.Text = Convert.ToDecimal(outInfo.GetColVal(1, "settle_amt")).ToString("N", nfi);
                    ef_settle_tax_amt_1.Text = Convert.ToDecimal(outInfo.GetColVal(1, "settle_tax_amt")).ToString("N", nfi);
                    ef_settle_total_amt_1.Text = Convert.ToDecimal(outInfo.GetColVal(1, "settle_total_amt")).ToString("N", nfi);
                    ef_order_no_1.Text = outInfo.GetColVal(1, "order_no");
                    // On tab two the prod_code and prod_cname columns fill the 价外 type and reason
                    // fields, not a product picker.
                    ef_rebate_kind.Text = outInfo.GetColVal(1, "prod_code");
                    ef_rebate_reason_desc.Text = outInfo.GetColVal(1, "prod_cname");
                    ef_product_code_1.Text = outInfo.GetColVal(1, "product_code");

                    ef_account_title_code_dr_1.Text = outInfo.GetColVal(1, "account_title_code_dr");
                    ef_account_title_cname_dr_1.Text = outInfo.GetColVal(1, "account_title_cname_dr");
                    ef_receipt_code.Text = outInfo.GetColVal(1, "receipt_code").ToString();
                    efLabelText2.EFTextRef.Text = outInfo.GetColVal(1, "carry_user_name").ToString();
                }
                // These three form fields keep the last found record's number, status and audit
                // flag. The number is always read from the tab-one number box.
                c_three_ready_no = ef_three_ready_no.Text.Trim();
                c_three_ready_status = outInfo.GetColVal(1, "three_ready_status");
                c_audit_flag = outInfo.GetColVal(1, "audit_flag");
                EFMsgInfo = "查询成功！";
            }
            else
            {
                // On a miss, both tabs are cleared, whichever tab was queried. The service's
                // sys_info message is added to the text.
                inside = 2;
                EFMsgInfo = "未查询到记录！" + outInfo.sys_info.msg;
                initstatus(11);
                initstatus(12);
            }
        }

        /// <summary>
        /// Sets one tab's editing state by code. 11 and 12 clear tab one or tab two. 21 and 22
        /// unlock the number box and lock the detail group box. 31 and 32 lock the number box and
        /// open the listed detail fields for editing.
        /// </summary>
        private void initstatus(int flag)
        {
            switch (flag)
            {
                case 11:
                    ef_three_ready_no.Text = "";
                    // Clears the number box and then each text box and combo directly inside
                    // efGroupBox2. Tag decides whether each one is set to "0" or to blank.
                    clear(efGroupBox2);
                    break;
                case 12:
                    ef_three_ready_no_1.Text = "";
                    clear(efGroupBox3);
                    break;
                case 21:
                    ef_three_ready_no.Enabled = true;
                    // Status 0 makes every text box read-only and disables every combo in the box,
                    // so only the number box stays usable.
                    ini_status(efGroupBox2, 0);
                    break;
                case 22:
                    ef_three_ready_no_1.Enabled = true;
                    ini_status(efGroupBox3, 0);
                    break;
                // Tab one's editing mode. Text boxes are opened with ReadOnly and pickers with
                // Enabled. Fields not listed here keep the locked state that code 21 set.
                case 31://tabPage1
                    ef_three_ready_no.Enabled = false;
                    ef_settle_method.Enabled = true;
                    ef_order_no.Enabled = true;
                    ef_prod_class_code.Enabled = true;
                    ef_prod_code.Enabled = true;
                    ef_settle_user_code.Enabled = true;
                    ef_receive_usage_code.Enabled = true;
                    ef_sale_price.ReadOnly = false;
                    ef_tax_rate.Enabled = true;
                    ef_settle_wt.ReadOnly = false;
                    ef_wt_unit.Enabled = true;
                    ef_hoist_expense.ReadOnly = false;
                    ef_product_code.Enabled = true;
                    ef_remark.ReadOnly = false;
                    ef_spec.ReadOnly = false;
                    ef_sg_sign.ReadOnly = false;
                    ef_settle_sort_code.Enabled = true;//结算种类
                    break;
                // Tab two opens fewer fields and, unlike tab one, makes the settlement amount
                // directly editable.
                case 32://tabPage2 价外结算
                    ef_three_ready_no_1.Enabled = false;
                    ef_settle_method_1.Enabled = true;
                    ef_order_no_1.Enabled = true;
                    ef_prod_class_code_1.Enabled = true;
                    ef_prod_code_1.Enabled = true;
                    ef_settle_user_code_1.Enabled = true;
                    ef_sale_price_1.ReadOnly = false;
                    ef_tax_rate_1.Enabled = true;
                    ef_settle_wt_1.ReadOnly = false;
                    ef_wt_unit_1.Enabled = true;
                    ef_product_code_1.Enabled = true;
                    ef_rebate_kind.Enabled = true;
                    ef_settle_amt_1.ReadOnly = false;
                    break;
            }
        }

        /// <summary>
        /// Resets only the direct children of the box whose type is exactly EFTextBox or
        /// EFComboBox. Controls nested in inner containers, and subclasses, are not touched.
        /// </summary>
        private void clear(EFGroupBox GroupBox)
        {
            foreach (Control control in GroupBox.Controls)
            {
                if (control.GetType() == typeof(EFTextBox))
                {
                    string ss;
                    // A null Tag makes ToString throw. The catch turns that into an empty string,
                    // so an untagged control is blanked.
                    try { ss = (((EFTextBox)control).Tag).ToString(); }
                    catch { ss = string.Empty; }
                    // A Tag of "1" resets the control to "0". For example, a price box tagged "1"
                    // shows "0", while an untagged remark box becomes "".
                    if (ss == "1") ((EFTextBox)control).Text = "0";
                    else ((EFTextBox)control).Text = "";
                }
                if (control.GetType() == typeof(EFComboBox))
                {
                    string ss;
                    try { ss = (((EFComboBox)control).Tag).ToString(); }
                    catch { ss = string.Empty; }
                    if (ss == "1") ((EFComboBox)control).Text = "0";
                    else ((EFComboBox)control).Text = "";
                }
            }
        }

        /// <summary>
        /// status 0 locks the box's direct text boxes (read-only) and combos (disabled). Any other
        /// value unlocks them. Only exact EFTextBox and EFComboBox types are affected.
        /// </summary>
        private void ini_status(EFGroupBox GroupBox, int status)
        {
            foreach (Control control in GroupBox.Controls)
            {
                if (control.GetType() == typeof(EFTextBox))
                {
                    if (status == 0) ((EFTextBox)control).ReadOnly = true;
                    else ((EFTextBox)control).ReadOnly = false;
                }
                if (control.GetType() == typeof(EFComboBox))
                {
                    if (status == 0) ((EFComboBox)control).Enabled = false;
                    else ((EFComboBox)control).Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns 1 when every required field on the selected tab is filled and 0 otherwise. All
        /// checks run, so EFMsgInfo ends up holding the last failing check in this order. For
        /// example, if both the sale price and the account group are empty, the account group
        /// message is the one shown.
        /// </summary>
        private int check_data()
        {
            int flag = 1;
            // Tab one requires twelve fields, all checked only for blank text after trimming, not
            // for a valid number.
            if (efTabControl1.SelectedTab.Name == "tabPage1")
            {
                if (ef_settle_sort_code.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "结算种类不能为空，请选择！";
                    flag = 0;
                }
                if (ef_settle_method.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "结算方式不能为空，请选择！";
                    flag = 0;
                }
                if (ef_settle_user_code.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "结算用户不能为空，请选择！";
                    flag = 0;
                }
                if (ef_receive_usage_code.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "收款用途不能为空，请选择！";
                    flag = 0;
                }
                if (ef_prod_code.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "品名不能为空，请选择！";
                    flag = 0;
                }
                if (ef_sale_price.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "销售单价不能为空，请输入！";
                    flag = 0;
                }
                if (ef_tax_rate.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "税率不能为空，请输入！";
                    flag = 0;
                }
                if (ef_settle_wt.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "数量不能为空，请输入！";
                    flag = 0;
                }
                if (ef_wt_unit.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "计量单位不能为空，请输入！";
                    flag = 0;
                }
                if (ef_group_code.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "组织机构不能为空，请输入！";
                    flag = 0;
                }
                if (ef_company_code.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "可帐套不能为空，请输入！";
                    flag = 0;
                }
                if (ef_account_group.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "组别不能为空，请输入！";
                    flag = 0;
                } 
            }
            else
            {
                // Tab two requires only the settlement user and the 价外 type.
                if (ef_settle_user_code_1.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "结算用户不能为空，请选择！";
                    flag = 0;
                }
                if (ef_rebate_kind.Text.ToString().Trim() == "")
                {
                    EFMsgInfo = "价外类型不能为空，请选择！";
                    flag = 0;
                }
            }
            return flag;
        }

        /// <summary>
        /// Sends the given SQL text unchanged as the sql_query value of block 1, row 1 to the
        /// ed_dyn_sql service and returns that service's reply. Being static, it uses no form
        /// state.
        /// </summary>
        public static EIInfo ExecQuery(string s_sql)
        {
            EIInfo inInfo = new EIInfo();
            inInfo.SetColName(1, 1, "sql_query");
            inInfo.SetColVal(1, 1, "sql_query", s_sql);
            return EITuxedo.CallService("ed_dyn_sql", inInfo);
        }

        /// <summary>
        /// 是否对第52车进行补差，如果勾选，才能维护结算用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void efCheckBox1_Click(object sender, EventArgs e)
        {
            // Checking the box shows and enables the extra settlement-user controls. Unchecking
            // only hides them again, leaving Enabled and any code already entered as they are.
            if (efCheckBox1.Checked)
            { 
                efLabel45.Visible = true;//补差结算用户
                ef_settle_user_code_2.Visible = true;
                ef_settle_user_cname_2.Visible = true;
                ef_settle_user_code_2.Enabled = true;
            }
            else
            {
                efLabel45.Visible = false;
                ef_settle_user_code_2.Visible = false;
                ef_settle_user_cname_2.Visible = false; 
            }
        }
    }
}
