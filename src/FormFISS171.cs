/*
 * Queries a main-product sales report by month, account set and group, and shows it in one of two
 * grids, chosen by the summary-mode radio buttons. Load caches the user's account set and user id;
 * the two dropdown handlers fill the account set and group combos from helpers scoped to that
 * user. F2 needs an account set, then builds a dynamic SQL query over tfiss11 and adds
 * per-account-set sum rows. F4 instead sends the three criteria to a service chosen by the radio
 * buttons. Both paths show the matching grid and hide the other one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EF;
using EI;

namespace FI
{
	/// <summary>
	/// Summary description for FormFISS171.
	/// </summary>
	public class FormFISS171 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabel efLabel1;
		private EF.EFDateTimePicker ef_stat_mon;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel4;
		private EF.EFGroupBox efGroupBox3;
		private EF.EFGrid efGrid1;
		private EF.EFRadioButton efRadioButton1;
		private EF.EFRadioButton efRadioButton2;
		private EF.EFGrid efGrid2;
		private EF.EFGroupBoxEx efGroupBoxEx1;
		/// <summary>
		/// Filled once in Load; c_formuserid limits the SQL in query_total and the group dropdown
		/// to this operator, and c_company_code scopes the account set dropdown.
		/// </summary>
		string  c_company_code, c_company_cname,c_formuserid;
		private System.ComponentModel.IContainer components = null;

		public FormFISS171()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when called from Dispose(); the base call
			// always runs, including from the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
            this.efRadioButton2 = new EF.EFRadioButton(this.components);
            this.efRadioButton1 = new EF.EFRadioButton(this.components);
            this.ef_account_group_cname = new EF.EFTextBox();
            this.ef_company_cname = new EF.EFTextBox();
            this.ef_account_group = new EF.EFComboBox(this.components);
            this.ef_company_code = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.ef_stat_mon = new EF.EFDateTimePicker();
            this.efLabel1 = new EF.EFLabel();
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.efGrid2 = new EF.EFGrid(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            this.efGroupBoxEx1.SuspendLayout();
            this.efGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGroupBoxEx1);
            this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_company_cname);
            this.efGroupBox1.Controls.Add(this.ef_account_group);
            this.efGroupBox1.Controls.Add(this.ef_company_code);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.ef_stat_mon);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.DockPadding.Bottom = 2;
            this.efGroupBox1.DockPadding.Left = 2;
            this.efGroupBox1.DockPadding.Right = 2;
            this.efGroupBox1.DockPadding.Top = 22;
            this.efGroupBox1.Location = new System.Drawing.Point(32, 32);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(984, 112);
            this.efGroupBox1.TabIndex = 5;
            this.efGroupBox1.Text = "查询条件：";
            // 
            // efGroupBoxEx1
            // 
            this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
            this.efGroupBoxEx1.Location = new System.Drawing.Point(664, 32);
            this.efGroupBoxEx1.Name = "efGroupBoxEx1";
            this.efGroupBoxEx1.Size = new System.Drawing.Size(136, 72);
            this.efGroupBoxEx1.TabIndex = 19;
            this.efGroupBoxEx1.TabStop = false;
            this.efGroupBoxEx1.Text = "汇总方式：";
            // 
            // efRadioButton2
            // 
            this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton2.Location = new System.Drawing.Point(16, 40);
            this.efRadioButton2.Name = "efRadioButton2";
            this.efRadioButton2.TabIndex = 1;
            this.efRadioButton2.Text = "规格";
            // 
            // efRadioButton1
            // 
            this.efRadioButton1.Checked = true;
            this.efRadioButton1.Location = new System.Drawing.Point(16, 16);
            this.efRadioButton1.Name = "efRadioButton1";
            this.efRadioButton1.TabIndex = 0;
            this.efRadioButton1.TabStop = true;
            this.efRadioButton1.Text = "品名+牌号";
            // 
            // ef_account_group_cname
            // 
            this.ef_account_group_cname.EFEname = null;
            this.ef_account_group_cname.EFLeaveExpression = ".*";
            this.ef_account_group_cname.EFLen = 32767;
            this.ef_account_group_cname.Location = new System.Drawing.Point(224, 80);
            this.ef_account_group_cname.Name = "ef_account_group_cname";
            this.ef_account_group_cname.ReadOnly = true;
            this.ef_account_group_cname.Size = new System.Drawing.Size(184, 21);
            this.ef_account_group_cname.TabIndex = 18;
            this.ef_account_group_cname.Text = "";
            // 
            // ef_company_cname
            // 
            this.ef_company_cname.EFEname = null;
            this.ef_company_cname.EFLeaveExpression = ".*";
            this.ef_company_cname.EFLen = 32767;
            this.ef_company_cname.Location = new System.Drawing.Point(224, 56);
            this.ef_company_cname.Name = "ef_company_cname";
            this.ef_company_cname.ReadOnly = true;
            this.ef_company_cname.Size = new System.Drawing.Size(184, 21);
            this.ef_company_cname.TabIndex = 17;
            this.ef_company_cname.Text = "";
            // 
            // ef_account_group
            // 
            this.ef_account_group.EFCname = "";
            this.ef_account_group.EFDropDown = true;
            this.ef_account_group.Location = new System.Drawing.Point(104, 80);
            this.ef_account_group.Name = "ef_account_group";
            this.ef_account_group.Size = new System.Drawing.Size(121, 20);
            this.ef_account_group.TabIndex = 16;
            this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
            // 
            // ef_company_code
            // 
            this.ef_company_code.EFCname = "";
            this.ef_company_code.EFDropDown = true;
            this.ef_company_code.Location = new System.Drawing.Point(104, 56);
            this.ef_company_code.Name = "ef_company_code";
            this.ef_company_code.Size = new System.Drawing.Size(120, 20);
            this.ef_company_code.TabIndex = 15;
            this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(64, 88);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.TabIndex = 14;
            this.efLabel3.Text = "组别：";
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(64, 64);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.TabIndex = 13;
            this.efLabel4.Text = "账套：";
            // 
            // ef_stat_mon
            // 
            this.ef_stat_mon.CustomFormat = "yyyyMM";
            this.ef_stat_mon.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_stat_mon.Location = new System.Drawing.Point(104, 32);
            this.ef_stat_mon.Name = "ef_stat_mon";
            this.ef_stat_mon.ShowUpDown = true;
            this.ef_stat_mon.Size = new System.Drawing.Size(120, 21);
            this.ef_stat_mon.TabIndex = 8;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(64, 40);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.TabIndex = 7;
            this.efLabel1.Text = "月份：";
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.efGrid2);
            this.efGroupBox3.Controls.Add(this.efGrid1);
            this.efGroupBox3.DockPadding.Bottom = 2;
            this.efGroupBox3.DockPadding.Left = 2;
            this.efGroupBox3.DockPadding.Right = 2;
            this.efGroupBox3.DockPadding.Top = 22;
            this.efGroupBox3.Location = new System.Drawing.Point(32, 144);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Size = new System.Drawing.Size(984, 520);
            this.efGroupBox3.TabIndex = 9;
            this.efGroupBox3.Text = "主要产品销售收入：";
            // 
            // efGrid2
            // 
            this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid2.ColumnInfo = "16,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy" +
                "stem.Int32;TextAlign:RightCenter;}\t1{Width:46;AllowSorting:False;Name:\"check_opt" +
                "ion\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlign" +
                "Fixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Name:\"company_code\";Caption:\"帐" +
                "套代码\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}" +
                "\t3{Name:\"company_cname\";Caption:\"帐套\";TextAlign:CenterCenter;TextAlignFi" +
                "xed:CenterCenter;}\t4{Name:\"account_group\";Caption:\"组别代码\";Visible:False;T" +
                "extAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t5{Name:\"account_group" +
                "_cname\";Caption:\"组别\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;" +
                "}\t6{Name:\"SPEC\";Caption:\"规格\";TextAlignFixed:CenterCenter;}\t7{Name:\"PROD" +
                "_CODE\";Caption:\"品名代码\";Visible:False;TextAlign:CenterCenter;TextAlignFix" +
                "ed:CenterCenter;}\t8{Name:\"PROD_CNAME\";Caption:\"品名\";Visible:False;TextAlig" +
                "n:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Name:\"ACCOUNT_GROUP_CNAM" +
                "E_ABBR\";Caption:\"牌号\";Visible:False;TextAlignFixed:CenterCenter;}\t10{Name:" +
                "\"CURR_SETTLE_WT\";Caption:\"本月结算量\";DataType:System.Decimal;Format:\"###,##0" +
                ".000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t11{Name:\"CUR" +
                "R_AVG_PRICE\";Caption:\"本月均价\";DataType:System.Decimal;Format:\"###,##0.00\";TextA" +
                "lign:RightCenter;TextAlignFixed:CenterCenter;}\t12{Name:\"CURR_SALE_AMT\";" +
                "Caption:\"本月销售收入\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:Righ" +
                "tCenter;TextAlignFixed:CenterCenter;}\t13{Name:\"TOTA_SETTLE_WT\";Caption:\"累计" +
                "结算量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlign" +
                "Fixed:CenterCenter;}\t14{Name:\"TOTA_AVG_PRICE\";Caption:\"累计均价\";DataType:Sys" +
                "tem.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:Ce" +
                "nterCenter;}\t15{Name:\"TOTA_SALE_AMT\";Caption:\"累计销售收入\";DataType:System.Dec" +
                "imal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;" +
                "}\t";
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = true;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = 16;
            this.efGrid2.EFRows = 1;
            this.efGrid2.EFUserCols = 15;
            this.efGrid2.EFUserRows = 0;
            this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid2.Location = new System.Drawing.Point(9, 21);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 1;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(967, 498);
            this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
                "\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Ma" +
                "genta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackCo" +
                "lor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Bot" +
                "h;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Lave" +
                "nder;ForeColor:Black;}\tSubtotal1{BackColor:ControlDark;ForeColor:White;}\tS" +
                "ubtotal2{BackColor:ControlDark;ForeColor:White;}\tSubtotal3{BackColor:Contro" +
                "lDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:Wh" +
                "ite;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid2.TabIndex = 4;
            // 
            // efGrid1
            // 
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = "15,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy" +
                "stem.Int32;TextAlign:RightCenter;}\t1{Width:46;AllowSorting:False;Name:\"check_opt" +
                "ion\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlign" +
                "Fixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Name:\"company_code\";Caption:\"帐" +
                "套代码\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Name:\"company" +
                "_cname\";Caption:\"帐套\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Name:\"" +
                "account_group\";Caption:\"组别代码\";TextAlign:CenterCenter;TextAlignFixed:Ce" +
                "nterCenter;}\t5{Name:\"account_group_cname\";Caption:\"组别\";TextAlign:CenterCenter;T" +
                "extAlignFixed:CenterCenter;}\t6{Name:\"PROD_CODE\";Caption:\"品名代码\";TextAlign:Cen" +
                "terCenter;TextAlignFixed:CenterCenter;}\t7{Name:\"PROD_CNAME\";Caption:\"品名\";TextAlign:" +
                "CenterCenter;TextAlignFixed:CenterCenter;}\t8{Name:\"ACCOUNT_GROUP_CNAME_ABBR\";Cap" +
                "tion:\"牌号\";TextAlignFixed:CenterCenter;}\t9{Name:\"CURR_SETTLE_WT\";Caption:\"本月结" +
                "算量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;Text" +
                "AlignFixed:CenterCenter;}\t10{Name:\"CURR_AVG_PRICE\";Caption:\"本月均价\";DataType:S" +
                "ystem.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:Ce" +
                "nterCenter;}\t11{Name:\"CURR_SALE_AMT\";Caption:\"本月销售收入\";DataType:System.D" +
                "ecimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;" +
                "}\t12{Name:\"TOTA_SETTLE_WT\";Caption:\"累计结算量\";DataType:System.Decimal;Format:\"##" +
                "#,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t13{Name:\"TOTA_" +
                "AVG_PRICE\";Caption:\"累计均价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:" +
                "RightCenter;TextAlignFixed:CenterCenter;}\t14{Name:\"TOTA_SALE_AMT\";Caption:\"累计" +
                "销售收入\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed" +
                ":CenterCenter;}\t";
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
            this.efGrid1.Location = new System.Drawing.Point(8, 21);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 1;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(967, 498);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
                "\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Ma" +
                "genta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackCo" +
                "lor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Bot" +
                "h;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Lave" +
                "nder;ForeColor:Black;}\tSubtotal1{BackColor:ControlDark;ForeColor:White;}\tS" +
                "ubtotal2{BackColor:ControlDark;ForeColor:White;}\tSubtotal3{BackColor:Contro" +
                "lDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:Wh" +
                "ite;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid1.TabIndex = 3;
            // 
            // FormFISS171
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox3);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormFISS171";
            this.Text = "主要产品销售表-辅表";
            this.Load += new System.EventHandler(this.FormFISS171_Load);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS171_EF_DO_F4);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS171_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS171_EF_CANCEL_DO_F4);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS171_EF_DO_F2);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox3, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBoxEx1.ResumeLayout(false);
            this.efGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region 自定义函数

		private void FormFISS171_Load(object sender, System.EventArgs e)
		{
			c_company_code = Class_ini.帐套代码();
			c_company_cname=Class_ini.帐套名称();
			c_formuserid = EF.EF_Args.formUserId;
			// If no account set is set up for this user, only a message is shown; the form stays
			// usable.
			if(c_company_code.Trim().Equals("") || c_company_code.Trim().Equals(""))
			{
				this.EFMsgInfo="该工号["+EF.EF_Args.formUserId.ToString()+"]还没有对应的帐套";
			}
		}
		private void FormFISS171_EF_DO_F2(object sender, EF.EF_Args e)
		{
		
			// F2 requires an account set, because query_total filters company_code with a prefix
			// LIKE.
			if(ef_company_code.Text.Trim().Equals(""))
			{
				this.EFMsgInfo="请先选择帐套！";
				ef_company_code.Focus();
				return;
			}

            query_total();
		}


		private void FormFISS171_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{

		}

		private void FormFISS171_EF_DO_F4(object sender, EF.EF_Args e){
            
            EIInfo ei_in = new EIInfo();
			// Criteria go into row 1 of the input block, in columns 1 to 3, so they arrive in the
			// fixed order stat_mon, company_code, account_group.
			ei_in.SetColName(1,"stat_mon");
			ei_in.SetColVal(1, "stat_mon", this.ef_stat_mon.Text.ToString().Trim());
			ei_in.SetColName(2,"company_code");
            ei_in.SetColVal(1, "company_code", this.ef_company_code.Text.Trim());
			ei_in.SetColName(3,"account_group");
            ei_in.SetColVal(1, "account_group", this.ef_account_group.Text.Trim());
            // The first radio button ("品名+牌号") uses service fiss171_ins and efGrid1. The second
            // ("规格") uses fiss172_ins and efGrid2, which has the extra SPEC column.
            if (efRadioButton1.Checked == true)
            {
                efGrid1.Visible = true;

                efGrid2.Visible = false;
                EIInfo ei_sq = EITuxedo.CallService("fiss171_ins", ei_in);
                if (ei_sq.blk_info[0].Row > 0)
                {

                    ei_sq.GetBlockVal(this.efGrid1);
                    this.EFMsgInfo = ei_sq.sys_info.msg + "查询到" + ei_sq.blk_info[0].row + "条记录!";
                }
                else
                {
                    this.EFMsgInfo = "没有查询到记录！sqlcode=" + ei_sq.sys_info.sqlcode;
                }
            }
            else
            {
                efGrid1.Visible = false;

                efGrid2.Visible = true;

                EIInfo ei_sq2 = EITuxedo.CallService("fiss172_ins", ei_in);
                if (ei_sq2.blk_info[0].Row > 0)
                {

                    ei_sq2.GetBlockVal(this.efGrid2);
                    this.EFMsgInfo = ei_sq2.sys_info.msg + "查询到" + ei_sq2.blk_info[0].row + "条记录!";
                }
                else
                {
                    this.EFMsgInfo = "没有查询到记录！sqlcode=" + ei_sq2.sys_info.sqlcode;
                }
            }	

		}

		private void FormFISS171_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			// Cancelling F4 empties both grids by setting their user row counts to zero.
			efGrid1.EFUserRows=0;
			efGrid2.EFUserRows = 0;
		}

		#endregion

		#region 查询

		private static string sql_escape(string value)
		{
			// Doubles single quotes so a value cannot close the quoted literal it is placed in;
			// for example O'K becomes O''K. A null value is returned unchanged.
			return value == null ? value : value.Replace("'", "''");
		}

		private void query_total()
		{
			//清空
			this.EFMsgInfo="";
			//变量开辟
			EIInfo ei=new EIInfo();
			EIInfo ei_out;
			string c_sql="";
			string where_sql1="";
			string where_sql2="";
			string where_sql3="";
			string where_sql4="";
			string where_sql5="";
			string c_query_sql="";
			string c_query_sql1="";
    
            c_sql = "select  *  from tfiss11 ";

			// Each filter is a prefix match. For example, month 202403 gives stat_mon like
			// '202403%', and an empty group gives account_group like '%', which matches any
			// non-null group.
			where_sql1="where stat_mon like  '"+sql_escape(this.ef_stat_mon.Text.ToString().Trim())+"%'  ";
            where_sql2 = "and company_code like '" + sql_escape(this.ef_company_code.Text.ToString().Trim()) + "%'  ";
            where_sql3 = "and account_group like '" + sql_escape(this.ef_account_group.Text.ToString().Trim()) + "%'  ";
            // Keeps only rows whose group_code is linked to the current operator in tfisa07.
            where_sql4 = "and group_code in(select group_code from tfisa07 where operator_code =  '" + sql_escape(this.c_formuserid.ToString().Trim()) + "') ";
			
			// The radio buttons pick which row type is read (company_cname_abbr '2' or '3') and
			// the sort order. The order by company_code keeps rows of one account set together,
			// which the subtotals below rely on.
			if (this.efRadioButton1.Checked==true)
			{
				where_sql5 = "and company_cname_abbr ='2' ";
                c_query_sql1 = "order by company_code,account_group,prod_code,account_group_cname_abbr";
			}
			else
			{
                where_sql5 = "and company_cname_abbr ='3' ";
                c_query_sql1 = "order by company_code,account_group,spec";
			}

            c_query_sql = c_sql + where_sql1 + where_sql2 + where_sql3 + where_sql4 + where_sql5 + c_query_sql1;

            // The whole SQL text goes into block 1, row 1, column sql_query of the request for the
            // ed_dyn_sql service.
            ei.SetColName(1, 1, "sql_query");
            ei.SetColVal(1, 1, "sql_query", c_query_sql);
			ei_out = EITuxedo.CallService("ed_dyn_sql", ei);

			if(ei_out.blk_info[0].Row > 0)
			{

                
                // Existing subtotal rows are cleared first, so rows left from an earlier query are
                // not mixed with the new data.
                this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear); 
                this.efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear); 

                this.efGrid1.SubtotalPosition =C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData; 
                this.efGrid2.SubtotalPosition =C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData; 

                this.efGrid1.Styles.Highlight.BackColor = Color.Magenta; 
                this.efGrid2.Styles.Highlight.BackColor = Color.Magenta; 
				// Both grids are loaded from the same result, and only the chosen one is shown
				// afterwards.
				ei_out.GetBlockVal(this.efGrid1);
                ei_out.GetBlockVal(this.efGrid2);
                if (efRadioButton1.Checked == true)
                {
                    efGrid1.Visible = true;
                    efGrid2.Visible = false;
                    // The outline tree is drawn in column 3 (company_cname).
                    this.efGrid1.Tree.Column = 3; 
                    // Each call sums one value column over groups of column 2 (company_code) at
                    // level 0. The four calls add sum rows, captioned "合计:", for current and
                    // cumulative settled weight and sales amount. Average prices get no sum.
                    this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 2, 2, this.efGrid1.Cols["curr_settle_wt"].Index, "合计:");
                    this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 2, 2, this.efGrid1.Cols["CURR_SALE_AMT"].Index, "合计:");
                    this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 2, 2, this.efGrid1.Cols["TOTA_SETTLE_WT"].Index, "合计:");
                    this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 2, 2, this.efGrid1.Cols["TOTA_SALE_AMT"].Index, "合计:");
                    this.efGrid1.AutoSizeCols(); 
                }
                else
                {
                    efGrid1.Visible = false;
                    efGrid2.Visible = true;
                    this.efGrid2.Tree.Column = 3; 
                    this.efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 2, 2, this.efGrid2.Cols["curr_settle_wt"].Index, "合计:");
                    this.efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 2, 2, this.efGrid2.Cols["CURR_SALE_AMT"].Index, "合计:");
                    this.efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 2, 2, this.efGrid2.Cols["TOTA_SETTLE_WT"].Index, "合计:");
                    this.efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 2, 2, this.efGrid2.Cols["TOTA_SALE_AMT"].Index, "合计:");
                    this.efGrid2.AutoSizeCols(); 
                }
				
				this.EFMsgInfo = "查询到"+ei_out.blk_info[0].row+"条记录!";
			}
			else
			{
				// With no rows returned, both grids are emptied and the sqlcode is shown.
				efGrid1.EFUserRows = 0;
				efGrid2.EFUserRows = 0;
				this.EFMsgInfo = "没有查询到记录！sqlcode="+ei_out.sys_info.sqlcode;
			}
		}


		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The company fields get Tag "1" before the group box is cleared; the account set
			// dropdown sets "0" on the group fields instead.
			this.ef_company_code.Tag="1";
			this.ef_company_cname.Tag="1";
			Class_ini.clear(this.efGroupBox1);
			// The group list depends on the chosen account set, so it is not loaded until one is
			// chosen.
			if(this.ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择可操作帐套！";
				this.ef_company_code.Focus();
				return;
			}
			Class_ini.组别(this.ef_company_code.Text,this.c_formuserid,this.ef_account_group,this.ef_account_group_cname);		
		}

		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			this.ef_account_group.Tag="0";
			this.ef_account_group_cname.Tag="0";
			Class_ini.clear(this.efGroupBox1);
            // Fills the account set combo and its name box for the cached account set and the
            // current user id.
            Class_ini.可操作帐套(this.c_company_code, EF.EF_Args.formUserId, this.ef_company_code, this.ef_company_cname);
		}

		#endregion



	}
}
