/*
 * Collects query filters for a balance check between settlement and logistics, sends them as one
 * row to the "fiss18_inq" service, and loads the reply into efGrid1. The selection drop-downs are
 * chained: company code first, then account group (needs a company), then group (needs company and
 * account group), then settle user (needs a group), each filled through Class_ini helpers. F2 runs
 * the query once a company is chosen; the F3 pre-step reruns it and unlocks the remark box only
 * when rows came back, and cancelling F3 locks and empties it again. Load stores the company code,
 * company name and user id used later by the handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using C1.Win.C1FlexGrid;

namespace FI
{
	/// <summary>
	/// 结算与物流信息平衡表查询 的摘要说明。
	/// </summary>
	public class FormFISS18 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFGrid efGrid1;
		private EF.EFTextBox ef_remark;
		private EF.EFLabel efLabel3;
		private EF.EFTextBox ef_settle_user_cname;
		private EF.EFComboBox ef_settle_user_code;
		/// <summary>
		/// Set on Load from Class_ini and later passed to the company drop-down as its starting
		/// value.
		/// </summary>
		private string c_company_code;

		private EF.EFTextBox ef_group_cname;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel9;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFLabel efLabel5;
		private string c_company_cname;
		private EF.EFDateTimePicker ef_start_date;
		private System.Windows.Forms.Label label1;
		private EF.EFDateTimePicker ef_end_date;
		private EF.EFDateTimePicker ef_settle_date_e;
		private EF.EFDateTimePicker ef_settle_date_s;
		private EF.EFLabel efLabel4;
		private EF.EFLabel efLabel6;
		/// <summary>
		/// Set on Load; only the account group drop-down reads it, while the other handlers read
		/// EF.EF_Args.formUserId directly.
		/// </summary>
		private string c_formuserid;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormFISS18()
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
				if(components != null)
				{
					components.Dispose();
				}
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
            this.ef_settle_date_e = new EF.EFDateTimePicker();
            this.ef_settle_date_s = new EF.EFDateTimePicker();
            this.efLabel4 = new EF.EFLabel();
            this.efLabel6 = new EF.EFLabel();
            this.ef_end_date = new EF.EFDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.ef_account_group_cname = new EF.EFTextBox();
            this.ef_account_group = new EF.EFComboBox(this.components);
            this.ef_company_cname = new EF.EFTextBox();
            this.ef_company_code = new EF.EFComboBox(this.components);
            this.efLabel37 = new EF.EFLabel();
            this.efLabel5 = new EF.EFLabel();
            this.ef_group_cname = new EF.EFTextBox();
            this.ef_group_code = new EF.EFComboBox(this.components);
            this.ef_settle_user_code = new EF.EFComboBox(this.components);
            this.ef_start_date = new EF.EFDateTimePicker();
            this.ef_settle_user_cname = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efLabel9 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.ef_remark = new EF.EFTextBox();
            this.efLabel3 = new EF.EFLabel();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.ef_settle_date_e);
            this.efGroupBox1.Controls.Add(this.ef_settle_date_s);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.ef_end_date);
            this.efGroupBox1.Controls.Add(this.label1);
            this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_account_group);
            this.efGroupBox1.Controls.Add(this.ef_company_cname);
            this.efGroupBox1.Controls.Add(this.ef_company_code);
            this.efGroupBox1.Controls.Add(this.efLabel37);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.ef_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_group_code);
            this.efGroupBox1.Controls.Add(this.ef_settle_user_code);
            this.efGroupBox1.Controls.Add(this.ef_start_date);
            this.efGroupBox1.Controls.Add(this.ef_settle_user_cname);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efLabel9);
            this.efGroupBox1.DockPadding.Bottom = 2;
            this.efGroupBox1.DockPadding.Left = 2;
            this.efGroupBox1.DockPadding.Right = 2;
            this.efGroupBox1.DockPadding.Top = 22;
            this.efGroupBox1.Location = new System.Drawing.Point(45, 51);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(945, 132);
            this.efGroupBox1.TabIndex = 5;
            this.efGroupBox1.Text = "查询条件：";
            // 
            // ef_settle_date_e
            // 
            this.ef_settle_date_e.Checked = false;
            this.ef_settle_date_e.CustomFormat = "yyyyMMdd";
            this.ef_settle_date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_settle_date_e.Location = new System.Drawing.Point(252, 69);
            this.ef_settle_date_e.Name = "ef_settle_date_e";
            this.ef_settle_date_e.ShowCheckBox = true;
            this.ef_settle_date_e.Size = new System.Drawing.Size(90, 21);
            this.ef_settle_date_e.TabIndex = 128;
            // 
            // ef_settle_date_s
            // 
            this.ef_settle_date_s.Checked = false;
            this.ef_settle_date_s.CustomFormat = "yyyyMMdd";
            this.ef_settle_date_s.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_settle_date_s.Location = new System.Drawing.Point(141, 69);
            this.ef_settle_date_s.Name = "ef_settle_date_s";
            this.ef_settle_date_s.ShowCheckBox = true;
            this.ef_settle_date_s.Size = new System.Drawing.Size(93, 21);
            this.ef_settle_date_s.TabIndex = 127;
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(234, 75);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(27, 15);
            this.efLabel4.TabIndex = 126;
            this.efLabel4.Text = "->";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(78, 78);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.TabIndex = 125;
            this.efLabel6.Text = "开票日期：";
            // 
            // ef_end_date
            // 
            this.ef_end_date.Checked = false;
            this.ef_end_date.CustomFormat = "yyyyMMdd";
            this.ef_end_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_end_date.Location = new System.Drawing.Point(252, 45);
            this.ef_end_date.Name = "ef_end_date";
            this.ef_end_date.ShowCheckBox = true;
            this.ef_end_date.Size = new System.Drawing.Size(93, 21);
            this.ef_end_date.TabIndex = 119;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(234, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 15);
            this.label1.TabIndex = 118;
            this.label1.Text = "->";
            // 
            // ef_account_group_cname
            // 
            this.ef_account_group_cname.EFEname = null;
            this.ef_account_group_cname.EFLeaveExpression = ".*";
            this.ef_account_group_cname.EFLen = 32767;
            this.ef_account_group_cname.Location = new System.Drawing.Point(801, 51);
            this.ef_account_group_cname.Name = "ef_account_group_cname";
            this.ef_account_group_cname.ReadOnly = true;
            this.ef_account_group_cname.Size = new System.Drawing.Size(128, 21);
            this.ef_account_group_cname.TabIndex = 117;
            this.ef_account_group_cname.Text = "";
            // 
            // ef_account_group
            // 
            this.ef_account_group.EFCname = "";
            this.ef_account_group.EFDropDown = true;
            this.ef_account_group.ItemHeight = 12;
            this.ef_account_group.Location = new System.Drawing.Point(705, 51);
            this.ef_account_group.Name = "ef_account_group";
            this.ef_account_group.Size = new System.Drawing.Size(96, 20);
            this.ef_account_group.TabIndex = 116;
            this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
            // 
            // ef_company_cname
            // 
            this.ef_company_cname.EFEname = null;
            this.ef_company_cname.EFLeaveExpression = ".*";
            this.ef_company_cname.EFLen = 32767;
            this.ef_company_cname.Location = new System.Drawing.Point(801, 75);
            this.ef_company_cname.Name = "ef_company_cname";
            this.ef_company_cname.ReadOnly = true;
            this.ef_company_cname.Size = new System.Drawing.Size(128, 21);
            this.ef_company_cname.TabIndex = 114;
            this.ef_company_cname.Text = "";
            // 
            // ef_company_code
            // 
            this.ef_company_code.EFCname = "";
            this.ef_company_code.EFDropDown = true;
            this.ef_company_code.Location = new System.Drawing.Point(705, 75);
            this.ef_company_code.Name = "ef_company_code";
            this.ef_company_code.Size = new System.Drawing.Size(96, 20);
            this.ef_company_code.TabIndex = 113;
            this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
            // 
            // efLabel37
            // 
            this.efLabel37.BackColor = System.Drawing.Color.Transparent;
            this.efLabel37.Location = new System.Drawing.Point(630, 81);
            this.efLabel37.Name = "efLabel37";
            this.efLabel37.Size = new System.Drawing.Size(88, 23);
            this.efLabel37.TabIndex = 112;
            this.efLabel37.Text = "可操作帐套：";
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(642, 57);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(72, 23);
            this.efLabel5.TabIndex = 115;
            this.efLabel5.Text = "主办单位：";
            // 
            // ef_group_cname
            // 
            this.ef_group_cname.EFEname = null;
            this.ef_group_cname.EFLeaveExpression = ".*";
            this.ef_group_cname.EFLen = 32767;
            this.ef_group_cname.Location = new System.Drawing.Point(801, 27);
            this.ef_group_cname.Name = "ef_group_cname";
            this.ef_group_cname.ReadOnly = true;
            this.ef_group_cname.Size = new System.Drawing.Size(129, 21);
            this.ef_group_cname.TabIndex = 28;
            this.ef_group_cname.Text = "";
            // 
            // ef_group_code
            // 
            this.ef_group_code.EFCname = "";
            this.ef_group_code.EFDropDown = true;
            this.ef_group_code.Location = new System.Drawing.Point(705, 27);
            this.ef_group_code.Name = "ef_group_code";
            this.ef_group_code.Size = new System.Drawing.Size(96, 20);
            this.ef_group_code.TabIndex = 27;
            this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
            // 
            // ef_settle_user_code
            // 
            this.ef_settle_user_code.EFCname = "";
            this.ef_settle_user_code.EFDropDown = true;
            this.ef_settle_user_code.Location = new System.Drawing.Point(138, 96);
            this.ef_settle_user_code.Name = "ef_settle_user_code";
            this.ef_settle_user_code.Size = new System.Drawing.Size(87, 20);
            this.ef_settle_user_code.TabIndex = 5;
            this.ef_settle_user_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_EFDropDownEvent);
            // 
            // ef_start_date
            // 
            this.ef_start_date.Checked = false;
            this.ef_start_date.CustomFormat = "yyyyMMdd";
            this.ef_start_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_start_date.Location = new System.Drawing.Point(141, 45);
            this.ef_start_date.Name = "ef_start_date";
            this.ef_start_date.ShowCheckBox = true;
            this.ef_start_date.Size = new System.Drawing.Size(93, 21);
            this.ef_start_date.TabIndex = 4;
            // 
            // ef_settle_user_cname
            // 
            this.ef_settle_user_cname.EFEname = null;
            this.ef_settle_user_cname.EFLeaveExpression = ".*";
            this.ef_settle_user_cname.EFLen = 32767;
            this.ef_settle_user_cname.Location = new System.Drawing.Point(225, 96);
            this.ef_settle_user_cname.Name = "ef_settle_user_cname";
            this.ef_settle_user_cname.ReadOnly = true;
            this.ef_settle_user_cname.Size = new System.Drawing.Size(261, 21);
            this.ef_settle_user_cname.TabIndex = 3;
            this.ef_settle_user_cname.Text = "";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(75, 102);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(100, 18);
            this.efLabel2.TabIndex = 1;
            this.efLabel2.Text = "结算客户：";
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(78, 51);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.TabIndex = 0;
            this.efLabel1.Text = "结齐日期：";
            // 
            // efLabel9
            // 
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(642, 33);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(72, 24);
            this.efLabel9.TabIndex = 29;
            this.efLabel9.Text = "组织机构：";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.DockPadding.Bottom = 2;
            this.efGroupBox2.DockPadding.Left = 2;
            this.efGroupBox2.DockPadding.Right = 2;
            this.efGroupBox2.DockPadding.Top = 22;
            this.efGroupBox2.Location = new System.Drawing.Point(48, 186);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Size = new System.Drawing.Size(942, 402);
            this.efGroupBox2.TabIndex = 6;
            this.efGroupBox2.Text = "数据显示区：";
            // 
            // efGrid1
            // 
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = "10,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:" +
                "System.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check" +
                "_option\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed" +
                ":CenterCenter;ImageAlign:CenterCenter;}\t2{Width:91;Name:\"group_cname\";Caption:" +
                "\"机构\";TextAlignFixed:CenterCenter;}\t3{Width:66;Name:\"SETTLE_USER_CODE\";Caption" +
                ":\"客户代码\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Width:72;Name:" +
                "\"SETTLE_USER_CNAME\";Caption:\"客户名称\";TextAlign:LeftCenter;TextAlignFixed:CenterC" +
                "enter;}\t5{Name:\"PRODUCT_CODE\";Caption:\"产副品代码\";TextAlign:LeftCenter;TextAlignF" +
                "ixed:CenterCenter;}\t6{Name:\"PRODUCT_CODE_CNAME\";Caption:\"产副品\";TextAlignFixed:C" +
                "enterCenter;}\t7{Name:\"THREE_READY_WT\";Caption:\"接收结齐单量\";DataType:System.Dec" +
                "imal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t8" +
                "{Name:\"SETTLE_WT_1\";Caption:\"本月结算量\";DataType:System.Decimal;Format:\"###,##0.00" +
                "0\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t9{Name:\"SETTLE_WT_0\";Capt" +
                "ion:\"未结算量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;T" +
                "extAlignFixed:CenterCenter;}\t";
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 10;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 9;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid1.Location = new System.Drawing.Point(9, 27);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(924, 369);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both" +
                ";}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Mage" +
                "nta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Bei" +
                "ge;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGran" +
                "dTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;For" +
                "eColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{" +
                "BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;" +
                "ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtota" +
                "l5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid1.TabIndex = 0;
            // 
            // ef_remark
            // 
            this.ef_remark.EFEname = null;
            this.ef_remark.EFLeaveExpression = ".*";
            this.ef_remark.EFLen = 32767;
            this.ef_remark.Location = new System.Drawing.Point(162, 606);
            this.ef_remark.Name = "ef_remark";
            this.ef_remark.ReadOnly = true;
            this.ef_remark.Size = new System.Drawing.Size(624, 21);
            this.ef_remark.TabIndex = 10;
            this.ef_remark.Text = "";
            this.ef_remark.Visible = false;
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.efLabel3.Location = new System.Drawing.Point(105, 615);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(56, 16);
            this.efLabel3.TabIndex = 9;
            this.efLabel3.Text = "备  注：";
            this.efLabel3.Visible = false;
            // 
            // FormFISS18
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ef_remark);
            this.Controls.Add(this.efLabel3);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormFISS18";
            this.Text = "结算与物流信息平衡表查询";
            this.Load += new System.EventHandler(this.FormFISS18_Load);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS18_EF_DO_F4);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS18_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS18_EF_CANCEL_DO_F3);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS18_EF_DO_F2);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS18_EF_DO_F3);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox2, 0);
            this.Controls.SetChildIndex(this.efLabel3, 0);
            this.Controls.SetChildIndex(this.ef_remark, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void FormFISS18_Load(object sender, System.EventArgs e)
		{
			c_company_code=Class_ini.帐套代码();
			c_company_cname=Class_ini.帐套名称();
			c_formuserid=EF.EF_Args.formUserId;
			if (c_company_code.Trim().Equals("") || c_company_code.Trim().Equals(""))
				this.EFMsgInfo ="该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";

		}

		private void FormFISS18_EF_DO_F2(object sender, EF.EF_Args e)
		{
			//查询
			if (ef_company_code.Text.ToString().Length == 0)
				this.EFMsgInfo ="请先选择帐套，然后再查询！";
			else
			{
                this.query_total();
			}

		}

		private void FormFISS18_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			//输入备注

			query_total();
			// An empty query result cuts the grid to its fixed rows, and the grid's column info
			// declares one fixed row, so a count of 1 means nothing was found and the remark stays
			// read-only.
			if(efGrid1.Rows.Count == 1)
			{
				EFMsgInfo = "未查询到资金回笼信息,不可输入备注!";
				return;
			}

			// Reached only after the query has returned rows.
			ef_remark.ReadOnly=false;

			
		}

		private void FormFISS18_EF_DO_F3(object sender, EF.EF_Args e)
		{
			//确认打印
			if (ef_remark.Text.ToString().Trim()  != "")
				this.EFMsgInfo ="你已经输入备注信息，请打印！";
		}

		private void FormFISS18_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			//取消备注
			ef_remark.ReadOnly=true;
			// The remark text is cleared as well as locked, so the F3 handler no longer finds it
			// filled in.
			ef_remark.Text="";
			this.EFMsgInfo ="你已经取消备注输入操作！";
			this.efGrid1.AllowEditing =false;
			ef_args.buttonStatusHold=false;

		}

		private void FormFISS18_EF_DO_F4(object sender, EF.EF_Args e)
		{
			
		}

		#region 函数：执行查询资金回笼结帐程式

		private void query_total()
		{
			this.EFMsgInfo ="";
			EI.EIInfo inInfo = new EI.EIInfo();
			// Column names are registered as columns 1 to 8 in this order; every value below is
			// then written by name into row 1, the single input row.
			int i=1;
			inInfo.SetColName(i++,"start_date");
			inInfo.SetColName(i++,"end_date");
			inInfo.SetColName(i++,"settle_start_date");
			inInfo.SetColName(i++,"settle_end_date");

			inInfo.SetColName(i++,"settle_user_code");
			inInfo.SetColName(i++,"company_code");
			inInfo.SetColName(i++,"account_group");
			inInfo.SetColName(i++,"group_code");
			// An unchecked picker sends an empty string for that bound. A checked one sends its
			// text, which the designer formats as eight digits, yyyyMMdd. The three date checks
			// below follow the same rule.
			if (ef_start_date.Checked==true)
				inInfo.SetColVal(1,"start_date",ef_start_date.Text.ToString().Trim());
			else
				inInfo.SetColVal(1,"start_date","");

			if (ef_end_date.Checked==true)
				inInfo.SetColVal(1,"end_date",ef_end_date.Text.ToString().Trim());
			else
				inInfo.SetColVal(1,"end_date","");

			if (ef_settle_date_s.Checked==true)
				inInfo.SetColVal(1,"settle_start_date",ef_settle_date_s.Text.ToString().Trim());
			else
				inInfo.SetColVal(1,"settle_start_date","");

			if (ef_settle_date_e.Checked==true)
				inInfo.SetColVal(1,"settle_end_date",ef_settle_date_e.Text.ToString().Trim());
			else
				inInfo.SetColVal(1,"settle_end_date","");


			inInfo.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.ToString().Trim());
			inInfo.SetColVal(1,"company_code",ef_company_code.Text.Trim());
			inInfo.SetColVal(1,"account_group",ef_account_group.Text.Trim());
			inInfo.SetColVal(1,"group_code",ef_group_code.Text.ToString().Trim());
			EI.EIInfo outInfo = EI.EITuxedo.CallService("fiss18_inq", inInfo);
					
			// Rows are loaded into the grid only when the first returned block has rows. Otherwise
			// the grid is cleared down to its fixed rows and the message changes.
			if (outInfo.blk_info[0].Row > 0)
			{
				outInfo.GetBlockVal(this.efGrid1);
				this.efGrid1.AutoSizeCols();
				// The count shown is the block's row value minus one, so a block reporting 6 rows
				// gives a message of 5 records.
				this.EFMsgInfo="查询到"+Convert.ToString(outInfo.blk_info[0].row-1)+"条记录!";
				this.efGrid1.AllowEditing =false;
			}
			else
			{
				// Drops every data row left over from an earlier query.
				this.efGrid1.Rows.Count = this.efGrid1.Rows.Fixed;
				this.EFMsgInfo="没有查询到记录！sqlcode="+outInfo.sys_info.sqlcode;
			}
		}
		#endregion

		private void ef_settle_user_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// No settle-user list is loaded until a group is chosen, since the group code is its
			// filter.
			if(ef_group_code.Text.ToString().Trim().Length ==0)
			{
				this.EFMsgInfo="请先选择组织机构！";
			}
			else
				this.EFMsgInfo = Class_ini.结算用户信息(ef_settle_user_code, ef_settle_user_cname,
					ef_group_code.Text.ToString().Trim());
		}

		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Each missing prerequisite moves focus to the control that must be filled first and
			// stops before any list is loaded.
			if (ef_company_code.Text.ToString().Trim().Length == 0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}

			if (ef_account_group.Text.ToString().Trim().Length == 0)
			{
				this.EFMsgInfo = "请先选择主办单位！";
				ef_account_group.Focus();
				return;
			}
			// The Tag values are set before Class_ini.clear(efGroupBox1) runs, so the clear sees
			// company and account group marked "1".
			this.ef_company_code.Tag = "1";
			this.ef_company_cname.Tag = "1";
			this.ef_account_group.Tag = "1";
			this.ef_account_group_cname.Tag = "1";
			Class_ini.clear(efGroupBox1);
			this.EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(), ef_account_group.Text.Trim(),EF.EF_Args.formUserId, ef_group_code, ef_group_cname);
		}

		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			this.ef_company_code.Tag = "1";
			this.ef_company_cname.Tag = "1";
			// Unlike the group drop-down, this one marks the group fields "0" and the company
			// fields "1" before the clear.
			this.ef_group_code.Tag = "0";
			this.ef_group_cname.Tag = "0";
			Class_ini.clear(efGroupBox1);
			if (ef_company_code.Text.ToString().Trim().Length == 0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
				Class_ini.组别(ef_company_code.Text, c_formuserid,ef_account_group,ef_account_group_cname);
		}

		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// All four dependent fields are marked "0" before the clear, and the company list is
			// then loaded using the code stored on Load.
			this.ef_group_code.Tag = "0";
			this.ef_group_cname.Tag = "0";
			this.ef_account_group.Tag = "0";
			this.ef_account_group_cname.Tag = "0";
			Class_ini.clear(efGroupBox1);
			Class_ini.可操作帐套(c_company_code, EF.EF_Args.formUserId,ef_company_code, ef_company_cname);
		}

		
	}
}
