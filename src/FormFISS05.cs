/*
 * A query-and-export screen for invoice records. Load reads the company code and name through
 * Class_ini and fills the two person boxes with the signed-in user's name. F2 sends the filter
 * fields to the "fiss05_inq" service and loads the result into efGrid1. F3 sends the grid to
 * "fiss05_down", writes the returned blocks as "~~"-separated lines to a text file the user picks,
 * calls "fiss05_upd", and runs F2 again. The three drop-downs form a chain: a company code must be
 * chosen before the account group, and both before the group code.
 */
using System.IO;
using System.Windows.Forms;

namespace FI
{
	public class FormFISS05 : EF.EFForm
	{
		private EF.EFGroupBox				efGroupBox1;
		private EF.EFLabel				efLabel3;
		private EF.EFLabel				efLabel5;
		private EF.EFLabel				efLabel4;
		private EF.EFLabel				efLabel1;
		private EF.EFLabel				efLabel2;
		private EF.EFGroupBox				efGroupBox2;
		private EF.EFGrid				efGrid1;

		private EF.EFCheckBox				ef_can;
		private EF.EFRadioButton				ef_down;
		private EF.EFRadioButton				ef_undown;
		private EF.EFDateTimePicker				ef_settle_date_to;
		private EF.EFDateTimePicker				ef_settle_date_from;
		private EF.EFTextBox				ef_audit_person;
		private EF.EFTextBox				ef_all_amt;
		private EF.EFTextBox				ef_settle_wt;
		private EF.EFTextBox				ef_settle_tax_amt;
		private EF.EFTextBox				ef_settle_amt;
		private EF.EFLabel				efLabel9;
		private EF.EFLabel				efLabel8;
		private EF.EFLabel				efLabel7;
		private EF.EFLabel				efLabel6;
		private EF.EFTextBox				ef_money_person;
		private EF.EFComboBox				ef_settle_sort_code;
		/// <summary>
		/// Set once in Load from Class_ini and passed to Class_ini.可操作帐套 each time the company
		/// drop-down opens.
		/// </summary>
		private string					c_company_code;
		private EF.EFTextBox				ef_account_group_cname;
		private EF.EFComboBox				ef_account_group;
		private EF.EFTextBox				ef_company_cname;
		private EF.EFComboBox				ef_company_code;
		private EF.EFLabel				efLabel37;
		private EF.EFTextBox				ef_group_cname;
		private EF.EFComboBox				ef_group_code;
		private EF.EFLabel				efLabel36;
		private EF.EFLabel				efLabel10;
		private string					c_company_cname;
		/// <summary>
		/// Copied from EF.EF_Args.formUserId in Load and used by the account-group drop-down.
		/// </summary>
		private string					c_formuserid;
		private System.ComponentModel.IContainer components = null;
		public FormFISS05()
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
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel37 = new EF.EFLabel();
			this.ef_group_cname = new EF.EFTextBox();
			this.ef_group_code = new EF.EFComboBox(this.components);
			this.efLabel36 = new EF.EFLabel();
			this.efLabel10 = new EF.EFLabel();
			this.ef_money_person = new EF.EFTextBox();
			this.ef_audit_person = new EF.EFTextBox();
			this.ef_can = new EF.EFCheckBox();
			this.ef_down = new EF.EFRadioButton(this.components);
			this.ef_undown = new EF.EFRadioButton(this.components);
			this.ef_settle_sort_code = new EF.EFComboBox(this.components);
			this.efLabel3 = new EF.EFLabel();
			this.ef_settle_date_to = new EF.EFDateTimePicker();
			this.ef_settle_date_from = new EF.EFDateTimePicker();
			this.efLabel5 = new EF.EFLabel();
			this.efLabel4 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.ef_all_amt = new EF.EFTextBox();
			this.ef_settle_wt = new EF.EFTextBox();
			this.ef_settle_tax_amt = new EF.EFTextBox();
			this.ef_settle_amt = new EF.EFTextBox();
			this.efLabel9 = new EF.EFLabel();
			this.efLabel8 = new EF.EFLabel();
			this.efLabel7 = new EF.EFLabel();
			this.efLabel6 = new EF.EFLabel();
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_account_group);
			this.efGroupBox1.Controls.Add(this.ef_company_cname);
			this.efGroupBox1.Controls.Add(this.ef_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel37);
			this.efGroupBox1.Controls.Add(this.ef_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_group_code);
			this.efGroupBox1.Controls.Add(this.efLabel36);
			this.efGroupBox1.Controls.Add(this.efLabel10);
			this.efGroupBox1.Controls.Add(this.ef_money_person);
			this.efGroupBox1.Controls.Add(this.ef_audit_person);
			this.efGroupBox1.Controls.Add(this.ef_can);
			this.efGroupBox1.Controls.Add(this.ef_down);
			this.efGroupBox1.Controls.Add(this.ef_undown);
			this.efGroupBox1.Controls.Add(this.ef_settle_sort_code);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.ef_settle_date_to);
			this.efGroupBox1.Controls.Add(this.ef_settle_date_from);
			this.efGroupBox1.Controls.Add(this.efLabel5);
			this.efGroupBox1.Controls.Add(this.efLabel4);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.ForeColor = System.Drawing.Color.Black;
			this.efGroupBox1.Location = new System.Drawing.Point(18, 63);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(952, 144);
			this.efGroupBox1.TabIndex = 5;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件：";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(816, 51);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_account_group_cname.TabIndex = 123;
			this.ef_account_group_cname.Text = "";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.ItemHeight = 12;
			this.ef_account_group.Location = new System.Drawing.Point(720, 51);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(96, 20);
			this.ef_account_group.TabIndex = 122;
			this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// ef_company_cname
			// 
			this.ef_company_cname.EFEname = null;
			this.ef_company_cname.EFLeaveExpression = ".*";
			this.ef_company_cname.EFLen = 32767;
			this.ef_company_cname.Location = new System.Drawing.Point(816, 75);
			this.ef_company_cname.Name = "ef_company_cname";
			this.ef_company_cname.ReadOnly = true;
			this.ef_company_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_company_cname.TabIndex = 120;
			this.ef_company_cname.Text = "";
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(720, 75);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 119;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.Location = new System.Drawing.Point(648, 84);
			this.efLabel37.Name = "efLabel37";
			this.efLabel37.Size = new System.Drawing.Size(88, 23);
			this.efLabel37.TabIndex = 118;
			this.efLabel37.Text = "可操作帐套：";
			// 
			// ef_group_cname
			// 
			this.ef_group_cname.EFEname = null;
			this.ef_group_cname.EFLeaveExpression = ".*";
			this.ef_group_cname.EFLen = 32767;
			this.ef_group_cname.Location = new System.Drawing.Point(816, 27);
			this.ef_group_cname.Name = "ef_group_cname";
			this.ef_group_cname.ReadOnly = true;
			this.ef_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_group_cname.TabIndex = 117;
			this.ef_group_cname.Text = "";
			// 
			// ef_group_code
			// 
			this.ef_group_code.EFCname = "";
			this.ef_group_code.EFDropDown = true;
			this.ef_group_code.Location = new System.Drawing.Point(720, 27);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 116;
			this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel36
			// 
			this.efLabel36.BackColor = System.Drawing.Color.Transparent;
			this.efLabel36.Location = new System.Drawing.Point(654, 36);
			this.efLabel36.Name = "efLabel36";
			this.efLabel36.Size = new System.Drawing.Size(72, 23);
			this.efLabel36.TabIndex = 115;
			this.efLabel36.Text = "组织机构：";
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(654, 60);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(72, 23);
			this.efLabel10.TabIndex = 121;
			this.efLabel10.Text = "主办单位：";
			// 
			// ef_money_person
			// 
			this.ef_money_person.EFEname = null;
			this.ef_money_person.EFLeaveExpression = ".*";
			this.ef_money_person.EFLen = 32767;
			this.ef_money_person.Location = new System.Drawing.Point(687, 111);
			this.ef_money_person.Name = "ef_money_person";
			this.ef_money_person.TabIndex = 18;
			this.ef_money_person.Text = "";
			// 
			// ef_audit_person
			// 
			this.ef_audit_person.EFEname = null;
			this.ef_audit_person.EFLeaveExpression = ".*";
			this.ef_audit_person.EFLen = 32767;
			this.ef_audit_person.Location = new System.Drawing.Point(846, 111);
			this.ef_audit_person.Name = "ef_audit_person";
			this.ef_audit_person.TabIndex = 17;
			this.ef_audit_person.Text = "";
			// 
			// ef_can
			// 
			this.ef_can.BackColor = System.Drawing.Color.Transparent;
			this.ef_can.Location = new System.Drawing.Point(489, 114);
			this.ef_can.Name = "ef_can";
			this.ef_can.Size = new System.Drawing.Size(80, 24);
			this.ef_can.TabIndex = 16;
			this.ef_can.Text = "作废发票";
			// 
			// ef_down
			// 
			this.ef_down.BackColor = System.Drawing.Color.Transparent;
			this.ef_down.Location = new System.Drawing.Point(393, 114);
			this.ef_down.Name = "ef_down";
			this.ef_down.Size = new System.Drawing.Size(64, 24);
			this.ef_down.TabIndex = 15;
			this.ef_down.Text = "已下载";
			// 
			// ef_undown
			// 
			this.ef_undown.BackColor = System.Drawing.Color.Transparent;
			this.ef_undown.Location = new System.Drawing.Point(303, 114);
			this.ef_undown.Name = "ef_undown";
			this.ef_undown.Size = new System.Drawing.Size(64, 24);
			this.ef_undown.TabIndex = 14;
			this.ef_undown.Text = "未下载";
			// 
			// ef_settle_sort_code
			// 
			this.ef_settle_sort_code.EFCname = "";
			this.ef_settle_sort_code.EFDropDown = false;
			this.ef_settle_sort_code.Items.AddRange(new object[] {
																	 "2--正式发票",
																	 "3--普通发票",
																	 "4--红冲发票"});
			this.ef_settle_sort_code.Location = new System.Drawing.Point(112, 69);
			this.ef_settle_sort_code.Name = "ef_settle_sort_code";
			this.ef_settle_sort_code.Size = new System.Drawing.Size(128, 20);
			this.ef_settle_sort_code.TabIndex = 13;
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.ForeColor = System.Drawing.Color.Black;
			this.efLabel3.Location = new System.Drawing.Point(48, 75);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(73, 16);
			this.efLabel3.TabIndex = 12;
			this.efLabel3.Text = "发票类型：";
			// 
			// ef_settle_date_to
			// 
			this.ef_settle_date_to.Checked = false;
			this.ef_settle_date_to.CustomFormat = "yyyyMMdd";
			this.ef_settle_date_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_settle_date_to.Location = new System.Drawing.Point(258, 39);
			this.ef_settle_date_to.Name = "ef_settle_date_to";
			this.ef_settle_date_to.ShowCheckBox = true;
			this.ef_settle_date_to.Size = new System.Drawing.Size(115, 21);
			this.ef_settle_date_to.TabIndex = 11;
			// 
			// ef_settle_date_from
			// 
			this.ef_settle_date_from.Checked = false;
			this.ef_settle_date_from.CustomFormat = "yyyyMMdd";
			this.ef_settle_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_settle_date_from.Location = new System.Drawing.Point(112, 40);
			this.ef_settle_date_from.Name = "ef_settle_date_from";
			this.ef_settle_date_from.ShowCheckBox = true;
			this.ef_settle_date_from.Size = new System.Drawing.Size(128, 21);
			this.ef_settle_date_from.TabIndex = 10;
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.ForeColor = System.Drawing.Color.Black;
			this.efLabel5.Location = new System.Drawing.Point(636, 117);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.Size = new System.Drawing.Size(54, 16);
			this.efLabel5.TabIndex = 7;
			this.efLabel5.Text = "开票人：";
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.ForeColor = System.Drawing.Color.Black;
			this.efLabel4.Location = new System.Drawing.Point(795, 117);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(54, 16);
			this.efLabel4.TabIndex = 6;
			this.efLabel4.Text = "复核人：";
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.ForeColor = System.Drawing.Color.Black;
			this.efLabel1.Location = new System.Drawing.Point(48, 45);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(71, 16);
			this.efLabel1.TabIndex = 3;
			this.efLabel1.Text = "结算日期：";
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.ForeColor = System.Drawing.Color.Black;
			this.efLabel2.Location = new System.Drawing.Point(240, 45);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(21, 8);
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "—";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(18, 201);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(952, 414);
			this.efGroupBox2.TabIndex = 6;
			this.efGroupBox2.Text = "发票信息";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "16,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_option\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Name:\"formate_invoice_no\";Caption:\"形式发票号\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Name:\"invoice_no\";Caption:\"正式发票号\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Name:\"group_code\";Caption:\"机构\";Visible:False;TextAlign:CenterCenter;}\t5{Name:\"user_code\";Caption:\"结算用户代码\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t6{Name:\"user_cname\";Caption:\"结算用户\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Name:\"tax_num\";Caption:\"税号\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t8{Name:\"user_addr\";Caption:\"用户地址\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Name:\"bank_name\";Caption:\"银行名称\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t10{Name:\"bank_account\";Caption:\"银行帐号\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t11{Name:\"settle_wt\";Caption:\"发票重量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t12{Name:\"settle_amt\";Caption:\"发票金额(含税)\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t13{Name:\"tax_rate\";Caption:\"税率(%)\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t14{Name:\"settle_tax_amt\";Caption:\"发票税额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t15{Name:\"all_amt\";Caption:\"含税合计\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 16;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 15;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(16, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(926, 384);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			// 
			// ef_all_amt
			// 
			this.ef_all_amt.EFEname = null;
			this.ef_all_amt.EFLeaveExpression = ".*";
			this.ef_all_amt.EFLen = 32767;
			this.ef_all_amt.Location = new System.Drawing.Point(777, 627);
			this.ef_all_amt.Name = "ef_all_amt";
			this.ef_all_amt.ReadOnly = true;
			this.ef_all_amt.Size = new System.Drawing.Size(136, 21);
			this.ef_all_amt.TabIndex = 21;
			this.ef_all_amt.Text = "";
			this.ef_all_amt.Visible = false;
			// 
			// ef_settle_wt
			// 
			this.ef_settle_wt.EFEname = null;
			this.ef_settle_wt.EFLeaveExpression = ".*";
			this.ef_settle_wt.EFLen = 32767;
			this.ef_settle_wt.Location = new System.Drawing.Point(552, 627);
			this.ef_settle_wt.Name = "ef_settle_wt";
			this.ef_settle_wt.ReadOnly = true;
			this.ef_settle_wt.Size = new System.Drawing.Size(136, 21);
			this.ef_settle_wt.TabIndex = 20;
			this.ef_settle_wt.Text = "";
			this.ef_settle_wt.Visible = false;
			// 
			// ef_settle_tax_amt
			// 
			this.ef_settle_tax_amt.EFEname = null;
			this.ef_settle_tax_amt.EFLeaveExpression = ".*";
			this.ef_settle_tax_amt.EFLen = 32767;
			this.ef_settle_tax_amt.Location = new System.Drawing.Point(345, 627);
			this.ef_settle_tax_amt.Name = "ef_settle_tax_amt";
			this.ef_settle_tax_amt.ReadOnly = true;
			this.ef_settle_tax_amt.Size = new System.Drawing.Size(136, 21);
			this.ef_settle_tax_amt.TabIndex = 19;
			this.ef_settle_tax_amt.Text = "";
			this.ef_settle_tax_amt.Visible = false;
			// 
			// ef_settle_amt
			// 
			this.ef_settle_amt.EFEname = null;
			this.ef_settle_amt.EFLeaveExpression = ".*";
			this.ef_settle_amt.EFLen = 32767;
			this.ef_settle_amt.Location = new System.Drawing.Point(138, 627);
			this.ef_settle_amt.Name = "ef_settle_amt";
			this.ef_settle_amt.ReadOnly = true;
			this.ef_settle_amt.Size = new System.Drawing.Size(136, 21);
			this.ef_settle_amt.TabIndex = 18;
			this.ef_settle_amt.Text = "";
			this.ef_settle_amt.Visible = false;
			// 
			// efLabel9
			// 
			this.efLabel9.BackColor = System.Drawing.Color.Transparent;
			this.efLabel9.Location = new System.Drawing.Point(705, 627);
			this.efLabel9.Name = "efLabel9";
			this.efLabel9.Size = new System.Drawing.Size(56, 16);
			this.efLabel9.TabIndex = 17;
			this.efLabel9.Text = "开票含税总金额";
			this.efLabel9.Visible = false;
			// 
			// efLabel8
			// 
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.Location = new System.Drawing.Point(498, 627);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.Size = new System.Drawing.Size(56, 16);
			this.efLabel8.TabIndex = 16;
			this.efLabel8.Text = "开票重量";
			this.efLabel8.Visible = false;
			// 
			// efLabel7
			// 
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Location = new System.Drawing.Point(282, 627);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.Size = new System.Drawing.Size(72, 16);
			this.efLabel7.TabIndex = 15;
			this.efLabel7.Text = "开票税金额";
			this.efLabel7.Visible = false;
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(42, 627);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(96, 16);
			this.efLabel6.TabIndex = 14;
			this.efLabel6.Text = "开票不含税金额";
			this.efLabel6.Visible = false;
			// 
			// FormFISS05
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.ef_all_amt);
			this.Controls.Add(this.ef_settle_wt);
			this.Controls.Add(this.ef_settle_tax_amt);
			this.Controls.Add(this.ef_settle_amt);
			this.Controls.Add(this.efLabel9);
			this.Controls.Add(this.efLabel8);
			this.Controls.Add(this.efLabel7);
			this.Controls.Add(this.efLabel6);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS05";
			this.Text = "形式发票下载";
			this.Load += new System.EventHandler(this.FormFISS05_Load);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS05_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS05_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efLabel6, 0);
			this.Controls.SetChildIndex(this.efLabel7, 0);
			this.Controls.SetChildIndex(this.efLabel8, 0);
			this.Controls.SetChildIndex(this.efLabel9, 0);
			this.Controls.SetChildIndex(this.ef_settle_amt, 0);
			this.Controls.SetChildIndex(this.ef_settle_tax_amt, 0);
			this.Controls.SetChildIndex(this.ef_settle_wt, 0);
			this.Controls.SetChildIndex(this.ef_all_amt, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormFISS05_Load(object sender, System.EventArgs e)
		{
			ef_money_person.Text=" ";
			ef_audit_person.Text=" ";
			ef_undown.Checked=true;
			c_company_code = Class_ini.帐套代码();				//取出ini中帐套代码
			c_company_cname = Class_ini.帐套名称();
			// Only a message is set here; Load goes on and still fills the user fields.
			if (c_company_code.Trim().Equals("")||c_company_code.Trim().Equals(""))
				EFMsgInfo="该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";

            c_formuserid = EF.EF_Args.formUserId;
			ef_money_person.Text=EF.EF_Args.formUserName.ToString().Trim();
			ef_audit_person.Text=EF.EF_Args.formUserName.ToString().Trim();
			return;
  
		}

		private void FormFISS05_EF_DO_F2(object sender, EF.EF_Args e)
		{
			EI.EIInfo inInfo = new EI.EIInfo();
			EFMsgInfo="";
			if (ef_company_code.Text.Trim().Equals(""))
			{
				EFMsgInfo="请先选择帐套";
				ef_company_code.Focus();
				return;
			}
			// Row 1 gets eight named columns. A date whose checkbox is cleared gets its name but
			// no value.
			int i=1;
			inInfo.SetColName(i++,"settle_date_from");
			inInfo.SetColName(i++,"settle_date_to");
			inInfo.SetColName(i++,"settle_sort_code");
			inInfo.SetColName(i++,"down_flag");
			inInfo.SetColName(i++,"can_flag");
			inInfo.SetColName(i++,"company_code");
			inInfo.SetColName(i++,"account_group");
			inInfo.SetColName(i++,"group_code");

			if(ef_settle_date_from.Checked)		//起始日期
				inInfo.SetColVal(1,"settle_date_from",ef_settle_date_from.Text.ToString().Trim());
			if (ef_settle_date_to.Checked)		//截止日期
				inInfo.SetColVal(1,"settle_date_to",ef_settle_date_to.Text.ToString().Trim());

			// Only the leading character of the item text is sent, so "3--普通发票" sends "3". With no
			// type chosen, a message box is shown and no service is called.
			if (ef_settle_sort_code.Text!="")	//发票类型
				inInfo.SetColVal(1,"settle_sort_code",ef_settle_sort_code.Text.ToString().Substring(0,1));
			else
			{
				MessageBox.Show("请选择发票类型","提示");
				return;
			}
			// Not downloaded sends a single space and downloaded sends "D". If neither radio
			// button is checked, down_flag is left without a value; Load checks ef_undown so this
			// starts with a value.
			if (ef_undown.Checked)				//下载标识
				inInfo.SetColVal(1,"down_flag"," ");
			else if (ef_down.Checked)
				inInfo.SetColVal(1,"down_flag","D");

			if (ef_can.Checked)					//作废标识
				inInfo.SetColVal(1,"can_flag","1");
			else
				inInfo.SetColVal(1,"can_flag","0");
			
			inInfo.SetColVal(1,"company_code",ef_company_code.Text.Trim());					//帐套	
			inInfo.SetColVal(1,"account_group",ef_account_group.Text.Trim());					//主办部门
			inInfo.SetColVal(1,"group_code",ef_group_code.Text.Trim());						//可操作机构

			EI.EIInfo outInfo;
			outInfo = EI.EITuxedo.CallService("fiss05_inq", inInfo);
			// The row count of the first returned block decides the branch. On zero rows the grid
			// is not loaded; instead EFRows is set to 1 and the service message and sqlcode are
			// shown.
			if (outInfo.blk_info[0].row>0)
			{
				outInfo.GetBlockVal(efGrid1);
				EFMsgInfo="查询到"+outInfo.blk_info[0].row+"记录！";
				efGrid1.AutoSizeCols();	
			}
			else
			{
				efGrid1.EFRows=1;
				EFMsgInfo="未查询到记录！"+outInfo.sys_info.msg+"sqlcode="+outInfo.sys_info.sqlcode;

			}
		}

		private void FormFISS05_EF_DO_F3(object sender, EF.EF_Args e)
		{
			SaveFileDialog SaveFileName = new SaveFileDialog();	//另存为的对话框
			int i,j;

			EI.EIInfo inInfo = new EI.EIInfo();
			string  formate_invoice_no; 
			EI.EIInfo outInfo;
			EI.EIInfo inInfo2 = new EI.EIInfo();

			if(efGrid1.EFChoiceCount < 1)
			{
				EFMsgInfo = "请选择需要下载的发票信息！";
				return;
			}

			if(ef_money_person.Text.Trim().Equals(""))
			{
				EFMsgInfo="请输入开票人姓名！";
				ef_money_person.Focus();
				return;
			}
			if(ef_audit_person.Text.Trim().Equals(""))
			{
				EFMsgInfo="请输入复核人姓名！";
				ef_audit_person.Focus();
				return;
			}
			// Downloading rows already marked downloaded needs confirmation. On Cancel every row
			// from 1 on is unchecked; a null cell is set to false first so ToString can be called
			// on it.
			if(ef_down.Checked)
			{
				DialogResult dr = new DialogResult();
				dr = MessageBox.Show("请确定是否要再次下载?", "提示",MessageBoxButtons.OKCancel);
				if (dr==DialogResult.Cancel)
				{
					for (int g=1;g<efGrid1.Rows.Count;g++)
					{
						if (efGrid1[g,"check_option"]==null)
							efGrid1[g,"check_option"]=false;
						if (efGrid1[g,"check_option"].ToString() == true.ToString() )		//已选择的重新设置为false
							efGrid1[g,"check_option"]=false;
					}
					return;
				}
			}
		
			// Block 1 comes from the grid and block 2 carries only company_code. The same
			// two-block layout is built again for "fiss05_upd" below.
			inInfo.SetBlockVal(efGrid1);				//设置block区
			inInfo.AddNewBlock();
			inInfo.SetColName(2,1,"company_code");
			inInfo.SetColVal(2,1,"company_code",ef_company_code.Text.Trim());

			outInfo = EI.EITuxedo.CallService("fiss05_down",inInfo);

			// A flag of 0 is taken as success. Any other value skips the file and shows the
			// service message.
			if(outInfo.sys_info.flag==0)
			{
				SaveFileName.Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
				if(SaveFileName.ShowDialog() == DialogResult.Cancel)
					return;

				// An existing file is appended to, and the title line is written only when the
				// file is new. Repeated downloads into one file therefore keep a single title
				// line.
				bool fileExists = File.Exists(SaveFileName.FileName);
				StreamWriter    sw = new StreamWriter(SaveFileName.FileName, fileExists, System.Text.Encoding.Default); 

				if(!ef_can.Checked)		//获取正式发票头行信息
				{
					if(!fileExists)
						sw.WriteLine("SJJK0101~~销售单据传入");
					// For each header row, a "//单据n" line is written, then nine header fields with
					// the reviewer before the issuer. Then every block-2 row is scanned for the
					// same formate_invoice_no, so the work is header rows times detail rows.
					// BlockNow is reset to 1 on each pass because the inner loop leaves it at 2.
					for(i=1;i<=outInfo.blk_info[0].row;i++)
					{
						outInfo.BlockNow=1;
						sw.WriteLine("//单据{0}",i);
						sw.WriteLine("{0}~~{1}~~{2}~~{3}~~{4}~~{5}~~{6}~~{7}~~{8}",
							outInfo.GetColVal(i,"formate_invoice_no").ToString(),
							outInfo.GetColVal(i,"count_row").ToString(),    //产品数量
							outInfo.GetColVal(i,"user_name").ToString(),    //用户姓名
							outInfo.GetColVal(i,"tax_num").ToString(),      //发票税号
							outInfo.GetColVal(i,"user_addr").ToString(),    //用户地址
							outInfo.GetColVal(i,"bank_name").ToString(),    //银行名称
							outInfo.GetColVal(i,"remark").ToString(),       //备注
							ef_audit_person.Text.ToString().Trim(),			//复核人
							ef_money_person.Text.ToString().Trim());        //开票人
			
						formate_invoice_no=outInfo.GetColVal(i,"formate_invoice_no").ToString();
						for(j=1;j<=outInfo.blk_info[1].row;j++)    //获取正式发票细单信息
						{
							outInfo.BlockNow=2;   
							if(outInfo.GetColVal(j,"formate_invoice_no").ToString()==formate_invoice_no)
							{      
								// Eleven fields per detail line; the last five are fixed values
								// rather than service data.
								sw.WriteLine("{0}~~{1}~~{2}~~{3}~~{4}~~{5}~~{6}~~{7}~~{8}~~{9}~~{10}",
									outInfo.GetColVal(j,"prod_cname").ToString(),		//产品名称
									outInfo.GetColVal(j,"wt_unit").ToString(),			//计量单位
									outInfo.GetColVal(j,"stand").ToString(),			//规格型号
									outInfo.GetColVal(j,"settle_wt").ToString(),		//数量
									outInfo.GetColVal(j,"settle_amt").ToString(),		//含税单价
									outInfo.GetColVal(j,"tax_rate").ToString(),			//税率
									"1103",											//商品编号
									0,												//扣除额
									outInfo.GetColVal(j,"settle_tax_amt").ToString(),	//税额
									0,												//折扣率
									0);												//折扣金额
							}
						}
					}
				}
				else			//获取作废发票头行信息
				{
					// In void mode, only each header's formate_invoice_no is written, one per
					// line, with no detail lines.
					if(!fileExists)
						sw.WriteLine("SJJK0102~~作废销售单据传入");
					for(i=1;i<=outInfo.blk_info[0].row;i++)
					{
						sw.WriteLine("{0}",outInfo.GetColVal(i,"formate_invoice_no"));//形式发票号
					}
				}
				sw.Close();


				// The update runs only after the file is closed, and only on the success path.
				inInfo2.SetBlockVal(efGrid1);				//设置block区
				inInfo2.AddNewBlock();
				inInfo2.SetColName(2,1,"company_code");
				inInfo2.SetColVal(2,1,"company_code",ef_company_code.Text.Trim());
				EI.EIInfo outInfo2;
				outInfo2 = EI.EITuxedo.CallService("fiss05_upd",inInfo2);

				// F2 sets its own message, which is replaced here by the success text. That text
				// is replaced in turn by the update's message and sqlcode if its flag is not 0.
				FormFISS05_EF_DO_F2(sender,e);
				EFMsgInfo="下载成功!";
				if(outInfo2.sys_info.flag!=0)
					EFMsgInfo=outInfo2.sys_info.msg+"["+outInfo2.sys_info.sqlcode+"]";

			}
			else
				EFMsgInfo="下载出错！"+outInfo.sys_info.msg;  //数据库返回错误信息

			//删除所选文件夹下的xml文件
			try
			{
				// This runs after either branch and deletes .xml files in the folder of the chosen
				// file. For "C:\out\a.xml" the split gives ["c:\out\a", "xml"], so index 1 is
				// compared. Any exception here is discarded by the empty catch.
				string fileNameStr=SaveFileName.FileName;
				string  fileName=fileNameStr.Substring(0,fileNameStr.LastIndexOf(@"\"));
				string[] files=Directory.GetFiles(fileName);
			
				foreach(string file in files)
				{
					string[] split=file.ToLower().Split(new char[]{'.'});
					if(split[1]=="xml")
						File.Delete(file);
				}
			}
			catch{}
			
		}

		/// <summary>
		/// The group code list needs both the company and the account group. Every related Tag is
		/// set to "1" before Class_ini.clear, and the string returned by Class_ini.可操作机构 becomes
		/// the form message.
		/// </summary>
		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if (ef_company_code.Text.ToString().Trim().Length == 0 )
			{
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			if (ef_account_group.Text.ToString().Trim().Length == 0 )
			{
				EFMsgInfo = "请先选择主办单位！";
				ef_account_group.Focus();
				return;
			}

			ef_company_code.Tag = "1";       //接收传入参数
			ef_company_cname.Tag="1";        //接收传入参数
			ef_account_group.Tag = "1";      //接收传入参数
			ef_account_group_cname.Tag="1";  //接收传入参数
			ef_audit_person.Tag="1";  //接收传入参数
			ef_money_person.Tag="1";  //接收传入参数
			 
			Class_ini.clear(efGroupBox1);
			EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(),ef_account_group.Text.Trim(),EF.EF_Args.formUserId, ef_group_code,ef_group_cname);
		}
		

		/// <summary>
		/// Here the group fields are tagged "0" and the rest "1". Class_ini.clear runs before the
		/// company code is checked, so it runs even when the method then stops at the check.
		/// </summary>
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_company_code.Tag = "1"; //接收传入参数
			ef_company_cname.Tag="1";  //接收传入参数
			ef_group_code.Tag = "0";   //接收传入参数
			ef_group_cname.Tag="0";    //接收传入参数
			ef_audit_person.Tag="1";  //接收传入参数
			ef_money_person.Tag="1";  //接收传入参数
			
			Class_ini.clear(efGroupBox1);
			if (ef_company_code.Text.ToString().Trim().Length == 0 )
			{
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			Class_ini.组别(ef_company_code.Text,this.c_formuserid,ef_account_group, ef_account_group_cname);
		}

		/// <summary>
		/// Opening the company list tags both downstream pairs "0", then lists entries from the
		/// company code read in Load.
		/// </summary>
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_group_code.Tag = "0";   //接收传入参数
			ef_group_cname.Tag="0";    //接收传入参数
			ef_account_group.Tag = "0"; //接收传入参数
			ef_account_group_cname.Tag="0";  //接收传入参数
			ef_audit_person.Tag="1";  //接收传入参数
			ef_money_person.Tag="1";  //接收传入参数

			Class_ini.clear(efGroupBox1);

			Class_ini.可操作帐套(this.c_company_code,EF.EF_Args.formUserId, ef_company_code, ef_company_cname);
		}

	}
}
