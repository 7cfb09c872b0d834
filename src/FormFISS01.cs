/*
 * Lets a user search settlement ("three ready") records through a backend service, page through
 * the results, open one record's detail, and send selected records for audit. Dropdown handlers
 * fill the filter fields at the top. Each one clears the fields that depend on it, so the account
 * set must be chosen before the account group, and the account group before the organisation. F2
 * and the paging keys call query, which sends every filter to "fiss01_inq", fills efGrid1 and
 * stores now_page and total_pages from the reply. A cell button on a THREE_READY_NO cell selects
 * that row alone and calls query_total, which fills the hidden detail box and efGrid2 from
 * "fiss01_ina". F3 runs check_data(1) on the ticked rows before calling "fiss01_aud", then re-runs
 * query so the audit column reflects the change.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace FI
{
	public class FormFISS01 : EF.EFForm
	{
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel4;
		private EF.EFLabel efLabel6;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid1;
		private EF.EFCheckBox ef_audit_flag;
		private EF.EFComboBox ef_three_ready_no_to;
		private EF.EFDateTimePicker ef_three_ready_date_from;
		private EF.EFDateTimePicker ef_three_ready_date_to;
		private EF.EFComboBox ef_three_ready_no_from;
		private EF.EFComboBox ef_settle_user_code;
		private EF.EFTextBox ef_settle_user_name;
		private EF.EFLabel efLabel24;
		private EF.EFLabel efLabel25;
		private EF.EFComboBox ef_prod_class_code;
		private EF.EFTextBox ef_prod_class_desc;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFTextBox ef_group_cname;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel36;
		private EF.EFGroupBox efGroupBox3;
		private EF.EFTextBox ef_act_settle_price;
		private EF.EFGrid efGrid2;
		private EF.EFTextBox ef_settle_total_amt;
		private EF.EFTextBox ef_frei_invoice_amt;
		private EF.EFTextBox ef_settle_amt;
		private EF.EFLabel efLabel22;
		private EF.EFLabel efLabel21;
		private EF.EFLabel efLabel20;
		private EF.EFTextBox ef_settle_user_code_1;
		private EF.EFTextBox ef_settle_method_name;
		private EF.EFTextBox ef_hoist_expense;
		private EF.EFTextBox ef_freight_paper_num;
		private EF.EFTextBox ef_settle_tax_amt;
		private EF.EFTextBox ef_tax_rate;
		private EF.EFTextBox ef_settle_wt;
		private EF.EFTextBox ef_sale_price;
		private EF.EFTextBox ef_settle_user_cname;
		private EF.EFTextBox ef_settle_method;
		private EF.EFTextBox ef_prod_cname;
		private EF.EFTextBox ef_order_type_code;
		private EF.EFLabel efLabel19;
		private EF.EFLabel efLabel17;
		private EF.EFLabel efLabel16;
		private EF.EFLabel efLabel14;
		private EF.EFLabel efLabel13;
		private EF.EFLabel efLabel12;
		private EF.EFLabel efLabel11;
		private EF.EFLabel efLabel10;
		private EF.EFLabel efLabel9;
		private EF.EFLabel efLabel8;
		private EF.EFLabel efLabel7;
		private EF.EFComboBox ef_settle_sort_code;
		private EF.EFLabel efLabel23;
		private EF.EFLabel efLabel27;
		private EF.EFButton efButton1;
		private EF.EFTextBox ef_spec;
		private EF.EFTextBox ef_sg_sign;
		private EF.EFLabel efLabel28;
		private EF.EFLabel efLabel29;
		private EF.EFComboBox ef_order_no;
		private EF.EFTextBox efTB_order_no;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFLabel efLabel5;
		private EF.EFTextBox efTextBox1;
		private EF.EFComboBox ef_account_group;
		private EF.EFLabel efLabel15;
		private EF.EFTextBox ef_settle_group_cname;
		private EF.EFComboBox ef_settle_group_code;
		private EF.EFComboBox ef_contract_no;
		private EF.EFLabel efLabel18;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGroupBoxEx efGroupBoxEx1;
		/// <summary>
		/// The three radio buttons choose the invoicing mode sent to the inquiry; query maps _1 to
		/// "1", _2 to "2" and the "all" button to an empty string.
		/// </summary>
		private EF.EFRadioButton ef_drew_mode_1;
		private EF.EFRadioButton ef_drew_mode_2;
		private EF.EFRadioButton ef_drew_mode_0;

		/// <summary>
		/// Designer container; Dispose releases it together with the components created with it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Current page number; query overwrites it with the page the service reports, so it can
		/// differ from the page requested.
		/// </summary>
		private int now_page = 1;
		/// <summary>
		/// Last page number from the latest successful inquiry; FA stops at it and FB jumps to it.
		/// An empty result leaves the previous value in place.
		/// </summary>
		private int total_pages = 1;	//定义全局变量总页数和当前页数
		/// <summary>
		/// Fixed en-US number format for the "N" conversions in query_total, so 1234.5 always shows
		/// as "1,234.50" whatever the machine's culture is.
		/// </summary>
		NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Written only on the detail failure path in query_total; nothing shown reads it.
        /// </summary>
        int inside = 2;

        /// <summary>
        /// The c_three_ready_* fields, c_audit_flag and c_settle_method hold values from the last
        /// detail lookup; query also writes c_audit_flag from the checkbox.
        /// </summary>
        string c_three_ready_no = "";
        string c_three_ready_status = "";
        string c_audit_flag = "";
        string c_three_ready_kind = "";
        string c_settle_method = "";

        /// <summary>
        /// Login account-set code and name, read once at Load; the order-number dropdown and
        /// query_total filter on this code rather than on the combo box.
        /// </summary>
        string c_company_code = "";
        string c_company_cname = "";
        string c_formuserid = "";

		public FormFISS01()
		{
			
			InitializeComponent();
		}
		
		/// <summary>
		/// Standard dispose: designer components are released only when disposing is true, then the
		/// base form cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer-built layout. efGroupBox3, the detail panel, sits over the result grid and is
		/// hidden at Load. The "|..." ComboList on efGrid1's THREE_READY_NO column is what gives
		/// those cells the button that raises CellButtonClick. The function-key events are wired at
		/// the end of this method.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFISS01));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
			this.ef_drew_mode_0 = new EF.EFRadioButton(this.components);
			this.ef_drew_mode_2 = new EF.EFRadioButton(this.components);
			this.ef_drew_mode_1 = new EF.EFRadioButton(this.components);
			this.ef_contract_no = new EF.EFComboBox(this.components);
			this.efLabel18 = new EF.EFLabel();
			this.ef_settle_group_cname = new EF.EFTextBox();
			this.ef_settle_group_code = new EF.EFComboBox(this.components);
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_order_no = new EF.EFComboBox(this.components);
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel37 = new EF.EFLabel();
			this.ef_group_cname = new EF.EFTextBox();
			this.ef_group_code = new EF.EFComboBox(this.components);
			this.efLabel36 = new EF.EFLabel();
			this.ef_prod_class_desc = new EF.EFTextBox();
			this.ef_prod_class_code = new EF.EFComboBox(this.components);
			this.efLabel25 = new EF.EFLabel();
			this.efLabel24 = new EF.EFLabel();
			this.ef_settle_user_name = new EF.EFTextBox();
			this.ef_settle_user_code = new EF.EFComboBox(this.components);
			this.ef_three_ready_date_to = new EF.EFDateTimePicker();
			this.ef_three_ready_date_from = new EF.EFDateTimePicker();
			this.ef_three_ready_no_to = new EF.EFComboBox(this.components);
			this.ef_three_ready_no_from = new EF.EFComboBox(this.components);
			this.ef_audit_flag = new EF.EFCheckBox();
			this.efLabel3 = new EF.EFLabel();
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efLabel4 = new EF.EFLabel();
			this.efLabel6 = new EF.EFLabel();
			this.efLabel5 = new EF.EFLabel();
			this.efLabel15 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGroupBox3 = new EF.EFGroupBox(this.components);
			this.efTB_order_no = new EF.EFTextBox();
			this.ef_spec = new EF.EFTextBox();
			this.ef_sg_sign = new EF.EFTextBox();
			this.efButton1 = new EF.EFButton();
			this.ef_act_settle_price = new EF.EFTextBox();
			this.efGrid2 = new EF.EFGrid(this.components);
			this.ef_settle_total_amt = new EF.EFTextBox();
			this.ef_frei_invoice_amt = new EF.EFTextBox();
			this.ef_settle_amt = new EF.EFTextBox();
			this.efLabel22 = new EF.EFLabel();
			this.efLabel21 = new EF.EFLabel();
			this.efLabel20 = new EF.EFLabel();
			this.ef_settle_user_code_1 = new EF.EFTextBox();
			this.ef_settle_method_name = new EF.EFTextBox();
			this.ef_hoist_expense = new EF.EFTextBox();
			this.ef_freight_paper_num = new EF.EFTextBox();
			this.ef_settle_tax_amt = new EF.EFTextBox();
			this.ef_tax_rate = new EF.EFTextBox();
			this.ef_settle_wt = new EF.EFTextBox();
			this.ef_sale_price = new EF.EFTextBox();
			this.ef_settle_user_cname = new EF.EFTextBox();
			this.ef_settle_method = new EF.EFTextBox();
			this.ef_prod_cname = new EF.EFTextBox();
			this.ef_order_type_code = new EF.EFTextBox();
			this.efLabel19 = new EF.EFLabel();
			this.efLabel16 = new EF.EFLabel();
			this.efLabel14 = new EF.EFLabel();
			this.efLabel13 = new EF.EFLabel();
			this.efLabel10 = new EF.EFLabel();
			this.efLabel9 = new EF.EFLabel();
			this.efLabel8 = new EF.EFLabel();
			this.efLabel7 = new EF.EFLabel();
			this.ef_settle_sort_code = new EF.EFComboBox(this.components);
			this.efLabel23 = new EF.EFLabel();
			this.efLabel27 = new EF.EFLabel();
			this.efLabel17 = new EF.EFLabel();
			this.efLabel12 = new EF.EFLabel();
			this.efLabel29 = new EF.EFLabel();
			this.efLabel28 = new EF.EFLabel();
			this.efLabel11 = new EF.EFLabel();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efTextBox1 = new EF.EFTextBox();
			this.efGroupBox1.SuspendLayout();
			this.efGroupBoxEx1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			this.efGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efGroupBoxEx1);
			this.efGroupBox1.Controls.Add(this.ef_contract_no);
			this.efGroupBox1.Controls.Add(this.efLabel18);
			this.efGroupBox1.Controls.Add(this.ef_settle_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_settle_group_code);
			this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_account_group);
			this.efGroupBox1.Controls.Add(this.ef_order_no);
			this.efGroupBox1.Controls.Add(this.ef_company_cname);
			this.efGroupBox1.Controls.Add(this.ef_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel37);
			this.efGroupBox1.Controls.Add(this.ef_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_group_code);
			this.efGroupBox1.Controls.Add(this.efLabel36);
			this.efGroupBox1.Controls.Add(this.ef_prod_class_desc);
			this.efGroupBox1.Controls.Add(this.ef_prod_class_code);
			this.efGroupBox1.Controls.Add(this.efLabel25);
			this.efGroupBox1.Controls.Add(this.efLabel24);
			this.efGroupBox1.Controls.Add(this.ef_settle_user_name);
			this.efGroupBox1.Controls.Add(this.ef_settle_user_code);
			this.efGroupBox1.Controls.Add(this.ef_three_ready_date_to);
			this.efGroupBox1.Controls.Add(this.ef_three_ready_date_from);
			this.efGroupBox1.Controls.Add(this.ef_three_ready_no_to);
			this.efGroupBox1.Controls.Add(this.ef_three_ready_no_from);
			this.efGroupBox1.Controls.Add(this.ef_audit_flag);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.Controls.Add(this.efLabel4);
			this.efGroupBox1.Controls.Add(this.efLabel6);
			this.efGroupBox1.Controls.Add(this.efLabel5);
			this.efGroupBox1.Controls.Add(this.efLabel15);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(16, 32);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(992, 144);
			this.efGroupBox1.TabIndex = 5;
			this.efGroupBox1.Text = "查询条件：";
			// 
			// efGroupBoxEx1
			// 
			this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
			this.efGroupBoxEx1.Controls.Add(this.ef_drew_mode_0);
			this.efGroupBoxEx1.Controls.Add(this.ef_drew_mode_2);
			this.efGroupBoxEx1.Controls.Add(this.ef_drew_mode_1);
			this.efGroupBoxEx1.Location = new System.Drawing.Point(720, 96);
			this.efGroupBoxEx1.Name = "efGroupBoxEx1";
			this.efGroupBoxEx1.Size = new System.Drawing.Size(240, 48);
			this.efGroupBoxEx1.TabIndex = 111;
			this.efGroupBoxEx1.TabStop = false;
			this.efGroupBoxEx1.Text = "开票方式：";
			// 
			// ef_drew_mode_0
			// 
			this.ef_drew_mode_0.BackColor = System.Drawing.Color.Transparent;
			this.ef_drew_mode_0.Location = new System.Drawing.Point(176, 16);
			this.ef_drew_mode_0.Name = "ef_drew_mode_0";
			this.ef_drew_mode_0.Size = new System.Drawing.Size(80, 24);
			this.ef_drew_mode_0.TabIndex = 2;
			this.ef_drew_mode_0.Text = "全部";
			// 
			// ef_drew_mode_2
			// 
			this.ef_drew_mode_2.BackColor = System.Drawing.Color.Transparent;
			this.ef_drew_mode_2.Location = new System.Drawing.Point(96, 16);
			this.ef_drew_mode_2.Name = "ef_drew_mode_2";
			this.ef_drew_mode_2.Size = new System.Drawing.Size(80, 24);
			this.ef_drew_mode_2.TabIndex = 1;
			this.ef_drew_mode_2.Text = "两票制";
			// 
			// ef_drew_mode_1
			// 
			this.ef_drew_mode_1.Checked = true;
			this.ef_drew_mode_1.Location = new System.Drawing.Point(16, 17);
			this.ef_drew_mode_1.Name = "ef_drew_mode_1";
			this.ef_drew_mode_1.Size = new System.Drawing.Size(80, 24);
			this.ef_drew_mode_1.TabIndex = 0;
			this.ef_drew_mode_1.TabStop = true;
			this.ef_drew_mode_1.Text = "一票制";
			// 
			// ef_contract_no
			// 
			this.ef_contract_no.EFCname = "";
			this.ef_contract_no.EFDropDown = true;
			this.ef_contract_no.Location = new System.Drawing.Point(96, 40);
			this.ef_contract_no.Name = "ef_contract_no";
			this.ef_contract_no.Size = new System.Drawing.Size(96, 20);
			this.ef_contract_no.TabIndex = 110;
			this.ef_contract_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_contract_no_EFDropDownEvent);
			// 
			// efLabel18
			// 
			this.efLabel18.BackColor = System.Drawing.Color.Transparent;
			this.efLabel18.Location = new System.Drawing.Point(40, 48);
			this.efLabel18.Name = "efLabel18";
			this.efLabel18.TabIndex = 109;
			this.efLabel18.Text = "合约号：";
			// 
			// ef_settle_group_cname
			// 
			this.ef_settle_group_cname.EFEname = null;
			this.ef_settle_group_cname.EFLeaveExpression = ".*";
			this.ef_settle_group_cname.EFLen = 32767;
			this.ef_settle_group_cname.Location = new System.Drawing.Point(528, 40);
			this.ef_settle_group_cname.Name = "ef_settle_group_cname";
			this.ef_settle_group_cname.ReadOnly = true;
			this.ef_settle_group_cname.Size = new System.Drawing.Size(112, 21);
			this.ef_settle_group_cname.TabIndex = 108;
			this.ef_settle_group_cname.Text = "";
			// 
			// ef_settle_group_code
			// 
			this.ef_settle_group_code.EFCname = "";
			this.ef_settle_group_code.EFDropDown = true;
			this.ef_settle_group_code.Location = new System.Drawing.Point(432, 40);
			this.ef_settle_group_code.Name = "ef_settle_group_code";
			this.ef_settle_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_settle_group_code.TabIndex = 107;
			this.ef_settle_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_group_code_EFDropDownEvent);
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(856, 48);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_account_group_cname.TabIndex = 105;
			this.ef_account_group_cname.Text = "";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.ItemHeight = 12;
			this.ef_account_group.Location = new System.Drawing.Point(760, 48);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(96, 20);
			this.ef_account_group.TabIndex = 104;
			this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// ef_order_no
			// 
			this.ef_order_no.EFCname = "";
			this.ef_order_no.EFDropDown = true;
			this.ef_order_no.Location = new System.Drawing.Point(264, 40);
			this.ef_order_no.Name = "ef_order_no";
			this.ef_order_no.Size = new System.Drawing.Size(96, 20);
			this.ef_order_no.TabIndex = 102;
			this.ef_order_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_order_no_EFDropDownEvent);
			// 
			// ef_company_cname
			// 
			this.ef_company_cname.EFEname = null;
			this.ef_company_cname.EFLeaveExpression = ".*";
			this.ef_company_cname.EFLen = 32767;
			this.ef_company_cname.Location = new System.Drawing.Point(856, 72);
			this.ef_company_cname.Name = "ef_company_cname";
			this.ef_company_cname.ReadOnly = true;
			this.ef_company_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_company_cname.TabIndex = 101;
			this.ef_company_cname.Text = "";
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(760, 72);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 100;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.Location = new System.Drawing.Point(688, 80);
			this.efLabel37.Name = "efLabel37";
			this.efLabel37.Size = new System.Drawing.Size(88, 23);
			this.efLabel37.TabIndex = 99;
			this.efLabel37.Text = "可操作帐套：";
			// 
			// ef_group_cname
			// 
			this.ef_group_cname.EFEname = null;
			this.ef_group_cname.EFLeaveExpression = ".*";
			this.ef_group_cname.EFLen = 32767;
			this.ef_group_cname.Location = new System.Drawing.Point(856, 24);
			this.ef_group_cname.Name = "ef_group_cname";
			this.ef_group_cname.ReadOnly = true;
			this.ef_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_group_cname.TabIndex = 98;
			this.ef_group_cname.Text = "";
			// 
			// ef_group_code
			// 
			this.ef_group_code.EFCname = "";
			this.ef_group_code.EFDropDown = true;
			this.ef_group_code.Location = new System.Drawing.Point(760, 24);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 97;
			this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel36
			// 
			this.efLabel36.BackColor = System.Drawing.Color.Transparent;
			this.efLabel36.Location = new System.Drawing.Point(696, 32);
			this.efLabel36.Name = "efLabel36";
			this.efLabel36.Size = new System.Drawing.Size(72, 23);
			this.efLabel36.TabIndex = 96;
			this.efLabel36.Text = "组织机构：";
			// 
			// ef_prod_class_desc
			// 
			this.ef_prod_class_desc.EFEname = null;
			this.ef_prod_class_desc.EFLeaveExpression = ".*";
			this.ef_prod_class_desc.EFLen = 32767;
			this.ef_prod_class_desc.Location = new System.Drawing.Point(192, 72);
			this.ef_prod_class_desc.Name = "ef_prod_class_desc";
			this.ef_prod_class_desc.ReadOnly = true;
			this.ef_prod_class_desc.Size = new System.Drawing.Size(168, 21);
			this.ef_prod_class_desc.TabIndex = 25;
			this.ef_prod_class_desc.Text = "";
			// 
			// ef_prod_class_code
			// 
			this.ef_prod_class_code.EFCname = "";
			this.ef_prod_class_code.EFDropDown = true;
			this.ef_prod_class_code.Location = new System.Drawing.Point(96, 72);
			this.ef_prod_class_code.Name = "ef_prod_class_code";
			this.ef_prod_class_code.Size = new System.Drawing.Size(96, 20);
			this.ef_prod_class_code.TabIndex = 24;
			this.ef_prod_class_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_prod_class_code_EFDropDownEvent);
			// 
			// efLabel25
			// 
			this.efLabel25.BackColor = System.Drawing.Color.Transparent;
			this.efLabel25.Location = new System.Drawing.Point(32, 80);
			this.efLabel25.Name = "efLabel25";
			this.efLabel25.TabIndex = 22;
			this.efLabel25.Text = "产品大类：";
			// 
			// efLabel24
			// 
			this.efLabel24.BackColor = System.Drawing.Color.Transparent;
			this.efLabel24.Location = new System.Drawing.Point(208, 48);
			this.efLabel24.Name = "efLabel24";
			this.efLabel24.TabIndex = 20;
			this.efLabel24.Text = "合同号：";
			// 
			// ef_settle_user_name
			// 
			this.ef_settle_user_name.EFEname = null;
			this.ef_settle_user_name.EFLeaveExpression = ".*";
			this.ef_settle_user_name.EFLen = 32767;
			this.ef_settle_user_name.Location = new System.Drawing.Point(192, 104);
			this.ef_settle_user_name.Name = "ef_settle_user_name";
			this.ef_settle_user_name.ReadOnly = true;
			this.ef_settle_user_name.Size = new System.Drawing.Size(168, 21);
			this.ef_settle_user_name.TabIndex = 18;
			this.ef_settle_user_name.Text = "";
			// 
			// ef_settle_user_code
			// 
			this.ef_settle_user_code.EFCname = "";
			this.ef_settle_user_code.EFDropDown = true;
			this.ef_settle_user_code.Location = new System.Drawing.Point(96, 104);
			this.ef_settle_user_code.Name = "ef_settle_user_code";
			this.ef_settle_user_code.Size = new System.Drawing.Size(96, 20);
			this.ef_settle_user_code.TabIndex = 16;
			this.ef_settle_user_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_EFDropDownEvent);
			// 
			// ef_three_ready_date_to
			// 
			this.ef_three_ready_date_to.Checked = false;
			this.ef_three_ready_date_to.CustomFormat = "yyyyMMdd";
			this.ef_three_ready_date_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_three_ready_date_to.Location = new System.Drawing.Point(544, 72);
			this.ef_three_ready_date_to.Name = "ef_three_ready_date_to";
			this.ef_three_ready_date_to.ShowCheckBox = true;
			this.ef_three_ready_date_to.Size = new System.Drawing.Size(96, 21);
			this.ef_three_ready_date_to.TabIndex = 15;
			// 
			// ef_three_ready_date_from
			// 
			this.ef_three_ready_date_from.Checked = false;
			this.ef_three_ready_date_from.CustomFormat = "yyyyMMdd";
			this.ef_three_ready_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_three_ready_date_from.Location = new System.Drawing.Point(432, 72);
			this.ef_three_ready_date_from.Name = "ef_three_ready_date_from";
			this.ef_three_ready_date_from.ShowCheckBox = true;
			this.ef_three_ready_date_from.Size = new System.Drawing.Size(96, 21);
			this.ef_three_ready_date_from.TabIndex = 14;
			// 
			// ef_three_ready_no_to
			// 
			this.ef_three_ready_no_to.EFCname = "";
			this.ef_three_ready_no_to.EFDropDown = true;
			this.ef_three_ready_no_to.Location = new System.Drawing.Point(544, 104);
			this.ef_three_ready_no_to.Name = "ef_three_ready_no_to";
			this.ef_three_ready_no_to.Size = new System.Drawing.Size(96, 20);
			this.ef_three_ready_no_to.TabIndex = 11;
			this.ef_three_ready_no_to.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_three_ready_no_to_EFDropDownEvent);
			// 
			// ef_three_ready_no_from
			// 
			this.ef_three_ready_no_from.EFCname = "";
			this.ef_three_ready_no_from.EFDropDown = true;
			this.ef_three_ready_no_from.Location = new System.Drawing.Point(432, 104);
			this.ef_three_ready_no_from.Name = "ef_three_ready_no_from";
			this.ef_three_ready_no_from.Size = new System.Drawing.Size(96, 20);
			this.ef_three_ready_no_from.TabIndex = 9;
			this.ef_three_ready_no_from.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_three_ready_no_from_EFDropDownEvent);
			// 
			// ef_audit_flag
			// 
			this.ef_audit_flag.BackColor = System.Drawing.Color.Transparent;
			this.ef_audit_flag.Location = new System.Drawing.Point(640, 104);
			this.ef_audit_flag.Name = "ef_audit_flag";
			this.ef_audit_flag.Size = new System.Drawing.Size(64, 24);
			this.ef_audit_flag.TabIndex = 5;
			this.ef_audit_flag.Text = "已稽核";
			this.ef_audit_flag.Visible = false;
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(368, 112);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.TabIndex = 2;
			this.efLabel3.Text = "结齐单号：";
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(368, 80);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.TabIndex = 1;
			this.efLabel2.Text = "配齐日期：";
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(8, 112);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.TabIndex = 0;
			this.efLabel1.Text = "结算用户代码：";
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(528, 112);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(24, 16);
			this.efLabel4.TabIndex = 12;
			this.efLabel4.Text = "——";
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(528, 80);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.Size = new System.Drawing.Size(24, 16);
			this.efLabel6.TabIndex = 13;
			this.efLabel6.Text = "——";
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Location = new System.Drawing.Point(696, 56);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.Size = new System.Drawing.Size(72, 23);
			this.efLabel5.TabIndex = 103;
			this.efLabel5.Text = "主办单位：";
			// 
			// efLabel15
			// 
			this.efLabel15.BackColor = System.Drawing.Color.Transparent;
			this.efLabel15.Location = new System.Drawing.Point(368, 48);
			this.efLabel15.Name = "efLabel15";
			this.efLabel15.Size = new System.Drawing.Size(72, 23);
			this.efLabel15.TabIndex = 106;
			this.efLabel15.Text = "结算机构：";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGroupBox3);
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(16, 176);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(992, 488);
			this.efGroupBox2.TabIndex = 6;
			this.efGroupBox2.Text = "多记录结齐单信息：";
			// 
			// efGroupBox3
			// 
			this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox3.Controls.Add(this.efTB_order_no);
			this.efGroupBox3.Controls.Add(this.ef_spec);
			this.efGroupBox3.Controls.Add(this.ef_sg_sign);
			this.efGroupBox3.Controls.Add(this.efButton1);
			this.efGroupBox3.Controls.Add(this.ef_act_settle_price);
			this.efGroupBox3.Controls.Add(this.efGrid2);
			this.efGroupBox3.Controls.Add(this.ef_settle_total_amt);
			this.efGroupBox3.Controls.Add(this.ef_frei_invoice_amt);
			this.efGroupBox3.Controls.Add(this.ef_settle_amt);
			this.efGroupBox3.Controls.Add(this.efLabel22);
			this.efGroupBox3.Controls.Add(this.efLabel21);
			this.efGroupBox3.Controls.Add(this.efLabel20);
			this.efGroupBox3.Controls.Add(this.ef_settle_user_code_1);
			this.efGroupBox3.Controls.Add(this.ef_settle_method_name);
			this.efGroupBox3.Controls.Add(this.ef_hoist_expense);
			this.efGroupBox3.Controls.Add(this.ef_freight_paper_num);
			this.efGroupBox3.Controls.Add(this.ef_settle_tax_amt);
			this.efGroupBox3.Controls.Add(this.ef_tax_rate);
			this.efGroupBox3.Controls.Add(this.ef_settle_wt);
			this.efGroupBox3.Controls.Add(this.ef_sale_price);
			this.efGroupBox3.Controls.Add(this.ef_settle_user_cname);
			this.efGroupBox3.Controls.Add(this.ef_settle_method);
			this.efGroupBox3.Controls.Add(this.ef_prod_cname);
			this.efGroupBox3.Controls.Add(this.ef_order_type_code);
			this.efGroupBox3.Controls.Add(this.efLabel19);
			this.efGroupBox3.Controls.Add(this.efLabel16);
			this.efGroupBox3.Controls.Add(this.efLabel14);
			this.efGroupBox3.Controls.Add(this.efLabel13);
			this.efGroupBox3.Controls.Add(this.efLabel10);
			this.efGroupBox3.Controls.Add(this.efLabel9);
			this.efGroupBox3.Controls.Add(this.efLabel8);
			this.efGroupBox3.Controls.Add(this.efLabel7);
			this.efGroupBox3.Controls.Add(this.ef_settle_sort_code);
			this.efGroupBox3.Controls.Add(this.efLabel23);
			this.efGroupBox3.Controls.Add(this.efLabel27);
			this.efGroupBox3.Controls.Add(this.efLabel17);
			this.efGroupBox3.Controls.Add(this.efLabel12);
			this.efGroupBox3.Controls.Add(this.efLabel29);
			this.efGroupBox3.Controls.Add(this.efLabel28);
			this.efGroupBox3.Controls.Add(this.efLabel11);
			this.efGroupBox3.DockPadding.Bottom = 2;
			this.efGroupBox3.DockPadding.Left = 2;
			this.efGroupBox3.DockPadding.Right = 2;
			this.efGroupBox3.DockPadding.Top = 22;
			this.efGroupBox3.Location = new System.Drawing.Point(128, 72);
			this.efGroupBox3.Name = "efGroupBox3";
			this.efGroupBox3.Size = new System.Drawing.Size(792, 368);
			this.efGroupBox3.TabIndex = 8;
			this.efGroupBox3.Text = "明细信息：";
			// 
			// efTB_order_no
			// 
			this.efTB_order_no.EFEname = null;
			this.efTB_order_no.EFLeaveExpression = ".*";
			this.efTB_order_no.EFLen = 32767;
			this.efTB_order_no.Location = new System.Drawing.Point(84, 36);
			this.efTB_order_no.Name = "efTB_order_no";
			this.efTB_order_no.ReadOnly = true;
			this.efTB_order_no.Size = new System.Drawing.Size(135, 21);
			this.efTB_order_no.TabIndex = 45;
			this.efTB_order_no.Text = "";
			// 
			// ef_spec
			// 
			this.ef_spec.EFEname = null;
			this.ef_spec.EFLeaveExpression = ".*";
			this.ef_spec.EFLen = 32767;
			this.ef_spec.Location = new System.Drawing.Point(84, 126);
			this.ef_spec.Name = "ef_spec";
			this.ef_spec.ReadOnly = true;
			this.ef_spec.Size = new System.Drawing.Size(138, 21);
			this.ef_spec.TabIndex = 43;
			this.ef_spec.Text = "";
			// 
			// ef_sg_sign
			// 
			this.ef_sg_sign.EFEname = null;
			this.ef_sg_sign.EFLeaveExpression = ".*";
			this.ef_sg_sign.EFLen = 32767;
			this.ef_sg_sign.Location = new System.Drawing.Point(312, 126);
			this.ef_sg_sign.Name = "ef_sg_sign";
			this.ef_sg_sign.ReadOnly = true;
			this.ef_sg_sign.Size = new System.Drawing.Size(162, 21);
			this.ef_sg_sign.TabIndex = 42;
			this.ef_sg_sign.Text = "";
			// 
			// efButton1
			// 
			this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton1.EnabledEx = false;
			this.efButton1.FnNo = 0;
			this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efButton1.Hint = "";
			this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
			this.efButton1.Location = new System.Drawing.Point(537, 318);
			this.efButton1.Name = "efButton1";
			this.efButton1.Size = new System.Drawing.Size(123, 39);
			this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efButton1.TabIndex = 40;
			this.efButton1.TabStop = false;
			this.efButton1.Text = "退   出";
			this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
			// 
			// ef_act_settle_price
			// 
			this.ef_act_settle_price.EFEname = null;
			this.ef_act_settle_price.EFLeaveExpression = ".*";
			this.ef_act_settle_price.EFLen = 32767;
			this.ef_act_settle_price.Location = new System.Drawing.Point(312, 213);
			this.ef_act_settle_price.Name = "ef_act_settle_price";
			this.ef_act_settle_price.ReadOnly = true;
			this.ef_act_settle_price.Size = new System.Drawing.Size(162, 21);
			this.ef_act_settle_price.TabIndex = 39;
			this.ef_act_settle_price.Text = "0";
			this.ef_act_settle_price.Visible = false;
			// 
			// efGrid2
			// 
			this.efGrid2.AllowEditing = false;
			this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid2.ColumnInfo = "5,1,0,0,0,125,Columns:0{Width:30;}\t1{Name:\"check_option\";Caption:\"xuanzh\";Visibl" +
				"e:False;DataType:System.Boolean;ImageAlign:CenterCenter;}\t2{Width:78;Name:\"invo" +
				"ice_no\";Caption:\" 运输发票号\";DataType:System.String;TextAlign:LeftCenter;}\t3{Width:70" +
				";Name:\"frei_invoice_amt\";Caption:\" 发票金额\";DataType:System.Decimal;Format:\"#,###,##0" +
				".00\";TextAlign:RightCenter;}\t4{Name:\"pre_settle_price\";Caption:\"吨钢运费单价(元/吨" +
				")\";DataType:System.Decimal;Format:\"###,##0.00\";}\t";
			this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid2.EFAllowMenu = true;
			this.efGrid2.EFAllowMenuChoice = true;
			this.efGrid2.EFAllowMenuChoiceAll = true;
			this.efGrid2.EFAllowMenuNew = true;
			this.efGrid2.EFAllowMenuSaveAs = true;
			this.efGrid2.EFChoiceCount = 0;
			this.efGrid2.EFCols = 5;
			this.efGrid2.EFRows = 2;
			this.efGrid2.EFUserCols = 4;
			this.efGrid2.EFUserRows = 1;
			this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid2.Location = new System.Drawing.Point(477, 30);
			this.efGrid2.Name = "efGrid2";
			this.efGrid2.Rows.Count = 2;
			this.efGrid2.ShowCursor = true;
			this.efGrid2.Size = new System.Drawing.Size(312, 267);
			this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bot" +
				"h;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Hi" +
				"ghlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:" +
				"AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;For" +
				"eColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;" +
				"ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtota" +
				"l4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDa" +
				"rk;ForeColor:White;}\t");
			this.efGrid2.SubtotalPosition = C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;
			this.efGrid2.TabIndex = 34;
			// 
			// ef_settle_total_amt
			// 
			this.ef_settle_total_amt.EFEname = null;
			this.ef_settle_total_amt.EFLeaveExpression = ".*";
			this.ef_settle_total_amt.EFLen = 32767;
			this.ef_settle_total_amt.Location = new System.Drawing.Point(312, 267);
			this.ef_settle_total_amt.Name = "ef_settle_total_amt";
			this.ef_settle_total_amt.ReadOnly = true;
			this.ef_settle_total_amt.Size = new System.Drawing.Size(162, 21);
			this.ef_settle_total_amt.TabIndex = 33;
			this.ef_settle_total_amt.Text = "0";
			// 
			// ef_frei_invoice_amt
			// 
			this.ef_frei_invoice_amt.EFEname = null;
			this.ef_frei_invoice_amt.EFLeaveExpression = ".*";
			this.ef_frei_invoice_amt.EFLen = 32767;
			this.ef_frei_invoice_amt.Location = new System.Drawing.Point(312, 183);
			this.ef_frei_invoice_amt.Name = "ef_frei_invoice_amt";
			this.ef_frei_invoice_amt.ReadOnly = true;
			this.ef_frei_invoice_amt.Size = new System.Drawing.Size(162, 21);
			this.ef_frei_invoice_amt.TabIndex = 32;
			this.ef_frei_invoice_amt.Text = "0";
			// 
			// ef_settle_amt
			// 
			this.ef_settle_amt.EFEname = null;
			this.ef_settle_amt.EFLeaveExpression = ".*";
			this.ef_settle_amt.EFLen = 32767;
			this.ef_settle_amt.Location = new System.Drawing.Point(84, 270);
			this.ef_settle_amt.Name = "ef_settle_amt";
			this.ef_settle_amt.ReadOnly = true;
			this.ef_settle_amt.Size = new System.Drawing.Size(136, 21);
			this.ef_settle_amt.TabIndex = 31;
			this.ef_settle_amt.Text = "0";
			// 
			// efLabel22
			// 
			this.efLabel22.BackColor = System.Drawing.Color.Transparent;
			this.efLabel22.Location = new System.Drawing.Point(240, 276);
			this.efLabel22.Name = "efLabel22";
			this.efLabel22.Size = new System.Drawing.Size(104, 23);
			this.efLabel22.TabIndex = 30;
			this.efLabel22.Text = "结算总金额：";
			// 
			// efLabel21
			// 
			this.efLabel21.BackColor = System.Drawing.Color.Transparent;
			this.efLabel21.Location = new System.Drawing.Point(234, 192);
			this.efLabel21.Name = "efLabel21";
			this.efLabel21.TabIndex = 29;
			this.efLabel21.Text = "运费总金额：";
			// 
			// efLabel20
			// 
			this.efLabel20.BackColor = System.Drawing.Color.Transparent;
			this.efLabel20.Location = new System.Drawing.Point(21, 279);
			this.efLabel20.Name = "efLabel20";
			this.efLabel20.Size = new System.Drawing.Size(80, 23);
			this.efLabel20.TabIndex = 28;
			this.efLabel20.Text = "结算金额：";
			// 
			// ef_settle_user_code_1
			// 
			this.ef_settle_user_code_1.EFEname = null;
			this.ef_settle_user_code_1.EFLeaveExpression = ".*";
			this.ef_settle_user_code_1.EFLen = 32767;
			this.ef_settle_user_code_1.Location = new System.Drawing.Point(84, 63);
			this.ef_settle_user_code_1.Name = "ef_settle_user_code_1";
			this.ef_settle_user_code_1.ReadOnly = true;
			this.ef_settle_user_code_1.Size = new System.Drawing.Size(136, 21);
			this.ef_settle_user_code_1.TabIndex = 27;
			this.ef_settle_user_code_1.Text = "";
			// 
			// ef_settle_method_name
			// 
			this.ef_settle_method_name.EFEname = null;
			this.ef_settle_method_name.EFLeaveExpression = ".*";
			this.ef_settle_method_name.EFLen = 32767;
			this.ef_settle_method_name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_method_name.Location = new System.Drawing.Point(336, 93);
			this.ef_settle_method_name.Name = "ef_settle_method_name";
			this.ef_settle_method_name.ReadOnly = true;
			this.ef_settle_method_name.Size = new System.Drawing.Size(138, 21);
			this.ef_settle_method_name.TabIndex = 26;
			this.ef_settle_method_name.Text = "";
			// 
			// ef_hoist_expense
			// 
			this.ef_hoist_expense.EFEname = null;
			this.ef_hoist_expense.EFLeaveExpression = ".*";
			this.ef_hoist_expense.EFLen = 32767;
			this.ef_hoist_expense.Location = new System.Drawing.Point(84, 186);
			this.ef_hoist_expense.Name = "ef_hoist_expense";
			this.ef_hoist_expense.ReadOnly = true;
			this.ef_hoist_expense.Size = new System.Drawing.Size(138, 21);
			this.ef_hoist_expense.TabIndex = 25;
			this.ef_hoist_expense.Text = "0";
			// 
			// ef_freight_paper_num
			// 
			this.ef_freight_paper_num.EFEname = null;
			this.ef_freight_paper_num.EFLeaveExpression = ".*";
			this.ef_freight_paper_num.EFLen = 32767;
			this.ef_freight_paper_num.Location = new System.Drawing.Point(84, 153);
			this.ef_freight_paper_num.Name = "ef_freight_paper_num";
			this.ef_freight_paper_num.ReadOnly = true;
			this.ef_freight_paper_num.Size = new System.Drawing.Size(138, 21);
			this.ef_freight_paper_num.TabIndex = 23;
			this.ef_freight_paper_num.Text = "0";
			// 
			// ef_settle_tax_amt
			// 
			this.ef_settle_tax_amt.EFEname = null;
			this.ef_settle_tax_amt.EFLeaveExpression = ".*";
			this.ef_settle_tax_amt.EFLen = 32767;
			this.ef_settle_tax_amt.Location = new System.Drawing.Point(312, 240);
			this.ef_settle_tax_amt.Name = "ef_settle_tax_amt";
			this.ef_settle_tax_amt.ReadOnly = true;
			this.ef_settle_tax_amt.Size = new System.Drawing.Size(162, 21);
			this.ef_settle_tax_amt.TabIndex = 21;
			this.ef_settle_tax_amt.Text = "0";
			// 
			// ef_tax_rate
			// 
			this.ef_tax_rate.EFEname = null;
			this.ef_tax_rate.EFLeaveExpression = ".*";
			this.ef_tax_rate.EFLen = 32767;
			this.ef_tax_rate.Location = new System.Drawing.Point(312, 153);
			this.ef_tax_rate.Name = "ef_tax_rate";
			this.ef_tax_rate.ReadOnly = true;
			this.ef_tax_rate.Size = new System.Drawing.Size(162, 21);
			this.ef_tax_rate.TabIndex = 20;
			this.ef_tax_rate.Text = "0";
			// 
			// ef_settle_wt
			// 
			this.ef_settle_wt.EFEname = null;
			this.ef_settle_wt.EFLeaveExpression = ".*";
			this.ef_settle_wt.EFLen = 32767;
			this.ef_settle_wt.Location = new System.Drawing.Point(84, 243);
			this.ef_settle_wt.Name = "ef_settle_wt";
			this.ef_settle_wt.ReadOnly = true;
			this.ef_settle_wt.Size = new System.Drawing.Size(136, 21);
			this.ef_settle_wt.TabIndex = 19;
			this.ef_settle_wt.Text = "0";
			// 
			// ef_sale_price
			// 
			this.ef_sale_price.EFEname = null;
			this.ef_sale_price.EFLeaveExpression = ".*";
			this.ef_sale_price.EFLen = 32767;
			this.ef_sale_price.Location = new System.Drawing.Point(84, 216);
			this.ef_sale_price.Name = "ef_sale_price";
			this.ef_sale_price.ReadOnly = true;
			this.ef_sale_price.Size = new System.Drawing.Size(136, 21);
			this.ef_sale_price.TabIndex = 18;
			this.ef_sale_price.Text = "0";
			// 
			// ef_settle_user_cname
			// 
			this.ef_settle_user_cname.EFEname = null;
			this.ef_settle_user_cname.EFLeaveExpression = ".*";
			this.ef_settle_user_cname.EFLen = 32767;
			this.ef_settle_user_cname.Location = new System.Drawing.Point(219, 63);
			this.ef_settle_user_cname.Name = "ef_settle_user_cname";
			this.ef_settle_user_cname.ReadOnly = true;
			this.ef_settle_user_cname.Size = new System.Drawing.Size(252, 21);
			this.ef_settle_user_cname.TabIndex = 17;
			this.ef_settle_user_cname.Text = "";
			// 
			// ef_settle_method
			// 
			this.ef_settle_method.EFEname = null;
			this.ef_settle_method.EFLeaveExpression = ".*";
			this.ef_settle_method.EFLen = 32767;
			this.ef_settle_method.Location = new System.Drawing.Point(312, 93);
			this.ef_settle_method.Name = "ef_settle_method";
			this.ef_settle_method.ReadOnly = true;
			this.ef_settle_method.Size = new System.Drawing.Size(24, 21);
			this.ef_settle_method.TabIndex = 16;
			this.ef_settle_method.Text = "";
			// 
			// ef_prod_cname
			// 
			this.ef_prod_cname.EFEname = null;
			this.ef_prod_cname.EFLeaveExpression = ".*";
			this.ef_prod_cname.EFLen = 32767;
			this.ef_prod_cname.Location = new System.Drawing.Point(84, 93);
			this.ef_prod_cname.Name = "ef_prod_cname";
			this.ef_prod_cname.ReadOnly = true;
			this.ef_prod_cname.Size = new System.Drawing.Size(136, 21);
			this.ef_prod_cname.TabIndex = 15;
			this.ef_prod_cname.Text = "";
			// 
			// ef_order_type_code
			// 
			this.ef_order_type_code.EFEname = null;
			this.ef_order_type_code.EFLeaveExpression = ".*";
			this.ef_order_type_code.EFLen = 32767;
			this.ef_order_type_code.Location = new System.Drawing.Point(312, 32);
			this.ef_order_type_code.Name = "ef_order_type_code";
			this.ef_order_type_code.ReadOnly = true;
			this.ef_order_type_code.Size = new System.Drawing.Size(162, 21);
			this.ef_order_type_code.TabIndex = 14;
			this.ef_order_type_code.Text = "";
			// 
			// efLabel19
			// 
			this.efLabel19.BackColor = System.Drawing.Color.Transparent;
			this.efLabel19.Location = new System.Drawing.Point(12, 192);
			this.efLabel19.Name = "efLabel19";
			this.efLabel19.Size = new System.Drawing.Size(104, 23);
			this.efLabel19.TabIndex = 12;
			this.efLabel19.Text = "吊装费金额：";
			// 
			// efLabel16
			// 
			this.efLabel16.BackColor = System.Drawing.Color.Transparent;
			this.efLabel16.Location = new System.Drawing.Point(246, 102);
			this.efLabel16.Name = "efLabel16";
			this.efLabel16.TabIndex = 9;
			this.efLabel16.Text = "结算方式：";
			// 
			// efLabel14
			// 
			this.efLabel14.BackColor = System.Drawing.Color.Transparent;
			this.efLabel14.Location = new System.Drawing.Point(21, 102);
			this.efLabel14.Name = "efLabel14";
			this.efLabel14.TabIndex = 7;
			this.efLabel14.Text = "产品名称：";
			// 
			// efLabel13
			// 
			this.efLabel13.BackColor = System.Drawing.Color.Transparent;
			this.efLabel13.Location = new System.Drawing.Point(249, 246);
			this.efLabel13.Name = "efLabel13";
			this.efLabel13.Size = new System.Drawing.Size(72, 23);
			this.efLabel13.TabIndex = 6;
			this.efLabel13.Text = "结齐税额：";
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(21, 252);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.TabIndex = 3;
			this.efLabel10.Text = "  结齐量：";
			// 
			// efLabel9
			// 
			this.efLabel9.BackColor = System.Drawing.Color.Transparent;
			this.efLabel9.Location = new System.Drawing.Point(21, 222);
			this.efLabel9.Name = "efLabel9";
			this.efLabel9.TabIndex = 2;
			this.efLabel9.Text = "销售单价：";
			// 
			// efLabel8
			// 
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.Location = new System.Drawing.Point(21, 72);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.TabIndex = 1;
			this.efLabel8.Text = "结算用户：";
			// 
			// efLabel7
			// 
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Location = new System.Drawing.Point(21, 40);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.TabIndex = 0;
			this.efLabel7.Text = "合 同 号：";
			// 
			// ef_settle_sort_code
			// 
			this.ef_settle_sort_code.EFCname = "";
			this.ef_settle_sort_code.EFDropDown = false;
			this.ef_settle_sort_code.Items.AddRange(new object[] {
            "1--不开票发票",
            "2--正式发票",
            "3--普通发票",
            "4--红冲发票"});
			this.ef_settle_sort_code.Location = new System.Drawing.Point(657, 105);
			this.ef_settle_sort_code.Name = "ef_settle_sort_code";
			this.ef_settle_sort_code.Size = new System.Drawing.Size(102, 20);
			this.ef_settle_sort_code.TabIndex = 37;
			this.ef_settle_sort_code.Visible = false;
			// 
			// efLabel23
			// 
			this.efLabel23.BackColor = System.Drawing.Color.Transparent;
			this.efLabel23.Location = new System.Drawing.Point(597, 114);
			this.efLabel23.Name = "efLabel23";
			this.efLabel23.Size = new System.Drawing.Size(114, 9);
			this.efLabel23.TabIndex = 35;
			this.efLabel23.Text = "发票类型：";
			this.efLabel23.Visible = false;
			// 
			// efLabel27
			// 
			this.efLabel27.BackColor = System.Drawing.Color.Transparent;
			this.efLabel27.Location = new System.Drawing.Point(225, 219);
			this.efLabel27.Name = "efLabel27";
			this.efLabel27.TabIndex = 38;
			this.efLabel27.Text = "实际结算单价：";
			this.efLabel27.Visible = false;
			// 
			// efLabel17
			// 
			this.efLabel17.BackColor = System.Drawing.Color.Transparent;
			this.efLabel17.Location = new System.Drawing.Point(9, 162);
			this.efLabel17.Name = "efLabel17";
			this.efLabel17.Size = new System.Drawing.Size(104, 23);
			this.efLabel17.TabIndex = 10;
			this.efLabel17.Text = "  运单张数：";
			// 
			// efLabel12
			// 
			this.efLabel12.BackColor = System.Drawing.Color.Transparent;
			this.efLabel12.Location = new System.Drawing.Point(246, 159);
			this.efLabel12.Name = "efLabel12";
			this.efLabel12.Size = new System.Drawing.Size(80, 23);
			this.efLabel12.TabIndex = 5;
			this.efLabel12.Text = "税    率：";
			// 
			// efLabel29
			// 
			this.efLabel29.BackColor = System.Drawing.Color.Transparent;
			this.efLabel29.Location = new System.Drawing.Point(45, 132);
			this.efLabel29.Name = "efLabel29";
			this.efLabel29.Size = new System.Drawing.Size(104, 23);
			this.efLabel29.TabIndex = 44;
			this.efLabel29.Text = "规格：";
			// 
			// efLabel28
			// 
			this.efLabel28.BackColor = System.Drawing.Color.Transparent;
			this.efLabel28.Location = new System.Drawing.Point(246, 132);
			this.efLabel28.Name = "efLabel28";
			this.efLabel28.Size = new System.Drawing.Size(80, 23);
			this.efLabel28.TabIndex = 41;
			this.efLabel28.Text = "牌    号：";
			// 
			// efLabel11
			// 
			this.efLabel11.BackColor = System.Drawing.Color.Transparent;
			this.efLabel11.Location = new System.Drawing.Point(243, 40);
			this.efLabel11.Name = "efLabel11";
			this.efLabel11.TabIndex = 4;
			this.efLabel11.Text = "合同性质：";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "34,1,5,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy" +
				"stem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_op" +
				"tion\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Cen" +
				"terCenter;ImageAlign:CenterCenter;}\t2{Width:86;Name:\"CONTRACT_NO\";Caption:\"合约" +
				"号\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t3{Width:91;Name:\"ORDER_N" +
				"O\";Caption:\"合同号\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t4{Width:82" +
				";Name:\"THREE_READY_NO\";Caption:\"结齐单号\";TextAlign:LeftCenter;TextAlignFixed:Cen" +
				"terCenter;ComboList:\"|...\";}\t5{Width:94;Name:\"SETTLE_USER_CODE\";Caption:\"结算用" +
				"户代码\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t6{Width:90;Name:\"cns" +
				"g_user_code\";Caption:\"收货用户代码\";AllowEditing:False;}\t7{Width:96;Name:\"cnsg_use" +
				"r_cname\";Caption:\"收货用户名称\";AllowEditing:False;}\t8{Width:154;Name:\"SETTLE_USER" +
				"_CNAME\";Caption:\"结算用户\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t9{Wi" +
				"dth:89;Name:\"PROD_CNAME\";Caption:\"产品名称\";TextAlign:LeftCenter;TextAlignFixed:Ce" +
				"nterCenter;}\t10{Name:\"SPEC\";Caption:\"规格\";TextAlign:LeftCenter;TextAlignFixed:Ce" +
				"nterCenter;}\t11{Name:\"sg_sign\";Caption:\"牌号\";TextAlignFixed:CenterCenter;}\t12{Name" +
				":\"company_cname\";Caption:\"帐套\";TextAlignFixed:CenterCenter;}\t13{Name:\"account_" +
				"group_cname\";Caption:\"主办单位\";}\t14{Name:\"group_code\";Caption:\"机构\";Visible:Fals" +
				"e;}\t15{Name:\"group_cname\";Caption:\"机构\";TextAlignFixed:CenterCenter;}\t16{Name:" +
				"\"THREE_READY_DATE\";Caption:\"结齐日期\";TextAlignFixed:CenterCenter;ComboList:\"|..." +
				".\";}\t17{Name:\"paper_drew_type\";Caption:\"发票类型\";Visible:False;}\t18{Width:74;Name" +
				":\"SALE_PRICE\";Caption:\"销售单价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAl" +
				"ign:RightCenter;TextAlignFixed:CenterCenter;}\t19{Width:91;Name:\"ACT_SETTLE_PRICE" +
				"\";Caption:\"实际结算价格\";Visible:False;DataType:System.Decimal;Format:\"###,##0.00\";Te" +
				"xtAlign:RightCenter;TextAlignFixed:CenterCenter;}\t20{Width:72;Name:\"TAX_RATE\";Cap" +
				"tion:\"税率(%)\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t21{Width:80;Name" +
				":\"SETTLE_WT\";Caption:\"结齐量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlig" +
				"n:RightCenter;TextAlignFixed:CenterCenter;}\t22{Width:73;Name:\"wt_unit\";Caption:\"计" +
				"量单位\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t23{Name:\"SETTLE_AMT\"" +
				";Caption:\"结齐金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCente" +
				"r;TextAlignFixed:CenterCenter;}\t24{Name:\"SETTLE_TAX_AMT\";Caption:\"结齐税额\";DataTyp" +
				"e:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterC" +
				"enter;}\t25{Width:84;Name:\"FREI_INVOICE_AMT\";Caption:\"运费金额\";DataType:System.Deci" +
				"mal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t26{Wi" +
				"dth:97;Name:\"hoist_tax_expense\";Caption:\"吊装费\";DataType:System.Decimal;Format:\"#" +
				"##,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t27{Name:\"SETTLE_TO" +
				"TAL_AMT\";Caption:\"结齐总金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:Ri" +
				"ghtCenter;TextAlignFixed:CenterCenter;}\t28{Name:\"drew_mode\";Caption:\"开票方式\";Te" +
				"xtAlignFixed:CenterCenter;}\t29{Width:46;Name:\"AUDIT_FLAG\";Caption:\"已稽核\";TextAli" +
				"gn:CenterCenter;}\t30{Name:\"THREE_READY_KIND\";Caption:\"结齐来源\";}\t31{Width:89;Name:" +
				"\"FORMATE_INVOICE_NO\";Caption:\"形式发票号\";Visible:False;TextAlign:LeftCenter;TextA" +
				"lignFixed:CenterCenter;}\t32{Name:\"THREE_READY_STATUS\";Caption:\"结齐状态\";Visible:Fa" +
				"lse;}\t33{Name:\"SETTLE_METHOD\";Caption:\"结算方式\";Visible:False;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 34;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 33;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(976, 464);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bot" +
				"h;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Mage" +
				"nta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Bei" +
				"ge;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrand" +
				"Total{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fore" +
				"Color:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Ba" +
				"ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;For" +
				"eColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{B" +
				"ackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(856, 40);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(128, 21);
			this.efTextBox1.TabIndex = 0;
			this.efTextBox1.Text = "";
			// 
			// FormFISS01
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS01";
			this.Text = "销售结算";
			this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS01_EF_DO_F6);
			this.Load += new System.EventHandler(this.FormFISS01_Load);
			this.EF_DO_FB += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS01_EF_DO_FB);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS01_EF_CANCEL_DO_F3);
			this.EF_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS01_EF_DO_F9);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS01_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS01_EF_DO_F3);
			this.EF_DO_F8 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS01_EF_DO_F8);
			this.EF_DO_FA += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS01_EF_DO_FA);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBoxEx1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			this.efGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}



		/// <summary>
		/// Load reads the login account set and user id. It only warns when the code is blank, so
		/// the form still opens and the user can pick an account set from its dropdown.
		/// </summary>
		private void FormFISS01_Load(object sender, System.EventArgs e)
		{
			c_company_code = Class_ini.帐套代码();
			c_company_cname = Class_ini.帐套名称();

			if (c_company_code.Trim().Equals("") || c_company_code.Trim().Equals("")) base.EFMsgInfo = "该工号[" + EF.EF_Args.formUserId + "]还没有对应的帐套";
			c_formuserid = EF.EF_Args.formUserId;
			// The detail panel stays hidden until a row's THREE_READY_NO button is clicked.
			efGroupBox3.Visible = false;
		}

		private void FormFISS01_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// The account set is the only required filter; the other blank filters are still sent,
			// as empty strings.
			if(ef_company_code.Text.ToString().Trim() == "") 
			{base.EFMsgInfo = "请选择帐套";}
			else
			{
				// A new search restarts at page 1, so a narrower filter never asks for a page
				// beyond the new total.
				now_page = 1;
				query(now_page);
			}
		}

		private void FormFISS01_EF_DO_F3(object sender, EF.EF_Args e)
		{
			// check_data(1) applies the audit rules. Any failure leaves the message set by
			// check_data and skips the service call entirely.
			if(check_data(1)!=0)
			{
				ef_args.buttonStatusHold = false;
				return;
			}
				
			EI.EIInfo pr_input = new EI.EIInfo();
			// Block 1 carries efGrid1's rows, and a second block carries the selected account set.
			// SetColName(2, 1, ...) names a column in that new block.
			pr_input.SetBlockVal( efGrid1);
			pr_input.AddNewBlock();
			pr_input.SetColName( 2, 1, "company_code");  //帐套，登录时候选择的帐套
			pr_input.SetColVal( 1,"company_code",ef_company_code.Text.Trim());
			// A nonzero sys_info.flag means the audit failed; the message and sqlcode are shown
			// and the grid is left as it was.
			EI.EIInfo pr_output = EI.EITuxedo.CallService( "fiss01_aud" , pr_input ) ;
			if(pr_output.sys_info.flag != 0)
			{
				base.EFMsgInfo = pr_output.sys_info.msg + pr_output.sys_info.sqlcode;
				ef_args.buttonStatusHold = true;
			}
			else
			{
				// Re-querying the same page refreshes the AUDIT_FLAG column, which check_data
				// reads to reject a second audit.
				query(now_page);
				base.EFMsgInfo = pr_output.sys_info.msg;
			}
		}

		/// <summary>
		/// Cancelling F3 only posts a message and clears buttonStatusHold; no service is called.
		/// </summary>
		private void FormFISS01_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			base.EFMsgInfo = "稽核取消";
			ef_args.buttonStatusHold = false;
				return;
		}

		/// <summary>
		/// Passes efGrid1's rows, plus a second block with program_id "FISSR03", to FormFISSR03
		/// through the static EF.EF_Args.common_object_1. The value is placed in that slot before
		/// the modal dialog is created.
		/// </summary>
		private void FormFISS01_EF_DO_F6(object sender, EF.EF_Args e)
		{
			EI.EIInfo inBlkInfo = new EI.EIInfo();
			inBlkInfo.SetBlockVal(efGrid1);
			inBlkInfo.AddNewBlock();
			inBlkInfo.SetColName(2,1,"program_id");
			inBlkInfo.SetColVal(2,1,"program_id","FISSR03");
			EF.EF_Args.common_object_1=inBlkInfo;
			FormFISSR03 formFISSR03 = new FormFISSR03();
			formFISSR03.ShowDialog();
		}

		/// <summary>
		/// F8 goes to the first page.
		/// </summary>
		private void FormFISS01_EF_DO_F8(object sender, EF.EF_Args e)
		{
			int i= 1;
			now_page = i;
			query(now_page);
		}

		/// <summary>
		/// F9 goes back one page. On page 1 it only posts the "first page" message and does not
		/// re-query.
		/// </summary>
		private void FormFISS01_EF_DO_F9(object sender, EF.EF_Args e)
		{
			int i=now_page;
            if(i>1)
				{
					--i;
					now_page = i;
					query(now_page);
				}
			else
				base.EFMsgInfo = "已经到达首页！";
			
		}

		/// <summary>
		/// FA goes forward one page while now_page &lt; total_pages; for example, with now_page 3
		/// and total_pages 3 it only posts the "last page" message.
		/// </summary>
		private void FormFISS01_EF_DO_FA(object sender, EF.EF_Args e)
		{
			int i= now_page;
			if(i <total_pages)
			{
				++i;
				now_page = i ;
				query(now_page);
			}
			else
				base.EFMsgInfo = "已经到达尾页！";
		}
		
		/// <summary>
		/// FB asks for page total_pages, taken from the last inquiry.
		/// </summary>
		private void FormFISS01_EF_DO_FB(object sender, EF.EF_Args e)
		{
			int i= total_pages;
			now_page = i;
			query(now_page);
		}


		private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Node rows are the subtotal rows added by efGrid1.Sum in query. They carry no record,
			// so their buttons are ignored.
			if(efGrid1.Rows[e.Row].IsNode)
			{
				return;
			}
			if(efGrid1.Cols[e.Col].Name == "THREE_READY_NO")
			{
				// The clicked row is ticked before query_total runs; query_total reads its record
				// through RowSel.
				efGrid1[e.Row,"check_option"] = true;
				query_total();
				efGroupBox3.Visible = true;
			}
			// This loop keeps at most one row ticked: every ticked row other than the grid's
			// current row is unticked. Null cells are set to false first so ToString does not fail
			// on them.
			if (efGrid1.EFUserRows != 0)
			{ 
				for(int i=1;i < efGrid1.Rows.Count;i++)
				{						  
					if ( efGrid1[i, "check_option"] == null) efGrid1[i, "check_option"] = false;

					if (efGrid1[i,"check_option"].ToString() == true.ToString() && i != efGrid1.Row)
					{
						efGrid1[i, "check_option"] = false;
					}
				}
			}
		}

		private void ef_contract_no_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EI.EIInfo pr_input = new EI.EIInfo();
			EI.EIInfo pr_output = new EI.EIInfo();
			string sql;
			// The list offers contract numbers from tfiss01 for the chosen account set, limited to
			// status '4' with audit_flag '0'. sql_escape doubles any quote in the typed code.
			string sql1 = "select distinct(contract_no) from tfiss01 where company_code = '" + sql_escape(ef_company_code.Text.Trim ()) + "'  ";
			
			string sql2 = "and three_ready_status ='4'  and audit_flag ='0'  order by contract_no";
			sql = sql1 + sql2;
			pr_input.SetColName(1,1,"sql_query");      
			pr_input.SetColVal(1,1,"sql_query",sql);
			pr_output = EI.EITuxedo.CallService("ed_dyn_sql", pr_input);
			if (pr_output != null) 
			{
				int choice;
				// GetDropDownChoice returns the chosen row index, or -1 if nothing is picked; in
				// that case the field is cleared.
				choice = pr_output.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ef_contract_no), 10, "CONTRACT_NO" ) ;
				if (choice != -1)
					ef_contract_no.Text = pr_output.GetColVal(choice,"CONTRACT_NO");
				else 
					ef_contract_no.Text = "";
			}
		}

		private void ef_settle_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EI.EIInfo pr_input = new EI.EIInfo();

			// Organisation lookup needs both the account set and the account group, checked in
			// that order; focus moves to the first one missing.
			if(ef_company_code.Text.Trim() == "")
			{
				base.EFMsgInfo = "请选择帐套！";
				ef_company_code.Focus();
			}
			else if(ef_account_group.Text.Trim() == "")
			{
				base.EFMsgInfo = "请选择主办单位！";
				ef_account_group.Focus();
			}
			else
			{
				EI.EIInfo pr_output;
				string sql;
				string sql1 = "select  distinct group_code,group_cname from tfisa07 ";
				string sql2 = "where operator_code = '" + sql_escape(EF.EF_Args.formUserId) + "' " ;  //操作员
				string sql3 = "and group_code in ( select  distinct orga_code from tsosoz3 ";
				string sql4 = "where company_code = nvl(trim('" + sql_escape(ef_company_code.Text.ToString().Trim()) + "'),company_code) ";
				string sql5 = "and account_group  = nvl(trim('" + sql_escape(ef_account_group.Text.ToString().Trim()) + "'),account_group) ) union ";
				string sql6 = "order by group_code";
				// The statement is two selects from tfisa07 for this operator, joined by union.
				// The first is limited to group codes found in tsosoz3 for the account set and
				// account group; nvl(trim(...)) means a blank value matches every row. The second
				// has no such limit. The combined list is ordered by group_code.
				sql = sql1+sql2+sql3+sql4+sql5+sql1+sql2+sql6;
				pr_input.SetColName( 1, 1, "sql_query");  
				pr_input.SetColVal( 1, 1, "sql_query",sql);
				pr_output = EI.EITuxedo.CallService( "ed_dyn_sql", pr_input) ;
				int choice;
				choice = pr_output.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ef_settle_group_code), 10, "GROUP_CODE", "GROUP_CNAME" ) ;
				if (choice != -1) 
				{
					ef_settle_group_code.Text = pr_output.GetColVal( choice, "group_code");
					ef_settle_group_cname.Text = pr_output.GetColVal( choice, "group_cname");
				}
				else 
				{
					ef_settle_group_code.Text="";
					ef_settle_group_cname.Text="";
				}
			}
		}

		private void ef_order_no_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EI.EIInfo pr_input = new EI.EIInfo();
			string sql;
			// Unlike the contract dropdown, this filters on the login account set c_company_code
			// rather than the combo box text, and it runs through ExecQuery.
			string sql1 = "select distinct(order_no) from tfiss01 where company_code = '" + sql_escape(c_company_code) + "'  ";
			string sql2 = "and three_ready_status ='4'  and audit_flag ='0'  order by order_no";
			sql = sql1 + sql2;
			pr_input = ExecQuery( sql);
			if (pr_input != null) 
			{
				int choice;
				choice = pr_input.GetDropDownChoice(EF.EFFunction.EFGetRectangle(ef_order_no), 10, "ORDER_NO" ) ;
				if (choice != -1)
					ef_order_no.Text = pr_input.GetColVal(choice,"ORDER_NO");
				else 
					ef_order_no.Text = "";
			}
		}

		private void ef_prod_class_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			Class_ini.读取值集信息( ef_prod_class_code, ef_prod_class_desc, "QM01" );
		}

		private void ef_settle_user_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Settlement users are listed per organisation, so the organisation must be chosen
			// first. The message returned by Class_ini is shown as is.
			if(ef_group_code.Text.ToString().Trim().Length == 0)
				base.EFMsgInfo="请先选择组织机构！";
			else
				base.EFMsgInfo = Class_ini.结算用户信息(ef_settle_user_code,ef_settle_user_cname,ef_group_code.Text.ToString().Trim());
		}

		private void ef_three_ready_no_from_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if (ef_company_code.Text.ToString().Trim().Length == 0) 
			{
				base.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
			{
				// The same lookup fills the start and end of the record-number range; both need an
				// account set. The audit checkbox and the account-group and organisation text are
				// passed along with it.
				Class_ini.结齐单号( ef_three_ready_no_from , ef_audit_flag , ef_company_code.Text , ef_account_group.Text.Trim() , ef_group_code.Text.Trim());
			}
		}

		private void ef_three_ready_no_to_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if (ef_company_code.Text.ToString().Trim().Length == 0) 
			{
				base.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
			{
				Class_ini.结齐单号( ef_three_ready_no_to , ef_audit_flag , ef_company_code.Text , ef_account_group.Text.Trim() , ef_group_code.Text.Trim());
			}
		}

		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if (ef_company_code.Text.ToString().Trim().Length == 0) 
			{
				base.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else if(ef_account_group.Text.ToString().Trim().Length == 0)
			{
				base.EFMsgInfo = "请先选择主办单位！";
				ef_account_group.Focus();
			}
			else
			{
				// Company and account-group controls are tagged "1" just before the group box is
				// cleared. Across the three cascading handlers, fields above the one being chosen
				// get "1" and fields below it get "0".
				ef_company_code.Tag = "1";
				ef_company_cname.Tag = "1";
				ef_account_group.Tag = "1";
				ef_account_group_cname.Tag = "1";
				Class_ini.clear( efGroupBox1 );
				base.EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(), ef_account_group.Text.Trim(),EF.EF_Args.formUserId,ef_group_code,ef_group_cname);
			}
		}

		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			// Choosing an account group tags the organisation fields "0" and the company fields
			// "1" before the clear, so the organisation has to be picked again.
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			Class_ini.clear( efGroupBox1 );
			if (ef_company_code.Text.ToString().Trim().Length == 0) 
			{
				base.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
				Class_ini.组别(ef_company_code.Text,c_formuserid,ef_account_group,ef_account_group_cname);
		}

		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Choosing an account set tags every dependent field "0" before the clear. The lookup
			// is seeded with the login account set and user id.
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			ef_account_group.Tag = "0";
			ef_account_group_cname.Tag = "0";
			Class_ini.clear( efGroupBox1 );
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,ef_company_code,ef_company_cname);
		}

		/// <summary>
		/// The exit button only hides the detail panel; its fields keep their values until the next
		/// detail lookup.
		/// </summary>
		private void efButton1_Click(object sender, System.EventArgs e)
		{
			efGroupBox3.Visible = false;
		}


		//函数名称：query() 
		//函数功能：根据条件查询信息
		//传出值：无
		//返回值：无
		private void query(int now_page)
		{
			// query's parameter shadows the now_page field, so the requested page is sent while
			// the field is updated only from the reply.
			string three_ready_date_from,three_ready_date_to ;
			EI.EIInfo pr_input = new EI.EIInfo();
			EI.EIInfo pr_output;
			// Date pickers with an unticked checkbox send an empty bound. A ticked one sends its
			// text in the picker's yyyyMMdd custom format, e.g. "20240105".
			if (ef_three_ready_date_from.Checked == true)
				three_ready_date_from = ef_three_ready_date_from.Text.ToString().Trim();
			else
				three_ready_date_from = "";
			if (ef_three_ready_date_to.Checked == true)
				three_ready_date_to = ef_three_ready_date_to.Text.ToString().Trim();
			else
				three_ready_date_to = "";						
			if (ef_audit_flag.Checked == true)
				c_audit_flag = "1";	   
			else
				c_audit_flag = "0";

			string drew_mode="";
			// If neither mode button is checked, the "all" option is selected and an empty
			// drew_mode is sent.
			if(ef_drew_mode_1.Checked == true)drew_mode = "1";
			if(ef_drew_mode_2.Checked == true)drew_mode = "2";

		
			// Columns are named at positions 1 upward through index++. "formate_invoice_no" is
			// named but given no value.
			int index=1;
			pr_input.SetColName(index++,"settle_user_code");
			pr_input.SetColName(index++,"formate_invoice_no");
 			pr_input.SetColName(index++,"three_ready_no_from");
			pr_input.SetColName(index++,"three_ready_no_to");
			pr_input.SetColName(index++,"three_ready_date_from");
			pr_input.SetColName(index++,"three_ready_date_to");
			pr_input.SetColName(index++,"audit_flag");
			pr_input.SetColName(index++,"company_code");
			pr_input.SetColName(index++,"account_group");
			pr_input.SetColName(index++,"group_code");
			pr_input.SetColName(index++,"order_no");			
			pr_input.SetColName(index++,"contract_no");
			pr_input.SetColName(index++,"prod_class_code");
			pr_input.SetColName(index++,"settle_group_code");
			pr_input.SetColName(index++,"drew_mode");
			pr_input.SetColVal(1,"drew_mode",drew_mode);
			pr_input.SetColName(index++,"now_page");
			pr_input.SetColVal(1,"now_page",now_page);
			pr_input.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.Trim());
			pr_input.SetColVal(1,"three_ready_no_from",ef_three_ready_no_from.Text.Trim());
			pr_input.SetColVal(1,"three_ready_no_to",ef_three_ready_no_to.Text.Trim());			
			pr_input.SetColVal(1,"three_ready_date_from",three_ready_date_from);			
			pr_input.SetColVal(1,"three_ready_date_to",three_ready_date_to);
			pr_input.SetColVal(1,"audit_flag",c_audit_flag);
			pr_input.SetColVal(1,"company_code",ef_company_code.Text.Trim());
			pr_input.SetColVal(1,"account_group",ef_account_group.Text.Trim());
			pr_input.SetColVal(1,"group_code",ef_group_code.Text.Trim());
			pr_input.SetColVal(1,"order_no",ef_order_no.Text.Trim());
			pr_input.SetColVal(1,"contract_no",ef_contract_no.Text.Trim());
			pr_input.SetColVal(1,"prod_class_code",ef_prod_class_code.Text.Trim());						
			pr_input.SetColVal(1,"settle_group_code",ef_settle_group_code.Text.Trim());						
			pr_output = EI.EITuxedo.CallService( "fiss01_inq" ,pr_input);
			// blk_info[0].Row is the number of rows returned in block 1; zero means no matches.
			if(pr_output.blk_info[0].Row > 0)
			{
				efGrid1.Styles["Subtotal0"].ForeColor=System.Drawing.Color.Black;
				// Resetting EFUserRows to 0 before GetBlockVal means the new page replaces the
				// previous rows instead of adding to them.
				efGrid1.EFUserRows = 0;
				pr_output.GetBlockVal(efGrid1);
				efGrid1.AutoSizeCols();
				// Sum adds subtotal node rows for settle_wt. That is why CellButtonClick skips
				// rows where IsNode is true.
				efGrid1.Sum(new string[]{"settle_wt"});	

				// AUDIT_FLAG is rewritten from "1"/other to 是/否 for display. check_data and
				// query_total compare against these display values.
				for(int i=1;i<efGrid1.Rows.Count;i++)
					if(System.Convert.ToString(efGrid1[i,"AUDIT_FLAG"]).Trim() == "1")
						efGrid1[i,"AUDIT_FLAG"]="是";
					else
						efGrid1[i,"AUDIT_FLAG"]="否";
 
				// Paging values come from block 2, row 1 of the reply; the service may correct the
				// requested page number.
				total_pages = Convert.ToInt32(pr_output.GetColVal( 2 , 1 , "total_pages"));
				now_page = Convert.ToInt32(pr_output.GetColVal( 2 , 1 , "now_page"));
				base.EFMsgInfo="查询成功！查询到的记录数共 " + total_pages 
					+ " 页 " + pr_output.GetColVal( 2 , 1 , "total_row") 
					+ " 行，每页 " + pr_output.GetColVal( 2 , 1 , "per_page_row") 
					+ " 行，当前为第 " + pr_output.GetColVal( 2 , 1 , "now_page") + " 页" ;
			}
			else
			{
				// No match empties the grid, so check_data then reports that there is nothing to
				// process.
				efGrid1.EFUserRows = 0;
				base.EFMsgInfo = "没有查询到记录！sqlcode=" + pr_output.sys_info.sqlcode;
			}
		}

		private void query_total()
		{
			// The record is taken from RowSel. The cell value must be non-null, because ToString
			// is called on it.
			c_three_ready_no = efGrid1[efGrid1.RowSel,"three_ready_no"].ToString().Trim();
			EI.EIInfo pr_input= new EI.EIInfo();
			EI.EIInfo pr_output;
			pr_input.SetColName( 1, "three_ready_no");
			pr_input.SetColName( 2, "audit_flag");
			pr_input.SetColName( 3, "company_code");
			pr_input.SetColVal( 1, "three_ready_no" , efGrid1[efGrid1.RowSel,"three_ready_no"].ToString().Trim() );
			string c_flag_text = efGrid1[efGrid1.RowSel,"audit_flag"].ToString().Trim();
			// The grid shows 是/否 after query, so these are mapped back to "1"/"0" for the service;
			// any other value is sent unchanged.
			pr_input.SetColVal( 1, "audit_flag" , c_flag_text == "是" ? "1" : (c_flag_text == "否" ? "0" : c_flag_text) );
			pr_input.SetColVal( 1, "company_code" , c_company_code);
			pr_output = EI.EITuxedo.CallService("fiss01_ina", pr_input);
			if(pr_output.blk_info[0].row > 0)
			{
				efTB_order_no.Text = pr_output.GetColVal(1,"order_no");
				ef_order_type_code.Text = pr_output.GetColVal(1,"order_type_cname");
				ef_prod_cname.Text = pr_output.GetColVal(1,"prod_cname");
				ef_settle_user_code_1.Text = pr_output.GetColVal(1,"settle_user_code");
				ef_settle_user_cname.Text = pr_output.GetColVal(1,"settle_user_cname");

				ef_settle_method.Text = pr_output.GetColVal(1,"settle_method");
				ef_settle_method_name.Text = pr_output.GetColVal(1,"settle_method_name");
				ef_spec.Text = pr_output.GetColVal(1,"spec");
				ef_sg_sign.Text = pr_output.GetColVal(1,"sg_sign");

				ef_sale_price.Text = System.Convert.ToDecimal(pr_output.GetColVal(1,"sale_price")).ToString("N",nfi);
				// A tax rate of 13 is shown as "13.00%".
				ef_tax_rate.Text = System.Convert.ToDecimal(pr_output.GetColVal(1,"tax_rate")).ToString("N",nfi) + "%";
				ef_hoist_expense.Text = System.Convert.ToDecimal(pr_output.GetColVal(1,"hoist_tax_expense")).ToString("N",nfi);
				ef_settle_wt.Text = System.Convert.ToDecimal(pr_output.GetColVal(1,"settle_wt")).ToString();
				ef_settle_tax_amt.Text = System.Convert.ToDecimal(pr_output.GetColVal(1,"settle_tax_amt")).ToString("N",nfi);
				ef_freight_paper_num.Text = pr_output.GetColVal(1,"freight_paper_num");
				ef_settle_amt.Text = System.Convert.ToDecimal(pr_output.GetColVal(1,"settle_amt")).ToString("N",nfi);
				ef_frei_invoice_amt.Text =  System.Convert.ToDecimal(pr_output.GetColVal(1,"frei_invoice_amt")).ToString("N",nfi);
				ef_settle_total_amt.Text = System.Convert.ToDecimal(pr_output.GetColVal(1,"settle_total_amt")).ToString("N",nfi);

				// An internal-transfer settlement method selects the "no invoice" type; every
				// other method selects the formal-invoice type.
				if (ef_settle_method_name.Text == "内部转帐" )
					ef_settle_sort_code.Text = "1--不开票发票";
				else
					ef_settle_sort_code.Text = "2--正式发票";

				c_three_ready_status = pr_output.GetColVal(1,"three_ready_status");
				c_audit_flag = pr_output.GetColVal(1,"audit_flag");		
				c_three_ready_kind = pr_output.GetColVal(1,"three_ready_kind");
				c_settle_method = pr_output.GetColVal(1,"settle_method");
				base.EFMsgInfo = "明细信息查询成功！";
			}
			else
			{
				// On failure the detail fields are reset, and the method returns before efGrid2 is
				// touched, so efGrid2 keeps its last contents.
				base.EFMsgInfo = "没有查询到记录！sqlcode=" + pr_output.sys_info.sqlcode;
				clear();
				inside = 2 ;
				return;
			}
			// A second reply block holds the freight invoices. blk_now = 1 makes GetBlockVal copy
			// that block into efGrid2.
			if(pr_output.BlockCount > 1)
			{
				pr_output.blk_now = 1;
				pr_output.GetBlockVal(efGrid2);
				// Actual price = displayed sale price − the first invoice's pre_settle_price; for
				// example, 1,200.00 and 35.5 give "1,164.50".
				ef_act_settle_price.Text = System.Convert.ToDecimal(System.Convert.ToDecimal(ef_sale_price.Text) - System.Convert.ToDecimal(pr_output.GetColVal(2,1,"pre_settle_price"))).ToString("N",nfi);
			}
			else
			{
				// Without freight data, efGrid2 is cut back to its header row.
				efGrid2.EFRows = 1;
			}
		} 

		/// <summary>
		/// Resets the detail fields to the same defaults the designer set: text fields become ""
		/// and amounts become "0".
		/// </summary>
		private void clear()
		{
			efTB_order_no.Text = "" ;
			ef_order_type_code.Text = "" ;
			ef_prod_cname.Text = "" ;
			ef_settle_user_code_1.Text = "" ;
			ef_settle_user_cname.Text = "" ;
			ef_settle_method.Text = "" ;
			ef_settle_method_name.Text = "" ;
			ef_sale_price.Text = "0";
			ef_tax_rate.Text = "0";
			ef_hoist_expense.Text ="0";
			ef_settle_wt.Text = "0";
			ef_settle_tax_amt.Text ="0";
			ef_freight_paper_num.Text ="0";
			ef_settle_amt.Text ="0";
			ef_frei_invoice_amt.Text ="0";
			ef_settle_total_amt.Text = "0" ;
			ef_settle_sort_code.Text = "";
		}

		/// <summary>
		/// Returns 0 when the ticked rows pass, and 1 otherwise, with the reason left in EFMsgInfo.
		/// check_flag 1 applies the audit rules; any other value applies the settlement rules. Row
		/// messages give the grid row number i and stop at the first failing row. The row checks
		/// run even after the empty-grid or no-choice message is set.
		/// </summary>
		private int check_data(int check_flag)
		{
			int flag = 0;

			if (efGrid1.EFUserRows ==0) 
			{ 
				base.EFMsgInfo = "没有要处理的结齐单，请查先询."; 
				flag = 1;
			} 
			else if (efGrid1.EFChoiceCount ==0)
			{ 
				base.EFMsgInfo = "操作前请先选择要处理的结齐单."; 
				flag = 1;
			}
			if(check_flag ==1)
			{
				for (int i=1; i < efGrid1.Rows.Count; i++)
				{						  
					// Null selection cells are set to false first, because the (bool) unboxing on
					// the next line cannot handle null.
					if (efGrid1[i, "check_option"] == null) efGrid1[i, "check_option"] = false;
				
					if (((bool)efGrid1[i, "check_option"])==true)
					{

						// Audit rejects a row that is already audited (是), a row whose
						// SETTLE_METHOD is "N", or a row whose SETTLE_AMT text is exactly "0".
						if(System.Convert.ToString(efGrid1[i,"AUDIT_FLAG"]).Trim() =="是")
						{
							base.EFMsgInfo = "第" + i + "行，结齐单[" + efGrid1[i,"THREE_READY_NO"].ToString().Trim() + "]已经被稽核了，无须再稽核." ;
							flag=1;
							break;
						}
						if(System.Convert.ToString(efGrid1[i,"SETTLE_METHOD"]).Trim() =="N")
						{
							base.EFMsgInfo = "第" + i + "行，结齐单[" + efGrid1[i,"THREE_READY_NO"].ToString().Trim() + "]结算方式为非不计价，无法稽核.";
							flag=1;
							break;
						}
						if(System.Convert.ToString(efGrid1[i,"SETTLE_AMT"]).Trim()=="0")
						{
							base.EFMsgInfo = "第" + i + "行，结齐单[" + efGrid1[i,"THREE_READY_NO"].ToString().Trim() + "]结算金额为0，无法稽核." ;
							flag=1;
							break;
						}
					}
				}
			}
			else
			{
				for (int i=1; i < efGrid1.Rows.Count; i++)
				{						  
					if (efGrid1[i, "check_option"] == null) efGrid1[i, "check_option"] = false;
				
					if (((bool)efGrid1[i, "check_option"])==true)
					{
						// Settlement needs a row that is audited, not already at status "6", and
						// at status "4"; the first rule the row breaks decides the message.
						if(System.Convert.ToString(efGrid1[i,"AUDIT_FLAG"]).Trim() !="是")
						{
							base.EFMsgInfo = "第" + i + "行，结齐单[" + efGrid1[i,"THREE_READY_NO"].ToString().Trim() + "]还未稽核，无法结算."; 
							flag=1;
							break;
						}
						if(System.Convert.ToString(efGrid1[i,"THREE_READY_STATUS"]).Trim() =="6")
						{
							base.EFMsgInfo = "第" + i + "行，结齐单[" + efGrid1[i,"THREE_READY_NO"].ToString().Trim() + "]已经结算了，无须再结算."; 
							flag=1;
							break;
						}
						if(System.Convert.ToString(efGrid1[i,"THREE_READY_STATUS"]).Trim() !="4" )
						{
							base.EFMsgInfo = "第" + i + "行，结齐单[" + efGrid1[i,"THREE_READY_NO"].ToString().Trim() + "]不是抛帐状态，无法结算."; 
							flag=1;
							break;
						}
					}
				}
			}
	
			if (flag == 0) 
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// Wraps one SQL string as column sql_query in block 1, row 1, and returns the reply of the
		/// generic "ed_dyn_sql" service. The contract dropdown builds the same request inline.
		/// </summary>
		public static EI.EIInfo ExecQuery(string s_sql) 
		{

			EI.EIInfo showmyEI=new EI.EIInfo();
			showmyEI.SetColName(1,1,"sql_query");
			showmyEI.SetColVal(1,1,"sql_query",s_sql);
			return EI.EITuxedo.CallService("ed_dyn_sql",showmyEI);
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil. Null becomes an empty string.
		/// </summary>
		private static string sql_escape(string s_value)
		{
			if (s_value == null) return "";
			return s_value.Replace("'", "''");
		}

	}


}
