/*
 * Windows Forms screen that lists, adds, edits and deletes operator permission rows in a grid.
 * Each row holds a group code, a settle group code, an operator code and an authority level, and
 * every grid change is sent to a Tuxedo service through EITuxedo. F2 and every successful or
 * cancelled action call query_total, which reloads the grid from "fiss19_inq" and turns the stored
 * authority code into a readable label. The PRE handlers only unlock the grid, or for F3 append a
 * row. The DO handlers check that rows are chosen, convert labels back to "0"/"1", send the grid
 * to "fiss19_ins", "fiss19_upd" or "fiss19_del", and set buttonStatusHold to true on each failure
 * path and false on success.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EI;


namespace FI
{
    /// <summary>
    /// FormFISS19 员工权限分配
    /// </summary>
    public class FormFISS19 : EF.EFForm
    {
        private EF.EFGroupBox efGroupBox1;
        private EF.EFLabel efLabel1;
        private EF.EFLabel efLabel2;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFGrid efGrid1;
        private EF.EFTextBox ef_group_cname;
        private EF.EFComboBox ef_group_code;
        private EF.EFTextBox ef_operator_code;
        /// <summary>
        /// Both values are filled on load and, in this class, are read only by the blank-value
        /// warning there.
        /// </summary>
        private string c_company_code;
        private string c_company_cname;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormFISS19()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.ef_group_cname = new EF.EFTextBox();
            this.ef_group_code = new EF.EFComboBox(this.components);
            this.ef_operator_code = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.ef_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_group_code);
            this.efGroupBox1.Controls.Add(this.ef_operator_code);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.DockPadding.Bottom = 2;
            this.efGroupBox1.DockPadding.Left = 2;
            this.efGroupBox1.DockPadding.Right = 2;
            this.efGroupBox1.DockPadding.Top = 22;
            this.efGroupBox1.Location = new System.Drawing.Point(40, 64);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(952, 128);
            this.efGroupBox1.TabIndex = 7;
            this.efGroupBox1.Text = "查询条件：";
            // 
            // ef_group_cname
            // 
            this.ef_group_cname.EFEname = null;
            this.ef_group_cname.EFLeaveExpression = ".*";
            this.ef_group_cname.EFLen = 32767;
            this.ef_group_cname.Location = new System.Drawing.Point(240, 80);
            this.ef_group_cname.Name = "ef_group_cname";
            this.ef_group_cname.ReadOnly = true;
            this.ef_group_cname.Size = new System.Drawing.Size(176, 21);
            this.ef_group_cname.TabIndex = 5;
            this.ef_group_cname.Text = "";
            // 
            // ef_group_code
            // 
            this.ef_group_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ef_group_code.EFCname = "";
            this.ef_group_code.EFDropDown = true;
            this.ef_group_code.Location = new System.Drawing.Point(120, 80);
            this.ef_group_code.MaxLength = 12;
            this.ef_group_code.Name = "ef_group_code";
            this.ef_group_code.Size = new System.Drawing.Size(121, 20);
            this.ef_group_code.TabIndex = 4;
            this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
            // 
            // ef_operator_code
            // 
            this.ef_operator_code.EFEname = null;
            this.ef_operator_code.EFLeaveExpression = ".*";
            this.ef_operator_code.EFLen = 8;
            this.ef_operator_code.Location = new System.Drawing.Point(120, 40);
            this.ef_operator_code.MaxLength = 8;
            this.ef_operator_code.Name = "ef_operator_code";
            this.ef_operator_code.Size = new System.Drawing.Size(120, 21);
            this.ef_operator_code.TabIndex = 3;
            this.ef_operator_code.Text = "";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(80, 48);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.TabIndex = 2;
            this.efLabel2.Text = "工号：";
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(56, 88);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.TabIndex = 1;
            this.efLabel1.Text = "组织机构：";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.DockPadding.Bottom = 2;
            this.efGroupBox2.DockPadding.Left = 2;
            this.efGroupBox2.DockPadding.Right = 2;
            this.efGroupBox2.DockPadding.Top = 22;
            this.efGroupBox2.Location = new System.Drawing.Point(40, 192);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Size = new System.Drawing.Size(952, 456);
            this.efGroupBox2.TabIndex = 8;
            this.efGroupBox2.Text = "数据区：";
            // 
            // efGrid1
            // 
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = "12,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:S" +
                "ystem.Int32;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t1{Width:57;Allo" +
                "wSorting:False;Name:\"check_option\";Caption:\"选择\";AllowDragging:False;DataType:Sy" +
                "stem.Boolean;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ImageAlign:Cente" +
                "rCenter;}\t2{Width:89;Name:\"GROUP_CODE\";Caption:\"组织机构代码\";DataType:System.Strin" +
                "g;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ComboList:\"...\";}\t3{Name:\"G" +
                "ROUP_CODE_1\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4" +
                "{Width:146;Name:\"GROUP_CNAME\";Caption:\"组织机构中文名称\";DataType:System.String;TextA" +
                "lign:CenterCenter;TextAlignFixed:CenterCenter;}\t5{Width:106;Name:\"settle_group_co" +
                "de\";Caption:\"库区机构\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ComboList" +
                ":\"...\";}\t6{Name:\"settle_group_code_1\";Visible:False;}\t7{Width:103;Name:\"settle_g" +
                "roup_cname\";Caption:\"库区机构名称\";TextAlign:CenterCenter;TextAlignFixed:CenterCente" +
                "r;}\t8{Width:86;Name:\"OPERATOR_CODE\";Caption:\"操作员工号\";DataType:System.String;Tex" +
                "tAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Name:\"OPERATOR_CODE_1\";Visibl" +
                "e:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t10{Width:145;Name:\"O" +
                "PERATOR_NAME\";Caption:\"操作员名称\";DataType:System.String;TextAlign:CenterCenter;Te" +
                "xtAlignFixed:CenterCenter;}\t11{Name:\"OPERATOR_AUTHORIT\";Caption:\"操作员权限\";TextA" +
                "lign:CenterCenter;TextAlignFixed:CenterCenter;ComboList:\"0--只可查询|1--可增删改\";}\t";
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 12;
            this.efGrid1.EFRows = 1;
            this.efGrid1.EFUserCols = 11;
            this.efGrid1.EFUserRows = 0;
            this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid1.Location = new System.Drawing.Point(8, 24);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(936, 424);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
                "\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;" +
                "}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\t" +
                "EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTota" +
                "l{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCol" +
                "or:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Back" +
                "Color:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
                "Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{B" +
                "ackColor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid1.TabIndex = 7;
            this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
            // 
            // FormFISS19
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormFISS19";
            this.Text = "员工权限分配";
            this.Load += new System.EventHandler(this.FormFISS19_Load);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_DO_F4);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_CANCEL_DO_F4);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_CANCEL_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_CANCEL_DO_F5);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_PRE_DO_F5);
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_DO_F5);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_DO_F2);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS19_EF_DO_F3);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        //-------------窗体载入时的初始化--------------------------
        private void FormFISS19_Load(object sender, System.EventArgs e)
        {
            c_company_code = Class_ini.帐套代码();
            c_company_cname = Class_ini.帐套名称();
            // A blank value only sets a warning message that includes the user id; loading still
            // finishes and the form stays usable.
            if (c_company_code.Trim().Equals("") || c_company_cname.Trim().Equals(""))
                EFMsgInfo = "该工号[" + EF.EF_Args.formUserId + "]还没有对应的帐套";
            
        }
        private void FormFISS19_EF_DO_F2(object sender, EF.EF_Args e)
        {
            query_total();
        }
        private void FormFISS19_EF_PRE_DO_F3(object sender, EF.EF_Args e)
        {      
            efGrid1.AllowEditing = true;
            // Grows the grid by one row and pre-checks it, so the new row counts toward
            // EFChoiceCount and is seen by the loops in the F3 handler. For example, a grid
            // holding only its header (EFRows 1) becomes EFRows 2, and row 1 is checked.
            efGrid1.EFRows = efGrid1.EFRows + 1;
            efGrid1[efGrid1.EFRows - 1, "check_option"] = true;
        }
        private void FormFISS19_EF_DO_F3(object sender, EF.EF_Args e)
        {
            //处理过程
            EFMsgInfo = "";
            // Nothing is sent unless at least one row is checked.
            if (efGrid1.EFChoiceCount == 0)
            {
                EFMsgInfo = "操作前请先选择记录！";
                ef_args.buttonStatusHold = true;
                return;
            }
            // Validation runs before any cell is rewritten, so a failed check leaves the authority
            // labels as the user saw them.
            if (efGrid1_Check() == 1)
            {
                ef_args.buttonStatusHold = true;
                return;
            }
            EIInfo ei_kc18_view = new EIInfo();
            // Row 0 is the header, so data rows start at 1. A null check cell is set to false so
            // the bool cast below cannot fail. On checked rows, the label "1--可增删改" or a bare "1"
            // becomes "1", and any other value becomes "0".
            for (int i = 1; i < efGrid1.Rows.Count; i++)
            {
                if (efGrid1[i, "check_option"] == null)
                    efGrid1[i, "check_option"] = false;
                if ((bool)efGrid1[i, "check_option"] == true)
                {
                    if (Convert.ToString(efGrid1[i, "OPERATOR_AUTHORIT"]).Trim() == "1--可增删改" || Convert.ToString(efGrid1[i, "OPERATOR_AUTHORIT"]).Trim() == "1")
                        efGrid1[i, "OPERATOR_AUTHORIT"] = "1";
                    else
                        efGrid1[i, "OPERATOR_AUTHORIT"] = "0";
                }
            }
            ei_kc18_view.SetBlockVal(efGrid1);
            EIInfo ei_rtn = EITuxedo.CallService("fiss19_ins", ei_kc18_view);
            if (ei_rtn.sys_info.flag == 0)
            {
                // query_total clears EFMsgInfo and writes its own row-count message, so the
                // success text must be set after it.
                query_total();
                EFMsgInfo = "新增成功！";
            } 
            else
            {
                EFMsgInfo = ei_rtn.sys_info.msg;
                ef_args.buttonStatusHold = true;
                return;
            }
            ef_args.buttonStatusHold = false;
            efGrid1.AllowEditing = false;
        }

        private void FormFISS19_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
        {
            ef_args.buttonStatusHold = false;
            efGrid1.AllowEditing = false;
            // Requerying discards the row appended by the F3 PRE handler, along with any unsaved
            // edits.
            query_total();
        }
		private void FormFISS19_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;
		}

		private void FormFISS19_EF_DO_F4(object sender, EF.EF_Args e)
		{
			//处理过程
			EFMsgInfo = "";
			if (efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;				
			}
            if (efGrid1_Check() == 1)
            {
                ef_args.buttonStatusHold = true;
                return;
            }
			EIInfo ei_kc18_view = new EIInfo();
			 // Same null handling and label-to-code mapping as the add path, so fiss19_upd
			 // receives only "0" or "1" for checked rows.
			 for (int i = 1; i < efGrid1.Rows.Count; i++)
            {
                if (efGrid1[i, "check_option"] == null)
                    efGrid1[i, "check_option"] = false;
                if ((bool)efGrid1[i, "check_option"] == true)
                {
                    if (Convert.ToString(efGrid1[i, "OPERATOR_AUTHORIT"]).Trim() == "1--可增删改" || Convert.ToString(efGrid1[i, "OPERATOR_AUTHORIT"]).Trim() == "1")
                        efGrid1[i, "OPERATOR_AUTHORIT"] = "1";
                    else
                        efGrid1[i, "OPERATOR_AUTHORIT"] = "0";
                }
            }
			ei_kc18_view.SetBlockVal(efGrid1);
			// Only a zero flag counts as success; otherwise the service's own message is shown and
			// the grid stays editable.
			EIInfo ei_rtn = EITuxedo.CallService("fiss19_upd", ei_kc18_view);
			if (ei_rtn.sys_info.flag == 0)
			{
				query_total();
				EFMsgInfo = "修改成功！";
			} 
			else
			{
				EFMsgInfo = ei_rtn.sys_info.msg;
				ef_args.buttonStatusHold = true;
				return;
			}
			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold = false;
		}

		private void FormFISS19_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			// Closes any open cell editor before the grid is reloaded.
			if (efGrid1.Editor != null)
				efGrid1.FinishEditing(true);
			query_total();
			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold = false;
		}

		private void FormFISS19_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;
		}

		private void FormFISS19_EF_DO_F5(object sender, EF.EF_Args e)
		{
			//处理过程
			EFMsgInfo = "";
			// Unlike add and update, delete skips efGrid1_Check and the authority conversion. The
			// grid goes to fiss19_del with the authority cells as displayed, which after a query
			// are labels such as "0--只可查询".
			if (efGrid1.EFChoiceCount == 0)
			{
				EFMsgInfo = "操作前请先选择记录！";
				ef_args.buttonStatusHold = true;
				return;				
			}
			EIInfo ei_kc18_view = new EIInfo();
			EIInfo.eiinfo_sys ei_kc18_view_sys = new EIInfo.eiinfo_sys();
			ei_kc18_view.SetBlockVal(efGrid1);
			EIInfo ei_rtn = EITuxedo.CallService("fiss19_del", ei_kc18_view);
			if (ei_rtn.sys_info.flag == 0)
			{
				query_total();
				EFMsgInfo = "删除成功！";
			} 
			else
			{
				EFMsgInfo = ei_rtn.sys_info.msg;
				ef_args.buttonStatusHold = true;
				return;
			}			
			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold = false;
		}

		private void FormFISS19_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			if (efGrid1.Editor != null)
				efGrid1.FinishEditing(true);
			query_total();
			efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold = false;
		}
        private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
        {
            // Passes the combo, the read-only name box beside it and the value class "SU18" to
            // Class_ini, and this runs each time the list drops down.
            Class_ini.读取值集信息(ef_group_code, ef_group_cname, "SU18");
        }
        /// <summary>
        /// Handles the "..." buttons of the GROUP_CODE and settle_group_code columns. Both branches
        /// build the same list: every "SU18" entry of tep0002 plus a fixed "FFFF" / "大库" row,
        /// sorted by code. The list is shown under the clicked cell; picking a row writes its code
        /// and name into the row, while returning -1 clears both cells.
        /// </summary>
        private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //机构
            if (efGrid1.Cols[e.Col].Name == "GROUP_CODE")
            {
                EIInfo ei_sql = new EIInfo();
                string s_sql_1 = "select code,code_desc_1_content from tep0002 where code_class ='SU18' union ";
                string s_sql_2 = "select to_char('FFFF') as code,to_char('大库') as  code_desc_1_content from dual order by code";
                string s_sql = s_sql_1 + s_sql_2;
                // The dynamic SQL service takes the statement as column "sql_query" in row 1.
                ei_sql.SetColName(1, 1, "sql_query");
                ei_sql.SetColVal(1, 1, "sql_query", s_sql);
                EIInfo ei_sql_rtn = EITuxedo.CallService("ed_dyn_sql", ei_sql);
                int index = ei_sql_rtn.GetDropDownChoice(EF.EFFunction.EFGetRectangle(efGrid1, e.Row, e.Col), 10, "CODE", "CODE_DESC_1_CONTENT");
                if (index != -1)
                {
                    efGrid1[e.Row, "group_code"] = ei_sql_rtn.GetColVal(index, "code");
                    efGrid1[e.Row, "group_cname"] = ei_sql_rtn.GetColVal(index, "code_desc_1_content");
                }
                else
                {
                    efGrid1[e.Row, "group_code"] = "";
                    efGrid1[e.Row, "group_cname"] = "";
                }
            }
            //库区机构
            if (efGrid1.Cols[e.Col].Name == "settle_group_code")
            {
                EIInfo ei_sql = new EIInfo();
                string s_sql_1 = "select code,code_desc_1_content from tep0002 where code_class ='SU18' union ";
                string s_sql_2 = "select to_char('FFFF') as code,to_char('大库') as  code_desc_1_content from dual order by code";
                string s_sql = s_sql_1 + s_sql_2;
                ei_sql.SetColName(1, 1, "sql_query");
                ei_sql.SetColVal(1, 1, "sql_query", s_sql);
                EIInfo ei_sql_rtn = EITuxedo.CallService("ed_dyn_sql", ei_sql);
                int index = ei_sql_rtn.GetDropDownChoice(EF.EFFunction.EFGetRectangle(efGrid1, e.Row, e.Col), 10, "CODE", "CODE_DESC_1_CONTENT");
                if (index != -1)
                { 
                    efGrid1[e.Row, "settle_group_code"] = ei_sql_rtn.GetColVal(index, "code");
                    efGrid1[e.Row, "settle_group_cname"] = ei_sql_rtn.GetColVal(index, "code_desc_1_content");
                }
                else
                {
                    efGrid1[e.Row, "settle_group_code"] = "";
                    efGrid1[e.Row, "settle_group_cname"] = "";
                }
            }
        }
        /// <summary>
        /// Packs any SQL text into the same single-cell request used by the button handler and
        /// returns the reply of "ed_dyn_sql" unchanged.
        /// </summary>
        public static EIInfo ExecQuery(string s_sql)
        {
            EIInfo ei_inf = new EIInfo();
            ei_inf.SetColName(1, 1, "sql_query");
            ei_inf.SetColVal(1, 1, "sql_query", s_sql);
            return EITuxedo.CallService("ed_dyn_sql", ei_inf);
        }
        /// <summary>
        /// Reloads the grid using the two query fields as filters. Both are trimmed, so blank input
        /// sends an empty filter value.
        /// </summary>
        private void query_total()
        {
            this.EFMsgInfo = "";
            // Commits an open cell editor so a pending edit is not left over the reloaded grid.
            if (efGrid1.Editor != null)
                efGrid1.FinishEditing(true);
            //with主参数外的查询参数
            EIInfo ei_pub_view = new EIInfo();
            ei_pub_view.SetColName(1, 1, "operator_code");
            ei_pub_view.SetColVal(1, "operator_code", ef_operator_code.Text.ToString().Trim());
            ei_pub_view.SetColName(1, 2, "group_code");
            ei_pub_view.SetColVal(1, "group_code", ef_group_code.Text.ToString().Trim());
            EIInfo ei_rtn = EITuxedo.CallService("fiss19_inq", ei_pub_view);
            // When no rows come back, the grid is not reloaded and keeps its previous contents;
            // only the message with the sqlcode changes.
            if (ei_rtn.blk_info[0].Row > 0)
            {
                ei_rtn.GetBlockVal(efGrid1);
                for (int i = 1; i < efGrid1.Rows.Count; i++)
                {

                    // Only a stored "1" shows as "1--可增删改"; every other value, including empty,
                    // shows as "0--只可查询", and the save handlers reverse this mapping.
                    if (Convert.ToString(efGrid1[i, "OPERATOR_AUTHORIT"]).Trim() == "1")
                        efGrid1[i, "OPERATOR_AUTHORIT"] = "1--可增删改";
                    else
                        efGrid1[i, "OPERATOR_AUTHORIT"] = "0--只可查询";
                }
                EFMsgInfo = "查询到" + ei_rtn.blk_info[0].row + "条记录!";
                efGrid1.AllowEditing = false;

            }
            else
                EFMsgInfo = "没有查询到记录！sqlcode=" + ei_rtn.sys_info.sqlcode;
        }
        /// <summary>
        /// Returns 1 at the first checked row that fails and 0 when all pass. It tests group code,
        /// then operator code, then authority, and reports the grid row number. For example, if row
        /// 3 is checked with a blank operator code, the message is "第3行，操作员工号不能为空" and the result
        /// is 1. It also turns null check cells into false, and settle_group_code is not tested.
        /// </summary>
        private int efGrid1_Check()
        {
            int i_chk_flag = 0;
            for (int i = 1; i < efGrid1.Rows.Count; i++)
            {
                if (efGrid1[i, "check_option"] == null)
                    efGrid1[i, "check_option"] = false;
                if ((bool)efGrid1[i, "check_option"] == true)
                {
                    if (Convert.ToString(efGrid1[i, "group_code"]).Trim() == "")
                    {
                        EFMsgInfo = "第" + i.ToString() + "行，组织机构代码不能为空!";
                        i_chk_flag = 1;
                        // Stopping at the first failure keeps that row's message, since a later
                        // failure would overwrite EFMsgInfo.
                        break;
                    }
                    if (Convert.ToString(efGrid1[i, "OPERATOR_CODE"]).Trim() == "")
                    {
                        EFMsgInfo = "第" + i.ToString() + "行，操作员工号不能为空";
                        i_chk_flag = 1;
                        break;
                    }
                    if (Convert.ToString(efGrid1[i, "OPERATOR_AUTHORIT"]).Trim() == "")
                    {
                        EFMsgInfo = "第" + i.ToString() + "行，操作员权限不能为空";
                        i_chk_flag = 1;
                        break;
                    }
                    
                }
            }
            if (i_chk_flag == 0)
                return 0;
            else
                return 1;
        }
		
    }
}
