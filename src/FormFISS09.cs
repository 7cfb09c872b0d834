/*
 * Looks up one contract by its seven-character number, then forces or releases a financial closure
 * on it through remote services. F2 runs query_total, which calls fiss09_inq. It fills the
 * read-only contract fields from the first result block and the grid from the second, and records
 * the outcome in flag and the contract status in c_cont_stat_code. F3 and F4 read that shared
 * state to decide whether to call fiss09_end or fiss09_rel, then re-query; their cancel handlers
 * also re-query. Three cascading pickers (company, account group, group) narrow the contract
 * drop-down, whose SQL is built from their values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;
using C1.Win.C1FlexGrid;
using System.Globalization;			//数字格式化函数必须的引用

namespace FI
{
	/// <summary>
	/// The form's buttons only act after a query: the F3 and F4 handlers refuse to call a service
	/// until query_total has set flag to "1".
	/// </summary>
	public class FormFISS09 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGroupBox efGroupBox3;
		private EF.EFGrid efGrid1;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel4;
		private EF.EFLabel efLabel5;
		private EF.EFLabel efLabel6;
		private EF.EFLabel efLabel7;
		private EF.EFLabel efLabel8;
		private EF.EFTextBox ef_settle_user_code;
		private EF.EFTextBox ef_cont_settle_amt;
		private EF.EFTextBox ef_cont_paid_amt;
		private EF.EFTextBox ef_settle_user_cname;
		private EF.EFTextBox ef_cont_freight_amt;
		private EF.EFTextBox ef_lack_amt;
		private EF.EFTextBox ef_cont_dw_payment_rate;
		private EF.EFComboBox ef_contract_no;
		private String c_company_code,c_company_cname;
		private String c_formuserid;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFTextBox ef_group_cname;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel36;
		private EF.EFLabel efLabel10;
		private EF.EFTextBox ef_settle_method;
		private EF.EFLabel efLabel9;
		private EF.EFLabel efLabel11;
		private EF.EFTextBox ef_cont_stat_name;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Status of the queried contract from fiss09_inq. "7" allows a forced close and "8" allows
		/// its release, and the F3/F4 handlers overwrite it after a successful service call.
		/// </summary>
		private String c_cont_stat_code = "";
		/// <summary>
		/// Query outcome: "-1" until the first query, "1" when query_total loaded item rows, "-2"
		/// when the contract or its item rows were not found.
		/// </summary>
		private String flag = "-1";
		/// <summary>
		/// A fixed en-US format with user overrides off, so amounts show comma grouping and a dot
		/// decimal whatever the machine locale.
		/// </summary>
		System.Globalization.NumberFormatInfo nfi =   new System.Globalization.CultureInfo("en-US",false).NumberFormat;	//数字格式化变量
		public FormFISS09()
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
			this.ef_contract_no = new EF.EFComboBox(this.components);
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.ef_cont_stat_name = new EF.EFTextBox();
			this.efLabel11 = new EF.EFLabel();
			this.ef_settle_method = new EF.EFTextBox();
			this.efLabel9 = new EF.EFLabel();
			this.ef_cont_dw_payment_rate = new EF.EFTextBox();
			this.ef_lack_amt = new EF.EFTextBox();
			this.ef_cont_freight_amt = new EF.EFTextBox();
			this.ef_settle_user_cname = new EF.EFTextBox();
			this.ef_cont_paid_amt = new EF.EFTextBox();
			this.ef_cont_settle_amt = new EF.EFTextBox();
			this.ef_settle_user_code = new EF.EFTextBox();
			this.efLabel8 = new EF.EFLabel();
			this.efLabel7 = new EF.EFLabel();
			this.efLabel6 = new EF.EFLabel();
			this.efLabel5 = new EF.EFLabel();
			this.efLabel4 = new EF.EFLabel();
			this.efLabel3 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.efGroupBox3 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			this.efGroupBox3.SuspendLayout();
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
			this.efGroupBox1.Controls.Add(this.ef_contract_no);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.ForeColor = System.Drawing.Color.DarkRed;
			this.efGroupBox1.Location = new System.Drawing.Point(39, 51);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(952, 114);
			this.efGroupBox1.TabIndex = 5;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "查询条件";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(819, 48);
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
			this.ef_account_group.Location = new System.Drawing.Point(723, 48);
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
			this.ef_company_cname.Location = new System.Drawing.Point(819, 72);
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
			this.ef_company_code.Location = new System.Drawing.Point(723, 72);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 119;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.ForeColor = System.Drawing.Color.Black;
			this.efLabel37.Location = new System.Drawing.Point(651, 81);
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
			this.ef_group_cname.Location = new System.Drawing.Point(819, 24);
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
			this.ef_group_code.Location = new System.Drawing.Point(723, 24);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 116;
			this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel36
			// 
			this.efLabel36.BackColor = System.Drawing.Color.Transparent;
			this.efLabel36.ForeColor = System.Drawing.Color.Black;
			this.efLabel36.Location = new System.Drawing.Point(660, 33);
			this.efLabel36.Name = "efLabel36";
			this.efLabel36.Size = new System.Drawing.Size(72, 23);
			this.efLabel36.TabIndex = 115;
			this.efLabel36.Text = "组织机构：";
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.ForeColor = System.Drawing.Color.Black;
			this.efLabel10.Location = new System.Drawing.Point(660, 57);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(72, 23);
			this.efLabel10.TabIndex = 121;
			this.efLabel10.Text = "主办单位：";
			// 
			// ef_contract_no
			// 
			this.ef_contract_no.EFCname = "";
			this.ef_contract_no.EFDropDown = true;
			this.ef_contract_no.Location = new System.Drawing.Point(138, 51);
			this.ef_contract_no.MaxLength = 7;
			this.ef_contract_no.Name = "ef_contract_no";
			this.ef_contract_no.Size = new System.Drawing.Size(129, 20);
			this.ef_contract_no.TabIndex = 3;
			this.ef_contract_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_contract_no_EFDropDownEvent);
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.ForeColor = System.Drawing.Color.Black;
			this.efLabel1.Location = new System.Drawing.Point(81, 57);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(100, 15);
			this.efLabel1.TabIndex = 1;
			this.efLabel1.Text = "合约号：";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.ef_cont_stat_name);
			this.efGroupBox2.Controls.Add(this.efLabel11);
			this.efGroupBox2.Controls.Add(this.ef_settle_method);
			this.efGroupBox2.Controls.Add(this.efLabel9);
			this.efGroupBox2.Controls.Add(this.ef_cont_dw_payment_rate);
			this.efGroupBox2.Controls.Add(this.ef_lack_amt);
			this.efGroupBox2.Controls.Add(this.ef_cont_freight_amt);
			this.efGroupBox2.Controls.Add(this.ef_settle_user_cname);
			this.efGroupBox2.Controls.Add(this.ef_cont_paid_amt);
			this.efGroupBox2.Controls.Add(this.ef_cont_settle_amt);
			this.efGroupBox2.Controls.Add(this.ef_settle_user_code);
			this.efGroupBox2.Controls.Add(this.efLabel8);
			this.efGroupBox2.Controls.Add(this.efLabel7);
			this.efGroupBox2.Controls.Add(this.efLabel6);
			this.efGroupBox2.Controls.Add(this.efLabel5);
			this.efGroupBox2.Controls.Add(this.efLabel4);
			this.efGroupBox2.Controls.Add(this.efLabel3);
			this.efGroupBox2.Controls.Add(this.efLabel2);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.ForeColor = System.Drawing.Color.DarkRed;
			this.efGroupBox2.Location = new System.Drawing.Point(39, 162);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(952, 123);
			this.efGroupBox2.TabIndex = 6;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "合约信息";
			// 
			// ef_cont_stat_name
			// 
			this.ef_cont_stat_name.EFEname = null;
			this.ef_cont_stat_name.EFLeaveExpression = ".*";
			this.ef_cont_stat_name.EFLen = 32767;
			this.ef_cont_stat_name.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_cont_stat_name.Location = new System.Drawing.Point(819, 33);
			this.ef_cont_stat_name.Name = "ef_cont_stat_name";
			this.ef_cont_stat_name.ReadOnly = true;
			this.ef_cont_stat_name.TabIndex = 24;
			this.ef_cont_stat_name.Text = "";
			// 
			// efLabel11
			// 
			this.efLabel11.BackColor = System.Drawing.Color.Transparent;
			this.efLabel11.ForeColor = System.Drawing.Color.Black;
			this.efLabel11.Location = new System.Drawing.Point(753, 36);
			this.efLabel11.Name = "efLabel11";
			this.efLabel11.TabIndex = 23;
			this.efLabel11.Text = "合约状态：";
			// 
			// ef_settle_method
			// 
			this.ef_settle_method.EFEname = null;
			this.ef_settle_method.EFLeaveExpression = ".*";
			this.ef_settle_method.EFLen = 32767;
			this.ef_settle_method.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_method.Location = new System.Drawing.Point(621, 60);
			this.ef_settle_method.Name = "ef_settle_method";
			this.ef_settle_method.ReadOnly = true;
			this.ef_settle_method.TabIndex = 22;
			this.ef_settle_method.Text = "";
			// 
			// efLabel9
			// 
			this.efLabel9.BackColor = System.Drawing.Color.Transparent;
			this.efLabel9.ForeColor = System.Drawing.Color.Black;
			this.efLabel9.Location = new System.Drawing.Point(555, 63);
			this.efLabel9.Name = "efLabel9";
			this.efLabel9.TabIndex = 21;
			this.efLabel9.Text = "结算方式：";
			// 
			// ef_cont_dw_payment_rate
			// 
			this.ef_cont_dw_payment_rate.EFEname = null;
			this.ef_cont_dw_payment_rate.EFLeaveExpression = ".*";
			this.ef_cont_dw_payment_rate.EFLen = 32767;
			this.ef_cont_dw_payment_rate.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_cont_dw_payment_rate.Location = new System.Drawing.Point(621, 90);
			this.ef_cont_dw_payment_rate.Name = "ef_cont_dw_payment_rate";
			this.ef_cont_dw_payment_rate.ReadOnly = true;
			this.ef_cont_dw_payment_rate.TabIndex = 20;
			this.ef_cont_dw_payment_rate.Text = "";
			// 
			// ef_lack_amt
			// 
			this.ef_lack_amt.EFEname = null;
			this.ef_lack_amt.EFLeaveExpression = ".*";
			this.ef_lack_amt.EFLen = 32767;
			this.ef_lack_amt.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_lack_amt.Location = new System.Drawing.Point(378, 87);
			this.ef_lack_amt.Name = "ef_lack_amt";
			this.ef_lack_amt.ReadOnly = true;
			this.ef_lack_amt.Size = new System.Drawing.Size(147, 21);
			this.ef_lack_amt.TabIndex = 19;
			this.ef_lack_amt.Text = "";
			// 
			// ef_cont_freight_amt
			// 
			this.ef_cont_freight_amt.EFEname = null;
			this.ef_cont_freight_amt.EFLeaveExpression = ".*";
			this.ef_cont_freight_amt.EFLen = 32767;
			this.ef_cont_freight_amt.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_cont_freight_amt.Location = new System.Drawing.Point(378, 60);
			this.ef_cont_freight_amt.Name = "ef_cont_freight_amt";
			this.ef_cont_freight_amt.ReadOnly = true;
			this.ef_cont_freight_amt.Size = new System.Drawing.Size(147, 21);
			this.ef_cont_freight_amt.TabIndex = 18;
			this.ef_cont_freight_amt.Text = "";
			// 
			// ef_settle_user_cname
			// 
			this.ef_settle_user_cname.EFEname = null;
			this.ef_settle_user_cname.EFLeaveExpression = ".*";
			this.ef_settle_user_cname.EFLen = 32767;
			this.ef_settle_user_cname.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_user_cname.Location = new System.Drawing.Point(378, 33);
			this.ef_settle_user_cname.Name = "ef_settle_user_cname";
			this.ef_settle_user_cname.ReadOnly = true;
			this.ef_settle_user_cname.Size = new System.Drawing.Size(345, 21);
			this.ef_settle_user_cname.TabIndex = 17;
			this.ef_settle_user_cname.Text = "";
			// 
			// ef_cont_paid_amt
			// 
			this.ef_cont_paid_amt.EFEname = null;
			this.ef_cont_paid_amt.EFLeaveExpression = ".*";
			this.ef_cont_paid_amt.EFLen = 32767;
			this.ef_cont_paid_amt.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_cont_paid_amt.Location = new System.Drawing.Point(117, 87);
			this.ef_cont_paid_amt.Name = "ef_cont_paid_amt";
			this.ef_cont_paid_amt.ReadOnly = true;
			this.ef_cont_paid_amt.Size = new System.Drawing.Size(156, 21);
			this.ef_cont_paid_amt.TabIndex = 16;
			this.ef_cont_paid_amt.Text = "";
			// 
			// ef_cont_settle_amt
			// 
			this.ef_cont_settle_amt.EFEname = null;
			this.ef_cont_settle_amt.EFLeaveExpression = ".*";
			this.ef_cont_settle_amt.EFLen = 32767;
			this.ef_cont_settle_amt.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_cont_settle_amt.Location = new System.Drawing.Point(117, 60);
			this.ef_cont_settle_amt.Name = "ef_cont_settle_amt";
			this.ef_cont_settle_amt.ReadOnly = true;
			this.ef_cont_settle_amt.Size = new System.Drawing.Size(156, 21);
			this.ef_cont_settle_amt.TabIndex = 15;
			this.ef_cont_settle_amt.Text = "";
			// 
			// ef_settle_user_code
			// 
			this.ef_settle_user_code.EFEname = null;
			this.ef_settle_user_code.EFLeaveExpression = ".*";
			this.ef_settle_user_code.EFLen = 32767;
			this.ef_settle_user_code.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_user_code.Location = new System.Drawing.Point(117, 33);
			this.ef_settle_user_code.Name = "ef_settle_user_code";
			this.ef_settle_user_code.ReadOnly = true;
			this.ef_settle_user_code.Size = new System.Drawing.Size(156, 21);
			this.ef_settle_user_code.TabIndex = 14;
			this.ef_settle_user_code.Text = "";
			// 
			// efLabel8
			// 
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.ForeColor = System.Drawing.Color.Black;
			this.efLabel8.Location = new System.Drawing.Point(39, 96);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.TabIndex = 13;
			this.efLabel8.Text = "已分配金额：";
			// 
			// efLabel7
			// 
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.ForeColor = System.Drawing.Color.Black;
			this.efLabel7.Location = new System.Drawing.Point(555, 93);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.TabIndex = 12;
			this.efLabel7.Text = "订金比例：";
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.ForeColor = System.Drawing.Color.Black;
			this.efLabel6.Location = new System.Drawing.Point(303, 93);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.TabIndex = 11;
			this.efLabel6.Text = "待分配金额：";
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.ForeColor = System.Drawing.Color.Black;
			this.efLabel5.Location = new System.Drawing.Point(315, 66);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.TabIndex = 10;
			this.efLabel5.Text = "运费金额：";
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.ForeColor = System.Drawing.Color.Black;
			this.efLabel4.Location = new System.Drawing.Point(291, 39);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.TabIndex = 9;
			this.efLabel4.Text = "结算用户名称：";
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.ForeColor = System.Drawing.Color.Black;
			this.efLabel3.Location = new System.Drawing.Point(27, 69);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.TabIndex = 8;
			this.efLabel3.Text = "合约结算金额：";
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.ForeColor = System.Drawing.Color.Black;
			this.efLabel2.Location = new System.Drawing.Point(27, 39);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.TabIndex = 7;
			this.efLabel2.Text = "结算用户代码：";
			// 
			// efGroupBox3
			// 
			this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox3.Controls.Add(this.efGrid1);
			this.efGroupBox3.DockPadding.Bottom = 2;
			this.efGroupBox3.DockPadding.Left = 2;
			this.efGroupBox3.DockPadding.Right = 2;
			this.efGroupBox3.DockPadding.Top = 22;
			this.efGroupBox3.ForeColor = System.Drawing.Color.DarkRed;
			this.efGroupBox3.Location = new System.Drawing.Point(36, 282);
			this.efGroupBox3.Name = "efGroupBox3";
			this.efGroupBox3.Size = new System.Drawing.Size(952, 375);
			this.efGroupBox3.TabIndex = 7;
			this.efGroupBox3.TabStop = false;
			this.efGroupBox3.Text = "子项信息";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "9,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy" +
				"stem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_opt" +
				"ion\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Cent" +
				"erCenter;ImageAlign:CenterCenter;}\t2{Name:\"order_no\";Caption:\"合同号\";DataType:Sy" +
				"stem.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t3{Width:178;Name:" +
				"\"prod_cname\";Caption:\"产品名称\";DataType:System.String;TextAlign:LeftCenter;TextAli" +
				"gnFixed:CenterCenter;}\t4{Name:\"order_wt\";Caption:\"重量\";DataType:System.Decimal;Form" +
				"at:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t5{Name:\"sa" +
				"le_price\";Caption:\"销售单价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:Ri" +
				"ghtCenter;TextAlignFixed:CenterCenter;}\t6{Width:152;Name:\"order_amt\";Caption:\"合同" +
				"金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFix" +
				"ed:CenterCenter;}\t7{Name:\"order_status_code\";Caption:\"合同状态\";Visible:False;DataTyp" +
				"e:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t8{Name:\"ORDER_" +
				"STATUS_NAME\";Caption:\"合同状态\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}" +
				"\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 9;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 8;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(3, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(945, 345);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
				"{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
				":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColo" +
				"r:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			// 
			// FormFISS09
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox3);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS09";
			this.Text = "合约财务结案";
			this.Load += new System.EventHandler(this.FormFISS09_Load);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS09_EF_DO_F4);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS09_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS09_EF_CANCEL_DO_F4);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS09_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS09_EF_CANCEL_DO_F3);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS09_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS09_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox3, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			this.efGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region EFForm事件
		//--------------------------------------------EFForm事件begin-------------------------------------------------------------
		private void FormFISS09_Load(object sender, System.EventArgs e)
		{
			// Company code and name and the form user id are read once at load; the user id later
			// filters the account-group and contract drop-downs.
			c_company_code=Class_ini.帐套代码();
			c_company_cname=Class_ini.帐套名称();
			c_formuserid=EF.EF_Args.formUserId;
			if(c_company_code.Trim().Equals("") ||c_company_code.Trim().Equals(""))
				this.EFMsgInfo = "该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";
		}

		/// <summary>
		/// 查询
		/// </summary> 
		private void FormFISS09_EF_DO_F2(object sender, EF_Args e)
		{
			this.EFMsgInfo = "查询开始...";
			// Seven characters matches the combo's MaxLength; any other length is rejected here,
			// before any service call.
			if(ef_contract_no.Text.Trim().Length != 7)
				System.Windows.Forms.MessageBox.Show("合约号应该为七位!请重新输入!","出错了");
			else
				query_total();
		}

		private void FormFISS09_EF_PRE_DO_F3(object sender, EF_Args e)
		{

		}
		/// <summary>
		/// 强制结案
		/// F3
		/// </summary> 
		private void FormFISS09_EF_DO_F3(object sender, EF_Args e)
		{
			EIInfo info_in = new EIInfo();

			// The checks run in order: no data, not queried, wrong status. Only a query that found
			// rows for a contract in status "7" reaches the service.
			if(flag == "-2")
			{
				this.EFMsgInfo = "没有信息可以强制结案!";
				ef_args.buttonStatusHold = false;
			}
			else if(flag != "1")
			{
				this.EFMsgInfo = "请先查询后再强制结案!";
				ef_args.buttonStatusHold = false;
			}
			else if(c_cont_stat_code != "7")
			{
				this.EFMsgInfo = "合约非业务结案，不能强制结案!!";
				ef_args.buttonStatusHold = false;
			}
			else
			{
				info_in.SetColName(1, "contract_no");
				info_in.SetColVal(1, "contract_no", (object)ef_contract_no.Text.Trim());
				EIInfo info_out = EITuxedo.CallService("fiss09_end",info_in);
				if(info_out.sys_info.flag != 0)
				{
					// On failure the grid is cut back to its header row and the service message
					// plus sqlcode is shown; flag and the status code keep their values.
					efGrid1.EFRows = 1;
					this.EFMsgInfo = info_out.sys_info.msg + ",sqlcode=" +info_out.sys_info.sqlcode;
				}
				else
				{
					query_total();
					// This runs after the re-query, so the local "8" replaces whatever status
					// query_total just read.
					c_cont_stat_code = "8";
					this.EFMsgInfo = "强制结案成功!";
				}
			}
		}
		/// <summary>
		/// 强制结案取消
		/// </summary> 
		private void FormFISS09_EF_CANCEL_DO_F3(object sender, EF_Args e)
		{
			// Re-querying restores fields and grid to the server's current state; with an empty
			// contract box it shows query_total's prompt instead.
			query_total();
			this.EFMsgInfo = "强制结案取消...";
		}

		private void FormFISS09_EF_PRE_DO_F4(object sender, EF_Args e)
		{
			// Repeats the F4 handler's checks but only sets a message; the actual refusal happens
			// in FormFISS09_EF_DO_F4.
			if(flag == "-2")
				this.EFMsgInfo = "没有信息可以解除!";
			else if(flag != "1")
				this.EFMsgInfo = "请先查询后再解除!";
			else if(c_cont_stat_code != "8")
				this.EFMsgInfo = "合约非财务结案，不能强制结案解除!!";
			else
				this.EFMsgInfo = "准备解除强制结案...";
		}
		/// <summary>
		/// 解除强制结案
		/// F4
		/// </summary> 
		private void FormFISS09_EF_DO_F4(object sender, EF_Args e)
		{
			EIInfo info_in = new EIInfo();

			if(flag == "-2")
			{
				this.EFMsgInfo = "没有信息可以解除!";
				ef_args.buttonStatusHold = false;
			}
			else if(flag != "1")
			{
				this.EFMsgInfo = "请先查询后再解除!";
				ef_args.buttonStatusHold = false;
			}
			else if(c_cont_stat_code != "8")
			{
				this.EFMsgInfo = "合约非财务结案，不能强制结案解除!!";
				ef_args.buttonStatusHold = false;
			}
			else
			{
				info_in.SetColName(1, "contract_no");
				info_in.SetColVal(1, "contract_no", (object)ef_contract_no.Text.Trim());
				EIInfo info_out = EITuxedo.CallService("fiss09_rel",info_in);
				if(info_out.sys_info.flag != 0)
				{
					efGrid1.EFRows = 1;
					this.EFMsgInfo = info_out.sys_info.msg + ",sqlcode=" +info_out.sys_info.sqlcode;
				}
				else
				{
					query_total();
					// As in F3, the local "7" replaces the status query_total just read.
					c_cont_stat_code = "7";
					this.EFMsgInfo = "解除强制结案成功!";
				}
			}
		}
		/// <summary>
		/// 解除强制结案取消
		/// </summary> 
		private void FormFISS09_EF_CANCEL_DO_F4(object sender, EF_Args e)
		{
			query_total();
			this.EFMsgInfo = "解除强制结案取消...";
		}
		//--------------------------------------------EFForm事件end-------------------------------------------------------------

		#endregion

		#region 代码约束
		//--------------------------------------------代码约束begin-------------------------------------------------------------
		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Group codes are listed only once both a company and an account group are chosen;
			// otherwise focus moves to the missing picker.
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else if(ef_account_group.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo = "请先选择主办单位！";
				ef_account_group.Focus();
			}
			else
			{			
				// The Tag markings are applied before Class_ini.clear(efGroupBox1) is called. Here
				// the company and account-group controls get "1".
				ef_company_code.Tag = "1";
				ef_company_cname.Tag = "1";
				ef_account_group.Tag = "1";
				ef_account_group_cname.Tag = "1";
				Class_ini.clear(efGroupBox1);
				// Class_ini.可操作机构 fills the group code and name boxes for the chosen company,
				// account group and user, and its returned text becomes the status message.
				this.EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(),ef_account_group.Text.Trim(),EF.EF_Args.formUserId,ef_group_code,ef_group_cname);
			}
		}

		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Choosing an account group keeps the company controls at "1" and marks the group
			// controls "0" before the clear.
			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			Class_ini.clear(efGroupBox1);
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
				Class_ini.组别(ef_company_code.Text,c_formuserid,ef_account_group,ef_account_group_cname);
		}

		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The company picker is the top of the cascade: every lower picker is marked "0"
			// before the clear, then Class_ini.可操作帐套 fills the company boxes.
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			ef_account_group.Tag = "0";
			ef_account_group_cname.Tag = "0";
			Class_ini.clear(efGroupBox1);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,ef_company_code,ef_company_cname);
		}

		private void ef_contract_no_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
			{
				// These two codes are mapped to an empty string. In Oracle trim('') is NULL, so
				// nvl falls back to the column itself and that condition matches every row. With
				// company "BSTBAAAA", account group "AAAA" and no group chosen, only the
				// operator's group list filters the result.
				string company_code = ef_company_code.Text.Trim() == "BSTBAAAA" ? "" : ef_company_code.Text.Trim();
				string account_group = ef_account_group.Text.Trim() == "AAAA" ? "" : ef_account_group.Text.Trim();
				EIInfo info_in = new EIInfo();
				string s_sql = "select distinct(contract_no) from tfiso01 ";
				// Single quotes in each value are doubled so the literal stays closed inside the
				// dynamic SQL.
				s_sql += "where company_code = nvl(trim('" + company_code.Replace("'","''") + "'),company_code) ";
				s_sql += "and account_group = nvl(trim('" + account_group.Replace("'","''") + "'),account_group)  ";
				s_sql += "and group_code = nvl(trim('" + ef_group_code.Text.Trim().Replace("'","''") + "'),group_code)  ";
				// Keeps only groups listed for the current operator in tfisa07; a null user id
				// becomes an empty literal.
				s_sql += "and group_code in(select group_code from tfisa07 where operator_code ='"+(c_formuserid == null ? "" : c_formuserid.Replace("'","''"))+"')";
				s_sql += "order by contract_no";
				info_in.SetColName(1,1, "sql_query");
				info_in.SetColVal(1,1, "sql_query", (string)s_sql);
				EIInfo info_out = EITuxedo.CallService("ed_dyn_sql",info_in);
				if(info_out != null)
				{
					// Opens a pick list of the returned CONTRACT_NO values under the combo; -1
					// means nothing was picked, and the box is then cleared.
					int index = info_out.GetDropDownChoice(EFFunction.EFGetRectangle(ef_contract_no),10,"CONTRACT_NO");
					
					if(index != -1)
					{
						ef_contract_no.Text = (string)info_out.GetColVal(index,"CONTRACT_NO");
					}
					else
					{
						ef_contract_no.Text = "";
					}
				}
			}
		}
		/// <summary>
		/// The same ed_dyn_sql call as the contract drop-down, wrapped for any SQL text; values
		/// inside s_sql are sent exactly as the caller built them.
		/// </summary>
		public static EIInfo ExecQuery(string s_sql)
		{
			EIInfo oEIInfo = new EIInfo();
			oEIInfo.SetColName(1,1, "sql_query");
			oEIInfo.SetColVal(1,1, "sql_query", (object)s_sql);
			EIInfo oRetInfo =EITuxedo.CallService("ed_dyn_sql",oEIInfo);
			return oRetInfo;
		}
		//--------------------------------------------代码约束end-------------------------------------------------------------
		#endregion

		#region query_total
		/// <summary>
		/// 查询总数据
		/// </summary> 
		private void query_total()
		{
			EIInfo info_in=new EIInfo();

			// An empty contract number stops with a prompt and leaves flag and every field
			// unchanged.
			if(ef_contract_no.Text.Trim().Equals(""))
				System.Windows.Forms.MessageBox.Show("请先选择要结案的合约号！","提示");
			else
			{
				// The contract text is sent untrimmed here, unlike the F3/F4 calls; the three
				// picker values fill columns 2 to 4.
				info_in.SetColName(1, "contract_no");
				info_in.SetColVal(1, "contract_no", (object)ef_contract_no.Text);
				info_in.SetColName(2, "company_code");
				info_in.SetColVal(1, "company_code", (object)ef_company_code.Text);
				info_in.SetColName(3, "account_group");
				info_in.SetColVal(1, "account_group", (object)ef_account_group.Text);
				info_in.SetColName(4, "group_code");
				info_in.SetColVal(1, "group_code", (object)ef_group_code.Text);
				EIInfo info_out = EITuxedo.CallService("fiss09_inq",info_in);

				// Block 0 holds the contract header. Zero rows there clears every field, empties
				// the grid and sets flag to "-2".
				if(info_out.blk_info[0].row != 0)
				{
					c_cont_stat_code = info_out.GetColVal(1, 1, "cont_stat_code");
					ef_settle_user_code.Text = info_out.GetColVal(1, 1, "settle_user_code");
					ef_settle_user_cname.Text = info_out.GetColVal(1, 1, "settle_user_cname");
					// Each amount is parsed as decimal and shown with "N", so 1234567.5 becomes
					// "1,234,567.50"; a blank or non-numeric value makes Convert.ToDecimal throw.
					ef_cont_settle_amt.Text = Convert.ToDecimal(info_out.GetColVal(1, "cont_settle_amt").Trim()).ToString("N",nfi);
					ef_cont_freight_amt.Text = Convert.ToDecimal(info_out.GetColVal(1, "cont_freight_amt").Trim()).ToString("N",nfi);
					ef_cont_dw_payment_rate.Text = Convert.ToDecimal(info_out.GetColVal(1, "cont_dw_payment_rate").Trim()).ToString("N",nfi);
					ef_cont_paid_amt.Text = Convert.ToDecimal(info_out.GetColVal(1, "cont_paid_amt").Trim()).ToString("N",nfi);
					ef_lack_amt.Text = Convert.ToDecimal(info_out.GetColVal(1, "cont_lack_amt").Trim()).ToString("N",nfi);
					ef_settle_method.Text = info_out.GetColVal(1, "settle_method_name").ToString().Trim();
					ef_cont_stat_name.Text = info_out.GetColVal(1, "cont_stat_name").ToString().Trim();
				}
				else
				{
					ef_settle_user_code.Text = "";
					ef_settle_user_cname.Text = "";
					ef_cont_settle_amt.Text = "";
					ef_cont_freight_amt.Text = "";
					ef_cont_dw_payment_rate.Text = "";
					ef_cont_paid_amt.Text = "";
					ef_lack_amt.Text = "";
					ef_settle_method.Text = "";
					ef_cont_stat_name.Text = "";
					efGrid1.EFRows = 1;
					this.EFMsgInfo = "未查询到信息!";
					flag = "-2";
					return;
				}

				// Item rows arrive in the second block. Without it the header stays filled but
				// flag becomes "-2", so F3 and F4 refuse to act.
				if(info_out.BlockCount > 1)
				{
					// blk_now selects block 1 before GetBlockVal copies it into the grid, and
					// EFUserRows is zeroed before that load.
					info_out.blk_now = 1;
					efGrid1.EFUserRows = 0;
					info_out.GetBlockVal(efGrid1);	//把返回结果集赋到efgrid1
					efGrid1.AutoSizeCols();
					this.EFMsgInfo="查询到"+info_out.blk_info[1].row+"条记录!";
					flag = "1";
				}
				else
				{
					efGrid1.EFRows = 1;
					this.EFMsgInfo="未查询到记录！";
					flag = "-2";
				}
			}
		}
		#endregion
	}
}
