/*
 * Static helpers that let a form's user pick a code from a pop-up list and then write the chosen
 * code and its name into the form's controls. Most methods build a query and send it through
 * EITuxedo.CallService. The query is either a full SQL string sent to "ed_dyn_sql", or named
 * single-row columns, with an ini_flag where needed, sent to "fiss00_ini" or "ep02_inq". They pass
 * the result to GetDropDownChoice at the combo box's rectangle and copy the chosen row into the
 * combo box and text box. The grid helpers work differently: they pass inputs to a modal dialog
 * form through shared static EF_Args fields and read its choice back from other EF_Args fields
 * after ShowDialog returns, so the inputs must be set before the dialog opens.
 */
using System;
using System.Windows.Forms;

using EF;
using EI;
using C1.Win.C1FlexGrid;

namespace FI
{
    public class Class_ini
    {
        /// <summary>
        /// 将字符串中的单引号转义，用于拼接SQL
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; a null value stays null, and C# string concatenation turns
            // it into nothing in the query.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 帐套
        /// <summary>
        /// 当前帐套代码
        /// </summary>
        /// <returns></returns>
        public static string 帐套代码()
        {
            // common_parameter_10 holds the company code in its first 8 characters and the name
            // from index 9, with index 8 skipped; for "12345678 Name" this gives "12345678".
            string code;
            try
            {
                // Substring throws when the value is shorter than 8 characters, and a null value
                // throws too; the catch turns either case into a single space, not an empty
                // string.
                code = EF_Args.common_parameter_10.Substring(0, 8);
            }
            catch
            {
                code = " ";
            }
            return code;
        }

        /// <summary>
        /// 当前帐套名称
        /// </summary>
        /// <returns></returns>
        public static string 帐套名称()
        {
            string name;
            try
            {
                // A value of exactly 9 characters yields an empty name; anything shorter throws
                // and falls back to a single space.
                name = EF_Args.common_parameter_10.Substring(9);
            }
            catch
            {
                name = " ";
            }
            return name;
        }

        /// <summary>
        /// 帐套控制
        /// </summary>
        /// <param name="company_code">帐套代码</param>
        /// <param name="formUserId">工号</param>
        /// <param name="ComboBox">可操作的帐套</param>
        /// <param name="TextBox">可操作的帐套名简称</param>
        /// <returns></returns>
        public static string 可操作帐套(string company_code, string formUserId, EFComboBox ComboBox, EFTextBox TextBox)
        {
            // i becomes 1 when any of the user's rights rows is the "BSTBAAAA" entry; that
            // switches the list from the user's own companies to every company in tfiaa00.
            int i = 0;
            string err_msg = "";
            EIInfo ei = new EIInfo();
            EIInfo ei_2 = new EIInfo();
            //查询工号对应的可操作帐套
            if (company_code.Trim().Equals(""))
                err_msg = "该工号[" + formUserId + "]还没有对应的帐套";

            #region 查询可操作的公司
            EIInfo ei_result;
            // The pattern wraps the code in % on both sides, so it matches any company_code that
            // contains the given text, not only an exact match.
            string row = "select distinct can_oper_company_code,can_oper_company_cname_abbr" +
                         " from tepes01 where user_ename= '" + SqlEscape(formUserId) +
                        "' and company_code like '%" + SqlEscape(company_code) + "%'";

            ei.SetColName(1, 1, "sql_query");
            ei.SetColVal(1, 1, "sql_query", row);
            ei_result = EITuxedo.CallService("ed_dyn_sql", ei);

            // blk_info[0].Row is the number of rows in the first result block; rows are read with
            // 1-based indexes, as the loop below shows.
            if (ei_result.blk_info[0].Row != 0)
            {
                // Scans every row rather than stopping at the first match; a single "BSTBAAAA" row
                // anywhere is enough to set the flag.
                for (int j = 1; j <= ei_result.blk_info[0].Row; j++)
                    if (ei_result.GetColVal(j, "can_oper_company_code").Trim() == "BSTBAAAA")
                        i = 1;

                if (i != 0)
                {
                    string row_1 = "select distinct company_code,company_cname_abbr from tfiaa00 order by company_code";
                    ei_2.SetColName(1, 1, "sql_query");
                    ei_2.SetColVal(1, 1, "sql_query", row_1);
                    EIInfo ei_result_1 = EITuxedo.CallService("ed_dyn_sql", ei_2);

                    // Shows the rows as a drop-down at the combo box's screen rectangle, with the
                    // code and short-name columns; the code treats -1 as no row chosen.
                    int rindex = ei_result_1.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "COMPANY_CODE", "COMPANY_CNAME_ABBR");

                    if (rindex != -1)
                    {
                        // After a pick the combo box holds exactly two items, the chosen code and
                        // its short name, and its Text shows the code while the text box shows the
                        // name.
                        ComboBox.Items.Clear();
                        ComboBox.Items.Add(ei_result_1.GetColVal(rindex, "company_code"));
                        ComboBox.Items.Add(ei_result_1.GetColVal(rindex, "company_cname_abbr"));

                        ComboBox.Text = ei_result_1.GetColVal(rindex, "company_code");
                        TextBox.Text = ei_result_1.GetColVal(rindex, "company_cname_abbr");
                    }
                    else
                    {
                        ComboBox.Text = "";
                        TextBox.Text = "";
                    }
                }
                else
                {
                    // Without the "BSTBAAAA" right, the user chooses only from the companies
                    // returned by the rights query above.
                    int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "CAN_OPER_COMPANY_CODE", "CAN_OPER_COMPANY_CNAME_ABBR");

                    if (rindex != -1)
                    {
                        ComboBox.Items.Clear();
                        ComboBox.Items.Add(ei_result.GetColVal(rindex, "can_oper_company_code"));
                        ComboBox.Items.Add(ei_result.GetColVal(rindex, "can_oper_company_cname_abbr"));

                        ComboBox.Text = ei_result.GetColVal(rindex, "can_oper_company_code");
                        TextBox.Text = ei_result.GetColVal(rindex, "can_oper_company_cname_abbr");
                    }
                    else
                    {
                        ComboBox.Text = "";
                        TextBox.Text = "";
                    }
                }
            }
            else
            {
                // An empty rights result replaces any earlier message, so a blank company code
                // with no rows returns this text.
                err_msg = "没有相关的帐套！";
                ComboBox.Text = "";
                TextBox.Text = "";
            }
            #endregion

            return err_msg;
        }
        #endregion

        #region 主办单位
        /// <summary>
        /// 组别控制
        /// </summary>
        /// <param name="company_code">账套代码</param>
        /// <param name="formUserId">工号</param>
        /// <param name="ComboBox">可操作组别</param>
        /// <param name="TextBox">可操作组别名简称</param>
        /// <returns></returns>
        public static string 组别(string company_code, string formUserId, EFComboBox ComboBox, EFTextBox TextBox)
        {
            string err_msg = "";
            EIInfo ei = new EIInfo();
            EIInfo ei_result;
            // i becomes 1 when the user's rights include the group "AAAA"; together with the
            // company code, this picks one of three group lists below.
            int i = 0;

            //查询工号对应的可操作组别
            string sql_group = "select distinct can_oper_account_group,can_oper_account_group_abbr from tepes01 where user_ename = '" + SqlEscape(formUserId) + "'order by can_oper_account_group";
            ei.SetColName(1, 1, "sql_query");
            ei.SetColVal(1, 1, "sql_query", sql_group);
            ei_result = EITuxedo.CallService("ed_dyn_sql", ei);

            if (ei_result.blk_info[0].Row != 0)
            {
                for (int k = 1; k <= ei_result.blk_info[0].Row; k++)
                    if (ei_result.GetColVal(k, "can_oper_account_group").Trim() == "AAAA")
                        i = 1;

                // The three if blocks test mutually exclusive conditions, so exactly one of them
                // runs whenever rights rows exist. If the company is not "BSTBAAAA" and the user
                // lacks "AAAA", the list is the user's own groups.
                if (!company_code.Trim().Equals("BSTBAAAA") && i != 1)
                {
                    int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "CAN_OPER_ACCOUNT_GROUP", "CAN_OPER_ACCOUNT_GROUP_ABBR");

                    if (rindex != -1)
                    {
                        ComboBox.Items.Clear();
                        ComboBox.Items.Add(ei_result.GetColVal(rindex, "can_oper_account_group"));
                        ComboBox.Items.Add(ei_result.GetColVal(rindex, "can_oper_account_group_abbr"));

                        ComboBox.Text = ei_result.GetColVal(rindex, "can_oper_account_group");
                        TextBox.Text = ei_result.GetColVal(rindex, "can_oper_account_group_abbr");
                    }
                    else
                    {
                        ComboBox.Text = "";
                        TextBox.Text = "";
                    }
                }

                // If the company is not "BSTBAAAA" but the user has "AAAA", the list is every
                // group of that one company from tfiaa00.
                if (!company_code.Trim().Equals("BSTBAAAA") && i == 1)
                {
                    EIInfo ei_1 = new EIInfo();
                    EIInfo ei_result_1;
                    string row_1 = "select distinct account_group,account_group_cname_abbr from tfiaa00 where company_code = '" + SqlEscape(company_code) + "'order by account_group";
                    ei_1.SetColName(1, 1, "sql_query");
                    ei_1.SetColVal(1, 1, "sql_query", row_1);
                    ei_result_1 = EITuxedo.CallService("ed_dyn_sql", ei_1);

                    int rindex = ei_result_1.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "ACCOUNT_GROUP", "ACCOUNT_GROUP_CNAME_ABBR");

                    if (rindex != -1)
                    {
                        ComboBox.Items.Clear();
                        ComboBox.Items.Add(ei_result_1.GetColVal(rindex, "account_group"));
                        ComboBox.Items.Add(ei_result_1.GetColVal(rindex, "account_group_cname_abbr"));

                        ComboBox.Text = ei_result_1.GetColVal(rindex, "account_group");
                        TextBox.Text = ei_result_1.GetColVal(rindex, "account_group_cname_abbr");
                    }
                    else
                    {
                        ComboBox.Text = "";
                        TextBox.Text = "";
                    }
                }

                // For company "BSTBAAAA", every group of every company is listed. This branch is
                // reached only when the user has at least one rights row.
                if (company_code.Trim().Equals("BSTBAAAA"))
                {
                    EIInfo ei_2 = new EIInfo();
                    EIInfo ei_result_2;
                    string row_2 = "select distinct account_group,account_group_cname_abbr from tfiaa00 order by account_group";
                    ei_2.SetColName(1, 1, "sql_query");
                    ei_2.SetColVal(1, 1, "sql_query", row_2);
                    ei_result_2 = EITuxedo.CallService("ed_dyn_sql", ei_2);

                    int rindex = ei_result_2.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "ACCOUNT_GROUP", "ACCOUNT_GROUP_CNAME_ABBR");

                    if (rindex != -1)
                    {
                        ComboBox.Items.Clear();
                        ComboBox.Items.Add(ei_result_2.GetColVal(rindex, "account_group"));
                        ComboBox.Items.Add(ei_result_2.GetColVal(rindex, "account_group_cname_abbr"));

                        ComboBox.Text = ei_result_2.GetColVal(rindex, "account_group");
                        TextBox.Text = ei_result_2.GetColVal(rindex, "account_group_cname_abbr");
                    }
                    else
                    {
                        ComboBox.Text = "";
                        TextBox.Text = "";
                    }
                }
            }
            else
            {
                // Without any rights row for the user, no group list is shown, even for company
                // "BSTBAAAA".
                err_msg = "没有相关的主办单位！";
                ComboBox.Text = "";
                TextBox.Text = "";
            }

            return err_msg;
        }
        #endregion

        #region 可操作机构
        /// <summary>
        /// 机构控制
        /// </summary>
        /// <param name="company_code">账套</param>
        /// <param name="account_group">组别</param>
        /// <param name="formUserId">工号</param>
        /// <param name="ComboBox">可操作机构</param>
        /// <param name="TextBox">可操作机构名简称</param>
        /// <returns></returns>
        public static string 可操作机构(string company_code, string account_group, string formUserId, EFComboBox ComboBox, EFTextBox TextBox)
        {
            EIInfo ei = new EIInfo();
            EIInfo ei_result;
            string strMsg = "";

            //账套、组别得到机构
            ei.SetColName(1, "company_code");
            ei.SetColName(2, "account_group");
            ei.SetColName(3, "ini_flag");

            ei.SetColVal(1, "company_code", company_code);
            ei.SetColVal(1, "account_group", account_group);
            // The ini_flag value chooses which lookup fiss00_ini performs; with "8" plus company
            // and group, the result is read through the group_code and group_cname columns.
            ei.SetColVal(1, "ini_flag", "8");

            ei_result = EITuxedo.CallService("fiss00_ini", ei);

            if (ei_result.blk_info[0].row > 0)
            {
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "group_code", "group_cname");

                if (rindex != -1)
                {
                    ComboBox.Items.Clear();
                    ComboBox.Items.Add(ei_result.GetColVal(rindex, "group_code"));
                    ComboBox.Items.Add(ei_result.GetColVal(rindex, "group_cname"));

                    ComboBox.Text = ei_result.GetColVal(rindex, "group_code");
                    TextBox.Text = ei_result.GetColVal(rindex, "group_cname");
                }
                else
                {
                    ComboBox.Text = "";
                    TextBox.Text = "";
                }
            }
            else
            {
                strMsg = "没有相关的组织机构！";
                ComboBox.Text = "";
                TextBox.Text = "";
            }

            return strMsg;
        }
        #endregion

        #region 结算用户
        /// <summary>
        /// 根据机构找出结算用户
        /// </summary>
        /// <param name="ComboBox">结算用户代码</param>
        /// <param name="group_code">机构代码</param>
        /// <returns></returns>
        public static string 结算用户代码(EFComboBox ComboBox, string group_code)
        {
            string err_msg = "";
            EIInfo ei = new EIInfo();
            EIInfo ei_result;

            // The subquery limits tsosu01 users to those linked to the given organisation code in
            // tsosu05, sorted by user code.
            string ssql = "select user_code,user_cname from tsosu01 where user_code in(select user_code from tsosu05 where orga_code ='" + SqlEscape(group_code) + "') order by user_code";

            ei.SetColName(1, 1, "sql_query");
            ei.SetColVal(1, 1, "sql_query", ssql);
            ei_result = EITuxedo.CallService("ed_dyn_sql", ei);

            if (ei_result.blk_info[0].Row > 0)
            {
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "USER_CODE", "USER_CNAME");
                if (rindex != -1)
                    ComboBox.Text = ei_result.GetColVal(rindex, "user_code") + "--" + ei_result.GetColVal(rindex, "user_cname");
                else
                    ComboBox.Text = "";
            }
            else
                err_msg = "没有找到符合条件的结算用户";

            return err_msg;
        }

        /// <summary>
        /// 根据机构找出结算用户
        /// </summary>
        /// <param name="ComboBox">结算用户代码</param>
        /// <param name="TextBox">结算用户姓名</param>
        /// <param name="group_code">机构代码</param>
        /// <returns></returns>
        public static string 结算用户信息(EFComboBox ComboBox, EFTextBox TextBox, string group_code)
        {
            string err_msg = "";
            EIInfo ei = new EIInfo();
            EIInfo ei_result;

            // Same query as 结算用户代码, but the pick is split so that the code goes to the combo box
            // and the name goes to the text box.
            string ssql = "select user_code,user_cname from tsosu01 where user_code in(select user_code from tsosu05 where orga_code  ='" + SqlEscape(group_code) + "') order by user_code";

            ei.SetColName(1, 1, "sql_query");
            ei.SetColVal(1, 1, "sql_query", ssql);
            ei_result = EITuxedo.CallService("ed_dyn_sql", ei);

            if (ei_result.blk_info[0].Row > 0)
            {
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "USER_CODE", "USER_CNAME");
                if (rindex != -1)
                {
                    ComboBox.Text = ei_result.GetColVal(rindex, "user_code");
                    TextBox.Text = ei_result.GetColVal(rindex, "user_cname");
                }
                else
                {
                    ComboBox.Text = "";
                    TextBox.Text = "";
                }
            }
            else
                err_msg = "没有找到符合条件的结算用户";

            return err_msg;
        }
        #endregion

        #region 值集
        /// <summary>
        /// 将值集名和值集代表显示
        /// </summary>
        /// <param name="ComboBox">值集代码名</param>
        /// <param name="TextBox">值集代码含义</param>
        /// <param name="code_class">值集代表</param>
        /// <returns></returns>
        public static int 读取值集信息(EFComboBox ComboBox, EFTextBox TextBox, string code_class)
        {
            #region ep02
            EIInfo ei = new EIInfo();
            ei.SetColName(1, "code_class");
            ei.SetColVal(1, "code_class", code_class);
            // ep02_inq receives one row with code_class and returns rows with code and
            // code_desc_1_content columns.
            EIInfo ei_result = EITuxedo.CallService("ep02_inq", ei);
            if (ei_result.blk_info[0].row > 0)
            {
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "code", "code_desc_1_content");

                if (rindex != -1)
                {
                    // Only the chosen code is added as an item, unlike the company and group
                    // helpers, which also add the name. Every failure path below clears Items,
                    // Text and the text box alike, and the method returns 0 in every case.
                    ComboBox.Items.Clear();
                    ComboBox.Items.Add(ei_result.GetColVal(rindex, "code"));
                    ComboBox.Text = ei_result.GetColVal(rindex, "code");
                    TextBox.Text = ei_result.GetColVal(rindex, "code_desc_1_content");

                }
                else
                {
                    ComboBox.Items.Clear();
                    ComboBox.Text = "";
                    TextBox.Text = "";
                }
            }
            else
            {
                ComboBox.Items.Clear();
                ComboBox.Text = "";
                TextBox.Text = "";
            }
            #endregion

            return 0;
        }

        /// <summary>
        /// 将值集代码显示
        /// </summary>
        /// <param name="ComboBox">值集代码</param>
        /// <param name="code_class">值集代码</param>
        /// <returns></returns>
        public static int 读取值集代码(EFComboBox ComboBox, string code_class)
        {
            #region ep02
            EIInfo ei = new EIInfo();
            ei.SetColName(1, "code_class");
            ei.SetColVal(1, "code_class", code_class);
            EIInfo ei_result = EITuxedo.CallService("ep02_inq", ei);

            // The drop-down is opened without first checking the row count; a -1 result empties
            // the combo box's items and text.
            int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "code", "code_desc_1_content");

            if (rindex != -1)
            {
                ComboBox.Items.Clear();
                ComboBox.Items.Add(ei_result.GetColVal(rindex, "code"));
                ComboBox.Text = ei_result.GetColVal(rindex, "code");
            }
            else
            {
                ComboBox.Items.Clear();
                ComboBox.Text = "";
            }
            #endregion

            return 0;
        }
        #endregion

        #region 产品
        /// <summary>
        /// 产品、副品查询
        /// </summary>
        /// <param name="ComboBox">查询的匹配码</param>
        /// <param name="company_code">帐套</param>
        /// <returns></returns>
        public static int 产副品(EFComboBox ComboBox, string company_code)
        {
            // The year comes from the local clock, so only product rows of the current calendar
            // year match.
            string year = System.DateTime.Now.Year.ToString();
            // The current combo text is used as a prefix, e.g. "AB" becomes the pattern "AB%".
            // Quotes are escaped after the % is appended, but any % or _ typed by the user still
            // acts as a wildcard.
            string pattern = ComboBox.Text.ToString() + "%";
            string sql_pro = "select product_code,product_code_cname from tacait1 where company_code = '"
                             + SqlEscape(company_code) + "' and year ='" + year + "' and product_code like  '"
                             + SqlEscape(pattern) + "' ";

            EIInfo ei = new EIInfo();
            EIInfo ei_result;

            ei.SetColName(1, 1, "sql_query");
            ei.SetColVal(1, 1, "sql_query", sql_pro);
            ei_result = EITuxedo.CallService("ed_dyn_sql", ei);


            // When no product matches, the combo box keeps what the user typed, and the method
            // returns 0 either way.
            if (ei_result.blk_info[0].Row > 0)
            {
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "PRODUCT_CODE", "PRODUCT_CODE_CNAME");

                if (rindex != -1)
                    ComboBox.Text = ei_result.GetColVal(rindex, "PRODUCT_CODE");
                else
                    ComboBox.Text = "";
            }
            return 0;
        }
        #endregion

        #region 产品品种
        /// <summary>
        /// 产品品种控制
        /// </summary>
        /// <param name="ComboBox">产品品种代码</param>
        /// <param name="EFTextBox">产品品种代码含义</param>
        /// <param name="company_code">账套</param>
        /// <param name="account_group">组别</param>
        /// <returns></returns>
        public static string 产品品种(EFComboBox ComboBox, EFTextBox EFTextBox, string company_code, string account_group)
        {
            string err_msg = "";
            EIInfo ei = new EIInfo();
            ei.SetColName(1, "code_class");
            ei.SetColName(2, "ini_flag");
            ei.SetColName(3, "company_code");
            ei.SetColName(4, "account_group");

            // Asks fiss00_ini, with ini_flag "9", for rows under code class "QM02" limited by
            // company and group; the rows are read through prod_code and prod_cname.
            ei.SetColVal(1, "code_class", "QM02");
            ei.SetColVal(1, "ini_flag", "9");
            ei.SetColVal(1, "company_code", company_code);
            ei.SetColVal(1, "account_group", account_group);

            EIInfo ei_result = EITuxedo.CallService("fiss00_ini", ei);

            if (ei_result.blk_info[0].row > 0)
            {
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "prod_code", "prod_cname");

                if (rindex != -1)
                {
                    // Only Text is set; the combo box's Items are not touched in this method.
                    ComboBox.Text = ei_result.GetColVal(rindex, "prod_code");
                    EFTextBox.Text = ei_result.GetColVal(rindex, "prod_cname");
                }
                else
                {
                    ComboBox.Text = "";
                    EFTextBox.Text = "";
                }
            }
            else
            {
                err_msg = "没有要查询的产品品种！";
                ComboBox.Text = "";
                EFTextBox.Text = "";
            }

            return err_msg;
        }
        #endregion

        #region 形式发票号
        /// <summary>
        /// 形式发票号
        /// </summary>
        /// <param name="ComboBox"></param>
        /// <param name="company_code"></param>
        /// <param name="ini_flag"></param>
        /// <param name="account_group"></param>
        /// <param name="group_code"></param>
        /// <returns></returns>
        public static int 形式发票号(EFComboBox ComboBox, string company_code, string ini_flag, string account_group, string group_code)
        {
            EIInfo ei = new EIInfo();
            ei.SetColName(1, "company_code");
            ei.SetColName(2, "ini_flag");
            ei.SetColName(3, "account_group");
            ei.SetColName(4, "group_code");

            ei.SetColVal(1, "company_code", company_code);
            // Unlike the other fiss00_ini callers, the ini_flag comes from the caller, so the
            // caller decides which lookup runs; the result must carry a formate_invoice_no column.
            ei.SetColVal(1, "ini_flag", ini_flag);
            ei.SetColVal(1, "account_group", account_group);
            ei.SetColVal(1, "group_code", group_code);

            EIInfo ei_result = EITuxedo.CallService("fiss00_ini", ei);

            if (ei_result.blk_info[0].row > 0)
            {
                // This overload lists a single column, and the chosen row's invoice number becomes
                // the combo box text.
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "formate_invoice_no");

                if (rindex != -1)
                    ComboBox.Text = ei_result.GetColVal(rindex, "formate_invoice_no");
                else
                    ComboBox.Text = "";
            }
            else
                ComboBox.Text = "";

            return 0;
        }
        #endregion

        #region 三齐单
        /// <summary>
        /// 三齐单单号
        /// </summary>
        /// <param name="ComboBox">三齐单号</param>
        /// <param name="CheckBox">含未完成单号</param>
        /// <param name="company_code">帐套</param>
        /// <param name="account_group">组别</param>
        /// <param name="group_code">机构</param>
        /// <returns></returns>
        public static int 结齐单号(EFComboBox ComboBox, EFCheckBox CheckBox, string company_code, string account_group, string group_code)
        {
            EIInfo ei = new EIInfo();
            ei.SetColName(1, "company_code");
            ei.SetColName(2, "ini_flag");
            ei.SetColName(3, "audit_flag");
            ei.SetColName(4, "account_group");
            ei.SetColName(5, "group_code");

            ei.SetColVal(1, "company_code", company_code);
            ei.SetColVal(1, "ini_flag", "1");
            // The check box maps to audit_flag "1" when checked and "0" otherwise; it is sent with
            // ini_flag "1".
            if (CheckBox.Checked)
                ei.SetColVal(1, "audit_flag", "1");
            else
                ei.SetColVal(1, "audit_flag", "0");
            ei.SetColVal(1, "account_group", account_group);
            ei.SetColVal(1, "group_code", group_code);

            EIInfo ei_result = EITuxedo.CallService("fiss00_ini", ei);

            if (ei_result.blk_info[0].row > 0)
            {
                // Both empty results and a cancelled pick blank the combo box, and the method
                // returns 0 in every case.
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "three_ready_no");

                if (rindex != -1)
                    ComboBox.Text = ei_result.GetColVal(rindex, "three_ready_no");
                else
                    ComboBox.Text = "";
            }
            else
                ComboBox.Text = "";

            return 0;
        }

        /// <summary>
        /// 查询    人工结齐单
        /// </summary>
        /// <param name="ComboBox">三齐单号</param>
        /// <param name="company_code">帐套</param>
        /// <param name="account_group">组别</param>
        /// <param name="group_code">机构</param>
        /// <param name="tabpage">三齐单类型</param>
        /// <returns></returns>
        public static int 人工结齐单(EFComboBox ComboBox, string company_code, string account_group, string group_code, string tabpage)
        {
            EIInfo ei = new EIInfo();
            ei.SetColName(1, "company_code");
            ei.SetColName(2, "ini_flag");
            ei.SetColName(3, "tabpage");
            ei.SetColName(4, "account_group");
            ei.SetColName(5, "group_code");

            ei.SetColVal(1, "company_code", company_code);
            // ini_flag "3" together with the caller's tabpage value selects the list; the rows
            // come back in the same three_ready_no column as in 结齐单号.
            ei.SetColVal(1, "ini_flag", "3");
            ei.SetColVal(1, "tabpage", tabpage);
            ei.SetColVal(1, "account_group", account_group);
            ei.SetColVal(1, "group_code", group_code);

            EIInfo ei_result = EITuxedo.CallService("fiss00_ini", ei);

            if (ei_result.blk_info[0].row > 0)
            {
                int rindex = ei_result.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, "three_ready_no");

                if (rindex != -1)
                    ComboBox.Text = ei_result.GetColVal(rindex, "three_ready_no");
                else
                    ComboBox.Text = "";
            }
            else
                ComboBox.Text = "";

            return 0;
        }
        #endregion

        #region 会计科目
        /// <summary>
        /// 主科目下拉
        /// </summary>
        /// <param name="company_code">帐套</param>
        /// <param name="account_group">组别</param>
        /// <param name="EFGrid">Grid</param>
        /// <param name="Row">Grid行</param>
        /// <returns></returns>
        public static int 会计科目(string company_code, string account_group, EFGrid EFGrid, int Row)
        {
            // Company and group reach FormFIAAT3 only through these shared EF_Args fields, so they
            // must be set before the dialog is shown; ToString and Trim throw if either argument
            // is null.
            EF_Args.common_object_1 = company_code.ToString().Trim();
            EF_Args.common_object_2 = account_group.ToString().Trim();

            FormFIAAT3 form3 = new FormFIAAT3();
            form3.ShowDialog();

            // After the modal dialog closes, a non-empty common_parameter_3 is taken as the chosen
            // account code and common_parameter_4 as its name. Both go into the given grid row,
            // and the code is also copied to common_parameter_9.
            if (EF_Args.common_parameter_3 != "")
            {
                EFGrid[Row, "account_title_code"] = EF_Args.common_parameter_3.ToString();
                EFGrid[Row, "account_title_cname"] = EF_Args.common_parameter_4.ToString();

                EF_Args.common_parameter_9 = EF_Args.common_parameter_3;
            }

            return 0;
        }
        #endregion

        #region 户号类型
        /// <summary>
        /// 户号类型
        /// </summary>
        /// <param name="company_code">帐套</param>
        /// <param name="EFGrid">EFGrid</param>
        /// <param name="Row">EFGrid行</param>
        /// <returns></returns>
        public static int 户号类型(string company_code, EFGrid EFGrid, int Row)
        {
            //户号
            EF_Args.common_parameter_7 = "1";
            EF_Args.common_object_1 = company_code.Trim();

            FormFIAAT4 form1 = new FormFIAAT4();
            form1.ShowDialog();

            // For this case the dialog's choice is read from common_parameter_1 (type code) and
            // common_parameter_2 (description); an empty common_parameter_1 leaves the grid row
            // unchanged.
            if (EF_Args.common_parameter_1 != "")
            {
                EFGrid[Row, "id_code_type"] = EF_Args.common_parameter_1;
                EFGrid[Row, "id_code_type_desc"] = EF_Args.common_parameter_2.Trim();
            }

            return 0;
        }
        #endregion

        #region 参号类型
        /// <summary>
        /// 参号类型
        /// </summary>
        /// <param name="company_code">帐套</param>
        /// <param name="EFGrid">EFGrid</param>
        /// <param name="Row">EFGrid行</param>
        /// <returns></returns>
        public static int 参号类型(string company_code, EFGrid EFGrid, int Row)
        {
            //参号
            EF_Args.common_parameter_7 = "2";
            EF_Args.common_object_1 = company_code.Trim();

            FormFIAAT4 form2 = new FormFIAAT4();
            form2.ShowDialog();

            // For this case four results are read, common_parameter_3 to 6, into the type, type
            // description, code and code description columns of the row. All four are trimmed, so
            // none may be null once common_parameter_3 is non-empty.
            if (EF_Args.common_parameter_3 != "")
            {
                EFGrid[Row, "re_code_type"] = EF_Args.common_parameter_3.Trim();
                EFGrid[Row, "re_code_type_desc"] = EF_Args.common_parameter_4.Trim();
                EFGrid[Row, "re_code"] = EF_Args.common_parameter_5.Trim();
                EFGrid[Row, "re_code_desc"] = EF_Args.common_parameter_6.Trim();
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Blanks the text of the group box's text boxes and combo boxes, except those whose Tag
        /// reads "1".
        /// </summary>
        public static void clear(EFGroupBox GroupBox)
        {
            // Only direct children of the group box are visited; controls inside a nested
            // container inside it are not reached.
            foreach (Control ctrl in GroupBox.Controls)
            {
                // An exact type comparison is used, so a subclass of EFTextBox or EFComboBox is
                // not matched and keeps its text.
                if (ctrl.GetType() == typeof(EFTextBox))
                {
                    string str;

                    try
                    {
                        // A null Tag throws here and is caught as an empty string, so untagged
                        // controls are cleared; any Tag whose ToString gives "1", such as the
                        // integer 1, keeps its text.
                        str = ((EFTextBox)ctrl).Tag.ToString();
                    }
                    catch
                    {
                        str = string.Empty;
                    }
                    if (str != "1")
                        ((EFTextBox)ctrl).Text = "";
                }
                if (ctrl.GetType() == typeof(EFComboBox))
                {
                    string str;

                    try
                    {
                        // Items of the combo box are not removed; only the visible Text is
                        // emptied.
                        str = ((EFComboBox)ctrl).Tag.ToString();
                    }
                    catch
                    {
                        str = string.Empty;
                    }
                    if (str != "1")
                        ((EFComboBox)ctrl).Text = "";
                }
            }
        }
    }
}
