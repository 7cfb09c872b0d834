namespace FI
{
    /// <summary>
    /// FormFISS07 人工结齐单处理
    /// </summary>
    public partial class FormFISS07
    {

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.ef_three_ready_no_1 = new EF.EFComboBox(this.components);
            this.efLabel1 = new EF.EFLabel();
            this.ef_account_group_cname_abbr_1 = new EF.EFTextBox();
            this.ef_company_code_1 = new EF.EFComboBox(this.components);
            this.ef_account_group_1 = new EF.EFComboBox(this.components);
            this.ef_group_code_1 = new EF.EFComboBox(this.components);
            this.ef_company_cname_1 = new EF.EFTextBox();
            this.ef_group_cname_1 = new EF.EFTextBox();
            this.efLabel41 = new EF.EFLabel();
            this.efLabel24 = new EF.EFLabel();
            this.efLabel40 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.ef_settle_sort_code = new EF.EFComboBox(this.components);
            this.efLabel44 = new EF.EFLabel();
            this.ef_sg_sign = new EF.EFTextBox();
            this.efLabel34 = new EF.EFLabel();
            this.ef_spec = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.ef_tax_rate = new EF.EFComboBox(this.components);
            this.ef_settle_method = new EF.EFComboBox(this.components);
            this.ef_settle_method_name = new EF.EFTextBox();
            this.efLabel42 = new EF.EFLabel();
            this.ef_receive_usage_detl_code = new EF.EFTextBox();
            this.ef_receive_usage_detl_desc = new EF.EFTextBox();
            this.efLabel39 = new EF.EFLabel();
            this.ef_wt_unit = new EF.EFComboBox(this.components);
            this.efLabel22 = new EF.EFLabel();
            this.ef_remark = new EF.EFTextBox();
            this.efLabel12 = new EF.EFLabel();
            this.ef_product_code = new EF.EFComboBox(this.components);
            this.efLabel32 = new EF.EFLabel();
            this.ef_order_no = new EF.EFComboBox(this.components);
            this.efLabel31 = new EF.EFLabel();
            this.ef_account_title_cname_dr = new EF.EFTextBox();
            this.ef_account_title_code_dr = new EF.EFTextBox();
            this.efLabel16 = new EF.EFLabel();
            this.ef_prod_code = new EF.EFComboBox(this.components);
            this.ef_prod_cname = new EF.EFTextBox();
            this.efLabelText1 = new EF.EFLabelText();
            this.ef_prod_class_code = new EF.EFTextBox();
            this.ef_receive_usage_code = new EF.EFComboBox(this.components);
            this.ef_receive_usage_desc = new EF.EFTextBox();
            this.efLabel20 = new EF.EFLabel();
            this.ef_settle_user_code = new EF.EFComboBox(this.components);
            this.ef_hoist_expense = new EF.EFTextBox();
            this.efLabel18 = new EF.EFLabel();
            this.efLabel8 = new EF.EFLabel();
            this.ef_settle_total_amt = new EF.EFTextBox();
            this.ef_settle_tax_amt = new EF.EFTextBox();
            this.ef_prod_class_desc = new EF.EFTextBox();
            this.ef_settle_amt = new EF.EFTextBox();
            this.ef_settle_wt = new EF.EFTextBox();
            this.ef_sale_price = new EF.EFTextBox();
            this.ef_settle_user_cname = new EF.EFTextBox();
            this.efLabel15 = new EF.EFLabel();
            this.efLabel14 = new EF.EFLabel();
            this.efLabel13 = new EF.EFLabel();
            this.efLabel10 = new EF.EFLabel();
            this.efLabel7 = new EF.EFLabel();
            this.efLabel6 = new EF.EFLabel();
            this.efLabel5 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.ef_account_group_cname_abbr = new EF.EFTextBox();
            this.ef_account_group = new EF.EFComboBox(this.components);
            this.efLabel38 = new EF.EFLabel();
            this.ef_company_cname = new EF.EFTextBox();
            this.ef_company_code = new EF.EFComboBox(this.components);
            this.efLabel37 = new EF.EFLabel();
            this.ef_group_cname = new EF.EFTextBox();
            this.ef_group_code = new EF.EFComboBox(this.components);
            this.efLabel36 = new EF.EFLabel();
            this.ef_prod_cname_1 = new EF.EFTextBox();
            this.ef_prod_code_1 = new EF.EFComboBox(this.components);
            this.lt_prod_cname = new EF.EFLabelText();
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.ef_receipt_code = new EF.EFTextBox();
            this.ef_settle_user_code_2 = new EF.EFComboBox(this.components);
            this.ef_settle_user_cname_2 = new EF.EFTextBox();
            this.efCheckBox1 = new EF.EFCheckBox();
            this.ef_settle_method_1 = new EF.EFComboBox(this.components);
            this.ef_settle_method_name_1 = new EF.EFTextBox();
            this.efLabel43 = new EF.EFLabel();
            this.ef_prod_class_code_1 = new EF.EFComboBox(this.components);
            this.ef_wt_unit_1 = new EF.EFComboBox(this.components);
            this.efLabel33 = new EF.EFLabel();
            this.ef_tax_rate_1 = new EF.EFComboBox(this.components);
            this.efLabel17 = new EF.EFLabel();
            this.ef_settle_total_amt_1 = new EF.EFTextBox();
            this.ef_settle_tax_amt_1 = new EF.EFTextBox();
            this.ef_settle_amt_1 = new EF.EFTextBox();
            this.ef_settle_wt_1 = new EF.EFTextBox();
            this.ef_sale_price_1 = new EF.EFTextBox();
            this.efLabel25 = new EF.EFLabel();
            this.efLabel26 = new EF.EFLabel();
            this.efLabel27 = new EF.EFLabel();
            this.efLabel28 = new EF.EFLabel();
            this.efLabel29 = new EF.EFLabel();
            this.efLabel30 = new EF.EFLabel();
            this.ef_settle_user_code_1 = new EF.EFComboBox(this.components);
            this.ef_settle_user_cname_1 = new EF.EFTextBox();
            this.efLabel11 = new EF.EFLabel();
            this.ef_rebate_reason_desc = new EF.EFTextBox();
            this.ef_product_code_1 = new EF.EFComboBox(this.components);
            this.ef_rebate_kind = new EF.EFComboBox(this.components);
            this.efLabel9 = new EF.EFLabel();
            this.ef_account_title_cname_dr_1 = new EF.EFTextBox();
            this.ef_account_title_code_dr_1 = new EF.EFTextBox();
            this.efLabel21 = new EF.EFLabel();
            this.efLabel19 = new EF.EFLabel();
            this.ef_prod_class_desc_1 = new EF.EFTextBox();
            this.efLabel23 = new EF.EFLabel();
            this.ef_order_no_1 = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efLabel45 = new EF.EFLabel();
            this.efLabel46 = new EF.EFLabel();
            this.efTabControl1 = new EF.EFTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.efGroupBox4 = new EF.EFGroupBox(this.components);
            this.ef_audit_flag = new EF.EFCheckBox();
            this.ef_three_ready_no = new EF.EFComboBox(this.components);
            this.efLabel35 = new EF.EFLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.efLabelText2 = new EF.EFLabelText();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            this.efGroupBox3.SuspendLayout();
            this.efTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.efGroupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.ef_three_ready_no_1);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.ef_account_group_cname_abbr_1);
            this.efGroupBox1.Controls.Add(this.ef_company_code_1);
            this.efGroupBox1.Controls.Add(this.ef_account_group_1);
            this.efGroupBox1.Controls.Add(this.ef_group_code_1);
            this.efGroupBox1.Controls.Add(this.ef_company_cname_1);
            this.efGroupBox1.Controls.Add(this.ef_group_cname_1);
            this.efGroupBox1.Controls.Add(this.efLabel41);
            this.efGroupBox1.Controls.Add(this.efLabel24);
            this.efGroupBox1.Controls.Add(this.efLabel40);
            this.efGroupBox1.DockPadding.Bottom = 2;
            this.efGroupBox1.DockPadding.Left = 2;
            this.efGroupBox1.DockPadding.Right = 2;
            this.efGroupBox1.DockPadding.Top = 22;
            this.efGroupBox1.ForeColor = System.Drawing.Color.DarkRed;
            this.efGroupBox1.Location = new System.Drawing.Point(6, 9);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(966, 114);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.TabStop = false;
            this.efGroupBox1.Text = "查询条件";
            // 
            // ef_three_ready_no_1
            // 
            this.ef_three_ready_no_1.EFCname = "";
            this.ef_three_ready_no_1.EFDropDown = true;
            this.ef_three_ready_no_1.Location = new System.Drawing.Point(129, 54);
            this.ef_three_ready_no_1.Name = "ef_three_ready_no_1";
            this.ef_three_ready_no_1.Size = new System.Drawing.Size(144, 20);
            this.ef_three_ready_no_1.TabIndex = 2;
            this.ef_three_ready_no_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_three_ready_no_1_EFDropDownEvent);
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.ForeColor = System.Drawing.Color.Black;
            this.efLabel1.Location = new System.Drawing.Point(69, 60);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.TabIndex = 4;
            this.efLabel1.Text = "结齐单号：";
            // 
            // ef_account_group_cname_abbr_1
            // 
            this.ef_account_group_cname_abbr_1.EFEname = null;
            this.ef_account_group_cname_abbr_1.EFLeaveExpression = ".*";
            this.ef_account_group_cname_abbr_1.EFLen = 32767;
            this.ef_account_group_cname_abbr_1.Location = new System.Drawing.Point(774, 54);
            this.ef_account_group_cname_abbr_1.Name = "ef_account_group_cname_abbr_1";
            this.ef_account_group_cname_abbr_1.ReadOnly = true;
            this.ef_account_group_cname_abbr_1.Size = new System.Drawing.Size(160, 21);
            this.ef_account_group_cname_abbr_1.TabIndex = 113;
            this.ef_account_group_cname_abbr_1.Text = "";
            // 
            // ef_company_code_1
            // 
            this.ef_company_code_1.EFCname = "";
            this.ef_company_code_1.EFDropDown = true;
            this.ef_company_code_1.Location = new System.Drawing.Point(678, 78);
            this.ef_company_code_1.Name = "ef_company_code_1";
            this.ef_company_code_1.Size = new System.Drawing.Size(96, 20);
            this.ef_company_code_1.TabIndex = 110;
            this.ef_company_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_1_EFDropDownEvent);
            // 
            // ef_account_group_1
            // 
            this.ef_account_group_1.EFCname = "";
            this.ef_account_group_1.EFDropDown = true;
            this.ef_account_group_1.Location = new System.Drawing.Point(678, 54);
            this.ef_account_group_1.Name = "ef_account_group_1";
            this.ef_account_group_1.Size = new System.Drawing.Size(96, 20);
            this.ef_account_group_1.TabIndex = 112;
            this.ef_account_group_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_1_EFDropDownEvent);
            // 
            // ef_group_code_1
            // 
            this.ef_group_code_1.EFCname = "";
            this.ef_group_code_1.EFDropDown = true;
            this.ef_group_code_1.Location = new System.Drawing.Point(678, 30);
            this.ef_group_code_1.Name = "ef_group_code_1";
            this.ef_group_code_1.Size = new System.Drawing.Size(96, 20);
            this.ef_group_code_1.TabIndex = 107;
            this.ef_group_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_1_EFDropDownEvent);
            // 
            // ef_company_cname_1
            // 
            this.ef_company_cname_1.EFEname = null;
            this.ef_company_cname_1.EFLeaveExpression = ".*";
            this.ef_company_cname_1.EFLen = 32767;
            this.ef_company_cname_1.Location = new System.Drawing.Point(774, 78);
            this.ef_company_cname_1.Name = "ef_company_cname_1";
            this.ef_company_cname_1.ReadOnly = true;
            this.ef_company_cname_1.Size = new System.Drawing.Size(160, 21);
            this.ef_company_cname_1.TabIndex = 111;
            this.ef_company_cname_1.Text = "";
            // 
            // ef_group_cname_1
            // 
            this.ef_group_cname_1.EFEname = null;
            this.ef_group_cname_1.EFLeaveExpression = ".*";
            this.ef_group_cname_1.EFLen = 32767;
            this.ef_group_cname_1.Location = new System.Drawing.Point(774, 30);
            this.ef_group_cname_1.Name = "ef_group_cname_1";
            this.ef_group_cname_1.ReadOnly = true;
            this.ef_group_cname_1.Size = new System.Drawing.Size(160, 21);
            this.ef_group_cname_1.TabIndex = 108;
            this.ef_group_cname_1.Text = "";
            // 
            // efLabel41
            // 
            this.efLabel41.BackColor = System.Drawing.Color.Transparent;
            this.efLabel41.Location = new System.Drawing.Point(615, 60);
            this.efLabel41.Name = "efLabel41";
            this.efLabel41.Size = new System.Drawing.Size(75, 23);
            this.efLabel41.TabIndex = 114;
            this.efLabel41.Text = "主办单位：";
            // 
            // efLabel24
            // 
            this.efLabel24.BackColor = System.Drawing.Color.Transparent;
            this.efLabel24.Location = new System.Drawing.Point(600, 84);
            this.efLabel24.Name = "efLabel24";
            this.efLabel24.Size = new System.Drawing.Size(88, 23);
            this.efLabel24.TabIndex = 109;
            this.efLabel24.Text = "可操作帐套：";
            // 
            // efLabel40
            // 
            this.efLabel40.BackColor = System.Drawing.Color.Transparent;
            this.efLabel40.Location = new System.Drawing.Point(615, 36);
            this.efLabel40.Name = "efLabel40";
            this.efLabel40.Size = new System.Drawing.Size(72, 23);
            this.efLabel40.TabIndex = 106;
            this.efLabel40.Text = "组织机构：";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.ef_settle_sort_code);
            this.efGroupBox2.Controls.Add(this.efLabel44);
            this.efGroupBox2.Controls.Add(this.ef_sg_sign);
            this.efGroupBox2.Controls.Add(this.efLabel34);
            this.efGroupBox2.Controls.Add(this.ef_spec);
            this.efGroupBox2.Controls.Add(this.efLabel2);
            this.efGroupBox2.Controls.Add(this.ef_tax_rate);
            this.efGroupBox2.Controls.Add(this.ef_settle_method);
            this.efGroupBox2.Controls.Add(this.ef_settle_method_name);
            this.efGroupBox2.Controls.Add(this.efLabel42);
            this.efGroupBox2.Controls.Add(this.ef_receive_usage_detl_code);
            this.efGroupBox2.Controls.Add(this.ef_receive_usage_detl_desc);
            this.efGroupBox2.Controls.Add(this.efLabel39);
            this.efGroupBox2.Controls.Add(this.ef_wt_unit);
            this.efGroupBox2.Controls.Add(this.efLabel22);
            this.efGroupBox2.Controls.Add(this.ef_remark);
            this.efGroupBox2.Controls.Add(this.efLabel12);
            this.efGroupBox2.Controls.Add(this.ef_product_code);
            this.efGroupBox2.Controls.Add(this.efLabel32);
            this.efGroupBox2.Controls.Add(this.ef_order_no);
            this.efGroupBox2.Controls.Add(this.efLabel31);
            this.efGroupBox2.Controls.Add(this.ef_account_title_cname_dr);
            this.efGroupBox2.Controls.Add(this.ef_account_title_code_dr);
            this.efGroupBox2.Controls.Add(this.efLabel16);
            this.efGroupBox2.Controls.Add(this.ef_prod_code);
            this.efGroupBox2.Controls.Add(this.ef_prod_cname);
            this.efGroupBox2.Controls.Add(this.efLabelText1);
            this.efGroupBox2.Controls.Add(this.ef_prod_class_code);
            this.efGroupBox2.Controls.Add(this.ef_receive_usage_code);
            this.efGroupBox2.Controls.Add(this.ef_receive_usage_desc);
            this.efGroupBox2.Controls.Add(this.efLabel20);
            this.efGroupBox2.Controls.Add(this.ef_settle_user_code);
            this.efGroupBox2.Controls.Add(this.ef_hoist_expense);
            this.efGroupBox2.Controls.Add(this.efLabel18);
            this.efGroupBox2.Controls.Add(this.efLabel8);
            this.efGroupBox2.Controls.Add(this.ef_settle_total_amt);
            this.efGroupBox2.Controls.Add(this.ef_settle_tax_amt);
            this.efGroupBox2.Controls.Add(this.ef_prod_class_desc);
            this.efGroupBox2.Controls.Add(this.ef_settle_amt);
            this.efGroupBox2.Controls.Add(this.ef_settle_wt);
            this.efGroupBox2.Controls.Add(this.ef_sale_price);
            this.efGroupBox2.Controls.Add(this.ef_settle_user_cname);
            this.efGroupBox2.Controls.Add(this.efLabel15);
            this.efGroupBox2.Controls.Add(this.efLabel14);
            this.efGroupBox2.Controls.Add(this.efLabel13);
            this.efGroupBox2.Controls.Add(this.efLabel10);
            this.efGroupBox2.Controls.Add(this.efLabel7);
            this.efGroupBox2.Controls.Add(this.efLabel6);
            this.efGroupBox2.Controls.Add(this.efLabel5);
            this.efGroupBox2.Controls.Add(this.efLabel4);
            this.efGroupBox2.DockPadding.Bottom = 2;
            this.efGroupBox2.DockPadding.Left = 2;
            this.efGroupBox2.DockPadding.Right = 2;
            this.efGroupBox2.DockPadding.Top = 22;
            this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.efGroupBox2.Location = new System.Drawing.Point(3, 123);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Size = new System.Drawing.Size(984, 453);
            this.efGroupBox2.TabIndex = 7;
            this.efGroupBox2.TabStop = false;
            this.efGroupBox2.Text = "结算信息：";
            // 
            // ef_settle_sort_code
            // 
            this.ef_settle_sort_code.EFCname = "";
            this.ef_settle_sort_code.EFDropDown = false;
            this.ef_settle_sort_code.Items.AddRange(new object[] {
            "1--不开票",
            "2--正式发票",
            "3--普通发票",
            "4--红冲发票"});
            this.ef_settle_sort_code.Location = new System.Drawing.Point(584, 128);
            this.ef_settle_sort_code.Name = "ef_settle_sort_code";
            this.ef_settle_sort_code.Size = new System.Drawing.Size(104, 20);
            this.ef_settle_sort_code.TabIndex = 111;
            // 
            // efLabel44
            // 
            this.efLabel44.BackColor = System.Drawing.Color.Transparent;
            this.efLabel44.Location = new System.Drawing.Point(512, 136);
            this.efLabel44.Name = "efLabel44";
            this.efLabel44.Size = new System.Drawing.Size(80, 23);
            this.efLabel44.TabIndex = 110;
            this.efLabel44.Text = "结算种类：";
            // 
            // ef_sg_sign
            // 
            this.ef_sg_sign.EFEname = null;
            this.ef_sg_sign.EFLeaveExpression = ".*";
            this.ef_sg_sign.EFLen = 32767;
            this.ef_sg_sign.Location = new System.Drawing.Point(584, 176);
            this.ef_sg_sign.Name = "ef_sg_sign";
            this.ef_sg_sign.Size = new System.Drawing.Size(104, 21);
            this.ef_sg_sign.TabIndex = 109;
            this.ef_sg_sign.Text = "";
            // 
            // efLabel34
            // 
            this.efLabel34.BackColor = System.Drawing.Color.Transparent;
            this.efLabel34.Location = new System.Drawing.Point(544, 184);
            this.efLabel34.Name = "efLabel34";
            this.efLabel34.TabIndex = 108;
            this.efLabel34.Text = "牌号：";
            // 
            // ef_spec
            // 
            this.ef_spec.EFEname = null;
            this.ef_spec.EFLeaveExpression = ".*";
            this.ef_spec.EFLen = 32767;
            this.ef_spec.Location = new System.Drawing.Point(360, 176);
            this.ef_spec.Name = "ef_spec";
            this.ef_spec.Size = new System.Drawing.Size(128, 21);
            this.ef_spec.TabIndex = 107;
            this.ef_spec.Text = "";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(320, 184);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.TabIndex = 106;
            this.efLabel2.Text = "规格：";
            // 
            // ef_tax_rate
            // 
            this.ef_tax_rate.EFCname = "";
            this.ef_tax_rate.EFDropDown = false;
            this.ef_tax_rate.Items.AddRange(new object[] {
            "6",
            "10",
            "13",
            "17"});
            this.ef_tax_rate.Location = new System.Drawing.Point(360, 304);
            this.ef_tax_rate.Name = "ef_tax_rate";
            this.ef_tax_rate.Size = new System.Drawing.Size(104, 20);
            this.ef_tax_rate.TabIndex = 105;
            this.ef_tax_rate.TextChanged += new System.EventHandler(this.ef_tax_rate_TextChanged);
            // 
            // ef_settle_method
            // 
            this.ef_settle_method.EFCname = "";
            this.ef_settle_method.EFDropDown = true;
            this.ef_settle_method.Location = new System.Drawing.Point(360, 128);
            this.ef_settle_method.Name = "ef_settle_method";
            this.ef_settle_method.Size = new System.Drawing.Size(48, 20);
            this.ef_settle_method.TabIndex = 104;
            this.ef_settle_method.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_method_EFDropDownEvent);
            // 
            // ef_settle_method_name
            // 
            this.ef_settle_method_name.EFEname = null;
            this.ef_settle_method_name.EFLeaveExpression = ".*";
            this.ef_settle_method_name.EFLen = 32767;
            this.ef_settle_method_name.Location = new System.Drawing.Point(408, 128);
            this.ef_settle_method_name.Name = "ef_settle_method_name";
            this.ef_settle_method_name.ReadOnly = true;
            this.ef_settle_method_name.Size = new System.Drawing.Size(88, 21);
            this.ef_settle_method_name.TabIndex = 103;
            this.ef_settle_method_name.Text = "";
            // 
            // efLabel42
            // 
            this.efLabel42.BackColor = System.Drawing.Color.Transparent;
            this.efLabel42.Location = new System.Drawing.Point(296, 136);
            this.efLabel42.Name = "efLabel42";
            this.efLabel42.TabIndex = 102;
            this.efLabel42.Text = "结算方式：";
            // 
            // ef_receive_usage_detl_code
            // 
            this.ef_receive_usage_detl_code.EFEname = null;
            this.ef_receive_usage_detl_code.EFLeaveExpression = ".*";
            this.ef_receive_usage_detl_code.EFLen = 32767;
            this.ef_receive_usage_detl_code.Location = new System.Drawing.Point(360, 216);
            this.ef_receive_usage_detl_code.Name = "ef_receive_usage_detl_code";
            this.ef_receive_usage_detl_code.ReadOnly = true;
            this.ef_receive_usage_detl_code.Size = new System.Drawing.Size(32, 21);
            this.ef_receive_usage_detl_code.TabIndex = 101;
            this.ef_receive_usage_detl_code.Text = "";
            // 
            // ef_receive_usage_detl_desc
            // 
            this.ef_receive_usage_detl_desc.EFEname = null;
            this.ef_receive_usage_detl_desc.EFLeaveExpression = ".*";
            this.ef_receive_usage_detl_desc.EFLen = 32767;
            this.ef_receive_usage_detl_desc.Location = new System.Drawing.Point(392, 216);
            this.ef_receive_usage_detl_desc.Name = "ef_receive_usage_detl_desc";
            this.ef_receive_usage_detl_desc.ReadOnly = true;
            this.ef_receive_usage_detl_desc.Size = new System.Drawing.Size(96, 21);
            this.ef_receive_usage_detl_desc.TabIndex = 100;
            this.ef_receive_usage_detl_desc.Text = "";
            // 
            // efLabel39
            // 
            this.efLabel39.BackColor = System.Drawing.Color.Transparent;
            this.efLabel39.Location = new System.Drawing.Point(272, 224);
            this.efLabel39.Name = "efLabel39";
            this.efLabel39.TabIndex = 99;
            this.efLabel39.Text = "收款用途细类：";
            // 
            // ef_wt_unit
            // 
            this.ef_wt_unit.EFCname = "";
            this.ef_wt_unit.EFDropDown = true;
            this.ef_wt_unit.Location = new System.Drawing.Point(360, 264);
            this.ef_wt_unit.Name = "ef_wt_unit";
            this.ef_wt_unit.Size = new System.Drawing.Size(104, 20);
            this.ef_wt_unit.TabIndex = 89;
            this.ef_wt_unit.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_wt_unit_EFDropDownEvent);
            // 
            // efLabel22
            // 
            this.efLabel22.BackColor = System.Drawing.Color.Transparent;
            this.efLabel22.Location = new System.Drawing.Point(296, 272);
            this.efLabel22.Name = "efLabel22";
            this.efLabel22.TabIndex = 87;
            this.efLabel22.Text = "计量单位：";
            // 
            // ef_remark
            // 
            this.ef_remark.EFEname = null;
            this.ef_remark.EFLeaveExpression = ".*";
            this.ef_remark.EFLen = 32767;
            this.ef_remark.Location = new System.Drawing.Point(112, 408);
            this.ef_remark.Name = "ef_remark";
            this.ef_remark.Size = new System.Drawing.Size(780, 21);
            this.ef_remark.TabIndex = 86;
            this.ef_remark.Text = "";
            // 
            // efLabel12
            // 
            this.efLabel12.BackColor = System.Drawing.Color.Transparent;
            this.efLabel12.Location = new System.Drawing.Point(72, 408);
            this.efLabel12.Name = "efLabel12";
            this.efLabel12.TabIndex = 85;
            this.efLabel12.Text = "备注：";
            // 
            // ef_product_code
            // 
            this.ef_product_code.EFCname = "";
            this.ef_product_code.EFDropDown = true;
            this.ef_product_code.Location = new System.Drawing.Point(584, 264);
            this.ef_product_code.Name = "ef_product_code";
            this.ef_product_code.Size = new System.Drawing.Size(128, 20);
            this.ef_product_code.TabIndex = 84;
            this.ef_product_code.Visible = false;
            this.ef_product_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_product_code_EFDropDownEvent);
            // 
            // efLabel32
            // 
            this.efLabel32.BackColor = System.Drawing.Color.Transparent;
            this.efLabel32.Location = new System.Drawing.Point(512, 272);
            this.efLabel32.Name = "efLabel32";
            this.efLabel32.Size = new System.Drawing.Size(80, 23);
            this.efLabel32.TabIndex = 83;
            this.efLabel32.Text = "产副品代码：";
            this.efLabel32.Visible = false;
            // 
            // ef_order_no
            // 
            this.ef_order_no.EFCname = "";
            this.ef_order_no.EFDropDown = true;
            this.ef_order_no.Location = new System.Drawing.Point(112, 216);
            this.ef_order_no.Name = "ef_order_no";
            this.ef_order_no.Size = new System.Drawing.Size(153, 20);
            this.ef_order_no.TabIndex = 81;
            this.ef_order_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_order_no_EFDropDownEvent);
            // 
            // efLabel31
            // 
            this.efLabel31.BackColor = System.Drawing.Color.Transparent;
            this.efLabel31.Location = new System.Drawing.Point(64, 224);
            this.efLabel31.Name = "efLabel31";
            this.efLabel31.Size = new System.Drawing.Size(80, 16);
            this.efLabel31.TabIndex = 80;
            this.efLabel31.Text = "合同号：";
            // 
            // ef_account_title_cname_dr
            // 
            this.ef_account_title_cname_dr.EFEname = null;
            this.ef_account_title_cname_dr.EFLeaveExpression = ".*";
            this.ef_account_title_cname_dr.EFLen = 32767;
            this.ef_account_title_cname_dr.Location = new System.Drawing.Point(232, 376);
            this.ef_account_title_cname_dr.Name = "ef_account_title_cname_dr";
            this.ef_account_title_cname_dr.ReadOnly = true;
            this.ef_account_title_cname_dr.Size = new System.Drawing.Size(496, 21);
            this.ef_account_title_cname_dr.TabIndex = 79;
            this.ef_account_title_cname_dr.Text = "";
            // 
            // ef_account_title_code_dr
            // 
            this.ef_account_title_code_dr.EFEname = null;
            this.ef_account_title_code_dr.EFLeaveExpression = ".*";
            this.ef_account_title_code_dr.EFLen = 32767;
            this.ef_account_title_code_dr.Location = new System.Drawing.Point(112, 376);
            this.ef_account_title_code_dr.Name = "ef_account_title_code_dr";
            this.ef_account_title_code_dr.ReadOnly = true;
            this.ef_account_title_code_dr.Size = new System.Drawing.Size(117, 21);
            this.ef_account_title_code_dr.TabIndex = 78;
            this.ef_account_title_code_dr.Text = "";
            // 
            // efLabel16
            // 
            this.efLabel16.BackColor = System.Drawing.Color.Transparent;
            this.efLabel16.ForeColor = System.Drawing.Color.Black;
            this.efLabel16.Location = new System.Drawing.Point(0, 376);
            this.efLabel16.Name = "efLabel16";
            this.efLabel16.Size = new System.Drawing.Size(120, 24);
            this.efLabel16.TabIndex = 77;
            this.efLabel16.Text = "借方会计科目代码：";
            this.efLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ef_prod_code
            // 
            this.ef_prod_code.EFCname = "";
            this.ef_prod_code.EFDropDown = true;
            this.ef_prod_code.Enabled = false;
            this.ef_prod_code.Location = new System.Drawing.Point(112, 176);
            this.ef_prod_code.Name = "ef_prod_code";
            this.ef_prod_code.Size = new System.Drawing.Size(40, 20);
            this.ef_prod_code.TabIndex = 68;
            this.ef_prod_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_prod_code_EFDropDownEvent);
            // 
            // ef_prod_cname
            // 
            this.ef_prod_cname.EFEname = null;
            this.ef_prod_cname.EFLeaveExpression = ".*";
            this.ef_prod_cname.EFLen = 32767;
            this.ef_prod_cname.Location = new System.Drawing.Point(152, 176);
            this.ef_prod_cname.Name = "ef_prod_cname";
            this.ef_prod_cname.ReadOnly = true;
            this.ef_prod_cname.Size = new System.Drawing.Size(112, 21);
            this.ef_prod_cname.TabIndex = 69;
            this.ef_prod_cname.Text = "";
            // 
            // efLabelText1
            // 
            this.efLabelText1.BackColor = System.Drawing.Color.Transparent;
            this.efLabelText1.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLabelText1.Enabled = false;
            this.efLabelText1.EFCname = "品名： ";
            this.efLabelText1.EFEname = null;
            this.efLabelText1.EFEnterText = "";
            this.efLabelText1.EFLeaveExpression = ".*";
            this.efLabelText1.EFLen = 32767;
            this.efLabelText1.EFType = EF.ValueType.StringV;
            this.efLabelText1.EFUpperCase = false;
            this.efLabelText1.ForeColor = System.Drawing.Color.Black;
            this.efLabelText1.Location = new System.Drawing.Point(72, 176);
            this.efLabelText1.Name = "efLabelText1";
            this.efLabelText1.Size = new System.Drawing.Size(32, 21);
            this.efLabelText1.TabIndex = 67;
            // 
            // ef_prod_class_code
            // 
            this.ef_prod_class_code.EFEname = null;
            this.ef_prod_class_code.EFLeaveExpression = ".*";
            this.ef_prod_class_code.EFLen = 32767;
            this.ef_prod_class_code.Location = new System.Drawing.Point(584, 216);
            this.ef_prod_class_code.Name = "ef_prod_class_code";
            this.ef_prod_class_code.ReadOnly = true;
            this.ef_prod_class_code.Size = new System.Drawing.Size(24, 21);
            this.ef_prod_class_code.TabIndex = 65;
            this.ef_prod_class_code.Text = "";
            this.ef_prod_class_code.Visible = false;
            // 
            // ef_receive_usage_code
            // 
            this.ef_receive_usage_code.EFCname = "";
            this.ef_receive_usage_code.EFDropDown = true;
            this.ef_receive_usage_code.Location = new System.Drawing.Point(112, 128);
            this.ef_receive_usage_code.Name = "ef_receive_usage_code";
            this.ef_receive_usage_code.Size = new System.Drawing.Size(48, 20);
            this.ef_receive_usage_code.TabIndex = 61;
            this.ef_receive_usage_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_receive_usage_code_EFDropDownEvent);
            // 
            // ef_receive_usage_desc
            // 
            this.ef_receive_usage_desc.EFEname = null;
            this.ef_receive_usage_desc.EFLeaveExpression = ".*";
            this.ef_receive_usage_desc.EFLen = 32767;
            this.ef_receive_usage_desc.Location = new System.Drawing.Point(160, 128);
            this.ef_receive_usage_desc.Name = "ef_receive_usage_desc";
            this.ef_receive_usage_desc.ReadOnly = true;
            this.ef_receive_usage_desc.Size = new System.Drawing.Size(128, 21);
            this.ef_receive_usage_desc.TabIndex = 60;
            this.ef_receive_usage_desc.Text = "";
            // 
            // efLabel20
            // 
            this.efLabel20.BackColor = System.Drawing.Color.Transparent;
            this.efLabel20.Location = new System.Drawing.Point(48, 136);
            this.efLabel20.Name = "efLabel20";
            this.efLabel20.TabIndex = 59;
            this.efLabel20.Text = "收款用途：";
            // 
            // ef_settle_user_code
            // 
            this.ef_settle_user_code.EFCname = "";
            this.ef_settle_user_code.EFDropDown = true;
            this.ef_settle_user_code.Location = new System.Drawing.Point(112, 88);
            this.ef_settle_user_code.Name = "ef_settle_user_code";
            this.ef_settle_user_code.Size = new System.Drawing.Size(96, 20);
            this.ef_settle_user_code.TabIndex = 56;
            this.ef_settle_user_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_EFDropDownEvent);
            // 
            // ef_hoist_expense
            // 
            this.ef_hoist_expense.EFEname = null;
            this.ef_hoist_expense.EFLeaveExpression = ".*";
            this.ef_hoist_expense.EFLen = 32767;
            this.ef_hoist_expense.Location = new System.Drawing.Point(584, 304);
            this.ef_hoist_expense.Name = "ef_hoist_expense";
            this.ef_hoist_expense.Size = new System.Drawing.Size(128, 21);
            this.ef_hoist_expense.TabIndex = 52;
            this.ef_hoist_expense.Tag = "1";
            this.ef_hoist_expense.Text = "";
            this.ef_hoist_expense.TextChanged += new System.EventHandler(this.ef_hoist_expense_TextChanged);
            // 
            // efLabel18
            // 
            this.efLabel18.BackColor = System.Drawing.Color.Transparent;
            this.efLabel18.Location = new System.Drawing.Point(512, 312);
            this.efLabel18.Name = "efLabel18";
            this.efLabel18.Size = new System.Drawing.Size(80, 16);
            this.efLabel18.TabIndex = 51;
            this.efLabel18.Text = "吊装费金额：";
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efLabel8.ForeColor = System.Drawing.Color.Black;
            this.efLabel8.Location = new System.Drawing.Point(464, 296);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.Size = new System.Drawing.Size(8, 40);
            this.efLabel8.TabIndex = 49;
            this.efLabel8.Text = "%";
            this.efLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ef_settle_total_amt
            // 
            this.ef_settle_total_amt.EFEname = null;
            this.ef_settle_total_amt.EFLeaveExpression = ".*";
            this.ef_settle_total_amt.EFLen = 32767;
            this.ef_settle_total_amt.Location = new System.Drawing.Point(584, 344);
            this.ef_settle_total_amt.Name = "ef_settle_total_amt";
            this.ef_settle_total_amt.ReadOnly = true;
            this.ef_settle_total_amt.Size = new System.Drawing.Size(128, 21);
            this.ef_settle_total_amt.TabIndex = 25;
            this.ef_settle_total_amt.Tag = "1";
            this.ef_settle_total_amt.Text = "";
            // 
            // ef_settle_tax_amt
            // 
            this.ef_settle_tax_amt.EFEname = null;
            this.ef_settle_tax_amt.EFLeaveExpression = ".*";
            this.ef_settle_tax_amt.EFLen = 32767;
            this.ef_settle_tax_amt.Location = new System.Drawing.Point(360, 344);
            this.ef_settle_tax_amt.Name = "ef_settle_tax_amt";
            this.ef_settle_tax_amt.ReadOnly = true;
            this.ef_settle_tax_amt.Size = new System.Drawing.Size(144, 21);
            this.ef_settle_tax_amt.TabIndex = 24;
            this.ef_settle_tax_amt.Tag = "1";
            this.ef_settle_tax_amt.Text = "";
            // 
            // ef_prod_class_desc
            // 
            this.ef_prod_class_desc.EFEname = null;
            this.ef_prod_class_desc.EFLeaveExpression = ".*";
            this.ef_prod_class_desc.EFLen = 32767;
            this.ef_prod_class_desc.Location = new System.Drawing.Point(608, 216);
            this.ef_prod_class_desc.Name = "ef_prod_class_desc";
            this.ef_prod_class_desc.ReadOnly = true;
            this.ef_prod_class_desc.Size = new System.Drawing.Size(80, 21);
            this.ef_prod_class_desc.TabIndex = 23;
            this.ef_prod_class_desc.Text = "";
            this.ef_prod_class_desc.Visible = false;
            // 
            // ef_settle_amt
            // 
            this.ef_settle_amt.EFEname = null;
            this.ef_settle_amt.EFLeaveExpression = ".*";
            this.ef_settle_amt.EFLen = 32767;
            this.ef_settle_amt.Location = new System.Drawing.Point(112, 344);
            this.ef_settle_amt.Name = "ef_settle_amt";
            this.ef_settle_amt.ReadOnly = true;
            this.ef_settle_amt.Size = new System.Drawing.Size(152, 21);
            this.ef_settle_amt.TabIndex = 19;
            this.ef_settle_amt.Tag = "1";
            this.ef_settle_amt.Text = "";
            // 
            // ef_settle_wt
            // 
            this.ef_settle_wt.EFEname = null;
            this.ef_settle_wt.EFLeaveExpression = ".*";
            this.ef_settle_wt.EFLen = 32767;
            this.ef_settle_wt.Location = new System.Drawing.Point(112, 264);
            this.ef_settle_wt.Name = "ef_settle_wt";
            this.ef_settle_wt.Size = new System.Drawing.Size(152, 21);
            this.ef_settle_wt.TabIndex = 18;
            this.ef_settle_wt.Tag = "1";
            this.ef_settle_wt.Text = "";
            this.ef_settle_wt.TextChanged += new System.EventHandler(this.ef_settle_wt_TextChanged);
            // 
            // ef_sale_price
            // 
            this.ef_sale_price.EFEname = null;
            this.ef_sale_price.EFLeaveExpression = ".*";
            this.ef_sale_price.EFLen = 32767;
            this.ef_sale_price.Location = new System.Drawing.Point(112, 304);
            this.ef_sale_price.Name = "ef_sale_price";
            this.ef_sale_price.Size = new System.Drawing.Size(152, 21);
            this.ef_sale_price.TabIndex = 17;
            this.ef_sale_price.Tag = "1";
            this.ef_sale_price.Text = "";
            this.ef_sale_price.TextChanged += new System.EventHandler(this.ef_sale_price_TextChanged);
            // 
            // ef_settle_user_cname
            // 
            this.ef_settle_user_cname.EFEname = null;
            this.ef_settle_user_cname.EFLeaveExpression = ".*";
            this.ef_settle_user_cname.EFLen = 32767;
            this.ef_settle_user_cname.Location = new System.Drawing.Point(208, 88);
            this.ef_settle_user_cname.Name = "ef_settle_user_cname";
            this.ef_settle_user_cname.ReadOnly = true;
            this.ef_settle_user_cname.Size = new System.Drawing.Size(312, 21);
            this.ef_settle_user_cname.TabIndex = 16;
            this.ef_settle_user_cname.Text = "";
            // 
            // efLabel15
            // 
            this.efLabel15.BackColor = System.Drawing.Color.Transparent;
            this.efLabel15.Location = new System.Drawing.Point(320, 312);
            this.efLabel15.Name = "efLabel15";
            this.efLabel15.TabIndex = 12;
            this.efLabel15.Text = "税率：";
            // 
            // efLabel14
            // 
            this.efLabel14.BackColor = System.Drawing.Color.Transparent;
            this.efLabel14.Location = new System.Drawing.Point(512, 352);
            this.efLabel14.Name = "efLabel14";
            this.efLabel14.TabIndex = 11;
            this.efLabel14.Text = "结齐总金额：";
            // 
            // efLabel13
            // 
            this.efLabel13.BackColor = System.Drawing.Color.Transparent;
            this.efLabel13.Location = new System.Drawing.Point(296, 352);
            this.efLabel13.Name = "efLabel13";
            this.efLabel13.TabIndex = 10;
            this.efLabel13.Text = "结齐税额：";
            // 
            // efLabel10
            // 
            this.efLabel10.BackColor = System.Drawing.Color.Transparent;
            this.efLabel10.Location = new System.Drawing.Point(520, 224);
            this.efLabel10.Name = "efLabel10";
            this.efLabel10.TabIndex = 7;
            this.efLabel10.Text = "产品大类：";
            this.efLabel10.Visible = false;
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(48, 312);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.TabIndex = 4;
            this.efLabel7.Text = "销售单价：";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(72, 272);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.TabIndex = 3;
            this.efLabel6.Text = "数量：";
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(48, 96);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.TabIndex = 2;
            this.efLabel5.Text = "结算用户：";
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(48, 352);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.TabIndex = 1;
            this.efLabel4.Text = "结齐金额：";
            // 
            // ef_account_group_cname_abbr
            // 
            this.ef_account_group_cname_abbr.EFEname = null;
            this.ef_account_group_cname_abbr.EFLeaveExpression = ".*";
            this.ef_account_group_cname_abbr.EFLen = 32767;
            this.ef_account_group_cname_abbr.Location = new System.Drawing.Point(800, 56);
            this.ef_account_group_cname_abbr.Name = "ef_account_group_cname_abbr";
            this.ef_account_group_cname_abbr.ReadOnly = true;
            this.ef_account_group_cname_abbr.Size = new System.Drawing.Size(160, 21);
            this.ef_account_group_cname_abbr.TabIndex = 98;
            this.ef_account_group_cname_abbr.Text = "";
            // 
            // ef_account_group
            // 
            this.ef_account_group.EFCname = "";
            this.ef_account_group.EFDropDown = true;
            this.ef_account_group.Location = new System.Drawing.Point(704, 56);
            this.ef_account_group.Name = "ef_account_group";
            this.ef_account_group.Size = new System.Drawing.Size(96, 20);
            this.ef_account_group.TabIndex = 97;
            this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
            // 
            // efLabel38
            // 
            this.efLabel38.BackColor = System.Drawing.Color.Transparent;
            this.efLabel38.Location = new System.Drawing.Point(640, 64);
            this.efLabel38.Name = "efLabel38";
            this.efLabel38.Size = new System.Drawing.Size(72, 23);
            this.efLabel38.TabIndex = 96;
            this.efLabel38.Text = "主办单位：";
            // 
            // ef_company_cname
            // 
            this.ef_company_cname.EFEname = null;
            this.ef_company_cname.EFLeaveExpression = ".*";
            this.ef_company_cname.EFLen = 32767;
            this.ef_company_cname.Location = new System.Drawing.Point(800, 80);
            this.ef_company_cname.Name = "ef_company_cname";
            this.ef_company_cname.ReadOnly = true;
            this.ef_company_cname.Size = new System.Drawing.Size(160, 21);
            this.ef_company_cname.TabIndex = 95;
            this.ef_company_cname.Text = "";
            // 
            // ef_company_code
            // 
            this.ef_company_code.EFCname = "";
            this.ef_company_code.EFDropDown = true;
            this.ef_company_code.Location = new System.Drawing.Point(704, 80);
            this.ef_company_code.Name = "ef_company_code";
            this.ef_company_code.Size = new System.Drawing.Size(96, 20);
            this.ef_company_code.TabIndex = 94;
            this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
            // 
            // efLabel37
            // 
            this.efLabel37.BackColor = System.Drawing.Color.Transparent;
            this.efLabel37.Location = new System.Drawing.Point(632, 88);
            this.efLabel37.Name = "efLabel37";
            this.efLabel37.Size = new System.Drawing.Size(88, 23);
            this.efLabel37.TabIndex = 93;
            this.efLabel37.Text = "可操作帐套：";
            // 
            // ef_group_cname
            // 
            this.ef_group_cname.EFEname = null;
            this.ef_group_cname.EFLeaveExpression = ".*";
            this.ef_group_cname.EFLen = 32767;
            this.ef_group_cname.Location = new System.Drawing.Point(800, 32);
            this.ef_group_cname.Name = "ef_group_cname";
            this.ef_group_cname.ReadOnly = true;
            this.ef_group_cname.Size = new System.Drawing.Size(160, 21);
            this.ef_group_cname.TabIndex = 92;
            this.ef_group_cname.Text = "";
            // 
            // ef_group_code
            // 
            this.ef_group_code.EFCname = "";
            this.ef_group_code.EFDropDown = true;
            this.ef_group_code.Location = new System.Drawing.Point(704, 32);
            this.ef_group_code.Name = "ef_group_code";
            this.ef_group_code.Size = new System.Drawing.Size(96, 20);
            this.ef_group_code.TabIndex = 91;
            this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
            // 
            // efLabel36
            // 
            this.efLabel36.BackColor = System.Drawing.Color.Transparent;
            this.efLabel36.Location = new System.Drawing.Point(640, 40);
            this.efLabel36.Name = "efLabel36";
            this.efLabel36.Size = new System.Drawing.Size(72, 23);
            this.efLabel36.TabIndex = 90;
            this.efLabel36.Text = "组织机构：";
            // 
            // ef_prod_cname_1
            // 
            this.ef_prod_cname_1.EFEname = null;
            this.ef_prod_cname_1.EFLeaveExpression = ".*";
            this.ef_prod_cname_1.EFLen = 32767;
            this.ef_prod_cname_1.Location = new System.Drawing.Point(624, 306);
            this.ef_prod_cname_1.Name = "ef_prod_cname_1";
            this.ef_prod_cname_1.ReadOnly = true;
            this.ef_prod_cname_1.Size = new System.Drawing.Size(114, 21);
            this.ef_prod_cname_1.TabIndex = 64;
            this.ef_prod_cname_1.Text = "";
            this.ef_prod_cname_1.Visible = false;
            // 
            // ef_prod_code_1
            // 
            this.ef_prod_code_1.EFCname = "";
            this.ef_prod_code_1.EFDropDown = true;
            this.ef_prod_code_1.Enabled = false;
            this.ef_prod_code_1.Location = new System.Drawing.Point(585, 306);
            this.ef_prod_code_1.Name = "ef_prod_code_1";
            this.ef_prod_code_1.Size = new System.Drawing.Size(40, 20);
            this.ef_prod_code_1.TabIndex = 63;
            this.ef_prod_code_1.Visible = false;
            // 
            // lt_prod_cname
            // 
            this.lt_prod_cname.BackColor = System.Drawing.Color.Transparent;
            this.lt_prod_cname.EFArrange = EF.ArrangeMode.Horizontal;
            this.lt_prod_cname.Enabled = false;
            this.lt_prod_cname.EFCname = "品名： ";
            this.lt_prod_cname.EFEname = null;
            this.lt_prod_cname.EFEnterText = "";
            this.lt_prod_cname.EFLeaveExpression = ".*";
            this.lt_prod_cname.EFLen = 32767;
            this.lt_prod_cname.EFType = EF.ValueType.StringV;
            this.lt_prod_cname.EFUpperCase = false;
            this.lt_prod_cname.ForeColor = System.Drawing.Color.Black;
            this.lt_prod_cname.Location = new System.Drawing.Point(546, 309);
            this.lt_prod_cname.Name = "lt_prod_cname";
            this.lt_prod_cname.Size = new System.Drawing.Size(32, 21);
            this.lt_prod_cname.TabIndex = 62;
            this.lt_prod_cname.Visible = false;
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.efLabelText2);
            this.efGroupBox3.Controls.Add(this.ef_receipt_code);
            this.efGroupBox3.Controls.Add(this.ef_settle_user_code_2);
            this.efGroupBox3.Controls.Add(this.ef_settle_user_cname_2);
            this.efGroupBox3.Controls.Add(this.efCheckBox1);
            this.efGroupBox3.Controls.Add(this.ef_settle_method_1);
            this.efGroupBox3.Controls.Add(this.ef_settle_method_name_1);
            this.efGroupBox3.Controls.Add(this.efLabel43);
            this.efGroupBox3.Controls.Add(this.ef_prod_class_code_1);
            this.efGroupBox3.Controls.Add(this.ef_wt_unit_1);
            this.efGroupBox3.Controls.Add(this.efLabel33);
            this.efGroupBox3.Controls.Add(this.ef_tax_rate_1);
            this.efGroupBox3.Controls.Add(this.efLabel17);
            this.efGroupBox3.Controls.Add(this.ef_settle_total_amt_1);
            this.efGroupBox3.Controls.Add(this.ef_settle_tax_amt_1);
            this.efGroupBox3.Controls.Add(this.ef_settle_amt_1);
            this.efGroupBox3.Controls.Add(this.ef_settle_wt_1);
            this.efGroupBox3.Controls.Add(this.ef_sale_price_1);
            this.efGroupBox3.Controls.Add(this.efLabel25);
            this.efGroupBox3.Controls.Add(this.efLabel26);
            this.efGroupBox3.Controls.Add(this.efLabel27);
            this.efGroupBox3.Controls.Add(this.efLabel28);
            this.efGroupBox3.Controls.Add(this.efLabel29);
            this.efGroupBox3.Controls.Add(this.efLabel30);
            this.efGroupBox3.Controls.Add(this.ef_settle_user_code_1);
            this.efGroupBox3.Controls.Add(this.ef_settle_user_cname_1);
            this.efGroupBox3.Controls.Add(this.efLabel11);
            this.efGroupBox3.Controls.Add(this.ef_rebate_reason_desc);
            this.efGroupBox3.Controls.Add(this.ef_product_code_1);
            this.efGroupBox3.Controls.Add(this.ef_rebate_kind);
            this.efGroupBox3.Controls.Add(this.efLabel9);
            this.efGroupBox3.Controls.Add(this.ef_account_title_cname_dr_1);
            this.efGroupBox3.Controls.Add(this.ef_account_title_code_dr_1);
            this.efGroupBox3.Controls.Add(this.efLabel21);
            this.efGroupBox3.Controls.Add(this.efLabel19);
            this.efGroupBox3.Controls.Add(this.ef_prod_class_desc_1);
            this.efGroupBox3.Controls.Add(this.efLabel23);
            this.efGroupBox3.Controls.Add(this.ef_order_no_1);
            this.efGroupBox3.Controls.Add(this.efLabel3);
            this.efGroupBox3.Controls.Add(this.ef_prod_code_1);
            this.efGroupBox3.Controls.Add(this.ef_prod_cname_1);
            this.efGroupBox3.Controls.Add(this.lt_prod_cname);
            this.efGroupBox3.Controls.Add(this.efLabel45);
            this.efGroupBox3.Controls.Add(this.efLabel46);
            this.efGroupBox3.DockPadding.Bottom = 2;
            this.efGroupBox3.DockPadding.Left = 2;
            this.efGroupBox3.DockPadding.Right = 2;
            this.efGroupBox3.DockPadding.Top = 22;
            this.efGroupBox3.Location = new System.Drawing.Point(6, 129);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Size = new System.Drawing.Size(966, 441);
            this.efGroupBox3.TabIndex = 8;
            this.efGroupBox3.Text = "价外信息：";
            // 
            // ef_receipt_code
            // 
            this.ef_receipt_code.EFEname = null;
            this.ef_receipt_code.EFLeaveExpression = ".*";
            this.ef_receipt_code.EFLen = 32767;
            this.ef_receipt_code.Location = new System.Drawing.Point(156, 60);
            this.ef_receipt_code.Name = "ef_receipt_code";
            this.ef_receipt_code.ReadOnly = true;
            this.ef_receipt_code.Size = new System.Drawing.Size(156, 21);
            this.ef_receipt_code.TabIndex = 124;
            this.ef_receipt_code.Tag = "";
            this.ef_receipt_code.Text = "";
            // 
            // ef_settle_user_code_2
            // 
            this.ef_settle_user_code_2.EFCname = "";
            this.ef_settle_user_code_2.EFDropDown = true;
            this.ef_settle_user_code_2.Location = new System.Drawing.Point(156, 93);
            this.ef_settle_user_code_2.Name = "ef_settle_user_code_2";
            this.ef_settle_user_code_2.Size = new System.Drawing.Size(96, 20);
            this.ef_settle_user_code_2.TabIndex = 122;
            this.ef_settle_user_code_2.Visible = false;
            this.ef_settle_user_code_2.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_2_EFDropDownEvent);
            // 
            // ef_settle_user_cname_2
            // 
            this.ef_settle_user_cname_2.EFEname = null;
            this.ef_settle_user_cname_2.EFLeaveExpression = ".*";
            this.ef_settle_user_cname_2.EFLen = 32767;
            this.ef_settle_user_cname_2.Location = new System.Drawing.Point(252, 93);
            this.ef_settle_user_cname_2.Name = "ef_settle_user_cname_2";
            this.ef_settle_user_cname_2.ReadOnly = true;
            this.ef_settle_user_cname_2.Size = new System.Drawing.Size(336, 21);
            this.ef_settle_user_cname_2.TabIndex = 121;
            this.ef_settle_user_cname_2.Text = "";
            this.ef_settle_user_cname_2.Visible = false;
            // 
            // efCheckBox1
            // 
            this.efCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.efCheckBox1.Location = new System.Drawing.Point(678, 24);
            this.efCheckBox1.Name = "efCheckBox1";
            this.efCheckBox1.TabIndex = 119;
            this.efCheckBox1.Text = "价外信息转换";
            this.efCheckBox1.Click += new System.EventHandler(this.efCheckBox1_Click);
            // 
            // ef_settle_method_1
            // 
            this.ef_settle_method_1.EFCname = "";
            this.ef_settle_method_1.EFDropDown = true;
            this.ef_settle_method_1.Location = new System.Drawing.Point(156, 126);
            this.ef_settle_method_1.Name = "ef_settle_method_1";
            this.ef_settle_method_1.Size = new System.Drawing.Size(96, 20);
            this.ef_settle_method_1.TabIndex = 118;
            this.ef_settle_method_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_method_1_EFDropDownEvent);
            // 
            // ef_settle_method_name_1
            // 
            this.ef_settle_method_name_1.EFEname = null;
            this.ef_settle_method_name_1.EFLeaveExpression = ".*";
            this.ef_settle_method_name_1.EFLen = 32767;
            this.ef_settle_method_name_1.Location = new System.Drawing.Point(252, 126);
            this.ef_settle_method_name_1.Name = "ef_settle_method_name_1";
            this.ef_settle_method_name_1.ReadOnly = true;
            this.ef_settle_method_name_1.Size = new System.Drawing.Size(336, 21);
            this.ef_settle_method_name_1.TabIndex = 117;
            this.ef_settle_method_name_1.Text = "";
            // 
            // efLabel43
            // 
            this.efLabel43.BackColor = System.Drawing.Color.Transparent;
            this.efLabel43.Location = new System.Drawing.Point(90, 132);
            this.efLabel43.Name = "efLabel43";
            this.efLabel43.TabIndex = 116;
            this.efLabel43.Text = "结算方式：";
            // 
            // ef_prod_class_code_1
            // 
            this.ef_prod_class_code_1.EFCname = "";
            this.ef_prod_class_code_1.EFDropDown = true;
            this.ef_prod_class_code_1.Location = new System.Drawing.Point(156, 234);
            this.ef_prod_class_code_1.Name = "ef_prod_class_code_1";
            this.ef_prod_class_code_1.Size = new System.Drawing.Size(40, 20);
            this.ef_prod_class_code_1.TabIndex = 115;
            this.ef_prod_class_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_prod_class_code_1_EFDropDownEvent);
            // 
            // ef_wt_unit_1
            // 
            this.ef_wt_unit_1.EFCname = "";
            this.ef_wt_unit_1.EFDropDown = true;
            this.ef_wt_unit_1.Location = new System.Drawing.Point(405, 306);
            this.ef_wt_unit_1.Name = "ef_wt_unit_1";
            this.ef_wt_unit_1.Size = new System.Drawing.Size(129, 20);
            this.ef_wt_unit_1.TabIndex = 105;
            this.ef_wt_unit_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_wt_unit_1_EFDropDownEvent);
            // 
            // efLabel33
            // 
            this.efLabel33.BackColor = System.Drawing.Color.Transparent;
            this.efLabel33.Location = new System.Drawing.Point(342, 312);
            this.efLabel33.Name = "efLabel33";
            this.efLabel33.TabIndex = 104;
            this.efLabel33.Text = "计量单位：";
            // 
            // ef_tax_rate_1
            // 
            this.ef_tax_rate_1.EFCname = "";
            this.ef_tax_rate_1.EFDropDown = false;
            this.ef_tax_rate_1.Items.AddRange(new object[] {
            "6",
            "10",
            "13",
            "17"});
            this.ef_tax_rate_1.Location = new System.Drawing.Point(405, 270);
            this.ef_tax_rate_1.Name = "ef_tax_rate_1";
            this.ef_tax_rate_1.Size = new System.Drawing.Size(129, 20);
            this.ef_tax_rate_1.TabIndex = 101;
            this.ef_tax_rate_1.TextChanged += new System.EventHandler(this.ef_tax_rate_1_TextChanged);
            // 
            // efLabel17
            // 
            this.efLabel17.BackColor = System.Drawing.Color.Transparent;
            this.efLabel17.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.efLabel17.ForeColor = System.Drawing.Color.Black;
            this.efLabel17.Location = new System.Drawing.Point(534, 261);
            this.efLabel17.Name = "efLabel17";
            this.efLabel17.Size = new System.Drawing.Size(8, 40);
            this.efLabel17.TabIndex = 98;
            this.efLabel17.Text = "%";
            this.efLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ef_settle_total_amt_1
            // 
            this.ef_settle_total_amt_1.EFEname = null;
            this.ef_settle_total_amt_1.EFLeaveExpression = ".*";
            this.ef_settle_total_amt_1.EFLen = 32767;
            this.ef_settle_total_amt_1.Location = new System.Drawing.Point(612, 345);
            this.ef_settle_total_amt_1.Name = "ef_settle_total_amt_1";
            this.ef_settle_total_amt_1.ReadOnly = true;
            this.ef_settle_total_amt_1.Size = new System.Drawing.Size(126, 21);
            this.ef_settle_total_amt_1.TabIndex = 97;
            this.ef_settle_total_amt_1.Tag = "1";
            this.ef_settle_total_amt_1.Text = "";
            // 
            // ef_settle_tax_amt_1
            // 
            this.ef_settle_tax_amt_1.EFEname = null;
            this.ef_settle_tax_amt_1.EFLeaveExpression = ".*";
            this.ef_settle_tax_amt_1.EFLen = 32767;
            this.ef_settle_tax_amt_1.Location = new System.Drawing.Point(405, 345);
            this.ef_settle_tax_amt_1.Name = "ef_settle_tax_amt_1";
            this.ef_settle_tax_amt_1.ReadOnly = true;
            this.ef_settle_tax_amt_1.Size = new System.Drawing.Size(126, 21);
            this.ef_settle_tax_amt_1.TabIndex = 96;
            this.ef_settle_tax_amt_1.Tag = "1";
            this.ef_settle_tax_amt_1.Text = "";
            // 
            // ef_settle_amt_1
            // 
            this.ef_settle_amt_1.EFEname = null;
            this.ef_settle_amt_1.EFLeaveExpression = ".*";
            this.ef_settle_amt_1.EFLen = 32767;
            this.ef_settle_amt_1.Location = new System.Drawing.Point(156, 345);
            this.ef_settle_amt_1.Name = "ef_settle_amt_1";
            this.ef_settle_amt_1.Size = new System.Drawing.Size(156, 21);
            this.ef_settle_amt_1.TabIndex = 95;
            this.ef_settle_amt_1.Tag = "1";
            this.ef_settle_amt_1.Text = "";
            // 
            // ef_settle_wt_1
            // 
            this.ef_settle_wt_1.EFEname = null;
            this.ef_settle_wt_1.EFLeaveExpression = ".*";
            this.ef_settle_wt_1.EFLen = 32767;
            this.ef_settle_wt_1.Location = new System.Drawing.Point(156, 306);
            this.ef_settle_wt_1.Name = "ef_settle_wt_1";
            this.ef_settle_wt_1.Size = new System.Drawing.Size(156, 21);
            this.ef_settle_wt_1.TabIndex = 94;
            this.ef_settle_wt_1.Tag = "1";
            this.ef_settle_wt_1.Text = "";
            this.ef_settle_wt_1.TextChanged += new System.EventHandler(this.ef_settle_wt_1_TextChanged);
            // 
            // ef_sale_price_1
            // 
            this.ef_sale_price_1.EFEname = null;
            this.ef_sale_price_1.EFLeaveExpression = ".*";
            this.ef_sale_price_1.EFLen = 32767;
            this.ef_sale_price_1.Location = new System.Drawing.Point(156, 267);
            this.ef_sale_price_1.Name = "ef_sale_price_1";
            this.ef_sale_price_1.Size = new System.Drawing.Size(152, 21);
            this.ef_sale_price_1.TabIndex = 93;
            this.ef_sale_price_1.Tag = "1";
            this.ef_sale_price_1.Text = "";
            this.ef_sale_price_1.TextChanged += new System.EventHandler(this.ef_sale_price_1_TextChanged);
            // 
            // efLabel25
            // 
            this.efLabel25.BackColor = System.Drawing.Color.Transparent;
            this.efLabel25.Location = new System.Drawing.Point(366, 276);
            this.efLabel25.Name = "efLabel25";
            this.efLabel25.TabIndex = 92;
            this.efLabel25.Text = "税率：";
            // 
            // efLabel26
            // 
            this.efLabel26.BackColor = System.Drawing.Color.Transparent;
            this.efLabel26.Location = new System.Drawing.Point(540, 351);
            this.efLabel26.Name = "efLabel26";
            this.efLabel26.TabIndex = 91;
            this.efLabel26.Text = "结齐总金额：";
            // 
            // efLabel27
            // 
            this.efLabel27.BackColor = System.Drawing.Color.Transparent;
            this.efLabel27.Location = new System.Drawing.Point(342, 351);
            this.efLabel27.Name = "efLabel27";
            this.efLabel27.TabIndex = 90;
            this.efLabel27.Text = "结齐税额：";
            // 
            // efLabel28
            // 
            this.efLabel28.BackColor = System.Drawing.Color.Transparent;
            this.efLabel28.Location = new System.Drawing.Point(93, 273);
            this.efLabel28.Name = "efLabel28";
            this.efLabel28.TabIndex = 89;
            this.efLabel28.Text = "销售单价：";
            // 
            // efLabel29
            // 
            this.efLabel29.BackColor = System.Drawing.Color.Transparent;
            this.efLabel29.Location = new System.Drawing.Point(117, 315);
            this.efLabel29.Name = "efLabel29";
            this.efLabel29.TabIndex = 88;
            this.efLabel29.Text = "数量：";
            // 
            // efLabel30
            // 
            this.efLabel30.BackColor = System.Drawing.Color.Transparent;
            this.efLabel30.Location = new System.Drawing.Point(93, 354);
            this.efLabel30.Name = "efLabel30";
            this.efLabel30.TabIndex = 87;
            this.efLabel30.Text = "结齐金额：";
            // 
            // ef_settle_user_code_1
            // 
            this.ef_settle_user_code_1.EFCname = "";
            this.ef_settle_user_code_1.EFDropDown = true;
            this.ef_settle_user_code_1.Location = new System.Drawing.Point(156, 159);
            this.ef_settle_user_code_1.Name = "ef_settle_user_code_1";
            this.ef_settle_user_code_1.Size = new System.Drawing.Size(96, 20);
            this.ef_settle_user_code_1.TabIndex = 86;
            this.ef_settle_user_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_1_EFDropDownEvent);
            // 
            // ef_settle_user_cname_1
            // 
            this.ef_settle_user_cname_1.EFEname = null;
            this.ef_settle_user_cname_1.EFLeaveExpression = ".*";
            this.ef_settle_user_cname_1.EFLen = 32767;
            this.ef_settle_user_cname_1.Location = new System.Drawing.Point(252, 159);
            this.ef_settle_user_cname_1.Name = "ef_settle_user_cname_1";
            this.ef_settle_user_cname_1.ReadOnly = true;
            this.ef_settle_user_cname_1.Size = new System.Drawing.Size(336, 21);
            this.ef_settle_user_cname_1.TabIndex = 85;
            this.ef_settle_user_cname_1.Text = "";
            // 
            // efLabel11
            // 
            this.efLabel11.BackColor = System.Drawing.Color.Transparent;
            this.efLabel11.Location = new System.Drawing.Point(90, 165);
            this.efLabel11.Name = "efLabel11";
            this.efLabel11.TabIndex = 84;
            this.efLabel11.Text = "结算用户：";
            // 
            // ef_rebate_reason_desc
            // 
            this.ef_rebate_reason_desc.EFEname = null;
            this.ef_rebate_reason_desc.EFLeaveExpression = ".*";
            this.ef_rebate_reason_desc.EFLen = 32767;
            this.ef_rebate_reason_desc.Location = new System.Drawing.Point(471, 198);
            this.ef_rebate_reason_desc.Name = "ef_rebate_reason_desc";
            this.ef_rebate_reason_desc.ReadOnly = true;
            this.ef_rebate_reason_desc.Size = new System.Drawing.Size(117, 21);
            this.ef_rebate_reason_desc.TabIndex = 83;
            this.ef_rebate_reason_desc.Text = "";
            // 
            // ef_product_code_1
            // 
            this.ef_product_code_1.EFCname = "";
            this.ef_product_code_1.EFDropDown = true;
            this.ef_product_code_1.Location = new System.Drawing.Point(405, 237);
            this.ef_product_code_1.Name = "ef_product_code_1";
            this.ef_product_code_1.Size = new System.Drawing.Size(129, 20);
            this.ef_product_code_1.TabIndex = 82;
            this.ef_product_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_product_code_1_EFDropDownEvent);
            // 
            // ef_rebate_kind
            // 
            this.ef_rebate_kind.EFCname = "";
            this.ef_rebate_kind.EFDropDown = true;
            this.ef_rebate_kind.Location = new System.Drawing.Point(405, 198);
            this.ef_rebate_kind.Name = "ef_rebate_kind";
            this.ef_rebate_kind.Size = new System.Drawing.Size(66, 20);
            this.ef_rebate_kind.TabIndex = 80;
            this.ef_rebate_kind.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_rebate_kind_EFDropDownEvent);
            // 
            // efLabel9
            // 
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(318, 204);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(123, 23);
            this.efLabel9.TabIndex = 79;
            this.efLabel9.Text = "价外信息类型：";
            // 
            // ef_account_title_cname_dr_1
            // 
            this.ef_account_title_cname_dr_1.EFEname = null;
            this.ef_account_title_cname_dr_1.EFLeaveExpression = ".*";
            this.ef_account_title_cname_dr_1.EFLen = 32767;
            this.ef_account_title_cname_dr_1.Location = new System.Drawing.Point(273, 384);
            this.ef_account_title_cname_dr_1.Name = "ef_account_title_cname_dr_1";
            this.ef_account_title_cname_dr_1.ReadOnly = true;
            this.ef_account_title_cname_dr_1.Size = new System.Drawing.Size(465, 21);
            this.ef_account_title_cname_dr_1.TabIndex = 76;
            this.ef_account_title_cname_dr_1.Text = "";
            // 
            // ef_account_title_code_dr_1
            // 
            this.ef_account_title_code_dr_1.EFEname = null;
            this.ef_account_title_code_dr_1.EFLeaveExpression = ".*";
            this.ef_account_title_code_dr_1.EFLen = 32767;
            this.ef_account_title_code_dr_1.Location = new System.Drawing.Point(156, 384);
            this.ef_account_title_code_dr_1.Name = "ef_account_title_code_dr_1";
            this.ef_account_title_code_dr_1.ReadOnly = true;
            this.ef_account_title_code_dr_1.Size = new System.Drawing.Size(117, 21);
            this.ef_account_title_code_dr_1.TabIndex = 75;
            this.ef_account_title_code_dr_1.Text = "";
            // 
            // efLabel21
            // 
            this.efLabel21.BackColor = System.Drawing.Color.Transparent;
            this.efLabel21.ForeColor = System.Drawing.Color.Black;
            this.efLabel21.Location = new System.Drawing.Point(39, 384);
            this.efLabel21.Name = "efLabel21";
            this.efLabel21.Size = new System.Drawing.Size(120, 27);
            this.efLabel21.TabIndex = 74;
            this.efLabel21.Text = "借方会计科目代码：";
            this.efLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // efLabel19
            // 
            this.efLabel19.BackColor = System.Drawing.Color.Transparent;
            this.efLabel19.Location = new System.Drawing.Point(330, 243);
            this.efLabel19.Name = "efLabel19";
            this.efLabel19.Size = new System.Drawing.Size(88, 23);
            this.efLabel19.TabIndex = 66;
            this.efLabel19.Text = "产副品代码：";
            // 
            // ef_prod_class_desc_1
            // 
            this.ef_prod_class_desc_1.EFEname = null;
            this.ef_prod_class_desc_1.EFLeaveExpression = ".*";
            this.ef_prod_class_desc_1.EFLen = 32767;
            this.ef_prod_class_desc_1.Location = new System.Drawing.Point(198, 234);
            this.ef_prod_class_desc_1.Name = "ef_prod_class_desc_1";
            this.ef_prod_class_desc_1.ReadOnly = true;
            this.ef_prod_class_desc_1.Size = new System.Drawing.Size(111, 21);
            this.ef_prod_class_desc_1.TabIndex = 60;
            this.ef_prod_class_desc_1.Text = "";
            // 
            // efLabel23
            // 
            this.efLabel23.BackColor = System.Drawing.Color.Transparent;
            this.efLabel23.Location = new System.Drawing.Point(93, 240);
            this.efLabel23.Name = "efLabel23";
            this.efLabel23.TabIndex = 59;
            this.efLabel23.Text = "产品大类：";
            // 
            // ef_order_no_1
            // 
            this.ef_order_no_1.EFCname = "";
            this.ef_order_no_1.EFDropDown = true;
            this.ef_order_no_1.Location = new System.Drawing.Point(156, 198);
            this.ef_order_no_1.Name = "ef_order_no_1";
            this.ef_order_no_1.Size = new System.Drawing.Size(153, 20);
            this.ef_order_no_1.TabIndex = 56;
            this.ef_order_no_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_order_no_1_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(105, 207);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.TabIndex = 55;
            this.efLabel3.Text = "合同号：";
            // 
            // efLabel45
            // 
            this.efLabel45.BackColor = System.Drawing.Color.Transparent;
            this.efLabel45.Location = new System.Drawing.Point(78, 99);
            this.efLabel45.Name = "efLabel45";
            this.efLabel45.TabIndex = 120;
            this.efLabel45.Text = "结算新用户：";
            this.efLabel45.Visible = false;
            // 
            // efLabel46
            // 
            this.efLabel46.BackColor = System.Drawing.Color.Transparent;
            this.efLabel46.Location = new System.Drawing.Point(78, 69);
            this.efLabel46.Name = "efLabel46";
            this.efLabel46.TabIndex = 123;
            this.efLabel46.Text = "票据管理号：";
            // 
            // efTabControl1
            // 
            this.efTabControl1.Controls.Add(this.tabPage1);
            this.efTabControl1.Controls.Add(this.tabPage2);
            this.efTabControl1.Location = new System.Drawing.Point(15, 51);
            this.efTabControl1.Name = "efTabControl1";
            this.efTabControl1.SelectedIndex = 0;
            this.efTabControl1.Size = new System.Drawing.Size(990, 606);
            this.efTabControl1.TabIndex = 9;
            this.efTabControl1.Tag = "";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage1.Controls.Add(this.efGroupBox4);
            this.tabPage1.Controls.Add(this.efGroupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(982, 577);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "结算信息：";
            // 
            // efGroupBox4
            // 
            this.efGroupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox4.Controls.Add(this.ef_audit_flag);
            this.efGroupBox4.Controls.Add(this.ef_three_ready_no);
            this.efGroupBox4.Controls.Add(this.efLabel35);
            this.efGroupBox4.Controls.Add(this.ef_group_cname);
            this.efGroupBox4.Controls.Add(this.ef_group_code);
            this.efGroupBox4.Controls.Add(this.ef_account_group_cname_abbr);
            this.efGroupBox4.Controls.Add(this.ef_account_group);
            this.efGroupBox4.Controls.Add(this.ef_company_cname);
            this.efGroupBox4.Controls.Add(this.ef_company_code);
            this.efGroupBox4.Controls.Add(this.efLabel37);
            this.efGroupBox4.Controls.Add(this.efLabel36);
            this.efGroupBox4.Controls.Add(this.efLabel38);
            this.efGroupBox4.DockPadding.Bottom = 2;
            this.efGroupBox4.DockPadding.Left = 2;
            this.efGroupBox4.DockPadding.Right = 2;
            this.efGroupBox4.DockPadding.Top = 22;
            this.efGroupBox4.ForeColor = System.Drawing.Color.DarkRed;
            this.efGroupBox4.Location = new System.Drawing.Point(3, 6);
            this.efGroupBox4.Name = "efGroupBox4";
            this.efGroupBox4.Size = new System.Drawing.Size(984, 114);
            this.efGroupBox4.TabIndex = 8;
            this.efGroupBox4.TabStop = false;
            this.efGroupBox4.Text = "查询条件";
            // 
            // ef_audit_flag
            // 
            this.ef_audit_flag.BackColor = System.Drawing.Color.Transparent;
            this.ef_audit_flag.ForeColor = System.Drawing.Color.Black;
            this.ef_audit_flag.Location = new System.Drawing.Point(280, 48);
            this.ef_audit_flag.Name = "ef_audit_flag";
            this.ef_audit_flag.Size = new System.Drawing.Size(72, 24);
            this.ef_audit_flag.TabIndex = 3;
            this.ef_audit_flag.Text = "已稽核";
            this.ef_audit_flag.Visible = false;
            // 
            // ef_three_ready_no
            // 
            this.ef_three_ready_no.EFCname = "";
            this.ef_three_ready_no.EFDropDown = true;
            this.ef_three_ready_no.Location = new System.Drawing.Point(120, 48);
            this.ef_three_ready_no.Name = "ef_three_ready_no";
            this.ef_three_ready_no.Size = new System.Drawing.Size(144, 20);
            this.ef_three_ready_no.TabIndex = 2;
            this.ef_three_ready_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_three_ready_no_EFDropDownEvent);
            // 
            // efLabel35
            // 
            this.efLabel35.BackColor = System.Drawing.Color.Transparent;
            this.efLabel35.ForeColor = System.Drawing.Color.Black;
            this.efLabel35.Location = new System.Drawing.Point(56, 56);
            this.efLabel35.Name = "efLabel35";
            this.efLabel35.TabIndex = 4;
            this.efLabel35.Text = "结齐单号：";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(227)))), ((int)(((byte)(244)))));
            this.tabPage2.Controls.Add(this.efGroupBox3);
            this.tabPage2.Controls.Add(this.efGroupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(982, 577);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "价外信息：";
            // 
            // efLabelText2
            // 
            this.efLabelText2.BackColor = System.Drawing.Color.Transparent;
            this.efLabelText2.EFArrange = EF.ArrangeMode.Horizontal;
            this.efLabelText2.EFCname = "转机构说明";
            this.efLabelText2.EFEname = null;
            this.efLabelText2.EFEnterText = "";
            this.efLabelText2.EFLeaveExpression = ".*";
            this.efLabelText2.EFLen = 32767;
            this.efLabelText2.EFType = EF.ValueType.StringV;
            this.efLabelText2.EFUpperCase = false;
            this.efLabelText2.Location = new System.Drawing.Point(549, 273);
            this.efLabelText2.Name = "efLabelText2";
            this.efLabelText2.Size = new System.Drawing.Size(372, 21);
            this.efLabelText2.TabIndex = 125;
            // 
            // FormFISS07
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efTabControl1);
            this.Name = "FormFISS07";
            this.Text = "人工结齐单处理";
            this.EF_START_FORM_BY_EF += new EF.EFForm.EFFormEvent(this.FormFISS07_EF_START_FORM_BY_EF);
            this.Load += new System.EventHandler(this.FormFISS07_Load);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_DO_F4);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_CANCEL_DO_F4);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_CANCEL_DO_F3);
            this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_CANCEL_DO_F5);
            this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_PRE_DO_F5);
            this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_DO_F5);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_DO_F2);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS07_EF_DO_F3);
            this.Controls.SetChildIndex( this.efTabControl1, 0 );
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            this.efGroupBox3.ResumeLayout(false);
            this.efTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.efGroupBox4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
