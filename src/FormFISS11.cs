/*
 * Defines an invoice query screen: a criteria group box on top, a paged invoice header grid
 * (efGrid2) on the first tab and an invoice detail grid (efGrid1) on the second. F2 and the four
 * paging buttons both go through query, which sends the criteria plus page number and page size to
 * the "fiss11_inq" service with flag "0". It then fills efGrid2 and reads the page counters back
 * into total_pages. F3 calls the same service with flag "1" and the efGrid2 block appended,
 * filling efGrid1. F4, F5 and F6 pass efGrid2's block to report forms through
 * EF.EF_Args.common_object_1. The dropdown handlers enforce a selection order: account set, then
 * host unit, then organization, then settlement user.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FI
{
	/// <summary>
	/// FormFISS11 的摘要说明。 
	/// 功能名称：发票信息查询 
	/// 功能描述：发票信息查询
	/// version  : 1.0 
	/// </summary> 
	public class FormFISS11 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabel efLabel5;
		private EF.EFLabel efLabel4;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;
		private EF.EFComboBox ef_paper_drew_type;
		private EF.EFComboBox ef_prod_class_code;
		private EF.EFDateTimePicker ef_paper_drew_date_from;
		private EF.EFDateTimePicker ef_paper_drew_date_to;
		private EF.EFComboBox ef_settle_user_code;
		private EF.EFDateTimePicker ef_settle_date_to;
		private EF.EFDateTimePicker ef_settle_date_from;
		private EF.EFLabel efLabel6;
		private EF.EFLabel efLabel7;
		private EF.EFLabel efLabel8;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel9;
		private EF.EFTextBox ef_settle_user_cname;
		private EF.EFTextBox ef_group_cname;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFLabel efLabel10;
		private EF.EFComboBox ef_order_no;
		private EF.EFTabControl efTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private EF.EFGrid efGrid1;
		private EF.EFGrid efGrid2;
		private EF.EFComboBox ef_contract_no;
		private EF.EFLabel efLabel11;
		private EF.EFButton ef_frist;
		private EF.EFButton ef_front;
		private EF.EFButton ef_after;
		private EF.EFButton ef_end;
		private EF.EFLabel ef_pagemsg;
		/// <summary>
		/// Login account-set code and name, read once in the Load handler; c_company_code is later
		/// passed to Class_ini when the account-set dropdown opens.
		/// </summary>
		private string c_company_code;
		private string c_company_cname;
		/// <summary>
		/// Operator id captured at load; it filters the account-group dropdown and restricts the
		/// order and contract dropdown SQL to groups in tfisa07 for this operator.
		/// </summary>
		private string c_formuserid;
		private EF.EFNumericUpDown efNumericUpDown1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Page count reported by the last successful query; ef_after stops at it and ef_end jumps
		/// to it. It stays 1 until a query succeeds.
		/// </summary>
		int total_pages=1;
		/// <summary>
		/// Page the next query call requests; every paging handler sets it before calling query.
		/// </summary>
		int now_page=1;

		public FormFISS11()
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
			// Only the designer container is disposed here, and only on an explicit Dispose; the
			// base call runs in both cases.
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
		/// 设计器支持所需的方法 － 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFISS11));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.ef_contract_no = new EF.EFComboBox(this.components);
			this.efLabel11 = new EF.EFLabel();
			this.ef_order_no = new EF.EFComboBox(this.components);
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel37 = new EF.EFLabel();
			this.efLabel10 = new EF.EFLabel();
			this.ef_group_cname = new EF.EFTextBox();
			this.ef_settle_user_cname = new EF.EFTextBox();
			this.ef_group_code = new EF.EFComboBox(this.components);
			this.efLabel9 = new EF.EFLabel();
			this.efLabel8 = new EF.EFLabel();
			this.ef_paper_drew_type = new EF.EFComboBox(this.components);
			this.ef_prod_class_code = new EF.EFComboBox(this.components);
			this.ef_paper_drew_date_from = new EF.EFDateTimePicker();
			this.ef_paper_drew_date_to = new EF.EFDateTimePicker();
			this.efLabel3 = new EF.EFLabel();
			this.ef_settle_user_code = new EF.EFComboBox(this.components);
			this.efLabel2 = new EF.EFLabel();
			this.ef_settle_date_to = new EF.EFDateTimePicker();
			this.ef_settle_date_from = new EF.EFDateTimePicker();
			this.efLabel1 = new EF.EFLabel();
			this.efLabel7 = new EF.EFLabel();
			this.efLabel6 = new EF.EFLabel();
			this.efLabel5 = new EF.EFLabel();
			this.efLabel4 = new EF.EFLabel();
			this.efTabControl1 = new EF.EFTabControl(this.components);
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.efGrid2 = new EF.EFGrid(this.components);
			this.ef_end = new EF.EFButton();
			this.ef_pagemsg = new EF.EFLabel();
			this.ef_frist = new EF.EFButton();
			this.ef_front = new EF.EFButton();
			this.ef_after = new EF.EFButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efNumericUpDown1 = new EF.EFNumericUpDown(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efNumericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.ef_contract_no);
			this.efGroupBox1.Controls.Add(this.efLabel11);
			this.efGroupBox1.Controls.Add(this.ef_order_no);
			this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_account_group);
			this.efGroupBox1.Controls.Add(this.ef_company_cname);
			this.efGroupBox1.Controls.Add(this.ef_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel37);
			this.efGroupBox1.Controls.Add(this.efLabel10);
			this.efGroupBox1.Controls.Add(this.ef_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_settle_user_cname);
			this.efGroupBox1.Controls.Add(this.ef_group_code);
			this.efGroupBox1.Controls.Add(this.efLabel9);
			this.efGroupBox1.Controls.Add(this.efLabel8);
			this.efGroupBox1.Controls.Add(this.ef_paper_drew_type);
			this.efGroupBox1.Controls.Add(this.ef_prod_class_code);
			this.efGroupBox1.Controls.Add(this.ef_paper_drew_date_from);
			this.efGroupBox1.Controls.Add(this.ef_paper_drew_date_to);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.ef_settle_user_code);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.ef_settle_date_to);
			this.efGroupBox1.Controls.Add(this.ef_settle_date_from);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efLabel7);
			this.efGroupBox1.Controls.Add(this.efLabel6);
			this.efGroupBox1.Controls.Add(this.efLabel5);
			this.efGroupBox1.Controls.Add(this.efLabel4);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(16, 33);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(992, 132);
			this.efGroupBox1.TabIndex = 6;
			this.efGroupBox1.Text = "查询条件：";
			// 
			// ef_contract_no
			// 
			this.ef_contract_no.EFCname = "";
			this.ef_contract_no.EFDropDown = true;
			this.ef_contract_no.Location = new System.Drawing.Point(432, 96);
			this.ef_contract_no.Name = "ef_contract_no";
			this.ef_contract_no.Size = new System.Drawing.Size(138, 20);
			this.ef_contract_no.TabIndex = 116;
			this.ef_contract_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_contract_no_EFDropDownEvent);
			// 
			// efLabel11
			// 
			this.efLabel11.BackColor = System.Drawing.Color.Transparent;
			this.efLabel11.Location = new System.Drawing.Point(378, 102);
			this.efLabel11.Name = "efLabel11";
			this.efLabel11.Size = new System.Drawing.Size(87, 23);
			this.efLabel11.TabIndex = 115;
			this.efLabel11.Text = "合约号：";
			// 
			// ef_order_no
			// 
			this.ef_order_no.EFCname = "";
			this.ef_order_no.EFDropDown = true;
			this.ef_order_no.Location = new System.Drawing.Point(432, 63);
			this.ef_order_no.Name = "ef_order_no";
			this.ef_order_no.Size = new System.Drawing.Size(138, 20);
			this.ef_order_no.TabIndex = 114;
			this.ef_order_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_order_no_EFDropDownEvent);
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(852, 51);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_account_group_cname.TabIndex = 111;
			this.ef_account_group_cname.Text = "";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.ItemHeight = 12;
			this.ef_account_group.Location = new System.Drawing.Point(756, 51);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(96, 20);
			this.ef_account_group.TabIndex = 110;
			this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// ef_company_cname
			// 
			this.ef_company_cname.EFEname = null;
			this.ef_company_cname.EFLeaveExpression = ".*";
			this.ef_company_cname.EFLen = 32767;
			this.ef_company_cname.Location = new System.Drawing.Point(852, 75);
			this.ef_company_cname.Name = "ef_company_cname";
			this.ef_company_cname.ReadOnly = true;
			this.ef_company_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_company_cname.TabIndex = 108;
			this.ef_company_cname.Text = "";
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(756, 75);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 107;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.Location = new System.Drawing.Point(684, 81);
			this.efLabel37.Name = "efLabel37";
			this.efLabel37.Size = new System.Drawing.Size(88, 23);
			this.efLabel37.TabIndex = 106;
			this.efLabel37.Text = "可操作帐套：";
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(693, 57);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(72, 23);
			this.efLabel10.TabIndex = 109;
			this.efLabel10.Text = "主办单位：";
			// 
			// ef_group_cname
			// 
			this.ef_group_cname.EFEname = null;
			this.ef_group_cname.EFLeaveExpression = ".*";
			this.ef_group_cname.EFLen = 32767;
			this.ef_group_cname.Location = new System.Drawing.Point(852, 27);
			this.ef_group_cname.Name = "ef_group_cname";
			this.ef_group_cname.ReadOnly = true;
			this.ef_group_cname.Size = new System.Drawing.Size(129, 21);
			this.ef_group_cname.TabIndex = 20;
			this.ef_group_cname.Text = "";
			// 
			// ef_settle_user_cname
			// 
			this.ef_settle_user_cname.EFEname = null;
			this.ef_settle_user_cname.EFLeaveExpression = ".*";
			this.ef_settle_user_cname.EFLen = 32767;
			this.ef_settle_user_cname.Location = new System.Drawing.Point(213, 96);
			this.ef_settle_user_cname.Name = "ef_settle_user_cname";
			this.ef_settle_user_cname.ReadOnly = true;
			this.ef_settle_user_cname.Size = new System.Drawing.Size(114, 21);
			this.ef_settle_user_cname.TabIndex = 19;
			this.ef_settle_user_cname.Text = "";
			// 
			// ef_group_code
			// 
			this.ef_group_code.EFCname = "";
			this.ef_group_code.EFDropDown = true;
			this.ef_group_code.Location = new System.Drawing.Point(756, 27);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 18;
			this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel9
			// 
			this.efLabel9.BackColor = System.Drawing.Color.Transparent;
			this.efLabel9.Location = new System.Drawing.Point(693, 30);
			this.efLabel9.Name = "efLabel9";
			this.efLabel9.Size = new System.Drawing.Size(72, 24);
			this.efLabel9.TabIndex = 17;
			this.efLabel9.Text = "组织机构：";
			// 
			// efLabel8
			// 
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.Location = new System.Drawing.Point(378, 69);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.Size = new System.Drawing.Size(87, 23);
			this.efLabel8.TabIndex = 15;
			this.efLabel8.Text = "合同号：";
			// 
			// ef_paper_drew_type
			// 
			this.ef_paper_drew_type.EFCname = "";
			this.ef_paper_drew_type.EFDropDown = false;
			this.ef_paper_drew_type.Items.AddRange(new object[] {
																	"1--不开票发票",
																	"2--正式发票",
																	"3--普通发票",
																	"4--红冲发票"});
			this.ef_paper_drew_type.Location = new System.Drawing.Point(843, 102);
			this.ef_paper_drew_type.Name = "ef_paper_drew_type";
			this.ef_paper_drew_type.Size = new System.Drawing.Size(138, 20);
			this.ef_paper_drew_type.TabIndex = 12;
			this.ef_paper_drew_type.Visible = false;
			// 
			// ef_prod_class_code
			// 
			this.ef_prod_class_code.EFCname = "";
			this.ef_prod_class_code.EFDropDown = true;
			this.ef_prod_class_code.Location = new System.Drawing.Point(432, 33);
			this.ef_prod_class_code.Name = "ef_prod_class_code";
			this.ef_prod_class_code.Size = new System.Drawing.Size(138, 20);
			this.ef_prod_class_code.TabIndex = 9;
			this.ef_prod_class_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_prod_class_code_EFDropDownEvent);
			// 
			// ef_paper_drew_date_from
			// 
			this.ef_paper_drew_date_from.Checked = false;
			this.ef_paper_drew_date_from.CustomFormat = "yyyyMMdd";
			this.ef_paper_drew_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_paper_drew_date_from.Location = new System.Drawing.Point(123, 63);
			this.ef_paper_drew_date_from.Name = "ef_paper_drew_date_from";
			this.ef_paper_drew_date_from.ShowCheckBox = true;
			this.ef_paper_drew_date_from.Size = new System.Drawing.Size(90, 21);
			this.ef_paper_drew_date_from.TabIndex = 7;
			// 
			// ef_paper_drew_date_to
			// 
			this.ef_paper_drew_date_to.Checked = false;
			this.ef_paper_drew_date_to.CustomFormat = "yyyyMMdd";
			this.ef_paper_drew_date_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_paper_drew_date_to.Location = new System.Drawing.Point(231, 63);
			this.ef_paper_drew_date_to.Name = "ef_paper_drew_date_to";
			this.ef_paper_drew_date_to.ShowCheckBox = true;
			this.ef_paper_drew_date_to.Size = new System.Drawing.Size(95, 21);
			this.ef_paper_drew_date_to.TabIndex = 6;
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(36, 63);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(96, 24);
			this.efLabel3.TabIndex = 5;
			this.efLabel3.Text = "开票日范围：";
			this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ef_settle_user_code
			// 
			this.ef_settle_user_code.EFCname = "";
			this.ef_settle_user_code.EFDropDown = true;
			this.ef_settle_user_code.Location = new System.Drawing.Point(123, 96);
			this.ef_settle_user_code.Name = "ef_settle_user_code";
			this.ef_settle_user_code.Size = new System.Drawing.Size(90, 20);
			this.ef_settle_user_code.TabIndex = 4;
			this.ef_settle_user_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_EFDropDownEvent);
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(42, 93);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(96, 24);
			this.efLabel2.TabIndex = 3;
			this.efLabel2.Text = "结算用户：";
			this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ef_settle_date_to
			// 
			this.ef_settle_date_to.Checked = false;
			this.ef_settle_date_to.CustomFormat = "yyyyMMdd";
			this.ef_settle_date_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_settle_date_to.Location = new System.Drawing.Point(231, 33);
			this.ef_settle_date_to.Name = "ef_settle_date_to";
			this.ef_settle_date_to.ShowCheckBox = true;
			this.ef_settle_date_to.Size = new System.Drawing.Size(95, 21);
			this.ef_settle_date_to.TabIndex = 2;
			// 
			// ef_settle_date_from
			// 
			this.ef_settle_date_from.Checked = false;
			this.ef_settle_date_from.CustomFormat = "yyyyMMdd";
			this.ef_settle_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_settle_date_from.Location = new System.Drawing.Point(123, 33);
			this.ef_settle_date_from.Name = "ef_settle_date_from";
			this.ef_settle_date_from.ShowCheckBox = true;
			this.ef_settle_date_from.Size = new System.Drawing.Size(91, 21);
			this.ef_settle_date_from.TabIndex = 1;
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(36, 33);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(96, 24);
			this.efLabel1.TabIndex = 0;
			this.efLabel1.Text = "结算日范围：";
			this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// efLabel7
			// 
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Location = new System.Drawing.Point(213, 39);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.Size = new System.Drawing.Size(21, 15);
			this.efLabel7.TabIndex = 14;
			this.efLabel7.Text = "—";
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(213, 69);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(21, 15);
			this.efLabel6.TabIndex = 13;
			this.efLabel6.Text = "—";
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Location = new System.Drawing.Point(771, 105);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.Size = new System.Drawing.Size(72, 24);
			this.efLabel5.TabIndex = 11;
			this.efLabel5.Text = "结算种类：";
			this.efLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.efLabel5.Visible = false;
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(360, 33);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(72, 24);
			this.efLabel4.TabIndex = 8;
			this.efLabel4.Text = "产品大类：";
			this.efLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// efTabControl1
			// 
			this.efTabControl1.Controls.Add(this.tabPage1);
			this.efTabControl1.Controls.Add(this.tabPage2);
			this.efTabControl1.Location = new System.Drawing.Point(15, 162);
			this.efTabControl1.Name = "efTabControl1";
			this.efTabControl1.SelectedIndex = 0;
			this.efTabControl1.Size = new System.Drawing.Size(990, 498);
			this.efTabControl1.TabIndex = 8;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage1.Controls.Add(this.efNumericUpDown1);
			this.tabPage1.Controls.Add(this.efGrid2);
			this.tabPage1.Controls.Add(this.ef_end);
			this.tabPage1.Controls.Add(this.ef_pagemsg);
			this.tabPage1.Controls.Add(this.ef_frist);
			this.tabPage1.Controls.Add(this.ef_front);
			this.tabPage1.Controls.Add(this.ef_after);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(982, 469);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "发票信息";
			// 
			// efGrid2
			// 
			this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid2.ColumnInfo = "22,1,5,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:S" +
				"ystem.Int32;TextAlign:RightCenter;}\t1{Width:30;AllowSorting:False;Name:\"check_op" +
				"tion\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Cen" +
				"terCenter;ImageAlign:CenterCenter;}\t2{Width:99;Name:\"order_no\";Caption:\"合同号\"" +
				";Visible:False;TextAlignFixed:CenterCenter;}\t3{Width:100;Name:\"formate_invoice_" +
				"no\";Caption:\"形式发票号\";TextAlignFixed:CenterCenter;}\t4{Width:100;Name:\"invoice_" +
				"no\";Caption:\"发票号\";TextAlignFixed:CenterCenter;}\t5{Width:80;Name:\"settle_user_" +
				"code\";Caption:\"结算用户\";TextAlignFixed:CenterCenter;}\t6{Name:\"settle_user_cname" +
				"\";Caption:\"结算用户名称\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7{Width:1" +
				"14;Name:\"group_cname\";Caption:\"机构\";TextAlignFixed:CenterCenter;}\t8{Name:\"group" +
				"_code\";Caption:\"机构代码\";Visible:False;}\t9{Width:80;Name:\"settle_wt\";Caption:\"结齐" +
				"量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlign" +
				"Fixed:CenterCenter;}\t10{Width:86;Name:\"settle_tax_amt\";Caption:\"结齐税额\";DataTyp" +
				"e:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:Center" +
				"Center;}\t11{Width:60;Name:\"tax_rate\";Caption:\"税率(%)\";TextAlign:RightCenter;TextA" +
				"lignFixed:CenterCenter;}\t12{Width:80;Name:\"settle_amt\";Caption:\"结齐金额\";DataType:" +
				"System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCen" +
				"ter;}\t13{Width:80;Name:\"frei_invoice_amt\";Caption:\"运费金额\";DataType:System.Decim" +
				"al;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t14{Wi" +
				"dth:79;Name:\"hoist_tax_expense\";Caption:\" 吊装费金额\";DataType:System.Decimal;Forma" +
				"t:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t15{Width:80;Na" +
				"me:\"settle_total_amt\";Caption:\"结齐总金额\";DataType:System.Decimal;Format:\"###,##0." +
				"00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t16{Name:\"RECEIVE_USAGE_DE" +
				"SC\";Caption:\"收款用途描述\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t17{Name" +
				":\"RECEIVE_USAGE_DETL_DESC\";Caption:\"收款用途细类描述\";}\t18{Width:55;Name:\"paper_drew" +
				"_date\";Caption:\"开票日期\";TextAlignFixed:CenterCenter;}\t19{Name:\"voucher_no\";Capt" +
				"ion:\"凭证号(帐套)\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t20{Name:\"vou" +
				"cher_no_g\";Caption:\"凭证号(组别)\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter" +
				";}\t21{Name:\"voucher_date\";Caption:\"凭证日期\";TextAlign:CenterCenter;TextAlignFixed:" +
				"CenterCenter;}\t";
			this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid2.EFAllowMenu = true;
			this.efGrid2.EFAllowMenuChoice = true;
			this.efGrid2.EFAllowMenuChoiceAll = true;
			this.efGrid2.EFAllowMenuNew = true;
			this.efGrid2.EFAllowMenuSaveAs = true;
			this.efGrid2.EFChoiceCount = 0;
			this.efGrid2.EFCols = ((short)(22));
			this.efGrid2.EFRows = ((short)(2));
			this.efGrid2.EFUserCols = ((short)(21));
			this.efGrid2.EFUserRows = ((short)(1));
			this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid2.Location = new System.Drawing.Point(3, 6);
			this.efGrid2.Name = "efGrid2";
			this.efGrid2.Rows.Count = 2;
			this.efGrid2.ShowCursor = true;
			this.efGrid2.Size = new System.Drawing.Size(975, 432);
			this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;" +
				"}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\t" +
				"EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid2.TabIndex = 1;
			// 
			// ef_end
			// 
			this.ef_end.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_end.EnabledEx = false;
			this.ef_end.FnNo = 0;
			this.ef_end.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_end.Hint = "";
			this.ef_end.Image = ((System.Drawing.Image)(resources.GetObject("ef_end.Image")));
			this.ef_end.Location = new System.Drawing.Point(864, 441);
			this.ef_end.Name = "ef_end";
			this.ef_end.Size = new System.Drawing.Size(30, 24);
			this.ef_end.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_end.TabIndex = 12;
			this.ef_end.TabStop = false;
			this.ef_end.Text = "->>";
			this.ef_end.Click += new System.EventHandler(this.ef_end_Click);
			// 
			// ef_pagemsg
			// 
			this.ef_pagemsg.BackColor = System.Drawing.Color.Transparent;
			this.ef_pagemsg.Location = new System.Drawing.Point(351, 444);
			this.ef_pagemsg.Name = "ef_pagemsg";
			this.ef_pagemsg.Size = new System.Drawing.Size(393, 23);
			this.ef_pagemsg.TabIndex = 13;
			// 
			// ef_frist
			// 
			this.ef_frist.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_frist.EnabledEx = false;
			this.ef_frist.FnNo = 0;
			this.ef_frist.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_frist.Hint = "";
			this.ef_frist.Image = ((System.Drawing.Image)(resources.GetObject("ef_frist.Image")));
			this.ef_frist.Location = new System.Drawing.Point(750, 441);
			this.ef_frist.Name = "ef_frist";
			this.ef_frist.Size = new System.Drawing.Size(30, 24);
			this.ef_frist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_frist.TabIndex = 9;
			this.ef_frist.TabStop = false;
			this.ef_frist.Text = "<<-";
			this.ef_frist.Click += new System.EventHandler(this.ef_frist_Click);
			// 
			// ef_front
			// 
			this.ef_front.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_front.EnabledEx = false;
			this.ef_front.FnNo = 0;
			this.ef_front.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_front.Hint = "";
			this.ef_front.Image = ((System.Drawing.Image)(resources.GetObject("ef_front.Image")));
			this.ef_front.Location = new System.Drawing.Point(783, 441);
			this.ef_front.Name = "ef_front";
			this.ef_front.Size = new System.Drawing.Size(30, 24);
			this.ef_front.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_front.TabIndex = 10;
			this.ef_front.TabStop = false;
			this.ef_front.Text = "<-";
			this.ef_front.Click += new System.EventHandler(this.ef_front_Click);
			// 
			// ef_after
			// 
			this.ef_after.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_after.EnabledEx = false;
			this.ef_after.FnNo = 0;
			this.ef_after.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_after.Hint = "";
			this.ef_after.Image = ((System.Drawing.Image)(resources.GetObject("ef_after.Image")));
			this.ef_after.Location = new System.Drawing.Point(831, 441);
			this.ef_after.Name = "ef_after";
			this.ef_after.Size = new System.Drawing.Size(30, 24);
			this.ef_after.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_after.TabIndex = 11;
			this.ef_after.TabStop = false;
			this.ef_after.Text = "->";
			this.ef_after.Click += new System.EventHandler(this.ef_after_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage2.Controls.Add(this.efGrid1);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(192, 71);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "发票明细信息";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "36,1,3,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:S" +
				"ystem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_op" +
				"tion\";Caption:\"选择\";Visible:False;AllowDragging:False;DataType:System.Boolean;Tex" +
				"tAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:97;Name:\"formate_invoi" +
				"ce_no\";Caption:\"形式发票号\";TextAlignFixed:CenterCenter;}\t3{Width:94;Name:\"three_r" +
				"eady_no\";Caption:\"结齐单号\";TextAlignFixed:CenterCenter;}\t4{Width:72;Name:\"contrac" +
				"t_no\";Caption:\"合约号\";TextAlignFixed:CenterCenter;}\t5{Width:59;Name:\"order_no\";Ca" +
				"ption:\"合同号\";TextAlignFixed:CenterCenter;}\t6{Width:102;Name:\"product_code\";Captio" +
				"n:\"产副品代码\";Visible:False;TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t7{W" +
				"idth:97;Name:\"invoice_no\";Caption:\"增值税发票号\";DataType:System.String;TextAlign:Lef" +
				"tCenter;TextAlignFixed:CenterCenter;}\t8{Width:76;Name:\"prod_class_desc\";Caption:\"产" +
				"品大类\";TextAlignFixed:CenterCenter;}\t9{Width:88;Name:\"spec\";Caption:\"规格\";TextAlig" +
				"nFixed:CenterCenter;}\t10{Width:83;Name:\"sg_sign\";Caption:\"牌号\";TextAlign:CenterCenter" +
				";TextAlignFixed:CenterCenter;}\t11{Width:84;Name:\"sale_price\";Caption:\"销售单价\";Data" +
				"Type:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:Cente" +
				"rCenter;}\t12{Name:\"act_settle_price\";Caption:\"实际结算单价(含税)\";DataType:System.De" +
				"cimal;Format:\"###,##0.000000\";TextAlignFixed:CenterCenter;}\t13{Width:75;Name:\"sett" +
				"le_wt\";Caption:\"结齐量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:Right" +
				"Center;TextAlignFixed:CenterCenter;}\t14{Width:112;Name:\"settle_amt\";Caption:\"结算" +
				"金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFi" +
				"xed:CenterCenter;}\t15{Width:50;Name:\"tax_rate\";Caption:\"税率(%)\";DataType:System.D" +
				"ecimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t16{Width:77;Name:\"settle" +
				"_tax_amt\";Caption:\"税额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:Right" +
				"Center;TextAlignFixed:CenterCenter;}\t17{Width:61;Name:\"FREI_INVOICE_AMT\";Caption:\"" +
				"运费金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t" +
				"18{Width:61;Name:\"HOIST_TAX_EXPENSE\";Caption:\"吊装费单价\";DataType:System.Decimal;Fo" +
				"rmat:\"###,##0.00\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t19{Width:92;Na" +
				"me:\"HOIST_TAX_EXPENSE_AMT\";Caption:\"吊装费金额\";DataType:System.Decimal;Format:\"###" +
				",##0.00\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t20{Name:\"settle_tot" +
				"al_amt\";Caption:\"结算总金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFi" +
				"xed:CenterCenter;}\t21{Width:95;Name:\"settle_date\";Caption:\"结算日期\";TextAlign:Right" +
				"Center;TextAlignFixed:CenterCenter;}\t22{Width:61;Name:\"settle_method_name\";Caption" +
				":\"结算方式\";TextAlign:CenterCenter;}\t23{Name:\"order_type_code\";Caption:\"合同性质\";Te" +
				"xtAlign:RightCenter;TextAlignFixed:CenterCenter;}\t24{Name:\"settle_user_cname\";Capt" +
				"ion:\"结算用户名称\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t25{Width:82;" +
				"Name:\"length\";Caption:\"长\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:C" +
				"enterCenter;TextAlignFixed:CenterCenter;}\t26{Width:83;Name:\"width\";Caption:\"宽\";Data" +
				"Type:System.Decimal;Format:\"###,##0.000\";TextAlign:LeftCenter;TextAlignFixed:Center" +
				"Center;}\t27{Width:66;Name:\"thick\";Caption:\"厚\";DataType:System.Decimal;Format:\"###," +
				"##0.00\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t28{Width:91;Name:\"pape" +
				"r_drew_date\";Caption:\"开票日期\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlig" +
				"n:RightCenter;TextAlignFixed:CenterCenter;}\t29{Width:95;Name:\"voucher_no\";Caption:" +
				"\"凭证号(帐套)\";TextAlignFixed:CenterCenter;}\t30{Name:\"VOUCHER_NO_G\";Caption:\"凭证号" +
				"(组别)\";TextAlignFixed:CenterCenter;}\t31{Width:81;Name:\"VOUCHER_DATE\";Caption:\"凭证日" +
				"期\";TextAlignFixed:CenterCenter;}\t32{Name:\"RED_VAT_CODE\";Caption:\"红冲发票号\";TextAl" +
				"ignFixed:CenterCenter;}\t33{Name:\"ROL_VOUCHER_NO\";Caption:\"红冲凭证号(帐套)\";TextAlig" +
				"nFixed:CenterCenter;}\t34{Name:\"ROL_VOUCHER_NO_G\";Caption:\"红冲凭证号(组别)\";TextAlig" +
				"nFixed:CenterCenter;}\t35{Name:\"ROL_VOUCHER_DATE\";Caption:\"红冲凭证日期\";TextAlignFix" +
				"ed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = ((short)(36));
			this.efGrid1.EFRows = ((short)(2));
			this.efGrid1.EFUserCols = ((short)(35));
			this.efGrid1.EFUserRows = ((short)(1));
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(9, 9);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(963, 450);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;" +
				"}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\t" +
				"EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:InactiveCaptionText;ForeC" +
				"olor:Black;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Bac" +
				"kColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{Ba" +
				"ckColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 1;
			// 
			// efNumericUpDown1
			// 
			this.efNumericUpDown1.Increment = new decimal(new int[] {
																		100,
																		0,
																		0,
																		0});
			this.efNumericUpDown1.Location = new System.Drawing.Point(192, 444);
			this.efNumericUpDown1.Maximum = new decimal(new int[] {
																	  1000,
																	  0,
																	  0,
																	  0});
			this.efNumericUpDown1.Minimum = new decimal(new int[] {
																	  100,
																	  0,
																	  0,
																	  0});
			this.efNumericUpDown1.Name = "efNumericUpDown1";
			this.efNumericUpDown1.Size = new System.Drawing.Size(57, 21);
			this.efNumericUpDown1.TabIndex = 14;
			this.efNumericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.efNumericUpDown1.Value = new decimal(new int[] {
																	100,
																	0,
																	0,
																	0});
			// 
			// FormFISS11
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efTabControl1);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS11";
			this.Text = "发票信息查询";
			this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS11_EF_DO_F6);
			this.Load += new System.EventHandler(this.FormFISS11_Load);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS11_EF_DO_F4);
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS11_EF_DO_F5);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS11_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS11_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efTabControl1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efNumericUpDown1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Caches the account set and operator id used by the dropdowns. When the account-set code
		/// trims to empty, it only posts a message and leaves the form usable.
		/// </summary>
		private void FormFISS11_Load(object sender, System.EventArgs e)
		{
			c_company_code=Class_ini.帐套代码();
			c_company_cname=Class_ini.帐套名称();
			c_formuserid=EF.EF_Args.formUserId;
			if(c_company_code.Trim().Equals("")||c_company_code.Trim().Equals(""))
				EFMsgInfo="该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";
		}

		#region 查询
		/// <summary>
		/// F2 refuses to query without an account set and moves focus there. Otherwise it restarts
		/// paging at page 1, so each new search shows the first page.
		/// </summary>
		private void FormFISS11_EF_DO_F2(object sender, EF.EF_Args e)
		{
			if(ef_company_code.Text.Trim().Equals(""))
			{
				this.EFMsgInfo="请先选择帐套！";
				ef_company_code.Focus();
			}
			else
			{
				now_page=1;
				query(now_page);
			}
		}
		#endregion

		#region 查看明细
		/// <summary>
		/// Detail query for the invoices chosen in efGrid2. It switches to the second tab before
		/// calling the service, so the tab is shown even if the account-set check below fails.
		/// </summary>
		private void FormFISS11_EF_DO_F3(object sender, EF.EF_Args e)
		{

			if (efGrid2.EFChoiceCount<=0)
				System.Windows.Forms.MessageBox.Show("请选择要查看的发票号");
				else
			{
				efTabControl1.SelectedIndex =1;
				efTabControl1.SelectedTab.Show(); 
				EI.EIInfo inBlkInfo = new EI.EIInfo();
				EI.EIInfo outBlkInfo;
				if(ef_company_code.Text.Trim().Equals(""))
					this.EFMsgInfo="请先选择帐套！";
					else
				{
					this.EFMsgInfo="查询开始……";
					int i=1;
					// Column order is fixed by the i++ counter: settle_date_from is column 1 and
					// flag is column 12. Reordering these lines changes the column positions sent
					// to the service.
					inBlkInfo.SetColName(i++,"settle_date_from");
					inBlkInfo.SetColName(i++,"settle_date_to");
					inBlkInfo.SetColName(i++,"paper_drew_date_from");
					inBlkInfo.SetColName(i++,"paper_drew_date_to");
					inBlkInfo.SetColName(i++,"prod_code");
					inBlkInfo.SetColName(i++,"settle_user_code");
					inBlkInfo.SetColName(i++,"order_no");
					inBlkInfo.SetColName(i++,"paper_drew_type");
					inBlkInfo.SetColName(i++,"company_code");
					inBlkInfo.SetColName(i++,"account_group");
					inBlkInfo.SetColName(i++,"group_code");
					inBlkInfo.SetColName(i++,"flag");
	
					// An unchecked date picker sends an empty string instead of its displayed
					// date, so the range end is left open. A checked one sends the yyyyMMdd text,
					// e.g. "20240131".
					if (ef_settle_date_from.Checked)
						inBlkInfo.SetColVal(1,"settle_date_from",ef_settle_date_from.Text.ToString().Trim());
						else
						inBlkInfo.SetColVal(1,"settle_date_from","");
					if (ef_settle_date_to.Checked)
						inBlkInfo.SetColVal(1,"settle_date_to",ef_settle_date_to.Text.ToString().Trim());
						else
						inBlkInfo.SetColVal(1,"settle_date_to","");
					if (ef_paper_drew_date_from.Checked)
						inBlkInfo.SetColVal(1,"paper_drew_date_from",ef_paper_drew_date_from.Text.ToString().Trim());
						else
						inBlkInfo.SetColVal(1,"paper_drew_date_from","");
					if (ef_paper_drew_date_to.Checked)
						inBlkInfo.SetColVal(1,"paper_drew_date_to",ef_paper_drew_date_to.Text.ToString().Trim());
						else
						inBlkInfo.SetColVal(1,"paper_drew_date_to","");
					inBlkInfo.SetColVal(1,"prod_code",ef_prod_class_code.Text.ToString());
					inBlkInfo.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.ToString());
					inBlkInfo.SetColVal(1,"order_no",ef_order_no.Text.ToString());
					// Only the leading digit of the item is sent, e.g. "4--红冲发票" gives "4". The
					// combo is hidden, so this value is normally empty.
					if(ef_paper_drew_type.Text.ToString().Trim().Length!=0)
					inBlkInfo.SetColVal(1,"paper_drew_type",ef_paper_drew_type.Text.ToString().Substring(0,1));
						else
						inBlkInfo.SetColVal(1,"paper_drew_type","");
					inBlkInfo.SetColVal(1,"company_code",ef_company_code.Text.Trim());
					inBlkInfo.SetColVal(1,"account_group",ef_account_group.Text.Trim());
					inBlkInfo.SetColVal(1,"group_code",ef_group_code.Text.Trim());
					// Flag "1" plus the efGrid2 block added on the next two lines is what
					// separates this call from the paged header query, which sends flag "0" and no
					// grid block.
					inBlkInfo.SetColVal(1,"flag","1");
					inBlkInfo.AddNewBlock();
					inBlkInfo.SetBlockVal(efGrid2);
					outBlkInfo=EI.EITuxedo.CallService("fiss11_inq",inBlkInfo);
					if (outBlkInfo.sys_info.flag==0)//调用服务操作成功
					{
						// On any non-empty result, efGrid1 is emptied and its old subtotal rows
						// cleared before loading. Without this, earlier totals would stay mixed
						// into the new rows.
						if(outBlkInfo.blk_info[0].row>0)
						{
							efGrid1.EFUserRows =0;
							efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear);
							efGrid1.Styles.Highlight.BackColor=Color.Magenta;
							efGrid1.Styles.Focus.BackColor=Color.Magenta;
							outBlkInfo.GetBlockVal(efGrid1);
							// The tree and each subtotal group on formate_invoice_no, so every
							// proforma invoice gets a "合计：" row below its details. There is one
							// Subtotal call per summed column, six in all.
							efGrid1.Tree.Column = efGrid1.Cols["formate_invoice_no"].Index;
							efGrid1.SubtotalPosition=C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;
							efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["settle_wt"].Index,"合计：");
							efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["settle_amt"].Index,"合计：");
							efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["settle_tax_amt"].Index,"合计：");
							efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["FREI_INVOICE_AMT"].Index,"合计：");
							efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["settle_total_amt"].Index,"合计：");
							efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["formate_invoice_no"].Index,efGrid1.Cols["HOIST_TAX_EXPENSE_AMT"].Index,"合计：");  
							efGrid1.AutoSizeCols();
							this.EFMsgInfo="查询成功：共有"+outBlkInfo.blk_info[0].row+"记录！";
						}
							else
						{
							efGrid1.EFUserRows =0;
							this.EFMsgInfo="没有符合条件的记录！";
						}
					}
					else	//调用服务操作失败
					{
						// Both the failure path and the empty-result path clear efGrid1, so rows
						// from an earlier detail query never stay visible with a new message.
						efGrid1.EFUserRows =0;
						this.EFMsgInfo="查询失败！"+ outBlkInfo.sys_info.msg+"["+outBlkInfo.sys_info.sqlcode+"]";
					}
				}
			}
		}
		#endregion

		#region 明细查询
		/// <summary>
		/// F4 passes efGrid2's block plus a second block holding program_id "FISSR01" to
		/// FormFISSR01. The handoff uses the static common_object_1, which must be set before the
		/// dialog is created.
		/// </summary>
		private void FormFISS11_EF_DO_F4(object sender, EF.EF_Args e)
		{
			EI.EIInfo inBlkInfo = new EI.EIInfo();
			inBlkInfo.SetBlockVal(efGrid2);
			inBlkInfo.AddNewBlock();
			inBlkInfo.SetColName(2,1,"program_id");
			inBlkInfo.SetColVal(2,1,"program_id","FISSR01");
			// When the first block has no rows, nothing is opened and only a message is shown.
			if (inBlkInfo.blk_info[0].Row<1)
				this.EFMsgInfo="没有选择数据";
				else
			{
				EF.EF_Args.common_object_1=inBlkInfo;
				FormFISSR01 form = new FormFISSR01();
				form.ShowDialog();
			}
		}
		#endregion

		#region 浏览结算单
		/// <summary>
		/// F5 differs from F4 and F6 in that it sends only efGrid2's block, with no program_id
		/// block.
		/// </summary>
		private void FormFISS11_EF_DO_F5(object sender, EF.EF_Args e)
		{
			EI.EIInfo inBlkInfo = new EI.EIInfo();
			inBlkInfo.SetBlockVal(efGrid2);
			if (inBlkInfo.blk_info[0].Row<1)
				this.EFMsgInfo="没有选择数据";
				else
			{
				EF.EF_Args.common_object_1=inBlkInfo;
				FormFISSR02 form = new FormFISSR02();
				form.ShowDialog();
			}
		}
		#endregion

		#region 预览
		/// <summary>
		/// Same flow as F4, but the second block names "FISSR03" and the dialog is FormFISSR03.
		/// </summary>
		private void FormFISS11_EF_DO_F6(object sender, EF.EF_Args e)
		{
			EI.EIInfo inBlkInfo = new EI.EIInfo();
			inBlkInfo.SetBlockVal(efGrid2);
			inBlkInfo.AddNewBlock();
			inBlkInfo.SetColName(2,1,"program_id");
			inBlkInfo.SetColVal(2,1,"program_id","FISSR03");
			if (inBlkInfo.blk_info[0].Row<1)
				this.EFMsgInfo="没有选择数据";
				else
			{
				EF.EF_Args.common_object_1=inBlkInfo;
				FormFISSR03 form = new FormFISSR03();
				form.ShowDialog();
			}
		}
		#endregion

		#region 翻页
		/// <summary>
		/// Always requests page 1 again, even when page 1 is already shown.
		/// </summary>
		private void ef_frist_Click(object sender, System.EventArgs e)
		{
			int productid=1;
			now_page=productid;
			query(now_page);
		}

		private void ef_front_Click(object sender, System.EventArgs e)
		{
			int productid=now_page;
			// Paging back stops at page 1. For example, with now_page = 3 it requests page 2; with
			// now_page = 1 it only shows the first-page message.
			if (productid>1) 
			{
				productid--;
				now_page=productid;
				query(now_page);
			}
			else
			{
				this.EFMsgInfo="已经到达首页！";
			}
		}

		private void ef_after_Click(object sender, System.EventArgs e)
		{
			int productid=now_page;
			// Paging forward is capped by total_pages from the last query. Before any query both
			// are 1, so the button only reports the last page.
			if (productid<total_pages) 
			{
				productid++;
				now_page=productid;
				query(now_page);
			}
			else
			{
				this.EFMsgInfo="已经到达尾页！";
			}
		}

		/// <summary>
		/// Jumps to total_pages, which comes from the last successful query.
		/// </summary>
		private void ef_end_Click(object sender, System.EventArgs e)
		{
			int productid=total_pages;
			now_page=productid;
			query(now_page);
		}
		#endregion

		#region 产品下拉
		private void ef_prod_class_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Fills the product-class combo from the value set "QM01" on each dropdown; it has no
			// prerequisite selection.
			Class_ini.读取值集代码(ef_prod_class_code,"QM01");
		}
		#endregion

		#region 结算用户下拉
		private void ef_settle_user_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The settlement-user list depends on the organization code, so an empty organization
			// blocks the dropdown. The helper's returned text becomes the status message.
			if(ef_group_code.Text.ToString().Trim().Length==0)
				EFMsgInfo="请先选择组织机构！";
				else
				EFMsgInfo=Class_ini.结算用户信息(ef_settle_user_code,ef_settle_user_cname,ef_group_code.Text.ToString().Trim());
		}
		#endregion

		#region 组织机构下拉
		/// <summary>
		/// The organization list needs both the account set and the host unit. The first missing
		/// one gets the focus and a message.
		/// </summary>
		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else if(ef_account_group.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择主办单位！";
				ef_account_group.Focus();
			}
			else
			{
				// Each dropdown handler tags upstream fields "1" and downstream fields "0" before
				// Class_ini.clear runs on the whole group box. Here both upstream pairs get "1".
				ef_company_code.Tag="1";
				ef_company_cname.Tag="1";
				ef_account_group.Tag="1";
				ef_account_group_cname.Tag="1";
				Class_ini.clear(efGroupBox1);
				EFMsgInfo=Class_ini.可操作机构(ef_company_code.Text.Trim(),ef_account_group.Text.Trim(),EF.EF_Args.formUserId,ef_group_code,ef_group_cname);
			}
		}
		
		/// <summary>
		/// The tags are set and the group box cleared before the account-set check runs, so this
		/// happens even when the method returns early.
		/// </summary>
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_company_code.Tag="1";
			ef_company_cname.Tag="1";
			ef_group_code.Tag="0";
			ef_group_cname.Tag="0";
			Class_ini.clear(efGroupBox1);
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			Class_ini.组别(ef_company_code.Text,c_formuserid,ef_account_group,ef_account_group_cname);
		}

		/// <summary>
		/// As the first link in the chain, all downstream fields are tagged "0" before clear. The
		/// choices are then loaded for the login account set and the current operator.
		/// </summary>
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_group_code.Tag="0";
			ef_group_cname.Tag="0";
			ef_account_group.Tag="0";
			ef_account_group_cname.Tag="0";
			Class_ini.clear(efGroupBox1);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,ef_company_code,ef_company_cname);
		}
		#endregion

		/// <summary>
		/// Builds an ad hoc SQL list of distinct order numbers and runs it through the "ed_dyn_sql"
		/// service. It requires an account set first.
		/// </summary>
		private void ef_order_no_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}

			//测试帐套的下拉
			string company_code=ef_company_code.Text.Trim()=="BSTBAAAA" ? "" : ef_company_code.Text.Trim();
			// The two literal codes are replaced by an empty string. The nvl(trim(''),column)
			// filter then compares the column to itself, so that criterion places no restriction
			// on the list.
			string account_group=ef_account_group.Text.Trim()=="AAAA" ? "" : ef_account_group.Text.Trim();
	
			EI.EIInfo blkInfo=new EI.EIInfo();
			EI.EIInfo outBlkInfo;
			//下拉查询合同号
			string sql_query;
			sql_query="select distinct(order_no) from tfiss03 ";
			// Single quotes are doubled so each typed value stays inside its SQL string literal.
			// An empty organization code leaves group_code unrestricted, but the tfisa07 subquery
			// still applies.
			sql_query+="where company_code = nvl(trim('"+company_code.Replace("'","''")+"'),company_code) ";//公司代码
			sql_query+="and account_group = nvl(trim('"+account_group.Replace("'","''")+"'),account_group)  ";//主办单位代码
			sql_query+="and group_code = nvl(trim('"+ef_group_code.Text.Trim().Replace("'","''")+"'),group_code)  ";//机构代码
			sql_query+="and group_code in(select group_code from tfisa07 where operator_code ='"+(c_formuserid==null?"":c_formuserid.Replace("'","''"))+"')"; 
			sql_query+="order by order_no"; 
			blkInfo.SetColName(1,1,"sql_query"); 
			blkInfo.SetColVal(1,1,"sql_query",sql_query);
			outBlkInfo=EI.EITuxedo.CallService("ed_dyn_sql",blkInfo);
			int choice;
			// Shows a 10-row picker over ORDER_NO. Choice -1 means nothing was picked, and the
			// field is cleared instead of keeping the old value.
			if (outBlkInfo!=null)
			{
				//调用下拉窗口
				choice=outBlkInfo.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ef_order_no),10,"ORDER_NO");
				if (choice!=-1)
					ef_order_no.Text=outBlkInfo.GetColVal(choice,"ORDER_NO");
				else
					ef_order_no.Text = "";
			}
		}

		/// <summary>
		/// Mirrors the order-number dropdown, but lists distinct contract_no values and fills
		/// ef_contract_no.
		/// </summary>
		private void ef_contract_no_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}

			//测试帐套的下拉
			string company_code=ef_company_code.Text.Trim()=="BSTBAAAA" ? "" : ef_company_code.Text.Trim();
			string account_group=ef_account_group.Text.Trim()=="AAAA" ? "" : ef_account_group.Text.Trim();
	
			EI.EIInfo blkInfo=new EI.EIInfo();
			EI.EIInfo outBlkInfo;
			//下拉查询合约号
			string sql_query;
			sql_query="select distinct(contract_no) from tfiss03 ";
			sql_query+="where company_code = nvl(trim('"+company_code.Replace("'","''")+"'),company_code) ";//公司代码
			sql_query+="and account_group = nvl(trim('"+account_group.Replace("'","''")+"'),account_group)  ";//主办单位代码
			sql_query+="and group_code = nvl(trim('"+ef_group_code.Text.Trim().Replace("'","''")+"'),group_code)  ";//机构代码
			sql_query+="and group_code in(select group_code from tfisa07 where operator_code ='"+(c_formuserid==null?"":c_formuserid.Replace("'","''"))+"')"; 
			sql_query+="order by contract_no"; 
			blkInfo.SetColName(1,1,"sql_query"); 
			blkInfo.SetColVal(1,1,"sql_query",sql_query);
			outBlkInfo=EI.EITuxedo.CallService("ed_dyn_sql",blkInfo);
			int choice;
			if (outBlkInfo!=null)
			{
				//调用下拉窗口
				choice=outBlkInfo.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ef_contract_no),10,"CONTRACT_NO");
				if (choice!=-1)
					ef_contract_no.Text=outBlkInfo.GetColVal(choice,"CONTRACT_NO");
				else
					ef_contract_no.Text = "";
			}
		}

		/// <summary>
		/// Runs one page of the header query. The rows go into efGrid2, and the second result block
		/// supplies total_pages, the page number, the total row count and the rows per page for the
		/// pager label.
		/// </summary>
		private void query(int now_page)
		{
			EI.EIInfo inBlkInfo = new EI.EIInfo();
			this.EFMsgInfo="查询开始……";
			EI.EIInfo outBlkInfo;
			// The spinner is limited to 100–1000 in steps of 100, so the Int16 conversion always
			// fits. With 250 rows at 100 per page, the service is asked for pages of 100 rows.
			int query_num=Convert.ToInt16(this.efNumericUpDown1.Value );
			int i=1;
			inBlkInfo.SetColName(i++,"settle_date_from");
			inBlkInfo.SetColName(i++,"settle_date_to");
			inBlkInfo.SetColName(i++,"paper_drew_date_from");
			inBlkInfo.SetColName(i++,"paper_drew_date_to");
			inBlkInfo.SetColName(i++,"prod_code");
			inBlkInfo.SetColName(i++,"settle_user_code");
			// now_page and per_page get their values right after their names. The remaining
			// columns are filled below, in the same order used by the F3 handler, with contract_no
			// added.
			inBlkInfo.SetColName(i++,"now_page");
			inBlkInfo.SetColVal(1,1,"now_page",now_page);			
			inBlkInfo.SetColName(i++,"per_page");
			inBlkInfo.SetColVal(1,1,"per_page",query_num);	//每页行数
			inBlkInfo.SetColName(i++,"order_no");
			inBlkInfo.SetColName(i++,"contract_no");
			inBlkInfo.SetColName(i++,"paper_drew_type");
			inBlkInfo.SetColName(i++,"company_code");
			inBlkInfo.SetColName(i++,"account_group");
			inBlkInfo.SetColName(i++,"group_code");
			inBlkInfo.SetColName(i++,"flag");
	
			if (ef_settle_date_from.Checked)
				inBlkInfo.SetColVal(1,"settle_date_from",ef_settle_date_from.Text.ToString().Trim());
			else
				inBlkInfo.SetColVal(1,"settle_date_from","");
			if (ef_settle_date_to.Checked)
				inBlkInfo.SetColVal(1,"settle_date_to",ef_settle_date_to.Text.ToString().Trim());
			else
				inBlkInfo.SetColVal(1,"settle_date_to","");
			if (ef_paper_drew_date_from.Checked)
				inBlkInfo.SetColVal(1,"paper_drew_date_from",ef_paper_drew_date_from.Text.ToString().Trim());
			else
				inBlkInfo.SetColVal(1,"paper_drew_date_from","");
			if (ef_paper_drew_date_to.Checked)
				inBlkInfo.SetColVal(1,"paper_drew_date_to",ef_paper_drew_date_to.Text.ToString().Trim());
			else
				inBlkInfo.SetColVal(1,"paper_drew_date_to","");
			inBlkInfo.SetColVal(1,"prod_code",ef_prod_class_code.Text.ToString());
			inBlkInfo.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.ToString());
			inBlkInfo.SetColVal(1,"order_no",ef_order_no.Text.ToString());
			inBlkInfo.SetColVal(1,"contract_no",ef_contract_no.Text.ToString());
			if(ef_paper_drew_type.Text.ToString().Trim().Length!=0)
				inBlkInfo.SetColVal(1,"paper_drew_type",ef_paper_drew_type.Text.ToString().Substring(0,1));
			else
				inBlkInfo.SetColVal(1,"paper_drew_type","");
			inBlkInfo.SetColVal(1,"company_code",ef_company_code.Text.Trim());
			inBlkInfo.SetColVal(1,"account_group",ef_account_group.Text.Trim());
			inBlkInfo.SetColVal(1,"group_code",ef_group_code.Text.Trim());
			// Flag "0" selects this paged header query, in contrast to the detail call in F3,
			// which sends "1".
			inBlkInfo.SetColVal(1,"flag","0");
			outBlkInfo=EI.EITuxedo.CallService("fiss11_inq",inBlkInfo);
			if (outBlkInfo.sys_info.flag==0)//调用服务操作成功
			{
				// The row check uses the current block (blk_now) rather than block 0, unlike the
				// F3 handler.
				if(outBlkInfo.blk_info[outBlkInfo.blk_now].Row>0)
				{
					efGrid2.EFUserRows =0;
					// Old subtotal rows are cleared before loading, and the tree column is set to
					// formate_invoice_no before the rows arrive.
					efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear);
					efGrid2.Styles.Highlight.BackColor=Color.Magenta;
					efGrid2.Styles.Focus.BackColor=Color.Magenta;
					efGrid2.Tree.Column = efGrid2.Cols["formate_invoice_no"].Index;
					outBlkInfo.GetBlockVal(efGrid2);

					// With group columns -1 each Sum adds one grand-total row labelled "合计：", not
					// per-invoice groups. There is one call per summed column, six in all.
					efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, -1,-1,efGrid2.Cols["settle_wt"].Index,"合计：");
					efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, -1,-1,efGrid2.Cols["settle_tax_amt"].Index,"合计：");
					efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, -1,-1,efGrid2.Cols["settle_amt"].Index,"合计：");
					efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, -1,-1,efGrid2.Cols["frei_invoice_amt"].Index,"合计：");
					efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, -1,-1,efGrid2.Cols["hoist_tax_expense"].Index,"合计：");
					efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0, -1,-1,efGrid2.Cols["settle_total_amt"].Index,"合计：");
					efGrid2.AutoSizeCols();
					total_pages=Convert.ToInt32(outBlkInfo.GetColVal(2,1,"total_pages"));
					// Inside this method now_page names the parameter, so the page number returned
					// by the service feeds only the label text below. The field keeps the value
					// the caller set.
					now_page=Convert.ToInt32(outBlkInfo.GetColVal(2,1,"now_page"));
					ef_pagemsg.Text="总页数："+total_pages+"     第"+now_page+"页    总行数："+ outBlkInfo.GetColVal(2,1,"total_row") +"      每页行数："+outBlkInfo.GetColVal(2,1,"per_page_row");
					EFMsgInfo="查询成功！";
				}
				else
				{
					efGrid2.EFUserRows =0;
					this.EFMsgInfo="没有符合条件的记录！";
				}
			}
			else	//调用服务操作失败
			{
				efGrid2.EFUserRows =0;
				this.EFMsgInfo="查询失败！"+ outBlkInfo.sys_info.msg+"["+outBlkInfo.sys_info.sqlcode+"]";
			}
		}

		
	}
}
