/*
 * Shows a paged list of settlement detail rows, grouped under proforma invoice numbers with
 * totals. The filters are account set, account group, organization, settle user, order number,
 * settle date range and a three-way status choice. The dropdown handlers fill the filter combos in
 * a cascade: the account set must be chosen before the account group, the organization and the
 * order list, and the organization must be chosen before the settle user. F2 requires an account
 * set, resets to page 1 and calls query_total. query_total sends the filters, page number and page
 * size to the fiss03_inq service, loads the reply into the grid and refreshes now_page and
 * total_pages. The paging buttons move within those bounds, and clicking a grid cell button copies
 * that row's values into the hidden invoice detail box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1FlexGrid;
using EF;

namespace FI
{
	/// <summary>
	/// FormFISS03 的摘要说明。
	/// </summary>
	public class FormFISS03 : EFForm
	{
		private EFGroupBox efGroupBox1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGroupBox efGroupBox3;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel4;
		private EF.EFLabel efLabel5;
		private EF.EFLabel efLabel6;
		private EF.EFLabel efLabel7;
		private EF.EFLabel efLabel8;
		private EF.EFLabel efLabel9;
		private EF.EFTextBox ef_settle_user_cname;
		private EF.EFTextBox ef_hoist_expense;
		private EF.EFTextBox ef_voucher_date;
		private EF.EFTextBox ef_invoice_tax_amt;
		private EF.EFTextBox ef_voucher_no;
		private EF.EFTextBox ef_invoice_amt;
		private EF.EFTextBox ef_three_ready_wt;
		private EF.EFTextBox ef_settle_user_code;
		private EF.EFComboBox ef_formate_invoice_no;
		private EF.EFTextBox ef_freight_amt;
		/// <summary>
		/// Account set code and name read on load; the company dropdown handler passes the code on
		/// to Class_ini.
		/// </summary>
		private string c_company_code;
		private string c_company_cname;
		/// <summary>
		/// Operator id captured on load; the account group list and the order number query use it.
		/// </summary>
		private string c_formuserid;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFTextBox ef_group_cname;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel36;
		private EF.EFLabel efLabel10;
		private EF.EFLabel efLabel11;
		private EF.EFTextBox efTextBox2;
		private EF.EFLabel efLabel12;
		private EF.EFTextBox ef_invoice_no;
		private EF.EFComboBox ef_order_no;
		private EF.EFLabel efLabel13;
		private EFGroupBoxEx efGroupBoxEx1;
		private EFRadioButton efRadioButton1;
		private EFRadioButton efRadioButton2;
		private EFRadioButton efRadioButton3;
		private EF.EFComboBox ef_settle_user_code_1;
		private EF.EFLabel efLabel14;
		private EF.EFTextBox ef_settle_user_cname_1;
		private EF.EFGrid efGrid1;
		private EF.EFLabel ef_pagemsg;
		private EF.EFButton ef_end;
		private EF.EFButton ef_after;
		private EF.EFButton ef_front;
		private EF.EFButton ef_frist;
		/// <summary>
		/// Replaced by each successful query; it starts at 1, so the last-page button asks for page
		/// 1 before any query.
		/// </summary>
		private int total_pages = 1;
		/// <summary>
		/// Current page; the paging handlers change it, and query_total then overwrites it with the
		/// page the service reports.
		/// </summary>
		private int now_page = 1;
		private EF.EFLabel efLabel15;
		private EF.EFDateTimePicker ef_settle_date_s;
		private EF.EFLabel efLabel16;
		private EF.EFDateTimePicker ef_settle_date_e;
		private EF.EFNumericUpDown efNumericUpDown1;
		/// <summary>
		/// Fixed en-US number format, so the detail boxes show "," group separators and "."
		/// decimals whatever the machine's culture.
		/// </summary>
		private System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US",false).NumberFormat;  

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormFISS03()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFISS03));
			this.efGroupBox1 = new EFGroupBox(this.components);
			this.ef_settle_date_e = new EF.EFDateTimePicker();
			this.efLabel16 = new EF.EFLabel();
			this.ef_settle_date_s = new EF.EFDateTimePicker();
			this.efLabel15 = new EF.EFLabel();
			this.ef_settle_user_cname_1 = new EF.EFTextBox();
			this.ef_settle_user_code_1 = new EF.EFComboBox(this.components);
			this.efLabel14 = new EF.EFLabel();
			this.efGroupBoxEx1 = new EFGroupBoxEx(this.components);
			this.efRadioButton3 = new EFRadioButton(this.components);
			this.efRadioButton2 = new EFRadioButton(this.components);
			this.efRadioButton1 = new EFRadioButton(this.components);
			this.ef_order_no = new EF.EFComboBox(this.components);
			this.efLabel13 = new EF.EFLabel();
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel37 = new EF.EFLabel();
			this.ef_group_cname = new EF.EFTextBox();
			this.ef_group_code = new EF.EFComboBox(this.components);
			this.efLabel36 = new EF.EFLabel();
			this.efLabel10 = new EF.EFLabel();
			this.ef_formate_invoice_no = new EF.EFComboBox(this.components);
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efTextBox2 = new EF.EFTextBox();
			this.efLabel12 = new EF.EFLabel();
			this.ef_invoice_no = new EF.EFTextBox();
			this.efLabel11 = new EF.EFLabel();
			this.ef_settle_user_cname = new EF.EFTextBox();
			this.ef_hoist_expense = new EF.EFTextBox();
			this.ef_voucher_date = new EF.EFTextBox();
			this.ef_invoice_tax_amt = new EF.EFTextBox();
			this.ef_voucher_no = new EF.EFTextBox();
			this.ef_invoice_amt = new EF.EFTextBox();
			this.ef_freight_amt = new EF.EFTextBox();
			this.ef_three_ready_wt = new EF.EFTextBox();
			this.efLabel9 = new EF.EFLabel();
			this.efLabel8 = new EF.EFLabel();
			this.efLabel7 = new EF.EFLabel();
			this.ef_settle_user_code = new EF.EFTextBox();
			this.efLabel6 = new EF.EFLabel();
			this.efLabel5 = new EF.EFLabel();
			this.efLabel4 = new EF.EFLabel();
			this.efLabel3 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.efGroupBox3 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.ef_pagemsg = new EF.EFLabel();
			this.ef_end = new EF.EFButton();
			this.ef_after = new EF.EFButton();
			this.ef_front = new EF.EFButton();
			this.ef_frist = new EF.EFButton();
			this.efNumericUpDown1 = new EF.EFNumericUpDown(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efGroupBoxEx1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			this.efGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efNumericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.ef_settle_date_e);
			this.efGroupBox1.Controls.Add(this.efLabel16);
			this.efGroupBox1.Controls.Add(this.ef_settle_date_s);
			this.efGroupBox1.Controls.Add(this.efLabel15);
			this.efGroupBox1.Controls.Add(this.ef_settle_user_cname_1);
			this.efGroupBox1.Controls.Add(this.ef_settle_user_code_1);
			this.efGroupBox1.Controls.Add(this.efLabel14);
			this.efGroupBox1.Controls.Add(this.efGroupBoxEx1);
			this.efGroupBox1.Controls.Add(this.ef_order_no);
			this.efGroupBox1.Controls.Add(this.efLabel13);
			this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_account_group);
			this.efGroupBox1.Controls.Add(this.ef_company_cname);
			this.efGroupBox1.Controls.Add(this.ef_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel37);
			this.efGroupBox1.Controls.Add(this.ef_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_group_code);
			this.efGroupBox1.Controls.Add(this.efLabel36);
			this.efGroupBox1.Controls.Add(this.efLabel10);
			this.efGroupBox1.Controls.Add(this.ef_formate_invoice_no);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(40, 32);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(944, 128);
			this.efGroupBox1.TabIndex = 5;
			this.efGroupBox1.Text = "查询条件：";
			// 
			// ef_settle_date_e
			// 
			this.ef_settle_date_e.CustomFormat = "yyyyMMdd";
			this.ef_settle_date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_settle_date_e.Location = new System.Drawing.Point(232, 40);
			this.ef_settle_date_e.Name = "ef_settle_date_e";
			this.ef_settle_date_e.Size = new System.Drawing.Size(104, 21);
			this.ef_settle_date_e.TabIndex = 124;
			// 
			// efLabel16
			// 
			this.efLabel16.BackColor = System.Drawing.Color.Transparent;
			this.efLabel16.Location = new System.Drawing.Point(216, 48);
			this.efLabel16.Name = "efLabel16";
			this.efLabel16.Size = new System.Drawing.Size(24, 16);
			this.efLabel16.TabIndex = 123;
			this.efLabel16.Text = "->";
			// 
			// ef_settle_date_s
			// 
			this.ef_settle_date_s.CustomFormat = "yyyyMMdd";
			this.ef_settle_date_s.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_settle_date_s.Location = new System.Drawing.Point(112, 40);
			this.ef_settle_date_s.Name = "ef_settle_date_s";
			this.ef_settle_date_s.Size = new System.Drawing.Size(104, 21);
			this.ef_settle_date_s.TabIndex = 122;
			// 
			// efLabel15
			// 
			this.efLabel15.BackColor = System.Drawing.Color.Transparent;
			this.efLabel15.Location = new System.Drawing.Point(48, 48);
			this.efLabel15.Name = "efLabel15";
			this.efLabel15.Size = new System.Drawing.Size(88, 16);
			this.efLabel15.TabIndex = 121;
			this.efLabel15.Text = "结算日期：";
			// 
			// ef_settle_user_cname_1
			// 
			this.ef_settle_user_cname_1.EFEname = null;
			this.ef_settle_user_cname_1.EFLeaveExpression = ".*";
			this.ef_settle_user_cname_1.EFLen = 32767;
			this.ef_settle_user_cname_1.Location = new System.Drawing.Point(216, 88);
			this.ef_settle_user_cname_1.Name = "ef_settle_user_cname_1";
			this.ef_settle_user_cname_1.ReadOnly = true;
			this.ef_settle_user_cname_1.Size = new System.Drawing.Size(208, 21);
			this.ef_settle_user_cname_1.TabIndex = 120;
			this.ef_settle_user_cname_1.Text = "";
			// 
			// ef_settle_user_code_1
			// 
			this.ef_settle_user_code_1.EFCname = "";
			this.ef_settle_user_code_1.EFDropDown = true;
			this.ef_settle_user_code_1.Location = new System.Drawing.Point(112, 88);
			this.ef_settle_user_code_1.MaxLength = 13;
			this.ef_settle_user_code_1.Name = "ef_settle_user_code_1";
			this.ef_settle_user_code_1.Size = new System.Drawing.Size(104, 20);
			this.ef_settle_user_code_1.TabIndex = 119;
			this.ef_settle_user_code_1.EFDropDownEvent += new EFDropDownEventHandler(this.ef_settle_user_code_1_EFDropDownEvent);
			// 
			// efLabel14
			// 
			this.efLabel14.BackColor = System.Drawing.Color.Transparent;
			this.efLabel14.Location = new System.Drawing.Point(48, 96);
			this.efLabel14.Name = "efLabel14";
			this.efLabel14.Size = new System.Drawing.Size(88, 16);
			this.efLabel14.TabIndex = 118;
			this.efLabel14.Text = "结算用户：";
			// 
			// efGroupBoxEx1
			// 
			this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton3);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
			this.efGroupBoxEx1.Location = new System.Drawing.Point(808, 24);
			this.efGroupBoxEx1.Name = "efGroupBoxEx1";
			this.efGroupBoxEx1.Size = new System.Drawing.Size(112, 88);
			this.efGroupBoxEx1.TabIndex = 117;
			this.efGroupBoxEx1.TabStop = false;
			// 
			// efRadioButton3
			// 
			this.efRadioButton3.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton3.Checked = true;
			this.efRadioButton3.Location = new System.Drawing.Point(24, 64);
			this.efRadioButton3.Name = "efRadioButton3";
			this.efRadioButton3.TabIndex = 2;
			this.efRadioButton3.TabStop = true;
			this.efRadioButton3.Text = "全部";
			// 
			// efRadioButton2
			// 
			this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton2.Location = new System.Drawing.Point(24, 40);
			this.efRadioButton2.Name = "efRadioButton2";
			this.efRadioButton2.TabIndex = 1;
			this.efRadioButton2.Text = "已抛帐";
			// 
			// efRadioButton1
			// 
			this.efRadioButton1.Location = new System.Drawing.Point(24, 16);
			this.efRadioButton1.Name = "efRadioButton1";
			this.efRadioButton1.TabIndex = 0;
			this.efRadioButton1.Text = "未抛帐";
			// 
			// ef_order_no
			// 
			this.ef_order_no.EFCname = "";
			this.ef_order_no.EFDropDown = true;
			this.ef_order_no.Location = new System.Drawing.Point(320, 64);
			this.ef_order_no.MaxLength = 13;
			this.ef_order_no.Name = "ef_order_no";
			this.ef_order_no.Size = new System.Drawing.Size(104, 20);
			this.ef_order_no.TabIndex = 116;
			this.ef_order_no.EFDropDownEvent += new EFDropDownEventHandler(this.ef_order_no_EFDropDownEvent);
			// 
			// efLabel13
			// 
			this.efLabel13.BackColor = System.Drawing.Color.Transparent;
			this.efLabel13.Location = new System.Drawing.Point(264, 72);
			this.efLabel13.Name = "efLabel13";
			this.efLabel13.Size = new System.Drawing.Size(88, 16);
			this.efLabel13.TabIndex = 115;
			this.efLabel13.Text = "合同号：";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(640, 64);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_account_group_cname.TabIndex = 114;
			this.ef_account_group_cname.Text = "";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.ItemHeight = 12;
			this.ef_account_group.Location = new System.Drawing.Point(544, 64);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(96, 20);
			this.ef_account_group.TabIndex = 113;
			this.ef_account_group.EFDropDownEvent += new EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// ef_company_cname
			// 
			this.ef_company_cname.EFEname = null;
			this.ef_company_cname.EFLeaveExpression = ".*";
			this.ef_company_cname.EFLen = 32767;
			this.ef_company_cname.Location = new System.Drawing.Point(640, 88);
			this.ef_company_cname.Name = "ef_company_cname";
			this.ef_company_cname.ReadOnly = true;
			this.ef_company_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_company_cname.TabIndex = 111;
			this.ef_company_cname.Text = "";
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(544, 88);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 110;
			this.ef_company_code.EFDropDownEvent += new EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.Location = new System.Drawing.Point(472, 96);
			this.efLabel37.Name = "efLabel37";
			this.efLabel37.Size = new System.Drawing.Size(88, 23);
			this.efLabel37.TabIndex = 109;
			this.efLabel37.Text = "可操作帐套：";
			// 
			// ef_group_cname
			// 
			this.ef_group_cname.EFEname = null;
			this.ef_group_cname.EFLeaveExpression = ".*";
			this.ef_group_cname.EFLen = 32767;
			this.ef_group_cname.Location = new System.Drawing.Point(640, 40);
			this.ef_group_cname.Name = "ef_group_cname";
			this.ef_group_cname.ReadOnly = true;
			this.ef_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_group_cname.TabIndex = 108;
			this.ef_group_cname.Text = "";
			// 
			// ef_group_code
			// 
			this.ef_group_code.EFCname = "";
			this.ef_group_code.EFDropDown = true;
			this.ef_group_code.Location = new System.Drawing.Point(544, 40);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 107;
			this.ef_group_code.EFDropDownEvent += new EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel36
			// 
			this.efLabel36.BackColor = System.Drawing.Color.Transparent;
			this.efLabel36.Location = new System.Drawing.Point(480, 48);
			this.efLabel36.Name = "efLabel36";
			this.efLabel36.Size = new System.Drawing.Size(72, 23);
			this.efLabel36.TabIndex = 106;
			this.efLabel36.Text = "组织机构：";
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(480, 72);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(72, 23);
			this.efLabel10.TabIndex = 112;
			this.efLabel10.Text = "主办单位：";
			// 
			// ef_formate_invoice_no
			// 
			this.ef_formate_invoice_no.EFCname = "";
			this.ef_formate_invoice_no.EFDropDown = true;
			this.ef_formate_invoice_no.Location = new System.Drawing.Point(112, 64);
			this.ef_formate_invoice_no.MaxLength = 13;
			this.ef_formate_invoice_no.Name = "ef_formate_invoice_no";
			this.ef_formate_invoice_no.Size = new System.Drawing.Size(104, 20);
			this.ef_formate_invoice_no.TabIndex = 2;
			this.ef_formate_invoice_no.EFDropDownEvent += new EFDropDownEventHandler(this.ef_formate_invoice_no_EFDropDownEvent);
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(32, 72);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(88, 16);
			this.efLabel1.TabIndex = 0;
			this.efLabel1.Text = "形式发票号：";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efTextBox2);
			this.efGroupBox2.Controls.Add(this.efLabel12);
			this.efGroupBox2.Controls.Add(this.ef_invoice_no);
			this.efGroupBox2.Controls.Add(this.efLabel11);
			this.efGroupBox2.Controls.Add(this.ef_settle_user_cname);
			this.efGroupBox2.Controls.Add(this.ef_hoist_expense);
			this.efGroupBox2.Controls.Add(this.ef_voucher_date);
			this.efGroupBox2.Controls.Add(this.ef_invoice_tax_amt);
			this.efGroupBox2.Controls.Add(this.ef_voucher_no);
			this.efGroupBox2.Controls.Add(this.ef_invoice_amt);
			this.efGroupBox2.Controls.Add(this.ef_freight_amt);
			this.efGroupBox2.Controls.Add(this.ef_three_ready_wt);
			this.efGroupBox2.Controls.Add(this.efLabel9);
			this.efGroupBox2.Controls.Add(this.efLabel8);
			this.efGroupBox2.Controls.Add(this.efLabel7);
			this.efGroupBox2.Controls.Add(this.ef_settle_user_code);
			this.efGroupBox2.Controls.Add(this.efLabel6);
			this.efGroupBox2.Controls.Add(this.efLabel5);
			this.efGroupBox2.Controls.Add(this.efLabel4);
			this.efGroupBox2.Controls.Add(this.efLabel3);
			this.efGroupBox2.Controls.Add(this.efLabel2);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(40, 152);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(944, 128);
			this.efGroupBox2.TabIndex = 6;
			this.efGroupBox2.Text = "发票信息：";
			this.efGroupBox2.Visible = false;
			// 
			// efTextBox2
			// 
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Location = new System.Drawing.Point(536, 96);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.ReadOnly = true;
			this.efTextBox2.Size = new System.Drawing.Size(104, 21);
			this.efTextBox2.TabIndex = 20;
			this.efTextBox2.Text = "";
			// 
			// efLabel12
			// 
			this.efLabel12.BackColor = System.Drawing.Color.Transparent;
			this.efLabel12.Location = new System.Drawing.Point(448, 104);
			this.efLabel12.Name = "efLabel12";
			this.efLabel12.Size = new System.Drawing.Size(120, 23);
			this.efLabel12.TabIndex = 19;
			this.efLabel12.Text = "凭证号(组别)：";
			// 
			// ef_invoice_no
			// 
			this.ef_invoice_no.EFEname = null;
			this.ef_invoice_no.EFLeaveExpression = ".*";
			this.ef_invoice_no.EFLen = 32767;
			this.ef_invoice_no.Location = new System.Drawing.Point(112, 64);
			this.ef_invoice_no.Name = "ef_invoice_no";
			this.ef_invoice_no.ReadOnly = true;
			this.ef_invoice_no.Size = new System.Drawing.Size(120, 21);
			this.ef_invoice_no.TabIndex = 18;
			this.ef_invoice_no.Text = "";
			// 
			// efLabel11
			// 
			this.efLabel11.BackColor = System.Drawing.Color.Transparent;
			this.efLabel11.Location = new System.Drawing.Point(48, 72);
			this.efLabel11.Name = "efLabel11";
			this.efLabel11.TabIndex = 17;
			this.efLabel11.Text = "发票号：";
			// 
			// ef_settle_user_cname
			// 
			this.ef_settle_user_cname.EFEname = null;
			this.ef_settle_user_cname.EFLeaveExpression = ".*";
			this.ef_settle_user_cname.EFLen = 32767;
			this.ef_settle_user_cname.Location = new System.Drawing.Point(184, 32);
			this.ef_settle_user_cname.Name = "ef_settle_user_cname";
			this.ef_settle_user_cname.ReadOnly = true;
			this.ef_settle_user_cname.Size = new System.Drawing.Size(256, 21);
			this.ef_settle_user_cname.TabIndex = 16;
			this.ef_settle_user_cname.Text = "";
			// 
			// ef_hoist_expense
			// 
			this.ef_hoist_expense.EFEname = null;
			this.ef_hoist_expense.EFLeaveExpression = ".*";
			this.ef_hoist_expense.EFLen = 32767;
			this.ef_hoist_expense.Location = new System.Drawing.Point(536, 32);
			this.ef_hoist_expense.Name = "ef_hoist_expense";
			this.ef_hoist_expense.ReadOnly = true;
			this.ef_hoist_expense.Size = new System.Drawing.Size(104, 21);
			this.ef_hoist_expense.TabIndex = 15;
			this.ef_hoist_expense.Text = "";
			// 
			// ef_voucher_date
			// 
			this.ef_voucher_date.EFEname = null;
			this.ef_voucher_date.EFLeaveExpression = ".*";
			this.ef_voucher_date.EFLen = 32767;
			this.ef_voucher_date.Location = new System.Drawing.Point(720, 96);
			this.ef_voucher_date.Name = "ef_voucher_date";
			this.ef_voucher_date.ReadOnly = true;
			this.ef_voucher_date.Size = new System.Drawing.Size(104, 21);
			this.ef_voucher_date.TabIndex = 14;
			this.ef_voucher_date.Text = "";
			// 
			// ef_invoice_tax_amt
			// 
			this.ef_invoice_tax_amt.EFEname = null;
			this.ef_invoice_tax_amt.EFLeaveExpression = ".*";
			this.ef_invoice_tax_amt.EFLen = 32767;
			this.ef_invoice_tax_amt.Location = new System.Drawing.Point(720, 64);
			this.ef_invoice_tax_amt.Name = "ef_invoice_tax_amt";
			this.ef_invoice_tax_amt.ReadOnly = true;
			this.ef_invoice_tax_amt.Size = new System.Drawing.Size(104, 21);
			this.ef_invoice_tax_amt.TabIndex = 13;
			this.ef_invoice_tax_amt.Text = "";
			// 
			// ef_voucher_no
			// 
			this.ef_voucher_no.EFEname = null;
			this.ef_voucher_no.EFLeaveExpression = ".*";
			this.ef_voucher_no.EFLen = 32767;
			this.ef_voucher_no.Location = new System.Drawing.Point(328, 96);
			this.ef_voucher_no.Name = "ef_voucher_no";
			this.ef_voucher_no.ReadOnly = true;
			this.ef_voucher_no.Size = new System.Drawing.Size(112, 21);
			this.ef_voucher_no.TabIndex = 12;
			this.ef_voucher_no.Text = "";
			// 
			// ef_invoice_amt
			// 
			this.ef_invoice_amt.EFEname = null;
			this.ef_invoice_amt.EFLeaveExpression = ".*";
			this.ef_invoice_amt.EFLen = 32767;
			this.ef_invoice_amt.Location = new System.Drawing.Point(536, 64);
			this.ef_invoice_amt.Name = "ef_invoice_amt";
			this.ef_invoice_amt.ReadOnly = true;
			this.ef_invoice_amt.Size = new System.Drawing.Size(104, 21);
			this.ef_invoice_amt.TabIndex = 11;
			this.ef_invoice_amt.Text = "";
			// 
			// ef_freight_amt
			// 
			this.ef_freight_amt.EFEname = null;
			this.ef_freight_amt.EFLeaveExpression = ".*";
			this.ef_freight_amt.EFLen = 32767;
			this.ef_freight_amt.Location = new System.Drawing.Point(112, 96);
			this.ef_freight_amt.Name = "ef_freight_amt";
			this.ef_freight_amt.ReadOnly = true;
			this.ef_freight_amt.Size = new System.Drawing.Size(120, 21);
			this.ef_freight_amt.TabIndex = 10;
			this.ef_freight_amt.Text = "";
			// 
			// ef_three_ready_wt
			// 
			this.ef_three_ready_wt.EFEname = null;
			this.ef_three_ready_wt.EFLeaveExpression = ".*";
			this.ef_three_ready_wt.EFLen = 32767;
			this.ef_three_ready_wt.Location = new System.Drawing.Point(328, 64);
			this.ef_three_ready_wt.Name = "ef_three_ready_wt";
			this.ef_three_ready_wt.ReadOnly = true;
			this.ef_three_ready_wt.Size = new System.Drawing.Size(112, 21);
			this.ef_three_ready_wt.TabIndex = 9;
			this.ef_three_ready_wt.Text = "";
			// 
			// efLabel9
			// 
			this.efLabel9.BackColor = System.Drawing.Color.Transparent;
			this.efLabel9.Location = new System.Drawing.Point(464, 40);
			this.efLabel9.Name = "efLabel9";
			this.efLabel9.Size = new System.Drawing.Size(128, 23);
			this.efLabel9.TabIndex = 8;
			this.efLabel9.Text = "吊装费金额：";
			// 
			// efLabel8
			// 
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.Location = new System.Drawing.Point(656, 104);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.TabIndex = 7;
			this.efLabel8.Text = "凭证日期：";
			// 
			// efLabel7
			// 
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Location = new System.Drawing.Point(656, 72);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.TabIndex = 6;
			this.efLabel7.Text = "发票税额：";
			// 
			// ef_settle_user_code
			// 
			this.ef_settle_user_code.EFEname = null;
			this.ef_settle_user_code.EFLeaveExpression = ".*";
			this.ef_settle_user_code.EFLen = 32767;
			this.ef_settle_user_code.Location = new System.Drawing.Point(112, 32);
			this.ef_settle_user_code.Name = "ef_settle_user_code";
			this.ef_settle_user_code.ReadOnly = true;
			this.ef_settle_user_code.Size = new System.Drawing.Size(72, 21);
			this.ef_settle_user_code.TabIndex = 5;
			this.ef_settle_user_code.Text = "";
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(472, 72);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(120, 23);
			this.efLabel6.TabIndex = 4;
			this.efLabel6.Text = "发票金额：";
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Location = new System.Drawing.Point(240, 104);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.Size = new System.Drawing.Size(120, 23);
			this.efLabel5.TabIndex = 3;
			this.efLabel5.Text = "凭证号(帐套)：";
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(48, 104);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.TabIndex = 2;
			this.efLabel4.Text = "运费金额：";
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(264, 72);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.TabIndex = 1;
			this.efLabel3.Text = "发票重量：";
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(48, 40);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.TabIndex = 0;
			this.efLabel2.Text = "结算用户：";
			// 
			// efGroupBox3
			// 
			this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox3.Controls.Add(this.efGrid1);
			this.efGroupBox3.DockPadding.Bottom = 2;
			this.efGroupBox3.DockPadding.Left = 2;
			this.efGroupBox3.DockPadding.Right = 2;
			this.efGroupBox3.DockPadding.Top = 22;
			this.efGroupBox3.Location = new System.Drawing.Point(40, 152);
			this.efGroupBox3.Name = "efGroupBox3";
			this.efGroupBox3.Size = new System.Drawing.Size(944, 488);
			this.efGroupBox3.TabIndex = 7;
			this.efGroupBox3.Text = "结齐单信息：";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.Color.Transparent;
			this.efGrid1.ColumnInfo = "29,1,4,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_option\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:82;Name:\"invoice_no\";Caption:\"发票号\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Width:100;Name:\"FORMATE_INVOICE_NO\";Caption:\"形式发票号\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t4{Width:101;Name:\"THREE_READY_NO\";Caption:\"结齐单号\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t5{Width:96;Name:\"group_cname\";Caption:\"机构\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t6{Width:87;Name:\"PROD_CNAME\";Caption:\"产品名称\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7{Width:77;Name:\"spec\";Caption:\"规格\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t8{Width:57;Name:\"sg_sign\";Caption:\"牌号\";TextAlignFixed:CenterCenter;}\t9{Width:59;Name:\"TAX_RATE\";Caption:\"税率(%)\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t10{Width:100;Name:\"act_settle_price\";Caption:\"实际结算单价\";DataType:System.Decimal;Format:\"###,##0.000000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t11{Width:83;Name:\"SETTLE_WT\";Caption:\"结齐量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t12{Width:67;Name:\"wt_unit\";Caption:\"计量单位\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t13{Width:83;Name:\"SETTLE_AMT\";Caption:\"结齐金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t14{Width:83;Name:\"SETTLE_TAX_AMT\";Caption:\"结齐税额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t15{Width:89;Name:\"freight_amt\";Caption:\"运费金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t16{Width:86;Name:\"hoist_tax_expense\";Caption:\"吊装费金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t17{Width:106;Name:\"SETTLE_TOTAL_AMT\";Caption:\"结齐总金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t18{Width:69;Name:\"ORDER_NO\";Caption:\"合同号\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t19{Name:\"settle_user_code\";Caption:\"结算用户代码\";TextAlignFixed:CenterCenter;}\t20{Name:\"settle_user_cname\";Caption:\"结算用户名称\";TextAlignFixed:CenterCenter;}\t21{Name:\"remark\";Caption:\"备注\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t22{Width:85;Name:\"company_code\";Caption:\"帐套\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t23{Width:90;Name:\"ACCOUNT_GROUP\";Caption:\"组别\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t24{Name:\"invoice_amt\";Caption:\"发票金额\";Visible:False;TextAlignFixed:CenterCenter;}\t25{Name:\"invoice_tax_amt\";Caption:\"发票税额\";Visible:False;TextAlignFixed:CenterCenter;}\t26{Name:\"voucher_no\";Caption:\"凭证号(帐套)\";TextAlignFixed:CenterCenter;}\t27{Name:\"voucher_no_g\";Caption:\"凭证号(组别)\";TextAlignFixed:CenterCenter;}\t28{Name:\"voucher_date\";Caption:\"凭证日期\";TextAlignFixed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 29;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 28;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(928, 456);
			this.efGrid1.Styles.EmptyArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.efGrid1.Styles.EmptyArea.Border.Color = System.Drawing.SystemColors.ControlDarkDark;
			this.efGrid1.Styles.EmptyArea.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Both;
			this.efGrid1.Styles.EmptyArea.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Flat;
			this.efGrid1.Styles.Fixed.ForeColor = System.Drawing.SystemColors.ControlText;
			this.efGrid1.Styles.Fixed.Border.Color = System.Drawing.SystemColors.ControlDark;
			this.efGrid1.Styles.Fixed.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Both;
			this.efGrid1.Styles.Fixed.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Flat;
			this.efGrid1.Styles.Focus.BackColor = System.Drawing.Color.Magenta;
			this.efGrid1.Styles.Frozen.BackColor = System.Drawing.Color.Beige;
			this.efGrid1.Styles.GrandTotal.BackColor = System.Drawing.Color.Black;
			this.efGrid1.Styles.GrandTotal.ForeColor = System.Drawing.Color.White;
			this.efGrid1.Styles.Highlight.BackColor = System.Drawing.SystemColors.Highlight;
			this.efGrid1.Styles.Highlight.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.efGrid1.Styles.Normal.BackColor = System.Drawing.Color.Transparent;
			this.efGrid1.Styles.Search.BackColor = System.Drawing.SystemColors.Highlight;
			this.efGrid1.Styles.Search.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.efGrid1.Styles.Subtotal0.ForeColor = System.Drawing.Color.Black;
			this.efGrid1.Styles.Subtotal1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.efGrid1.Styles.Subtotal1.ForeColor = System.Drawing.Color.White;
			this.efGrid1.Styles.Subtotal2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.efGrid1.Styles.Subtotal2.ForeColor = System.Drawing.Color.White;
			this.efGrid1.Styles.Subtotal3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.efGrid1.Styles.Subtotal3.ForeColor = System.Drawing.Color.White;
			this.efGrid1.Styles.Subtotal4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.efGrid1.Styles.Subtotal4.ForeColor = System.Drawing.Color.White;
			this.efGrid1.Styles.Subtotal5.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.efGrid1.Styles.Subtotal5.ForeColor = System.Drawing.Color.White;
			this.efGrid1.TabIndex = 0;
			this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
			// 
			// ef_pagemsg
			// 
			this.ef_pagemsg.BackColor = System.Drawing.Color.Transparent;
			this.ef_pagemsg.Location = new System.Drawing.Point(376, 640);
			this.ef_pagemsg.Name = "ef_pagemsg";
			this.ef_pagemsg.Size = new System.Drawing.Size(393, 23);
			this.ef_pagemsg.TabIndex = 18;
			// 
			// ef_end
			// 
			this.ef_end.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_end.EnabledEx = false;
			this.ef_end.FnNo = 0;
			this.ef_end.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_end.Hint = "";
			this.ef_end.Image = ((System.Drawing.Image)(resources.GetObject("ef_end.Image")));
			this.ef_end.Location = new System.Drawing.Point(888, 640);
			this.ef_end.Name = "ef_end";
			this.ef_end.Size = new System.Drawing.Size(30, 24);
			this.ef_end.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_end.TabIndex = 17;
			this.ef_end.TabStop = false;
			this.ef_end.Text = "->>";
			this.ef_end.Click += new System.EventHandler(this.ef_end_Click);
			// 
			// ef_after
			// 
			this.ef_after.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_after.EnabledEx = false;
			this.ef_after.FnNo = 0;
			this.ef_after.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_after.Hint = "";
			this.ef_after.Image = ((System.Drawing.Image)(resources.GetObject("ef_after.Image")));
			this.ef_after.Location = new System.Drawing.Point(856, 640);
			this.ef_after.Name = "ef_after";
			this.ef_after.Size = new System.Drawing.Size(30, 24);
			this.ef_after.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_after.TabIndex = 16;
			this.ef_after.TabStop = false;
			this.ef_after.Text = "->";
			this.ef_after.Click += new System.EventHandler(this.ef_after_Click);
			// 
			// ef_front
			// 
			this.ef_front.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_front.EnabledEx = false;
			this.ef_front.FnNo = 0;
			this.ef_front.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_front.Hint = "";
			this.ef_front.Image = ((System.Drawing.Image)(resources.GetObject("ef_front.Image")));
			this.ef_front.Location = new System.Drawing.Point(808, 640);
			this.ef_front.Name = "ef_front";
			this.ef_front.Size = new System.Drawing.Size(30, 24);
			this.ef_front.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_front.TabIndex = 15;
			this.ef_front.TabStop = false;
			this.ef_front.Text = "<-";
			this.ef_front.Click += new System.EventHandler(this.ef_front_Click);
			// 
			// ef_frist
			// 
			this.ef_frist.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_frist.EnabledEx = false;
			this.ef_frist.FnNo = 0;
			this.ef_frist.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_frist.Hint = "";
			this.ef_frist.Image = ((System.Drawing.Image)(resources.GetObject("ef_frist.Image")));
			this.ef_frist.Location = new System.Drawing.Point(776, 640);
			this.ef_frist.Name = "ef_frist";
			this.ef_frist.Size = new System.Drawing.Size(30, 24);
			this.ef_frist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_frist.TabIndex = 14;
			this.ef_frist.TabStop = false;
			this.ef_frist.Text = "<<-";
			this.ef_frist.Click += new System.EventHandler(this.ef_frist_Click);
			// 
			// efNumericUpDown1
			// 
			this.efNumericUpDown1.Increment = new System.Decimal(new int[] {
																			   100,
																			   0,
																			   0,
																			   0});
			this.efNumericUpDown1.Location = new System.Drawing.Point(288, 640);
			this.efNumericUpDown1.Maximum = new System.Decimal(new int[] {
																			 1000,
																			 0,
																			 0,
																			 0});
			this.efNumericUpDown1.Minimum = new System.Decimal(new int[] {
																			 100,
																			 0,
																			 0,
																			 0});
			this.efNumericUpDown1.Name = "efNumericUpDown1";
			this.efNumericUpDown1.Size = new System.Drawing.Size(64, 21);
			this.efNumericUpDown1.TabIndex = 19;
			this.efNumericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.efNumericUpDown1.Value = new System.Decimal(new int[] {
																		   100,
																		   0,
																		   0,
																		   0});
			// 
			// FormFISS03
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efNumericUpDown1);
			this.Controls.Add(this.ef_pagemsg);
			this.Controls.Add(this.ef_end);
			this.Controls.Add(this.ef_after);
			this.Controls.Add(this.ef_front);
			this.Controls.Add(this.ef_frist);
			this.Controls.Add(this.efGroupBox3);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS03";
			this.Text = "大发票形式发票明细查询";
			this.Load += new System.EventHandler(this.FormFISS03_Load);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS03_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox3, 0);
			this.Controls.SetChildIndex(this.ef_frist, 0);
			this.Controls.SetChildIndex(this.ef_front, 0);
			this.Controls.SetChildIndex(this.ef_after, 0);
			this.Controls.SetChildIndex(this.ef_end, 0);
			this.Controls.SetChildIndex(this.ef_pagemsg, 0);
			this.Controls.SetChildIndex(this.efNumericUpDown1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBoxEx1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			this.efGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efNumericUpDown1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormFISS03_Load(object sender, System.EventArgs e)
		{
			// Runs before any dropdown can be used, so the company dropdown and the order query
			// see these values filled in.
			c_company_code=Class_ini.帐套代码();
			c_company_cname=Class_ini.帐套名称();
			if(c_company_code.Trim().Equals("") || c_company_code.Trim().Equals(""))
				this.EFMsgInfo = "该工号["+EF.EF_Args.formUserId+"]"+"还没有对应的帐套";
			c_formuserid=EF.EF_Args.formUserId;
		}

		private void FormFISS03_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// A blank account set stops the query and moves focus to that combo; no service call
			// is made.
			if(this.ef_company_code.Text.Trim().Equals(""))
			{
				this.EFMsgInfo = "请先选择帐套！";
				this.ef_company_code.Focus();
			}

			else
			{
				// Every new search restarts at page 1, so changed filters never resume on a stale
				// page number.
				now_page=1;
				query_total(now_page);
			}
		}

		private void ef_frist_Click(object sender, System.EventArgs e)
		{
			// Jumps to page 1 without a bounds check; page 1 is always requested.
			int h_now_page=1;
			now_page = h_now_page;
			query_total(now_page);
		}

		private void ef_front_Click(object sender, System.EventArgs e)
		{
			int h_now_page=now_page;
			// Stays within 1..total_pages; at page 1 only a message is shown and nothing is
			// queried.
			if(h_now_page > 1)
			{
				h_now_page --;
				now_page=h_now_page;
				query_total(now_page);
			}
			else
				this.EFMsgInfo = "已经到达首页！";        
		}

		private void ef_after_Click(object sender, System.EventArgs e)
		{
			int h_now_page=now_page;
			if(h_now_page < total_pages)
			{
				h_now_page ++;
				now_page=h_now_page;
				query_total(now_page);
			}
			else
				this.EFMsgInfo = "已经到达尾页！";      
		}

		private void ef_end_Click(object sender, System.EventArgs e)
		{
			// Uses total_pages from the last successful reply.
			int h_now_page=total_pages;
			now_page=h_now_page;
			query_total(now_page);        	
		}

		private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// e.Row indexes the grid as it is displayed, so subtotal rows inserted by query_total
			// count as rows here.
			this.ef_settle_user_code.Text=efGrid1[e.Row,"settle_user_code"].ToString();
			this.ef_settle_user_cname.Text=efGrid1[e.Row,"settle_user_cname"].ToString();
			// Each amount is parsed as decimal and formatted with "N" (two decimals), e.g.
			// 1234.5678 becomes "1,234.57"; the weight also gets two decimals even though the grid
			// shows three.
			this.ef_three_ready_wt.Text=System.Convert.ToDecimal(efGrid1[e.Row,"settle_wt"].ToString()).ToString("N",nfi);
			this.ef_invoice_amt.Text=System.Convert.ToDecimal(efGrid1[e.Row,"settle_amt"].ToString()).ToString("N",nfi);
			this.ef_invoice_tax_amt.Text=System.Convert.ToDecimal(efGrid1[e.Row,"settle_tax_amt"].ToString()).ToString("N",nfi);
			this.ef_freight_amt.Text=System.Convert.ToDecimal(efGrid1[e.Row,"freight_amt"].ToString()).ToString("N",nfi);
			this.ef_voucher_no.Text=efGrid1[e.Row,"voucher_no"].ToString();
			this.ef_voucher_date.Text=efGrid1[e.Row,"voucher_date"].ToString();
			this.ef_hoist_expense.Text=System.Convert.ToDecimal(efGrid1[e.Row,"hoist_tax_expense"].ToString()).ToString("N",nfi);
		}

		private void ef_formate_invoice_no_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Without an account set the proforma list is not loaded; otherwise the account group
			// and organization narrow it.
			if(this.ef_company_code.Text.ToString().Trim().Length == 0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				this.ef_company_code.Focus();
			}
			else				
				Class_ini.形式发票号(this.ef_formate_invoice_no,this.ef_company_code.Text.Trim(),"2",this.ef_account_group.Text.Trim(),this.ef_group_code.Text.Trim());
		}

		private void ef_order_no_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(this.ef_company_code.Text.ToString().Trim().Length == 0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				this.ef_company_code.Focus();
			}
			else
			{				
				// The codes "BSTBAAAA" and "AAAA" are replaced with an empty value before they go
				// into the nvl(trim(...), column) conditions, the same as a blank field.
				string company_code=this.ef_company_code.Text.Trim()=="BSTBAAAA" ? "" : this.ef_company_code.Text.Trim();
				string account_group=this.ef_account_group.Text.Trim()=="AAAA" ? "" : this.ef_account_group.Text.Trim();
				
				EI.EIInfo inInfo=new EI.EIInfo();
				EI.EIInfo outInfo;
				string h_sql_query="select distinct(order_no) from tfiss03 ";
				string h_sql_query_1="where company_code = nvl(trim('"+company_code.Replace("'","''")+"'),company_code) ";
				string h_sql_query_2="and account_group = nvl(trim('"+account_group.Replace("'","''")+"'),account_group)  ";
				string h_sql_query_3="and group_code = nvl(trim('"+this.ef_group_code.Text.Trim().Replace("'","''")+"'),group_code)  ";
				// Limits the orders to groups listed for the current operator in tfisa07.
				string h_sql_query_4="and group_code in(select group_code from tfisa07 where operator_code ='"+(c_formuserid == null ? null : c_formuserid.Replace("'","''"))+"')";
				string h_sql_query_5="order by order_no";
				string h_sql_query_end=h_sql_query+h_sql_query_1+h_sql_query_2+h_sql_query_3+h_sql_query_4+h_sql_query_5;
				inInfo.SetColName(1,1,(object)"sql_query");
				inInfo.SetColVal(1,1,"sql_query",h_sql_query_end);
				// ed_dyn_sql runs the SQL text built above; a null reply leaves the combo
				// unchanged.
				outInfo=EI.EITuxedo.CallService("ed_dyn_sql",inInfo);
				if(outInfo != null)
				{					
					int idx ;
					idx = outInfo.GetDropDownChoice(EF.EFFunction.EFGetRectangle(this.ef_order_no),10, new object[] {"ORDER_NO"});
					// -1 means nothing was picked, and the order field is then cleared.
					if(idx != -1)
						this.ef_order_no.Text = outInfo.GetColVal(idx,"ORDER_NO");
					else
						this.ef_order_no.Text="";
				}
			}
		}

		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The organization list needs both the account set and the account group; each missing
			// one is reported in that order.
			if(this.ef_company_code.Text.ToString().Trim().Length == 0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				this.ef_company_code.Focus();
			}
			else if(this.ef_account_group.Text.ToString().Trim().Length == 0)
			{
				this.EFMsgInfo = "请先选择主办单位！";
				this.ef_account_group.Focus();
			}
			else
			{
				// Tags are set on the higher-level fields before Class_ini.clear empties the
				// filter box.
				ef_company_code.Tag = "1";//可操作帐套
				ef_company_cname.Tag = "1";
				ef_account_group.Tag = "1";
				ef_account_group_cname.Tag = "1";
				Class_ini.clear(this.efGroupBox1);
				this.EFMsgInfo = Class_ini.可操作机构(this.ef_company_code.Text.Trim(),this.ef_account_group.Text.Trim(),EF.EF_Args.formUserId,this.ef_group_code,this.ef_group_cname);
			}
		}

		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{			
			ef_company_code.Tag = "1";//可操作帐套
			ef_company_cname.Tag = "1";
			ef_group_code.Tag = "0";//可操作机构
			ef_group_cname.Tag = "0";//可操作机构
			// Unlike the organization handler, this clears the filter box before checking for an
			// account set.
			Class_ini.clear(this.efGroupBox1);
			if(this.ef_company_code.Text.ToString().Trim().Length == 0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				this.ef_company_code.Focus();
			}
			else
				Class_ini.组别(this.ef_company_code.Text,c_formuserid,ef_account_group,ef_account_group_cname);			
		}

		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Choosing an account set tags the organization and account group fields "0" and
			// clears the filter box before the account set list is loaded.
			ef_group_code.Tag = "0";//可操作机构
			ef_group_cname.Tag = "0";//可操作机构
			ef_account_group.Tag = "0";
			ef_account_group_cname.Tag = "0";
			Class_ini.clear(this.efGroupBox1);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,this.ef_company_code,this.ef_company_cname);
		}

		private void ef_settle_user_code_1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The settle user list is keyed by organization, so it cannot open without one.
			if(this.ef_group_code.Text.ToString().Trim().Length == 0)
				this.EFMsgInfo = "请先选择组织机构！";
			else
				this.EFMsgInfo = Class_ini.结算用户信息(this.ef_settle_user_code_1,this.ef_settle_user_cname_1,this.ef_group_code.Text.ToString().Trim());			
		}

		private void query_total(int now_page)
		{
			this.EFMsgInfo = "";
			// The numeric box is limited to 100..1000 in steps of 100, so the Int16 conversion
			// stays in range.
			int per_row = System.Convert.ToInt16(this.efNumericUpDown1.Value);
			//根据toolbar的输入条件进行查询
			EI.EIInfo inInfo=new EI.EIInfo();
			EI.EIInfo outInfo;
			// j numbers the columns; every filter value goes into row 1.
			int j=1;
			inInfo.SetColName(j++,(object)"formate_invoice_no");
			inInfo.SetColVal(1,"formate_invoice_no",this.ef_formate_invoice_no.Text.ToString().Trim());	
			inInfo.SetColName(j++,(object)"company_code");
			inInfo.SetColVal(1,"company_code",this.ef_company_code.Text.Trim());
			inInfo.SetColName(j++,(object)"account_group");
			inInfo.SetColVal(1,"account_group",this.ef_account_group.Text.Trim());
			inInfo.SetColName(j++,(object)"group_code");
			inInfo.SetColVal(1,"group_code",this.ef_group_code.Text.Trim());
			inInfo.SetColName(j++,(object)"settle_user_code");
			inInfo.SetColVal(1,"settle_user_code",this.ef_settle_user_code_1.Text.Trim());
			inInfo.SetColName(j++,(object)"order_no");
			inInfo.SetColVal(1,"order_no",this.ef_order_no.Text.Trim());
			inInfo.SetColName(j++,(object)"settle_date_s");
			inInfo.SetColVal(1,"settle_date_s",this.ef_settle_date_s.Text.Trim());
			inInfo.SetColName(j++,(object)"settle_date_e");
			inInfo.SetColVal(1,"settle_date_e",this.ef_settle_date_e.Text.Trim());
			inInfo.SetColName(j++,(object)"three_ready_status");
			// Unposted sends "6", posted sends "7", and "All" sends an empty status.
			if(this.efRadioButton1.Checked==true)
				inInfo.SetColVal(1,"three_ready_status","6");
			else if(this.efRadioButton2.Checked==true)
				inInfo.SetColVal(1,"three_ready_status","7");
			else
				inInfo.SetColVal(1,"three_ready_status","");
			inInfo.SetColName(j++,(object)"now_page");
			inInfo.SetColVal(1,1,"now_page",now_page);	
			inInfo.SetColName(j++,(object)"per_page");
			inInfo.SetColVal(1,1,"per_page",per_row);				
			outInfo = EI.EITuxedo.CallService("fiss03_inq",inInfo);
			if(outInfo == null)
			{
				this.EFMsgInfo = "查询失败！";
				return;
			}
			// Only the current block's row count decides success; paging info is read from block
			// 2.
			if(outInfo.blk_info[outInfo.blk_now].Row > 0)
			{
				// The previous subtotal rows are removed before the new block is loaded, so
				// re-querying does not stack total rows.
				efGrid1.EFUserRows =0;
				efGrid1.Subtotal(AggregateEnum.Clear);
				outInfo.GetBlockVal(this.efGrid1);
				this.efGrid1.AllowMerging = AllowMergingEnum.Free;
				this.efGrid1.Styles["Subtotal1"].BackColor = Color.LightBlue;
				this.efGrid1.Styles["Subtotal1"].ForeColor = Color.Black;
				this.efGrid1.Tree.Column = this.efGrid1.Cols["formate_invoice_no"].Index;
				// Totals are placed above the rows they sum, and the tree hangs off the proforma
				// invoice column.
				this.efGrid1.SubtotalPosition = SubtotalPositionEnum.AboveData;
				// Level 0 with group column -1 gives one grand-total row labelled "总计:" over the
				// whole page for each summed column.
				this.efGrid1.Subtotal(AggregateEnum.Sum, 0, -1, -1, this.efGrid1.Cols["settle_wt"].Index,"总计:");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 0, -1, -1, this.efGrid1.Cols["SETTLE_AMT"].Index,"总计:");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 0, -1, -1, this.efGrid1.Cols["SETTLE_TAX_AMT"].Index,"总计:");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 0, -1, -1, this.efGrid1.Cols["HOIST_TAX_EXPENSE"].Index,"总计:");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 0, -1, -1, this.efGrid1.Cols["SETTLE_TOTAL_AMT"].Index,"总计:");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 0, -1, -1, this.efGrid1.Cols["freight_amt"].Index,"总计:");

				// Level 1 adds one subtotal row per distinct proforma invoice number; "{0}" puts
				// the group value in the caption.
				this.efGrid1.Subtotal(AggregateEnum.Sum, 1, this.efGrid1.Cols["formate_invoice_no"].Index,this.efGrid1.Cols["formate_invoice_no"].Index, this.efGrid1.Cols["SETTLE_WT"].Index,"{0}");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 1, this.efGrid1.Cols["formate_invoice_no"].Index,this.efGrid1.Cols["formate_invoice_no"].Index, this.efGrid1.Cols["SETTLE_AMT"].Index,"{0}");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 1, this.efGrid1.Cols["formate_invoice_no"].Index,this.efGrid1.Cols["formate_invoice_no"].Index, this.efGrid1.Cols["SETTLE_TAX_AMT"].Index,"{0}");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 1, this.efGrid1.Cols["formate_invoice_no"].Index,this.efGrid1.Cols["formate_invoice_no"].Index, this.efGrid1.Cols["HOIST_TAX_EXPENSE"].Index,"{0}");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 1, this.efGrid1.Cols["formate_invoice_no"].Index,this.efGrid1.Cols["formate_invoice_no"].Index, this.efGrid1.Cols["SETTLE_TOTAL_AMT"].Index,"{0}");
				this.efGrid1.Subtotal(AggregateEnum.Sum, 1, this.efGrid1.Cols["formate_invoice_no"].Index,this.efGrid1.Cols["formate_invoice_no"].Index, this.efGrid1.Cols["freight_amt"].Index,"{0}");
				// Runs after the subtotals so the column widths also fit the total rows.
				this.efGrid1.AutoSizeCols();
				total_pages =System.Convert.ToInt32( outInfo.GetColVal(2,1,"total_pages"));
				// The page number is taken back from the service, so later paging starts from the
				// page it actually returned.
				now_page = System.Convert.ToInt32(outInfo.GetColVal(2,1,"now_page"));
				// For example, "总页数：3     第2页    总行数：250      每页行数：100".
				this.ef_pagemsg.Text="总页数："+ total_pages+"     第"+now_page+"页    总行数："+outInfo.GetColVal(2,1,"total_row") + "      每页行数：" +outInfo.GetColVal(2,1,"per_page_row");  				
				this.EFMsgInfo = "查询成功！";
			}
			else
			{
				efGrid1.EFUserRows =0;
				// An empty result clears the grid rows but leaves total_pages and the page label
				// from the previous query.
				this.EFMsgInfo="没有查询到记录！"+"sqlcode="+outInfo.sys_info.sqlcode;
			}
		}

	}
}
