/*
 * Maintains the rows of a grid keyed by product code and account title code, for the company code
 * and account group picked in the two drop-down boxes at the top. Button-bar events drive a
 * pre/do/cancel cycle: F2 queries, F3 appends a row, F4 edits, and F5 deletes. Each save handler
 * sends the grid block plus a second block holding company code and group to a service
 * (fiss15_ins, fiss15_upd, fiss15_del), then reloads through query_total on success.
 * ef_args.buttonStatusHold is set false on success or cancel and true when an action does not
 * complete. Cell buttons fill the product, account-title and code-type cells from lookups.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;
using System.Data.OleDb;
namespace FI
{
	public class FormFISS15 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGrid efGrid1;
		/// <summary>
		/// Flag from the last insert or update reply; 0 means the service succeeded.
		/// </summary>
		private int info_flag;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;

		/// <summary>
		/// Default company code and name, read once in the Load handler; c_company_code is passed
		/// to the company lookup.
		/// </summary>
		private string c_company_code;
		private string c_company_cname;
        private string c_formuserid;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormFISS15()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efGrid1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.ForeColor = System.Drawing.Color.DarkRed;
			this.efGroupBox1.Location = new System.Drawing.Point(16, 152);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(992, 496);
			this.efGroupBox1.TabIndex = 5;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "抛帐规则信息区";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "15,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy"+
				"stem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_opti"+
				"on\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Cente"+
				"rCenter;ImageAlign:CenterCenter;}\t2{Width:117;Name:\"prod_code\";Caption:\"品名\";Data"+
				"Type:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ComboList"+
				":\"|...\";}\t3{Name:\"prod_code_1\";Visible:False;}\t4{Width:163;Name:\"prod_cname\";"+
				"Caption:\"品名说明\";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:Ce"+
				"nterCenter;}\t5{Width:121;Name:\"account_title_code\";Caption:\"会计科目代码\";DataType"+
				":System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ComboList:\"."+
				"..\";}\t6{Width:143;Name:\"account_title_cname\";Caption:\"会计科目中文名\";DataType:Sys"+
				"tem.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7{Name:\"id_code_ty"+
				"pe\";Caption:\"户号类型\";TextAlignFixed:CenterCenter;ComboList:\"...\";}\t8{Name:\"id_co" +
				"de_type_desc\";Caption:\"户号类型描述\";TextAlignFixed:CenterCenter;}\t9{Name:\"re_code_"+
				"type\";Caption:\"参号类型\";TextAlignFixed:CenterCenter;ComboList:\"...\";}\t10{Name:\"re_"+
				"code_type_desc\";Caption:\"参号类型描述\";TextAlignFixed:CenterCenter;}\t11{Name:\"re_cod"+
				"e\";Caption:\"参号\";TextAlignFixed:CenterCenter;}\t12{Name:\"RE_CODE_DESC\";Caption:\"参"+
				"号描述\";TextAlignFixed:CenterCenter;}\t13{Width:116;Name:\"rec_revise_time\";Caption:\""+
				"最后更新时间\";Visible:False;AllowEditing:False;DataType:System.String;TextAlign:Lef"+
				"tCenter;TextAlignFixed:CenterCenter;}\t14{Width:130;Name:\"rec_revisor_cname\";Captio"+
				"n:\"最后更新人\";Visible:False;AllowEditing:False;DataType:System.String;TextAlign:Le"+
				"ftCenter;TextAlignFixed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 15;
			this.efGrid1.EFRows = 1;
			this.efGrid1.EFUserCols = 14;
			this.efGrid1.EFUserRows = 0;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 1;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(976, 464);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bot"+
				"h;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Ma"+
				"genta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:B"+
				"eige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGr"+
				"andTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;F"+
				"oreColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal"+
				"2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDar"+
				"k;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubto"+
				"tal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox2.Controls.Add(this.ef_company_cname);
			this.efGroupBox2.Controls.Add(this.ef_account_group);
			this.efGroupBox2.Controls.Add(this.ef_company_code);
			this.efGroupBox2.Controls.Add(this.efLabel2);
			this.efGroupBox2.Controls.Add(this.efLabel1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(16, 48);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(992, 104);
			this.efGroupBox2.TabIndex = 13;
			this.efGroupBox2.Text = "查询条件：";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(192, 72);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(184, 21);
			this.ef_account_group_cname.TabIndex = 12;
			this.ef_account_group_cname.Text = "";
			// 
			// ef_company_cname
			// 
			this.ef_company_cname.EFEname = null;
			this.ef_company_cname.EFLeaveExpression = ".*";
			this.ef_company_cname.EFLen = 32767;
			this.ef_company_cname.Location = new System.Drawing.Point(192, 40);
			this.ef_company_cname.Name = "ef_company_cname";
			this.ef_company_cname.ReadOnly = true;
			this.ef_company_cname.Size = new System.Drawing.Size(184, 21);
			this.ef_company_cname.TabIndex = 11;
			this.ef_company_cname.Text = "";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.Location = new System.Drawing.Point(72, 72);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(121, 20);
			this.ef_account_group.TabIndex = 10;
			this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(72, 40);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(121, 20);
			this.ef_company_code.TabIndex = 9;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(32, 80);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.TabIndex = 8;
			this.efLabel2.Text = "组别：";
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(32, 48);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.TabIndex = 6;
			this.efLabel1.Text = "账套：";
			// 
			// FormFISS15
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS15";
			this.Text = "人工结齐单抛帐维护";
			this.Load += new System.EventHandler(this.FormFISS15_Load);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_DO_F4);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_CANCEL_DO_F4);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_CANCEL_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_CANCEL_DO_F5);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_PRE_DO_F5);
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_DO_F5);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS15_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
        #region 窗体加载

		/// <summary>
		/// Reads the user's default company from Class_ini. A code that is empty after trimming
		/// only sets a message naming the user id; the form still opens.
		/// </summary>
		private void FormFISS15_Load(object sender, System.EventArgs e)
		{
			c_company_code = Class_ini.帐套代码(); //帐套号默认取值
			c_company_cname = Class_ini.帐套名称();
			c_formuserid = EF.EF_Args.formUserId;
			if (c_company_code.Trim().Equals("") || c_company_code.Trim().Equals(""))
				EFMsgInfo = "该工号[" + EF.EF_Args.formUserId + "]还没有对应的帐套";
		}
		#endregion 
		
		#region 查询按钮
		/// <summary>
		/// Both selections must be non-blank before the query runs; otherwise only a prompt is
		/// shown.
		/// </summary>
		private void FormFISS15_EF_DO_F2(object sender, EF.EF_Args e)
		{
			if (ef_company_code.Text.ToString().Trim() == "")
				EFMsgInfo = "请选择账套！";
			else if (ef_account_group.Text.ToString().Trim() == "")
				EFMsgInfo = "请选择组别！";
			else
				query_total();
		}
		#endregion

		#region 新增按钮
		/// <summary>
		/// Appends one row at the bottom and pre-ticks its selection cell, so efGrid1_Check
		/// validates the new row on save.
		/// </summary>
		private void FormFISS15_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;
			efGrid1.EFRows = efGrid1.EFRows + 1;
			efGrid1[efGrid1.EFRows - 1, "check_option"] = true;
		}

		private void FormFISS15_EF_DO_F3(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo = "";
			if (ef_company_code.Text.ToString().Trim() == "")
				EFMsgInfo = "请选择账套！";
			else if (ef_account_group.Text.ToString().Trim() == "")
				EFMsgInfo = "请选择组别！";
			else
			{
				if (efGrid1.EFChoiceCount == 0)
					EFMsgInfo = "操作前请先选择记录！";
				else
				{
					// Validation failure leaves its own message from efGrid1_Check and falls
					// through to hold the button state.
					if (this.efGrid1_Check() == 0)
					{
						EIInfo inInfo = new EI.EIInfo();
						inInfo.SetBlockVal(efGrid1);
						int idx = 1;
						// The request carries two blocks: block 0 is the grid content, and the new
						// block holds a single row with the company code and group that apply to
						// every grid row.
						inInfo.AddNewBlock();
						inInfo.SetColName(idx++,"company_code");
						inInfo.SetColName(idx++,"account_group");
						inInfo.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
						inInfo.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
						EIInfo outInfo = EITuxedo.CallService("fiss15_ins",inInfo);
						info_flag = outInfo.sys_info.flag;
						if (info_flag == 0)
						{
							query_total();
							EFMsgInfo = "新增成功！";
							ef_args.buttonStatusHold = false;
							efGrid1.AllowEditing = false;
							return;
						}
						EFMsgInfo = outInfo.sys_info.msg;
					}
				}
				// Reached on every failed path inside the selection check (no row chosen,
				// validation error, service error), but not when company or group is blank.
				ef_args.buttonStatusHold = true;
			}
		}

		private void FormFISS15_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			ef_args.buttonStatusHold = false; 
			efGrid1.AllowEditing = false;
			query_total();
		}
		#endregion

		#region 修改按钮
		private void FormFISS15_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			query_total();
			efGrid1.AllowEditing = true;
		}

		/// <summary>
		/// Unlike F3, this handler does not check that company and group are filled; it sends their
		/// current text as is.
		/// </summary>
		private void FormFISS15_EF_DO_F4(object sender, EF.EF_Args e)
		{
			EFMsgInfo = "";
			if (efGrid1.EFChoiceCount == 0)
				EFMsgInfo = "操作前请先选择记录！";
			else
			{
				if (this.efGrid1_Check() == 0)
				{
					EIInfo inInfo = new EI.EIInfo();
					inInfo.SetBlockVal(efGrid1);
					int idx = 1;
					inInfo.AddNewBlock();
					inInfo.SetColName(idx++,"company_code");
					inInfo.SetColName(idx++,"account_group");
					inInfo.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
					inInfo.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
					EIInfo outInfo = EITuxedo.CallService("fiss15_upd",inInfo);
					info_flag = outInfo.sys_info.flag;
					if (info_flag == 0)
					{
						query_total();
						EFMsgInfo = "修改成功！";
						efGrid1.AllowEditing = false;
						ef_args.buttonStatusHold = false;
						return;
					}
					EFMsgInfo = outInfo.sys_info.msg;
				}
			}
			ef_args.buttonStatusHold = true;
		}

		private void FormFISS15_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			// Closes any open cell editor before the grid is reloaded.
			if (efGrid1.Editor != null)
				efGrid1.FinishEditing(true);
			query_total();
			efGrid1.AllowEditing = false; 
			ef_args.buttonStatusHold = false; 
		}
		#endregion

		#region 删除按钮
		private void FormFISS15_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing = true;
		}

		/// <summary>
		/// Rows are not passed through efGrid1_Check before deletion; only a non-zero choice count
		/// is required.
		/// </summary>
		private void FormFISS15_EF_DO_F5(object sender, EF.EF_Args e)
		{
			EFMsgInfo = "";
			if (efGrid1.EFChoiceCount == 0)
				EFMsgInfo = "操作前请先选择记录！";
			else
			{
				EIInfo inInfo = new EI.EIInfo();
				EIInfo outInfo;
				EIInfo.eiinfo_sys sys_infoT = new EIInfo.eiinfo_sys();
				inInfo.SetBlockVal(efGrid1);
				int idx = 1;
				inInfo.AddNewBlock();
				inInfo.SetColName(idx++,"company_code");
				inInfo.SetColName(idx++,"account_group");
				inInfo.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
				inInfo.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
				outInfo = EITuxedo.CallService("fiss15_del",inInfo);
				if (outInfo.sys_info.flag == 0)
				{
					query_total();
					EFMsgInfo = "删除成功！";
					efGrid1.AllowEditing = false;
					ef_args.buttonStatusHold = false;
					return;
				}
				EFMsgInfo = outInfo.sys_info.msg;
			}
			ef_args.buttonStatusHold = true;
		}

		private void FormFISS15_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			if (efGrid1.Editor != null)
				efGrid1.FinishEditing(true);
			query_total();
			efGrid1.AllowEditing = false; 
			ef_args.buttonStatusHold = false; 
		}
		#endregion 
		#region 网格下拉菜单加载
		/// <summary>
		/// Dispatches on the clicked column's name; only the product column is handled here, and
		/// the other lookup columns go to Class_ini.
		/// </summary>
		private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (efGrid1.Cols[e.Col].Name == "prod_code")
			{
				EI.EIInfo inInfo = new EIInfo();
				if (ef_company_code.Text.ToString().Trim().Equals(""))
				{
					EFMsgInfo = "请先选择帐套！";
					ef_company_code.Focus();
					return;
				}
				if (ef_account_group.Text.ToString().Trim().Equals(""))
				{
					EFMsgInfo = "请先选择组别！";
					ef_account_group.Focus();
					return;
				}
				EIInfo outInfo;
				// The product list is a union of two sources. The first is code-table entries of
				// class QM02 whose first character is a digit. The second is distinct products
				// already stored for this company and group whose second character is not blank.
				// The result is sorted by product code.
				string sql_prod_code = "select code as prod_code,code_desc_1_content as prod_cname from tep0002 ";
				string sql_prod_code_1 = "where code_class = 'QM02' ";
				string sql_prod_code_2 = "and substr(code,1,1)  between '0' and '9' union ";
				string sql_prod_code_3 = "select distinct prod_code,prod_cname from tfiss09 ";
				// Single quotes are doubled, so a value such as O'X is embedded as 'O''X'.
				string sql_prod_code_4 = "where company_code =  '" + ef_company_code.Text.ToString().Trim().Replace("'", "''") + "' ";
				string sql_prod_code_5 = "and account_group =  '" + ef_account_group.Text.ToString().Trim().Replace("'", "''") + "' ";
				string sql_prod_code_6 = "and trim(substr(prod_code,2,1)) is not null  order by prod_code";
				string sql_prod;
				int iprod;
				sql_prod = sql_prod_code + sql_prod_code_1 + sql_prod_code_2 + sql_prod_code_3 + sql_prod_code_4 + sql_prod_code_5 + sql_prod_code_6;
				inInfo.SetColName(1,1, "sql_query");
				inInfo.SetColVal(1,1, "sql_query", sql_prod);
				outInfo = EITuxedo.CallService("ed_dyn_sql",inInfo);
				if (outInfo.blk_info[0].Row > 0)
				{
					iprod = outInfo.GetDropDownChoice(EF.EFFunction.EFGetRectangle(efGrid1, e.Row, e.Col), 10, new Object[2] { "PROD_CODE", "PROD_CNAME" });
					// -1 means nothing was picked, and both cells are then cleared.
					if (iprod != -1)
					{
						efGrid1[e.Row, "prod_code"] = outInfo.GetColVal(iprod, "prod_code");
						efGrid1[e.Row, "prod_cname"] = outInfo.GetColVal(iprod, "prod_cname");
					}
					else
					{
						efGrid1[e.Row, "prod_code"] =  "";
						efGrid1[e.Row, "prod_cname"] = "";
					}
				}
				else
				{
					efGrid1[e.Row, "prod_code"] =  ""; 
					efGrid1[e.Row, "prod_cname"] = "";
					EFMsgInfo = "没有找到产品品种信息！";
				}
			}
			// Each helper receives the grid and row and fills that row's cells itself.
			if (efGrid1.Cols[e.Col].Name == "account_title_code")	Class_ini.会计科目( ef_company_code.Text,ef_account_group.Text,efGrid1 ,e.Row);
			if (efGrid1.Cols[e.Col].Name == "id_code_type")	Class_ini.户号类型( ef_company_code.Text,efGrid1 ,e.Row);
			if (efGrid1.Cols[e.Col].Name == "re_code_type")	Class_ini.参号类型( ef_company_code.Text,efGrid1 ,e.Row);
		}
		#endregion

		#region 动态sql
		/// <summary>
		/// Sends arbitrary SQL text to ed_dyn_sql, using the same one-cell request shape as the
		/// product lookup.
		/// </summary>
		public static EIInfo ExecQuery(string s_sql)
		{
			EIInfo inInfo = new EI.EIInfo();
			inInfo.SetColName(1,1,  "sql_query");
			inInfo.SetColVal(1,1, "sql_query", s_sql);
			return EITuxedo.CallService("ed_dyn_sql",inInfo);
		}
		#endregion 
		
		#region 查询公用函数
		/// <summary>
		/// Used after every save and cancel. It does not check that company and group are chosen,
		/// so blank values go to fiss15_inq as they are.
		/// </summary>
		private void query_total()
		{	
			EFMsgInfo = "";
			if (efGrid1.Editor != null)
			    	efGrid1.FinishEditing(true);
			EIInfo inInfo = new EI.EIInfo();
			EIInfo outInfo;
			int idx = 1;
			// Only one block is sent here, with no grid content, unlike the save services.
			inInfo.SetColName(idx++, "company_code");
			inInfo.SetColName(idx++, "account_group");
			inInfo.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
			inInfo.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
			outInfo = EITuxedo.CallService("fiss15_inq",inInfo);
			// Clears the user rows before loading, so an empty result leaves an empty grid rather
			// than stale rows.
			efGrid1.EFUserRows = 0; 
			if (outInfo.blk_info[0].Row > 0)
			{
				outInfo.GetBlockVal(efGrid1);
				efGrid1.AutoSizeCols();
				EFMsgInfo = "查询到" + outInfo.blk_info[0].row + "条记录!";
				efGrid1.AllowEditing = false;
			}
			else
				EFMsgInfo = "没有查询到记录！sqlcode=" + outInfo.sys_info.sqlcode;
		}
		#endregion

		
		#region 数据录入和修改时验证
		/// <summary>
		/// Scans data rows from 1, since row 0 is the header. A null selection cell is written back
		/// as false. The scan stops at the first ticked row with a blank product or account title
		/// code and returns 1; otherwise it returns 0. Example: if ticked row 3 has an empty
		/// product, the message names row 3 and 1 is returned.
		/// </summary>
		private int efGrid1_Check()
		{
			int flag = 0;
			for (int i = 1;i<efGrid1.Rows.Count;i++)
			{
				if (efGrid1[i,"check_option"] == null)	efGrid1[i,"check_option"] = false;  
				if ((bool)efGrid1[i,"check_option"])
				{
					if (Convert.ToString(efGrid1[i,"prod_code"]).Trim() == "")
					{
						EFMsgInfo = "第"+i.ToString()+"行，品名不为空";
						flag = 1;
						break;
					}
					if (Convert.ToString(efGrid1[i,"account_title_code"]).Trim() == "")
					{
						EFMsgInfo = "第"+i.ToString()+"行，会计科目代码不为空";
						flag = 1;
						break;
					}
				}
			}
			if (flag==0)
				return 0;
			else
				return 1;
		}
		#endregion 

		#region Right_key

		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Sets these Tag values before Class_ini.clear runs on the whole query group box.
			ef_company_code.Tag = "1";  //公司
			ef_company_cname.Tag = "1"; //公司名称 
			Class_ini.clear(efGroupBox2);
			// The group list depends on the company, so a company must be chosen first.
			if (ef_company_code.Text.ToString().Trim().Length == 0)
			{
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			Class_ini.组别( ef_company_code.Text, c_formuserid, ef_account_group, ef_account_group_cname);//可操作组别
		}
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The mirror of the group handler: it sets the group fields' Tags to "0" before
			// clearing, then loads the companies this user may operate on.
			ef_account_group.Tag = "0";  //组别
			ef_account_group_cname.Tag = "0"; //组别名称
			Class_ini.clear(efGroupBox2);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,ef_company_code,  ef_company_cname);
		}
		#endregion

	};
}
