/*
 * Maintains a rule table for one company and group. The user picks both in the two drop-downs,
 * then reads and edits the matching rows in the grid through the remote services fiss13_inq,
 * fiss13_ins, fiss13_upd and fiss13_del. Load stores the login company code and name and the user
 * id for the lookups. The F3, F4 and F5 pre-handlers turn on grid editing. Their do-handlers send
 * the grid, plus a second block holding company and group, and on success reload through
 * query_total and release buttonStatusHold. On failure the hold stays set, so the user stays in
 * the same mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;

namespace FI
{
	public class FormFISS13 : EFForm
	{
		/// <summary>
		/// Flag from the last insert or update service call; zero means success.
		/// </summary>
		private int info_flag;

		#region  加载界面控件声明 
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
        private IContainer components = null;
        #endregion 加载界面控件声明
		private EF.EFComboBox ef_company_code;
		private EF.EFComboBox ef_account_group;
		private EFGroupBox efGroupBox1;
		private EFGroupBox efGroupBox2;
		private EFGrid efGrid1;
		private EFTextBox ef_company_cname;
		private EFTextBox ef_account_group_cname;
		#region 初始变量定义
		String c_company_code;
		String c_company_cname;
		String c_formuserid;
		#endregion

		
		public FormFISS13()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.efLabel1 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_company_cname = new EF.EFTextBox();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(32, 48);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.TabIndex = 6;
			this.efLabel1.Text = "账套：";
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(32, 80);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.TabIndex = 8;
			this.efLabel2.Text = "组别：";
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(72, 40);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(121, 20);
			this.ef_company_code.TabIndex = 9;
			this.ef_company_code.EFDropDownEvent += new EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.Location = new System.Drawing.Point(72, 72);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(121, 20);
			this.ef_account_group.TabIndex = 10;
			this.ef_account_group.EFDropDownEvent += new EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_company_cname);
			this.efGroupBox1.Controls.Add(this.ef_account_group);
			this.efGroupBox1.Controls.Add(this.ef_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(16, 48);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(992, 104);
			this.efGroupBox1.TabIndex = 11;
			this.efGroupBox1.Text = "查询条件：";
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
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(16, 152);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(992, 504);
			this.efGroupBox2.TabIndex = 12;
			this.efGroupBox2.Text = "多记录区：";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "21,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy" +
				"stem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_opti" +
				"on\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Ce" +
				"nterCenter;ImageAlign:CenterCenter;}\t2{Width:87;Name:\"product_code\";Caption:\"产副" +
				"品代码\";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter" +
				";ComboList:\"|...\";}\t3{Name:\"product_code_1\";Visible:False;}\t4{Name:\"product_c" +
				"ode_cname\";Caption:\"产副品代码名称\";DataType:System.String;TextAlign:LeftCenter;Tex" +
				"tAlignFixed:CenterCenter;}\t5{Width:84;Name:\"account_title_code\";Caption:\"会计科目" +
				"代码\";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;C" +
				"omboList:\"...\";}\t6{Width:141;Name:\"account_title_cname\";Caption:\"会计科目中文名" +
				"称\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7{" +
				"Name:\"id_code_type\";Caption:\"户号类型\";TextAlign:LeftCenter;TextAlignFixed:Cente" +
				"rCenter;ComboList:\"...\";}\t8{Name:\"id_code_type_desc\";Caption:\"户号类型描述\";Text" +
				"AlignFixed:CenterCenter;}\t9{Name:\"re_code_type\";Caption:\"参号类型\";TextAlignFixe" +
				"d:CenterCenter;ComboList:\"...\";}\t10{Name:\"re_code_type_desc\";Caption:\"参号类型描" +
				"述\";TextAlignFixed:CenterCenter;}\t11{Name:\"RE_CODE\";Caption:\"参号\";TextAlignFix" +
				"ed:CenterCenter;}\t12{Name:\"RE_CODE_DESC\";Caption:\"参号描述\";TextAlignFixed:Cente" +
				"rCenter;}\t13{Name:\"CATEGORY_CODE\";Caption:\"报支类别代码\";TextAlignFixed:CenterCe" +
				"nter;ComboList:\"...\";}\t14{Name:\"CATEGORY_CNAME\";Caption:\"报支类别中文名称\";TextA" +
				"lignFixed:CenterCenter;}\t15{Width:135;Name:\"cost_acct_title_code\";Caption:\"成本类" +
				"会计科目代码\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;Imag" +
				"eAlign:CenterCenter;ComboList:\"...\";}\t16{Width:194;Name:\"cost_acct_title_cname" +
				"\";Caption:\"成本类会计科目中文名称\";Visible:False;TextAlign:CenterCenter;TextAlignFix" +
				"ed:CenterCenter;ImageAlign:CenterCenter;}\t17{Name:\"cost_id_code_type\";Caption:\"" +
				"成本类户号类型\";Visible:False;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t1" +
				"8{Name:\"cost_id_code_type_desc\";Caption:\"成本类户号类型描述\";Visible:False;TextAlig" +
				"n:LeftCenter;TextAlignFixed:CenterCenter;}\t19{Name:\"hs_prod_code\";Caption:\"HS代码" +
				"\";Visible:False;TextAlignFixed:CenterCenter;ComboList:\"...\";}\t20{Name:\"hs_prod_c" +
				"name\";Caption:\"HS品名中文名称\";Visible:False;TextAlign:LeftCenter;TextAlignFixed:Ce" +
				"nterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 21;
			this.efGrid1.EFRows = 1;
			this.efGrid1.EFUserCols = 20;
			this.efGrid1.EFUserRows = 0;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 1;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(976, 472);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;" +
				"}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tE" +
				"mptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{B" +
				"ackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:W" +
				"hite;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColo" +
				"r:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColo" +
				"r:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 14;
			this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
			// 
			// FormFISS13
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS13";
			this.Text = "结算抛帐规则维护";
			this.Load += new System.EventHandler(this.FormFISS13_Load);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_DO_F4);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_CANCEL_DO_F4);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_CANCEL_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_CANCEL_DO_F5);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_PRE_DO_F5);
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_DO_F5);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS13_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#region 表单加载

		private void FormFISS13_Load(object sender, System.EventArgs e)
		{
			this.efGrid1.EFAllowMenu  = true;
			this.efGrid1.EFAllowMenuNew  = true;
            // c_company_code is kept apart from the combo box: the product lookup filters on it
            // rather than on the selected company.
            c_company_code = Class_ini.帐套代码();
            c_company_cname = Class_ini.帐套名称();
			c_formuserid=EF_Args.formUserId;

			// A blank company code only raises a message naming the user id; loading still
			// finishes.
			if (c_company_code.Trim().Equals("")|| c_company_code.Trim().Equals(""))
				this.EFMsgInfo="该工号["+EF_Args.formUserId+"]还没有对应的帐套";
		}
		#endregion

		#region 查询
		private void FormFISS13_EF_DO_F2(object sender, EF.EF_Args e)
		{
            
			// Checked in order, so only the first missing selection is reported.
			if (this.ef_company_code.Text.ToString().Trim() == "")
				this.EFMsgInfo= "请选择账套！";
            else if (this.ef_account_group.Text.ToString().Trim() == "")
				this.EFMsgInfo= "请选择组别！";
			else
				query_total();
		}

		#endregion

		#region 新增
		private void FormFISS13_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{	

			this.efGrid1.AllowEditing = true;
			// Appends one row and ticks it, so it counts as chosen for the save. With only the
			// header row (EFRows 1), the new row gets index 1.
			this.efGrid1.EFRows=this.efGrid1.EFRows+1;
			this.efGrid1[this.efGrid1.EFRows-1,"check_option"]=true;
			
		}

		private void FormFISS13_EF_DO_F3(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo="";
			if (this.ef_company_code.Text.ToString().Trim() == "")
				this.EFMsgInfo= "请选择账套！";
            else if (this.ef_account_group.Text.ToString().Trim() == "")
				this.EFMsgInfo= "请选择组别！";
			else
			{
				// Zero chosen rows stops here; a nonzero efGrid1_Check result means a ticked row
				// failed and the message is already set.
				if(this.efGrid1.EFChoiceCount==0)
					this.EFMsgInfo="操作前请先选择记录！";
				else if (efGrid1_Check() == 0)
				{
					EIInfo i_parm = new EIInfo();
					i_parm.SetBlockVal(this.efGrid1);
					EIInfo rtn;
					// Builds a second block after the grid block. Column numbers start at 1, and
					// its row 1 carries the selected company and group to the service.
					int i=1;
					i_parm.AddNewBlock();
					i_parm.SetColName(i++,"company_code");
					i_parm.SetColName(i++,"account_group");
				
					i_parm.SetColVal(1,"company_code",this.ef_company_code.Text.ToString().Trim());
					i_parm.SetColVal(1,"account_group",this.ef_account_group.Text.ToString().Trim());
					rtn=EITuxedo.CallService("fiss13_ins",i_parm);
					info_flag=rtn.sys_info.flag;

					// Success reloads the grid and clears the hold. Failure shows the service
					// message and falls through to keep the hold.
					if (info_flag==0)
					{
						query_total();
						this.EFMsgInfo="新增成功！";
						this.ef_args.buttonStatusHold = false;
						return;
					}
					this.EFMsgInfo=rtn.sys_info.msg;
				}
				// Also reached when validation fails, so the form stays in insert mode for
				// correction.
				this.ef_args.buttonStatusHold = true;
			}
		}

		private void FormFISS13_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			this.ef_args.buttonStatusHold=false;
			query_total();
		}
		#endregion

		#region 修改

		private void FormFISS13_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			// Reloads before editing, so edits start from server data and any unsaved added rows
			// are dropped.
			query_total();
			this.efGrid1.AllowEditing = true;
		}

		private void FormFISS13_EF_DO_F4(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo="";
			// Unlike insert, update does not check the company and group combos here; it sends
			// whatever they hold.
			if(this.efGrid1.EFChoiceCount==0)
				this.EFMsgInfo="操作前请先选择记录！";
			else if (efGrid1_Check() == 0)
			{
				EIInfo i_parm = new EIInfo();
				i_parm.SetBlockVal(this.efGrid1);
				EIInfo rtn;
				int i=1;
				i_parm.AddNewBlock();
				i_parm.SetColName(i++,"company_code");
				i_parm.SetColName(i++,"account_group");

				
				i_parm.SetColVal(1,"company_code",this.ef_company_code.Text.ToString().Trim());
				i_parm.SetColVal(1,"account_group",this.ef_account_group.Text.ToString().Trim());

				rtn=EITuxedo.CallService("fiss13_upd",i_parm);
				info_flag=rtn.sys_info.flag;

				if (info_flag==0)
				{
					query_total();
					this.EFMsgInfo="修改成功！";
					this.ef_args.buttonStatusHold = false;
					return;
				}
				this.EFMsgInfo=rtn.sys_info.msg;
			}
			this.ef_args.buttonStatusHold = true;
		}

		private void FormFISS13_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{	
			// Ends any open cell editor before the reload, so an editor is not left open over the
			// refreshed grid.
			if (this.efGrid1.Editor!=null)
				this.efGrid1.FinishEditing(true);
		
			query_total();
			this.ef_args.buttonStatusHold=false;
		}
		#endregion

		#region 删除
		private void FormFISS13_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{

			this.efGrid1.AllowEditing = true;
		}

		private void FormFISS13_EF_DO_F5(object sender, EF.EF_Args e)
		{
			this.EFMsgInfo="";
			if(this.efGrid1.EFChoiceCount==0)
				this.EFMsgInfo="操作前请先选择记录！";
			else
			{
				// Delete needs only a ticked row; it skips the efGrid1_Check field validation.
				EIInfo i_parm = new EIInfo();
				EIInfo rtn;
				EIInfo.eiinfo_sys srt_sys = new EIInfo.eiinfo_sys();
				i_parm.SetBlockVal(this.efGrid1);
				int i=1;
				i_parm.AddNewBlock();
				i_parm.SetColName(i++,"company_code");
				i_parm.SetColName(i++,"account_group");

				i_parm.SetColVal(1,"company_code",this.ef_company_code.Text.ToString().Trim());
				i_parm.SetColVal(1,"account_group",this.ef_account_group.Text.ToString().Trim());
                
				rtn=EITuxedo.CallService("fiss13_del",i_parm);
				// Same outcome rule as insert and update: success reloads and releases the hold,
				// failure keeps it.
				if (rtn.sys_info.flag==0)
				{
					query_total();
					this.EFMsgInfo="删除成功！";
					this.ef_args.buttonStatusHold = false;
					return;
				}
				this.EFMsgInfo=rtn.sys_info.msg;
			}
			this.ef_args.buttonStatusHold = true;
		}

		private void FormFISS13_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			if (this.efGrid1.Editor!=null)
				this.efGrid1.FinishEditing(true);
			query_total();
			this.ef_args.buttonStatusHold=false;
		}
		#endregion
		private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			string  c_year;
			EIInfo efj_inq;
			string  sql;
			
			int i_choice;
			EIInfo ein_inq;
			EIInfo ein_parm;
			string sql_query;
			int ii_choice;
			// Each block is selected by the clicked column's name, and at most one name matches.
			if(this.efGrid1.Cols[e.Col].Name=="product_code")
			{
				// Product codes are limited to the current calendar year. Single quotes are
				// doubled so values stay inside the SQL literals; company O'K becomes 'O''K'.
				c_year=System.DateTime.Now.Year.ToString();
				efj_inq = new EIInfo();
				sql="select product_code,product_code_cname from tacait1 where company_code like  '"+Convert.ToString(c_company_code).Replace("'","''")+"' and account_group like '"+this.ef_account_group.Text.ToString().Trim().Replace("'","''")+"' and year like '"+c_year+"' order by product_code";
				efj_inq=ExecQuery(sql);
				
				if (efj_inq !=null)
				{
					// A result of -1 means nothing was chosen, and both product cells are then
					// cleared.
					i_choice = efj_inq.GetDropDownChoice(EFFunction.EFGetRectangle(this.efGrid1, e.Row, e.Col), 10, new Object[] {"PRODUCT_CODE", "PRODUCT_CODE_CNAME"});				
					if (i_choice!=-1)
					{
						this.efGrid1[e.Row,"product_code"]=efj_inq.GetColVal(i_choice,"product_code");
						this.efGrid1[e.Row,"product_code_cname"]=efj_inq.GetColVal(i_choice,"product_code_cname");
					}
					else
					{
						this.efGrid1[e.Row,"product_code"]="";
						this.efGrid1[e.Row,"product_code_cname"]="";
					}
				}

			}
			// The account title, id code type and re code type lookups all need both combos set.
			// Filling the grid row is left to the Class_ini helper, which gets the grid and row.
			if(this.efGrid1.Cols[e.Col].Name=="account_title_code")
			{
                if (this.ef_company_code.Text.ToString().Trim() == "")
				{
					this.EFMsgInfo="请先选择账套！";
					return;
				}
                if (this.ef_account_group.Text.ToString().Trim() == "")
				{
					this.EFMsgInfo="请先选择组别！";
					return;
				}

                Class_ini.会计科目(this.ef_company_code.Text, this.ef_account_group.Text, efGrid1, e.Row);

			}
			if(this.efGrid1.Cols[e.Col].Name=="id_code_type")
			{
				if (this.ef_company_code.Text.ToString().Trim() == "")
				{
					this.EFMsgInfo="请先选择账套！";
					return;
				}
				if (this.ef_account_group.Text.ToString().Trim() == "")
				{
					this.EFMsgInfo="请先选择组别！";
					return;
				}
                Class_ini.户号类型(this.ef_company_code.Text, efGrid1, e.Row);
			}
			if(this.efGrid1.Cols[e.Col].Name=="re_code_type")
			{
				if (this.ef_company_code.Text.ToString().Trim() == "")
				{
					this.EFMsgInfo="请先选择账套！";
					return;
				}
				if (this.ef_account_group.Text.ToString().Trim() == "")
				{
					this.EFMsgInfo="请先选择组别！";
					return;
				}

				Class_ini.参号类型(this.ef_company_code.Text, efGrid1, e.Row);
			}
			if(this.efGrid1.Cols[e.Col].Name=="CATEGORY_CODE")
			{
				ein_inq = new EIInfo();
				// The category list is fixed to codes starting with CAA80 and goes straight to
				// ed_dyn_sql. The list opens only if at least one row returns.
				sql_query="select category_code,category_cname from tfiap02  where category_code like 'CAA80%'";
				ein_inq.SetColName(1,1,"sql_query");
				ein_inq.SetColVal(1,1,"sql_query",sql_query);
				ein_parm=EITuxedo.CallService("ed_dyn_sql",ein_inq);
				if (ein_parm.blk_info[0].Row>0)
				{
					ii_choice = ein_parm.GetDropDownChoice(EFFunction.EFGetRectangle(this.efGrid1, e.Row, e.Col), 10, new Object[] {"CATEGORY_CODE", "CATEGORY_CNAME"});				
					if (ii_choice!=-1)
					{
						this.efGrid1[e.Row,"CATEGORY_CODE"]=ein_parm.GetColVal(ii_choice,"CATEGORY_CODE");
						this.efGrid1[e.Row,"CATEGORY_CNAME"]=ein_parm.GetColVal(ii_choice,"CATEGORY_CNAME");
					}
					else
					{
						this.efGrid1[e.Row,"CATEGORY_CODE"]="";
						this.efGrid1[e.Row,"CATEGORY_CNAME"]="";
					}
				}
			}
		}

		#region  返回查询字符串s_sql的结果集
		/// <summary>
		/// Wraps raw SQL text as column sql_query in block 1, row 1 for the ed_dyn_sql service; any
		/// escaping is left to the caller.
		/// </summary>
		public static EIInfo ExecQuery(string s_sql)
		{
			EIInfo ein_inq=new EIInfo();
			ein_inq.SetColName(1,1,"sql_query");
			ein_inq.SetColVal(1,1,"sql_query", s_sql);
			return EITuxedo.CallService("ed_dyn_sql",ein_inq);
		}
		#endregion 
		
		#region  根据输入查询条件刷新表单

		/// <summary>
		/// 根据输入查询条件刷新表单
		/// </summary>
		private void query_total()
		{
			this.EFMsgInfo="";

			EIInfo pContext = new EIInfo(); 
			EIInfo rtn_context;
			int i=1;
            pContext.SetColName(i++, "company_code");
            pContext.SetColName(i++, "account_group");
            pContext.SetColVal(1, "company_code", this.ef_company_code.Text.ToString().Trim());
            pContext.SetColVal(1, "account_group", this.ef_account_group.Text.ToString().Trim());

			rtn_context=EITuxedo.CallService ("fiss13_inq",pContext);

			// The row count of the first returned block decides the outcome. With none, the grid
			// shrinks to the header row and the message shows the sqlcode.
			if(rtn_context.blk_info[0].Row>0)
			{
				rtn_context.GetBlockVal(this.efGrid1);
				this.efGrid1.AutoSizeCols();
				this.EFMsgInfo="查询到"+ rtn_context.blk_info[0].row +"条记录!";
			}
			else
			{
				this.efGrid1.EFRows=1;
				this.EFMsgInfo="没有查询到记录！sqlcode=" + rtn_context.sys_info.sqlcode ;
			}
		}
		#endregion

		private int efGrid1_Check()
		{
			int i_flag = 0;
			// Starts at 1 to skip the header row. A null check_option is written back as false so
			// the bool cast below does not fail.
			for (int i=1; i<this.efGrid1.Rows.Count ;i++)
			{
				if (this.efGrid1[i,"check_option"] == null) 
					this.efGrid1[i,"check_option"]=false;
				if ((bool)this.efGrid1[i,"check_option"])
				{		
					// Length is tested untrimmed, so it must be exactly 5 characters: "AB12"
					// fails, "AB123" passes. The first bad ticked row stops the loop, and the
					// message gives its grid row index.
					if (Convert.ToString(this.efGrid1[i,"product_code"]).Trim()=="" || Convert.ToString(this.efGrid1[i,"product_code"]).Length!=5)
					{
						this.EFMsgInfo="第"+i.ToString()+"行，产副品代码不为空，且长度为5位！";
						i_flag=1;
						break;
					}
					if (Convert.ToString(this.efGrid1[i,"account_title_code"]).Trim()=="")
					{
						this.EFMsgInfo="第"+i.ToString()+"行，会计科目代码不为空";
						i_flag=1;
						break;
					}
				}//if check_option
			}//for
			// Returns 0 when every ticked row passes, 1 otherwise.
			if (i_flag==0)
				return 0;
			else
				return 1;
		}

	 
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// This handler marks the company fields with Tag "1", while the company drop-down
			// marks the group fields with "0", before the same group-box clear.
			this.ef_company_code.Tag="1";
			this.ef_company_cname.Tag="1";
			Class_ini.clear(efGroupBox1);
			if (this.ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择可操作帐套！";
				this.ef_company_code.Focus();
			}
			else
			{
				// Groups are loaded for the selected company and the form's user id, filling both
				// the combo and its name box.
				Class_ini.组别(this.ef_company_code.Text, c_formuserid, this.ef_account_group, this.ef_account_group_cname);
			}
			
		}

		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			this.ef_account_group.Tag="0";
			this.ef_account_group_cname.Tag="0";
			Class_ini.clear(efGroupBox1);
			// Uses the login company code and user id to fill the company combo and name box.
			Class_ini.可操作帐套(c_company_code,EF_Args.formUserId, this.ef_company_code,this.ef_company_cname);
		}




	}
}
