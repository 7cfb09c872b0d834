/*
 * Static helpers for form screens: checks on typed text and numbers, splitting "code/description"
 * strings, clearing group-box fields, and filling combo boxes, text boxes or grid cells from a
 * code list fetched through EI.EITuxedo.CallService. Each lookup builds an EI.EIInfo request with
 * one column (sql_query for the ed_dyn_sql service, code_class for sosp_code) and sends it. The
 * reply goes to GetDropDownChoice, and the index it returns picks the row whose code and
 * code_desc_1_content are written back. A null reply shows "No data!" and leaves the target as it
 * was. GetBlockVal appends every row of a reply to an EF.EFGrid by matching grid column names to
 * reply column names. No fields exist, so calls need no set order.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace FI
{
    public class Class_initstatus
    {
        /// <summary>
        /// Nothing to set up, since every member is static and callers use them without an
        /// instance.
        /// </summary>
        public Class_initstatus()
        {
        }

        /// <summary>
        /// Checks the shape of an 8-character yyyymmdd string digit by digit and starts from true,
        /// so any failed test turns the result false. Only the positions named below are examined.
        /// For month 13, positions 4 and 5 hold '1' and '3', so the month-units test fails.
        /// </summary>
        public static bool VaildDateFormate(string datetime)
        {
            bool resp = true;

            // Any other length fails at once, which also keeps the indexing below in range. A null
            // string throws instead.
            if (datetime.Length != 8)
                resp = false;
            else
            {
                // A year may not start with '0'.
                if (datetime[0] == '0')
                    resp = false;

                // Month tens digit must be 0 or 1, and when it is 1 the units digit must be 0 to
                // 2, so 10 to 12 pass.
                if (datetime[4] != '0' && datetime[4] != '1')
                    resp = false;

                if (datetime[4] == '1')
                    if (datetime[5] != '0' && datetime[5] != '1' && datetime[5] != '2')
                        resp = false;

                // Day tens digit must be 0 to 3, and with 3 the units digit may only be 0 or 1.
                if (datetime[6] != '0' && datetime[6] != '1' && datetime[6] != '2' && datetime[6] != '3')
                    resp = false;

                if (datetime[6] == '3')
                    if (datetime[7] != '0' && datetime[7] != '1')
                        resp = false;

            }

            return resp;
        }

        /// <summary>
        /// Returns true only when start is strictly before end, so equal dates give false. Both
        /// strings must hold at least 8 characters in yyyymmdd form. Otherwise Substring or
        /// ToDateTime throws, and nothing here catches it.
        /// </summary>
        public static bool VaildStartEnd(string start, string end)
        {
            DateTime x;
            DateTime y;
            int result;

            // Rebuilds "yyyymmdd" as "yyyy/mm/dd" before converting, and Convert.ToDateTime reads
            // that with the current culture's rules.
            x = System.Convert.ToDateTime(start.Substring(0, 4) + "/" + start.Substring(4, 2) + "/" + start.Substring(6, 2));
            y = System.Convert.ToDateTime(end.Substring(0, 4) + "/" + end.Substring(4, 2) + "/" + end.Substring(6, 2));
            // CompareTo gives a negative value when x is earlier.
            result = x.CompareTo(y);

            if (result == -1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The meaning of length changes with canempty. With canempty false, 1 to length characters
        /// pass. With canempty true, empty passes and otherwise the text must be exactly length
        /// long. For length 4, "AB" passes with canempty false but fails with canempty true.
        /// </summary>
        public static bool VaildLength(string input_txt, int length, bool canempty)
        {
            int Len = input_txt.Length;
            if (!canempty)
            {
                if (Len <= 0) return false;
                else if (Len > length) return false;
                else return true;
            }
            else
            {
                if (Len <= 0) return true;
                else if (Len != length) return false;
                else return true;
            }
        }

        public static bool ValidMustInput(string str)
        {
            // Trimming first means text made only of spaces counts as not entered. A null string
            // throws.
            if (str.Trim().Length <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// Checks that a number fits int_num total digits with at most float_num after the point,
        /// using the digit counts of its ToString form. With a fractional part, the integer part
        /// may have at most int_num - 2 characters. A minus sign counts as one of them.
        /// </summary>
        public static bool VaildDight(double input_num, int int_num, int float_num)
        {
            string input_txt = input_num.ToString();
            try
            {
                // Splitting on '.' gives one part for a whole number and two when a fraction is
                // shown.
                string[] SplitStr = input_txt.Split('.');
                if (SplitStr.Length == 1)
                {
                    int int_str = SplitStr[0].Length;
                    // Whole numbers are only limited by int_num: with int_num 5, 12345 passes and
                    // 123456 fails.
                    if (int_str <= int_num) return true;
                    return false;
                }
                else
                {
                    int int_str = SplitStr[0].Length;
                    int float_str = SplitStr[1].Length;
                    // With int_num 5 and float_num 2, 123.45 splits into "123" and "45": 3 <= 3
                    // and 2 <= 2, so it passes. 1234.5 fails since 4 > 3.
                    if (int_str <= (int_num - 2))
                    {
                        if (float_str <= float_num) return true;
                        return false;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same rules as the double overload, applied to the float's ToString text.
        /// </summary>
        public static bool VaildDight(float input_num, int int_num, int float_num)
        {
            string input_txt = input_num.ToString();
            try
            {
                string[] SplitStr = input_txt.Split('.');
                if (SplitStr.Length == 1)
                {
                    int int_str = SplitStr[0].Length;
                    if (int_str <= int_num) return true;
                    return false;
                }
                else
                {
                    int int_str = SplitStr[0].Length;
                    int float_str = SplitStr[1].Length;
                    if (int_str <= (int_num - 2))
                    {
                        if (float_str <= float_num) return true;
                        return false;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same rules as the double overload. A decimal's ToString keeps trailing zeros from its
        /// scale, so 1.50m counts two fraction digits.
        /// </summary>
        public static bool VaildDight(decimal input_num, int int_num, int float_num)
        {
            string input_txt = input_num.ToString();
            try
            {
                string[] SplitStr = input_txt.Split('.');
                if (SplitStr.Length == 1)
                {
                    int int_str = SplitStr[0].Length;
                    if (int_str <= int_num) return true;
                    return false;
                }
                else
                {
                    int int_str = SplitStr[0].Length;
                    int float_str = SplitStr[1].Length;
                    if (int_str <= (int_num - 2))
                    {
                        if (float_str <= float_num) return true;
                        return false;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts anything DateTime.Parse can read in the current culture, not only yyyy/mm/dd. A
        /// parse failure, or null input, is caught and gives false.
        /// </summary>
        public static bool ChkDate(string str)/*check date yyyy/mm/dd*/
        {
            try
            {
                DateTime date1 = DateTime.Parse(str);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when every character is a digit 0-9, with no sign or point allowed. An empty string
        /// skips the loop and returns true.
        /// </summary>
        public static bool isInt(string s)
        {
            string s1 = s;
            string NumT = "0123456789";
            int DotC = 0;
            // The loop bound comes from the trimmed length, but each character is read from the
            // untrimmed string.
            for (int i = 0; i < s1.Trim().Length; i++)
            {
                string s2 = s1.Substring(i, 1);
                // A single-character Substring not found in the digit list gives -1 and ends the
                // check at once.
                if (NumT.IndexOf(s2, 0, NumT.Length) < 0)
                {
                    DotC = -1;
                    return false;
                }
            }
            if (DotC == -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Same walk as isInt, but '.' is also allowed and the number of points is not counted, so
        /// "1.2.3" passes.
        /// </summary>
        public static bool isDec(string s)
        {
            string s1 = s;
            string NumT = "0123456789.";
            int DotC = 0;
            for (int i = 0; i < s1.Trim().Length; i++)
            {
                string s2 = s1.Substring(i, 1);
                if (NumT.IndexOf(s2, 0, NumT.Length) < 0)
                {
                    DotC = -1;
                    return false;
                }
            }
            if (DotC == -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns the part before the first '/': "A01/Steel" gives "A01". A leading '/' gives "".
        /// Text without '/' comes back whole. Null input throws at Trim.
        /// </summary>
        public static string getcode(string inputs)/*divide code and codedes*/
        {
            string outputs = "";
            // The position is found in the trimmed text but used to cut the untrimmed text.
            int intcode = inputs.Trim().IndexOf("/");
            if (intcode > 0)
                outputs = inputs.Substring(0, intcode);
            else if (intcode == 0)
                outputs = "";
            else
            {
                if (inputs.Equals("")) return outputs;
                outputs = inputs;
            }
            return outputs;
        }

        /// <summary>
        /// Returns the part after the first '/': "A01/Steel" gives "Steel". A leading '/' gives "".
        /// Text without '/' comes back whole, as getcode does, so both return the same string then.
        /// </summary>
        public static string getcode_des(string inputs)/*divide code and codedes*/
        {
            string outputs = "";
            int intcode = inputs.Trim().IndexOf("/");
            if (intcode > 0)
                outputs = inputs.Substring(intcode + 1, inputs.Length - intcode - 1);
            else if (intcode == 0)
                outputs = "";
            else
            {
                if (inputs.Equals("")) return outputs;
                outputs = inputs;
            }
            return outputs;
        }

        /// <summary>
        /// Blanks the Text of each EFTextBox and EFComboBox that is a direct child of the group
        /// box. Controls whose Tag reads "1" keep their text. The exact-type test with GetType
        /// skips subclasses and controls nested in inner containers.
        /// </summary>
        public static void ctrl_clear(EF.EFGroupBox GroupBox)
        {
            string s;
            string s1;
            foreach (Control ctrl in GroupBox.Controls)
            {
                if (ctrl.GetType() == typeof(EF.EFTextBox))
                {
                    try
                    {
                        // A null Tag throws here, and the catch turns it into empty, so untagged
                        // fields are cleared.
                        s = ((EF.EFTextBox)ctrl).Tag.ToString();
                    }
                    catch
                    {
                        s = string.Empty;
                    }

                    if (s != "1")
                        ((EF.EFTextBox)ctrl).Text = "";
                }

                if (ctrl.GetType() == typeof(EF.EFComboBox))
                {
                    try
                    {
                        s1 = ((EF.EFComboBox)ctrl).Tag.ToString();
                    }
                    catch
                    {
                        s1 = string.Empty;
                    }

                    if (s1 != "1")
                        ((EF.EFComboBox)ctrl).Text = "";
                }
            }
        }

        /// <summary>
        /// Lists the code and code_desc_1_content rows of table tep0002 for one code_class and
        /// writes the picked row into the combo box as "code-description". No pick (-1) empties it.
        /// </summary>
        public static void read_poolvalue(string code_class, EF.EFComboBox ComboBox)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock;
            // Single quotes in code_class are doubled so the value stays one SQL string literal.
            // Null becomes an empty class.
            string sqlstring = "select code,code_desc_1_content from tep0002 where code_class ='" + (code_class == null ? "" : code_class.Replace("'", "''")) + "'";
            inBlock.SetColName(1, 1, "sql_query");
            inBlock.SetColVal(1, 1, "sql_query", sqlstring);
            outBlock = EI.EITuxedo.CallService("ed_dyn_sql", inBlock);
            if (outBlock != null)
            {
                // The reply, the result of EFGetRectangle for the combo box, the number 10 and the
                // two column names go to GetDropDownChoice. The index it returns is used as the
                // reply row to read.
                int idx = outBlock.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, new object[] { "code", "code_desc_1_content" });
                if (idx != -1)
                    ComboBox.Text = outBlock.GetColVal(idx, "code") + "-" + outBlock.GetColVal(idx, "code_desc_1_content");
                else
                    ComboBox.Text = string.Empty;
            }
            else
                MessageBox.Show("No data!");
        }

        /// <summary>
        /// Same query as the single-control overload, but code goes to the combo box and the
        /// description to the text box. Both are emptied when nothing is picked.
        /// </summary>
        public static void read_poolvalue(string code_class, EF.EFComboBox ComboBox, EF.EFTextBox TextBox)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock;
            string sqlstring = "select code,code_desc_1_content from tep0002 where code_class ='" + (code_class == null ? "" : code_class.Replace("'", "''")) + "'";
            inBlock.SetColName(1, 1, "sql_query");
            inBlock.SetColVal(1, 1, "sql_query", sqlstring);
            outBlock = EI.EITuxedo.CallService("ed_dyn_sql", inBlock);
            if (outBlock != null)
            {
                int idx = outBlock.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, new object[] { "code", "code_desc_1_content" });
                if (idx != -1)
                {
                    ComboBox.Text = outBlock.GetColVal(idx, "code");
                    TextBox.Text = outBlock.GetColVal(idx, "code_desc_1_content");
                }
                else
                {
                    ComboBox.Text = string.Empty;
                    TextBox.Text = string.Empty;
                }
            }
            else
                MessageBox.Show("No data!");
        }

        /// <summary>
        /// Asks the sosp_code service by passing code_class as a request column, instead of
        /// building SQL. The pick is written as "code-description" into one grid cell.
        /// </summary>
        public static void read_poolvalue(string code_class, EF.EFGrid grid, int row, int col)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock = new EI.EIInfo();
            inBlock.SetColName(1, "code_class");
            inBlock.SetColVal(1, 1, "code_class", code_class);
            outBlock = EI.EITuxedo.CallService("sosp_code", inBlock);
            if (outBlock != null)
            {
                int idx = outBlock.GetDropDownChoice(EF.EFFunction.EFGetRectangle(grid, row, col), 10, new object[] { "code", "code_desc_1_content" });
                if (idx != -1)
                    grid[row, col] = outBlock.GetColVal(idx, "code") + "-" + outBlock.GetColVal(idx, "code_desc_1_content");
                else
                    grid[row, col] = string.Empty;
            }
            else
                MessageBox.Show("No data!");
        }

        /// <summary>
        /// Grid form of the split write: code goes to col1 and the description to col2, and the
        /// choice list is placed using col1's cell.
        /// </summary>
        public static void read_poolvalue(string code_class, EF.EFGrid grid, int row, int col1, int col2)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock = new EI.EIInfo();
            inBlock.SetColName(1, "code_class");
            inBlock.SetColVal(1, 1, "code_class", code_class);
            outBlock = EI.EITuxedo.CallService("sosp_code", inBlock);
            if (outBlock != null)
            {
                int idx = outBlock.GetDropDownChoice(EF.EFFunction.EFGetRectangle(grid, row, col1), 10, new object[] { "code", "code_desc_1_content" });
                if (idx != -1)
                {
                    grid[row, col1] = outBlock.GetColVal(idx, "code");
                    grid[row, col2] = outBlock.GetColVal(idx, "CODE_DESC_1_CONTENT");
                }
                else
                {
                    grid[row, col1] = string.Empty;
                    grid[row, col2] = string.Empty;
                }
            }
            else
                MessageBox.Show("No data!");
        }

        /// <summary>
        /// Runs caller-supplied SQL through ed_dyn_sql unchanged, so any quoting is the caller's
        /// job. The choice list and the reads use the column names code and code_desc_1_content.
        /// </summary>
        public static void dynamic_query(string sqlstring, EF.EFComboBox ComboBox)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock;
            inBlock.SetColName(1, 1, "sql_query");
            inBlock.SetColVal(1, 1, "sql_query", sqlstring);
            outBlock = EI.EITuxedo.CallService("ed_dyn_sql", inBlock);
            if (outBlock != null)
            {
                int idx = outBlock.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, new object[] { "code", "code_desc_1_content" });
                if (idx != -1)
                    ComboBox.Text = outBlock.GetColVal(idx, "code") + "-" + outBlock.GetColVal(idx, "code_desc_1_content");
                else
                    ComboBox.Text = string.Empty;
            }
            else
                MessageBox.Show("No data!");
        }

        /// <summary>
        /// Caller SQL with the split write: code to the combo box, description to the text box.
        /// </summary>
        public static void dynamic_query(string sqlstring, EF.EFComboBox ComboBox, EF.EFTextBox TextBox)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock;
            inBlock.SetColName(1, 1, "sql_query");
            inBlock.SetColVal(1, 1, "sql_query", sqlstring);
            outBlock = EI.EITuxedo.CallService("ed_dyn_sql", inBlock);
            if (outBlock != null)
            {
                int idx = outBlock.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ComboBox), 10, new object[] { "code", "code_desc_1_content" });
                if (idx != -1)
                {
                    ComboBox.Text = outBlock.GetColVal(idx, "code");
                    TextBox.Text = outBlock.GetColVal(idx, "code_desc_1_content");
                }
                else
                {
                    ComboBox.Text = string.Empty;
                    TextBox.Text = string.Empty;
                }
            }
            else
                MessageBox.Show("No data!");
        }

        /// <summary>
        /// Caller SQL with the pick written as "code-description" into one grid cell.
        /// </summary>
        public static void dynamic_query(string sqlstring, EF.EFGrid grid, int row, int col)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock;
            inBlock.SetColName(1, 1, "sql_query");
            inBlock.SetColVal(1, 1, "sql_query", sqlstring);
            outBlock = EI.EITuxedo.CallService("ed_dyn_sql", inBlock);
            if (outBlock != null)
            {
                int idx = outBlock.GetDropDownChoice(EF.EFFunction.EFGetRectangle(grid, row, col), 10, new object[] { "code", "code_desc_1_content" });
                if (idx != -1)
                    grid[row, col] = outBlock.GetColVal(idx, "code") + "-" + outBlock.GetColVal(idx, "code_desc_1_content");
                else
                    grid[row, col] = string.Empty;
            }
            else
                MessageBox.Show("No data!");
        }

        /// <summary>
        /// Caller SQL with code written to col1 and the description to col2 of the same row.
        /// </summary>
        public static void dynamic_query(string sqlstring, EF.EFGrid grid, int row, int col1, int col2)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock;
            inBlock.SetColName(1, 1, "sql_query");
            inBlock.SetColVal(1, 1, "sql_query", sqlstring);
            outBlock = EI.EITuxedo.CallService("ed_dyn_sql", inBlock);
            if (outBlock != null)
            {
                int idx = outBlock.GetDropDownChoice(EF.EFFunction.EFGetRectangle(grid, row, col1), 10, new object[] { "code", "code_desc_1_content" });
                if (idx != -1)
                {
                    grid[row, col1] = outBlock.GetColVal(idx, "code");
                    grid[row, col2] = outBlock.GetColVal(idx, "CODE_DESC_1_CONTENT");
                }
                else
                {
                    grid[row, col1] = string.Empty;
                    grid[row, col2] = string.Empty;
                }
            }
            else
                MessageBox.Show("No data!");
        }

        /// <summary>
        /// Sends the SQL and returns the raw reply, which may be null, and leaves any display to
        /// the caller.
        /// </summary>
        public static EI.EIInfo dynamic_query(string sqlstring)
        {
            EI.EIInfo inBlock = new EI.EIInfo();
            EI.EIInfo outBlock;
            inBlock.SetColName(1, 1, "sql_query");
            inBlock.SetColVal(1, 1, "sql_query", sqlstring);
            outBlock = EI.EITuxedo.CallService("ed_dyn_sql", inBlock);
            return outBlock;
        }

        /// <summary>
        /// Appends every row of the reply's current block to the grid and returns false, leaving
        /// the grid untouched, when the reply is null or has no rows. Afterwards it resets
        /// EFChoiceCount and re-applies style and column widths.
        /// </summary>
        public static bool GetBlockVal(EF.EFGrid _Grid, EI.EIInfo _outBlock)
        {
            if (_outBlock == null)
                return false;
            if (_outBlock.blk_info[_outBlock.blk_now].Row <= 0)
                return false;

            int i, j;
            int[] aryIndex = new int[_Grid.Cols.Count];
            // Maps grid column j to the block's column with the same name, stored at j - 1. A -1
            // marks a grid column that has no match.
            for (j = 1; j < _Grid.EFCols; j++)
            {
                aryIndex[j - 1] = _outBlock.blk_info[_outBlock.blk_now].GetColPosByColName(_Grid.Cols[j].Name);
            }

            // New rows go after the existing ones. With 3 rows already and 2 in the block, EFRows
            // becomes 5, block row 1 lands at grid row 3 and block row 2 at grid row 4.
            int intbegrow = _Grid.EFRows;
            _Grid.EFRows = _Grid.EFRows + _outBlock.blk_info[_outBlock.blk_now].Row;
            // Block rows are read from 1 upward, hence i - 1 in the grid row.
            for (i = 1; i <= _outBlock.blk_info[_outBlock.blk_now].Row; i++)
            {
                for (j = 1; j <= _Grid.EFCols; j++)
                {
                    try
                    {
                        // Columns with no match are skipped, and any error in a single cell is
                        // swallowed so the remaining cells still fill.
                        if (aryIndex[j - 1] != -1)
                            _Grid[i - 1 + intbegrow, j] = _outBlock.GetColVal(i, aryIndex[j - 1]);
                    }
                    catch { }
                }
            }
            // Runs only after all rows are written, so styling and auto-sizing see the final
            // contents.
            _Grid.EFChoiceCount = 0;
            _Grid.SetGridStyle();
            _Grid.AutoSizeCols();
            return true;
        }
    }
}
