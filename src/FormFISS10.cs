/*
 * A query form for 结齐单 records. Cascading drop-downs (account set, then 主办单位, then 组织机构, then
 * settle user) fill the filter box, and the keys F2, F8, F9, FA and FB page through the
 * "fiss10_inq" service into efGrid1. The fields now_page and total_pages carry the paging position
 * between those handlers. Clicking a cell button in efGrid1 sends that grid to "fiss10_ina" and
 * shows the matching material rows, with weight subtotals, in efGrid2. F6 exports every page to an
 * Excel file by re-running the same query one page at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using EF;
using EI;

namespace FI
{
	/// <summary>
	/// 结齐单信息查询
	/// </summary>
	public class FormFISS10 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabel efLabel4;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel5;
		private EF.EFComboBox ef_settle_user_code;
		private EF.EFComboBox ef_three_ready_status;
		private EF.EFComboBox ef_prod_class_code;
		private EF.EFDateTimePicker ef_date_end;
		private EF.EFDateTimePicker ef_date_from;
		/// <summary>
		/// Account set code read on load; the account-set drop-down uses it as the basis for the
		/// list it offers.
		/// </summary>
		private string c_company_code;
		private EF.EFTextBox ef_group_cname;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel36;
		private EF.EFTabControl efTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private EF.EFGrid efGrid1;
		private EF.EFGrid efGrid2;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFLabel efLabel6;
		private string c_company_cname;
		private EF.EFComboBox ef_order_no;
		private EF.EFLabel efLabel7;
		/// <summary>
		/// Login id captured on load; it limits the order-number list and the 主办单位 list to this
		/// operator.
		/// </summary>
		private string c_formuserid;
		private EFGroupBoxEx efGroupBoxEx1;
		private EFRadioButton efRadioButton3;
		private EFRadioButton efRadioButton2;
		private EFRadioButton efRadioButton1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private EF.EFTextBox ef_settle_user_cname;
        /// <summary>
        /// Page count from the last successful query reply; FA and FB read it, and it starts at 1
        /// so that FB before any query asks for page 1.
        /// </summary>
        int total_pages = 1;
        /// <summary>
        /// 1-based page the navigation keys last requested.
        /// </summary>
        int now_page = 1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormFISS10()
		{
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
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
            this.efRadioButton3 = new EF.EFRadioButton(this.components);
            this.efRadioButton2 = new EF.EFRadioButton(this.components);
            this.efRadioButton1 = new EF.EFRadioButton(this.components);
            this.ef_order_no = new EF.EFComboBox(this.components);
            this.efLabel7 = new EF.EFLabel();
            this.ef_account_group_cname = new EF.EFTextBox();
            this.ef_account_group = new EF.EFComboBox(this.components);
            this.ef_company_cname = new EF.EFTextBox();
            this.ef_company_code = new EF.EFComboBox(this.components);
            this.efLabel37 = new EF.EFLabel();
            this.efLabel6 = new EF.EFLabel();
            this.ef_group_cname = new EF.EFTextBox();
            this.ef_group_code = new EF.EFComboBox(this.components);
            this.efLabel36 = new EF.EFLabel();
            this.ef_settle_user_code = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.ef_three_ready_status = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.ef_prod_class_code = new EF.EFComboBox(this.components);
            this.efLabel2 = new EF.EFLabel();
            this.ef_date_end = new EF.EFDateTimePicker();
            this.ef_date_from = new EF.EFDateTimePicker();
            this.efLabel1 = new EF.EFLabel();
            this.efLabel5 = new EF.EFLabel();
            this.efTabControl1 = new EF.EFTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.efGrid2 = new EF.EFGrid(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ef_settle_user_cname = new EF.EFTextBox();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBoxEx1.SuspendLayout();
            this.efTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.ef_settle_user_cname);
            this.efGroupBox1.Controls.Add(this.efGroupBoxEx1);
            this.efGroupBox1.Controls.Add(this.ef_order_no);
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_account_group);
            this.efGroupBox1.Controls.Add(this.ef_company_cname);
            this.efGroupBox1.Controls.Add(this.ef_company_code);
            this.efGroupBox1.Controls.Add(this.efLabel37);
            this.efGroupBox1.Controls.Add(this.efLabel6);
            this.efGroupBox1.Controls.Add(this.ef_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_group_code);
            this.efGroupBox1.Controls.Add(this.efLabel36);
            this.efGroupBox1.Controls.Add(this.ef_settle_user_code);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.ef_three_ready_status);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.ef_prod_class_code);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.ef_date_end);
            this.efGroupBox1.Controls.Add(this.ef_date_from);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.DockPadding.Bottom = 2;
            this.efGroupBox1.DockPadding.Left = 2;
            this.efGroupBox1.DockPadding.Right = 2;
            this.efGroupBox1.DockPadding.Top = 22;
            this.efGroupBox1.Location = new System.Drawing.Point(18, 30);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(992, 135);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "查询条件：";
            // 
            // efGroupBoxEx1
            // 
            this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton3);
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
            this.efGroupBoxEx1.Location = new System.Drawing.Point(861, 27);
            this.efGroupBoxEx1.Name = "efGroupBoxEx1";
            this.efGroupBoxEx1.Size = new System.Drawing.Size(108, 99);
            this.efGroupBoxEx1.TabIndex = 114;
            this.efGroupBoxEx1.TabStop = false;
            this.efGroupBoxEx1.Text = "财务处理状态：";
            // 
            // efRadioButton3
            // 
            this.efRadioButton3.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton3.Checked = true;
            this.efRadioButton3.Location = new System.Drawing.Point(21, 72);
            this.efRadioButton3.Name = "efRadioButton3";
            this.efRadioButton3.TabIndex = 2;
            this.efRadioButton3.TabStop = true;
            this.efRadioButton3.Text = "全部";
            // 
            // efRadioButton2
            // 
            this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton2.Location = new System.Drawing.Point(21, 48);
            this.efRadioButton2.Name = "efRadioButton2";
            this.efRadioButton2.TabIndex = 1;
            this.efRadioButton2.Text = "已处理";
            // 
            // efRadioButton1
            // 
            this.efRadioButton1.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton1.Location = new System.Drawing.Point(21, 24);
            this.efRadioButton1.Name = "efRadioButton1";
            this.efRadioButton1.TabIndex = 0;
            this.efRadioButton1.Text = "未处理";
            // 
            // ef_order_no
            // 
            this.ef_order_no.EFCname = "";
            this.ef_order_no.EFDropDown = true;
            this.ef_order_no.Location = new System.Drawing.Point(384, 30);
            this.ef_order_no.Name = "ef_order_no";
            this.ef_order_no.Size = new System.Drawing.Size(129, 20);
            this.ef_order_no.TabIndex = 113;
            this.ef_order_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_order_no_EFDropDownEvent);
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(315, 33);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(72, 24);
            this.efLabel7.TabIndex = 112;
            this.efLabel7.Text = "合同号：";
            this.efLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ef_account_group_cname
            // 
            this.ef_account_group_cname.EFEname = null;
            this.ef_account_group_cname.EFLeaveExpression = ".*";
            this.ef_account_group_cname.EFLen = 32767;
            this.ef_account_group_cname.Location = new System.Drawing.Point(693, 51);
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
            this.ef_account_group.Location = new System.Drawing.Point(597, 51);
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
            this.ef_company_cname.Location = new System.Drawing.Point(693, 75);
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
            this.ef_company_code.Location = new System.Drawing.Point(597, 75);
            this.ef_company_code.Name = "ef_company_code";
            this.ef_company_code.Size = new System.Drawing.Size(96, 20);
            this.ef_company_code.TabIndex = 107;
            this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
            // 
            // efLabel37
            // 
            this.efLabel37.BackColor = System.Drawing.Color.Transparent;
            this.efLabel37.Location = new System.Drawing.Point(525, 81);
            this.efLabel37.Name = "efLabel37";
            this.efLabel37.Size = new System.Drawing.Size(88, 23);
            this.efLabel37.TabIndex = 106;
            this.efLabel37.Text = "可操作帐套：";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(534, 57);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.Size = new System.Drawing.Size(72, 23);
            this.efLabel6.TabIndex = 109;
            this.efLabel6.Text = "主办单位：";
            // 
            // ef_group_cname
            // 
            this.ef_group_cname.EFEname = null;
            this.ef_group_cname.EFLeaveExpression = ".*";
            this.ef_group_cname.EFLen = 32767;
            this.ef_group_cname.Location = new System.Drawing.Point(693, 27);
            this.ef_group_cname.Name = "ef_group_cname";
            this.ef_group_cname.ReadOnly = true;
            this.ef_group_cname.Size = new System.Drawing.Size(129, 21);
            this.ef_group_cname.TabIndex = 104;
            this.ef_group_cname.Text = "";
            // 
            // ef_group_code
            // 
            this.ef_group_code.EFCname = "";
            this.ef_group_code.EFDropDown = true;
            this.ef_group_code.Location = new System.Drawing.Point(597, 27);
            this.ef_group_code.Name = "ef_group_code";
            this.ef_group_code.Size = new System.Drawing.Size(96, 20);
            this.ef_group_code.TabIndex = 103;
            this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
            // 
            // efLabel36
            // 
            this.efLabel36.BackColor = System.Drawing.Color.Transparent;
            this.efLabel36.Location = new System.Drawing.Point(534, 33);
            this.efLabel36.Name = "efLabel36";
            this.efLabel36.Size = new System.Drawing.Size(72, 23);
            this.efLabel36.TabIndex = 102;
            this.efLabel36.Text = "组织机构：";
            // 
            // ef_settle_user_code
            // 
            this.ef_settle_user_code.EFCname = "";
            this.ef_settle_user_code.EFDropDown = true;
            this.ef_settle_user_code.Location = new System.Drawing.Point(96, 102);
            this.ef_settle_user_code.Name = "ef_settle_user_code";
            this.ef_settle_user_code.Size = new System.Drawing.Size(87, 20);
            this.ef_settle_user_code.TabIndex = 9;
            this.ef_settle_user_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_EFDropDownEvent);
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(30, 102);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(72, 24);
            this.efLabel4.TabIndex = 8;
            this.efLabel4.Text = "结算用户：";
            this.efLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ef_three_ready_status
            // 
            this.ef_three_ready_status.EFCname = "";
            this.ef_three_ready_status.EFDropDown = false;
            this.ef_three_ready_status.Items.AddRange(new object[] {
            "4--结齐未结算",
            "6--结算",
            "7--会计抛帐"});
            this.ef_three_ready_status.Location = new System.Drawing.Point(96, 66);
            this.ef_three_ready_status.Name = "ef_three_ready_status";
            this.ef_three_ready_status.Size = new System.Drawing.Size(201, 20);
            this.ef_three_ready_status.TabIndex = 7;
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(18, 66);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(84, 24);
            this.efLabel3.TabIndex = 6;
            this.efLabel3.Text = "结齐单状态：";
            this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ef_prod_class_code
            // 
            this.ef_prod_class_code.EFCname = "";
            this.ef_prod_class_code.EFDropDown = true;
            this.ef_prod_class_code.Location = new System.Drawing.Point(384, 63);
            this.ef_prod_class_code.Name = "ef_prod_class_code";
            this.ef_prod_class_code.Size = new System.Drawing.Size(129, 20);
            this.ef_prod_class_code.TabIndex = 5;
            this.ef_prod_class_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_prod_class_code_EFDropDownEvent);
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(315, 66);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(72, 24);
            this.efLabel2.TabIndex = 4;
            this.efLabel2.Text = "产品大类：";
            this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ef_date_end
            // 
            this.ef_date_end.Checked = false;
            this.ef_date_end.CustomFormat = "yyyyMMdd";
            this.ef_date_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_date_end.Location = new System.Drawing.Point(204, 30);
            this.ef_date_end.Name = "ef_date_end";
            this.ef_date_end.ShowCheckBox = true;
            this.ef_date_end.Size = new System.Drawing.Size(93, 21);
            this.ef_date_end.TabIndex = 2;
            // 
            // ef_date_from
            // 
            this.ef_date_from.Checked = false;
            this.ef_date_from.CustomFormat = "yyyyMMdd";
            this.ef_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_date_from.Location = new System.Drawing.Point(96, 30);
            this.ef_date_from.Name = "ef_date_from";
            this.ef_date_from.ShowCheckBox = true;
            this.ef_date_from.Size = new System.Drawing.Size(90, 21);
            this.ef_date_from.TabIndex = 1;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(21, 33);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(88, 24);
            this.efLabel1.TabIndex = 0;
            this.efLabel1.Text = "结齐日期：";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(186, 36);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(21, 15);
            this.efLabel5.TabIndex = 10;
            this.efLabel5.Text = "—";
            // 
            // efTabControl1
            // 
            this.efTabControl1.Controls.Add(this.tabPage1);
            this.efTabControl1.Controls.Add(this.tabPage2);
            this.efTabControl1.Location = new System.Drawing.Point(21, 171);
            this.efTabControl1.Name = "efTabControl1";
            this.efTabControl1.SelectedIndex = 0;
            this.efTabControl1.Size = new System.Drawing.Size(987, 483);
            this.efTabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
            this.tabPage1.Controls.Add(this.efGrid1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(979, 454);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "结齐单信息：";
            // 
            // efGrid1
            // 
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = "30,1,6,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sys" +
    "tem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_optio" +
    "n\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Center" +
    "Center;ImageAlign:CenterCenter;}\t2{Width:83;Name:\"THREE_READY_DATE\";Caption:\"结齐" +
    "日期\";TextAlignFixed:CenterCenter;}\t3{Width:95;Name:\"three_ready_no\";Caption:\"结齐" +
    "单号\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;C" +
    "omboList:\"...\";}\t4{Width:91;Name:\"CONTRACT_NO\";Caption:\"合约号\";TextAlign:LeftCent" +
    "er;TextAlignFixed:CenterCenter;}\t5{Width:71;Name:\"order_no\";Caption:\"合同号\";TextAlign" +
    ":LeftCenter;TextAlignFixed:CenterCenter;}\t6{Width:86;Name:\"group_cname\";Caption:\"机" +
    "构\";TextAlignFixed:CenterCenter;}\t7{Name:\"group_code\";Caption:\"机构代码\";Visible:Fals" +
    "e;DataType:System.String;TextAlign:LeftCenter;}\t8{Width:107;Name:\"settle_user_cna" +
    "me\";Caption:\"结算用户\";TextAlignFixed:CenterCenter;}\t9{Name:\"SETTLE_METHOD_NAME\";Cap" +
    "tion:\"结算方式\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t10{Name:\"PROD_CNA" +
    "ME\";Caption:\"产品名称\";TextAlignFixed:CenterCenter;}\t11{Name:\"spec\";Caption:\"规格\";Tex" +
    "tAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t12{Name:\"sg_sign\";Caption:\"牌号\";TextA" +
    "lignFixed:CenterCenter;}\t13{Name:\"HOIST_EXPENSE\";Caption:\"吊装费\";DataType:System.Decim" +
    "al;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t14{Name" +
    ":\"FREIGHT_PAPER_NUM\";Caption:\"运费单张数\";DataType:System.Decimal;Format:\"###,##0.00" +
    "\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t15{Name:\"FREI_INVOICE_AMT\";Cap" +
    "tion:\"运费金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextA" +
    "lignFixed:CenterCenter;}\t16{Width:101;Name:\"tax_rate\";Caption:\"税率\";DataType:System.D" +
    "ecimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t17{Name:\"sale_price\";Caption" +
    ":\"销售单价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t1" +
    "8{Name:\"settle_price\";Caption:\"结算单价\";DataType:System.Decimal;Format:\"###,##0.00\";Tex" +
    "tAlign:RightCenter;TextAlignFixed:CenterCenter;}\t19{Name:\"settle_wt\";Caption:\"结齐量\";D" +
    "ataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:Cen" +
    "terCenter;}\t20{Name:\"wt_unit\";Caption:\"计量单位\";TextAlign:CenterCenter;TextAlignFixed:" +
    "CenterCenter;}\t21{Name:\"settle_amt\";Caption:\"结齐金额\";DataType:System.Decimal;Format:" +
    "\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t22{Name:\"settle_t" +
    "ax_amt\";Caption:\"结齐税额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightC" +
    "enter;TextAlignFixed:CenterCenter;}\t23{Name:\"settle_total_amt\";Caption:\"结齐总金额\";Dat" +
    "aType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:Cente" +
    "rCenter;}\t24{Name:\"three_ready_status_desc\";Caption:\"结齐单状态\";TextAlign:LeftCenter;" +
    "TextAlignFixed:CenterCenter;}\t25{Name:\"product_code\";Caption:\"产副品代码\";Visible:False;" +
    "TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t26{Width:86;Name:\"drew_mode\";Captio" +
    "n:\"开票方式\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t27{Name:\"CARRY_USER_" +
    "NAME\";Caption:\"承运用户\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t28{Name:\"PR" +
    "OC_FLAG\";Caption:\"财务处理\";DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAl" +
    "ign:CenterCenter;}\t29{Name:\"FINA_PROC_PERSON\";Caption:\"处理人\";DataType:System.String;T" +
    "extAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t";
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 30;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 29;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid1.Location = new System.Drawing.Point(6, 3);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(969, 444);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
    "\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta" +
    ";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
    "\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
    "{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
    ":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCol" +
    "or:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCol" +
    "or:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackC" +
    "olor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid1.TabIndex = 1;
            this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
            this.tabPage2.Controls.Add(this.efGrid2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(192, 71);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "结齐材料明细信息：";
            // 
            // efGrid2
            // 
            this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid2.ColumnInfo = "30,1,5,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sys" +
    "tem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_optio" +
    "n\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Center" +
    "Center;ImageAlign:CenterCenter;}\t2{Width:95;Name:\"three_ready_no\";Caption:\"结齐单号" +
    "\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t3{W" +
    "idth:69;Name:\"MAT_NO\";Caption:\"物料号\";TextAlignFixed:CenterCenter;}\t4{Width:107;Name" +
    ":\"settle_user_cname\";Caption:\"结算用户\";TextAlignFixed:CenterCenter;}\t5{Name:\"PROD_C" +
    "ODE_HP_DESC\";Caption:\"产品品种\";TextAlignFixed:CenterCenter;}\t6{Name:\"spec\";Caption:\"" +
    "规格\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7{Name:\"sg_sign\";Caption:\"牌号" +
    "\";TextAlignFixed:CenterCenter;}\t8{Width:94;Name:\"product_code\";Caption:\"产副品代码\";Te" +
    "xtAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t9{Width:83;Name:\"sale_price\";Caption" +
    ":\"销售单价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignF" +
    "ixed:CenterCenter;}\t10{Name:\"ACT_SETTLE_PRICE\";Caption:\"实际结算单价\";TextAlignFixed:Cent" +
    "erCenter;}\t11{Width:57;Name:\"WT\";Caption:\"重量\";DataType:System.Decimal;Format:\"###,##0" +
    ".000\";TextAlignFixed:CenterCenter;}\t12{Width:102;Name:\"WT_UNIT\";Caption:\"重量单位\";Tex" +
    "tAlignFixed:CenterCenter;}\t13{Width:86;Name:\"group_cname\";Caption:\"机构\";TextAlignFixed" +
    ":CenterCenter;}\t14{Width:91;Name:\"CONTRACT_NO\";Caption:\"合约号\";TextAlign:LeftCenter;Tex" +
    "tAlignFixed:CenterCenter;}\t15{Width:71;Name:\"order_no\";Caption:\"合同号\";TextAlign:LeftC" +
    "enter;TextAlignFixed:CenterCenter;}\t16{Width:108;Name:\"ORDER_TYPE_CODE\";Caption:\"合同性" +
    "质代码\";TextAlignFixed:CenterCenter;}\t17{Name:\"psc\";Caption:\"产品规范代码\";TextAlignFixed" +
    ":CenterCenter;}\t18{Width:85;Name:\"QUANTITY\";Caption:\"数量\";DataType:System.Decimal;Form" +
    "at:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t19{Width:74;Nam" +
    "e:\"LENGTH\";Caption:\"长度\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:C" +
    "enterCenter;}\t20{Width:62;Name:\"WIDTH\";Caption:\"宽度\";DataType:System.Decimal;Format:\"#" +
    "##,##0.000\";TextAlignFixed:CenterCenter;}\t21{Width:69;Name:\"THICK\";Caption:\"厚度\";DataT" +
    "ype:System.Decimal;Format:\"###,##0.000\";TextAlignFixed:CenterCenter;}\t22{Width:106;Na" +
    "me:\"ST_NO\";Caption:\"出钢记号\";TextAlignFixed:CenterCenter;}\t23{Width:81;Name:\"STOCK_COD" +
    "E\";Caption:\"库区代码\";TextAlignFixed:CenterCenter;}\t24{Name:\"STOCK_NAME\";Caption:\"库区名" +
    "称\";TextAlignFixed:CenterCenter;}\t25{Name:\"THICK_CODE\";Caption:\"厚度组距码\";TextAlignFi" +
    "xed:CenterCenter;}\t26{Name:\"WIDTH_CODE\";Caption:\"宽度组距码\";TextAlignFixed:CenterCenter" +
    ";}\t27{Name:\"GRADE\";Caption:\"钢级/硬度组/材质\";TextAlignFixed:CenterCenter;}\t28{Name:\"C" +
    "OATING_TYPE\";Caption:\"涂层种类\";TextAlignFixed:CenterCenter;}\t29{Name:\"LAYER_THICK\";Cap" +
    "tion:\"镀层厚度\";TextAlignFixed:CenterCenter;}\t";
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = true;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = 30;
            this.efGrid2.EFRows = 2;
            this.efGrid2.EFUserCols = 29;
            this.efGrid2.EFUserRows = 1;
            this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid2.Location = new System.Drawing.Point(2, 2);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 2;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(973, 445);
            this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
    "\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta" +
    ";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
    "\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
    "{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
    ":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackCol" +
    "or:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeCol" +
    "or:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackC" +
    "olor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid2.TabIndex = 2;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel文件(*.xls)|";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // ef_settle_user_cname
            // 
            this.ef_settle_user_cname.EFEname = null;
            this.ef_settle_user_cname.EFLeaveExpression = ".*";
            this.ef_settle_user_cname.EFLen = 32767;
            this.ef_settle_user_cname.Location = new System.Drawing.Point(180, 102);
            this.ef_settle_user_cname.Name = "ef_settle_user_cname";
            this.ef_settle_user_cname.ReadOnly = true;
            this.ef_settle_user_cname.Size = new System.Drawing.Size(333, 21);
            this.ef_settle_user_cname.TabIndex = 115;
            this.ef_settle_user_cname.Text = "";
            // 
            // FormFISS10
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efTabControl1);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormFISS10";
            this.Text = "结齐单信息查询";
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS10_EF_DO_F2);
            this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS10_EF_DO_F6);
            this.EF_DO_F8 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS10_EF_DO_F8);
            this.EF_DO_F9 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS10_EF_DO_F9);
            this.EF_DO_FA += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS10_EF_DO_FA);
            this.EF_DO_FB += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS10_EF_DO_FB);
            this.Load += new System.EventHandler(this.FormFISS10_Load);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efTabControl1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBoxEx1.ResumeLayout(false);
            this.efTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

		/// <summary>
		/// Reads the account set and user from Class_ini and EF_Args before any key can query. A
		/// blank configured code only produces a message, and the form stays usable.
		/// </summary>
		private void FormFISS10_Load(object sender, System.EventArgs e)
		{
			c_company_code = Class_ini.帐套代码();
			c_company_cname = Class_ini.帐套名称();
			c_formuserid = EF.EF_Args.formUserId;
			if(c_company_code.Trim().Equals("")||c_company_code.Trim().Equals(""))
				EFMsgInfo = "该工号[" + EF.EF_Args.formUserId + "]还没有对应的帐套";

		}

		/// <summary>
		/// Search key: refuses to query until an account set is chosen, then always restarts at
		/// page 1.
		/// </summary>
		private void FormFISS10_EF_DO_F2(object sender, EF.EF_Args e)
		{
			if(ef_company_code.Text.Trim().Equals(""))
			{
				EFMsgInfo = "请先选择帐套！";
			}
			else
			{
                now_page = 1;
				query(now_page);
                return;
			}
		}

		/// <summary>
		/// First-page key: resets to page 1 and re-queries with whatever filters are on screen now.
		/// </summary>
		private void FormFISS10_EF_DO_F8(object sender, EF.EF_Args e)
		{
			int p_page = 1;
            now_page = p_page;
			query(now_page);
		}

		/// <summary>
		/// Previous-page key: at page 1 it only shows a message and does not query. Example:
		/// now_page 3 asks for page 2.
		/// </summary>
		private void FormFISS10_EF_DO_F9(object sender, EF.EF_Args e)
		{
			int p_page = this.now_page;
			if (p_page > 1)
			{
				p_page--;
				now_page = p_page;
				query(now_page);
			}
			else
				EFMsgInfo = "已经到达首页！";
		}

		/// <summary>
		/// Next-page key, bounded by total_pages from the last reply. Example: with total_pages 3
		/// and now_page 3 no query is sent.
		/// </summary>
		private void FormFISS10_EF_DO_FA(object sender, EF.EF_Args e)
		{
			int p_page = now_page;
			if (p_page < total_pages)
			{
				p_page++;
				now_page = p_page;
				query(now_page);
			}
			else
				EFMsgInfo = "已经到达尾页！";
		}

		/// <summary>
		/// Last-page key: jumps straight to total_pages, so its result depends on the most recent
		/// successful query.
		/// </summary>
		private void FormFISS10_EF_DO_FB(object sender, EF.EF_Args e)
		{  
            int p_page = this.total_pages;
            now_page = p_page;
			query(now_page);
		}

		/// <summary>
		/// Shows material details for the clicked record. Subtotal (node) rows carry no record and
		/// are ignored.
		/// </summary>
		private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if(efGrid1.Rows[e.Row].IsNode)
			{
				return;
			}
			EI.EIInfo inInfo = new EI.EIInfo();
			EI.EIInfo outInfo;
			int s_row = efGrid1.RowSel;
			efGrid1[s_row,"check_option"]=true;
			// Unchecks every other row so that only the clicked row is checked when the whole grid
			// block is sent. Null cells become false first so that ToString cannot fail on them.
			if(efGrid1.EFUserRows != 0)
			{
				for(int i=1;i<efGrid1.Rows.Count;i++)
				{
					if (efGrid1[i, "check_option"] == null)
						efGrid1[i, "check_option"]=false;
					//若为已选中checkbox,置为false
					if( efGrid1[i, "check_option"].ToString()==true.ToString() && i!=efGrid1.Row)
						efGrid1[i, "check_option"]=false;
				}
			}

			// Switches to the detail tab before loading, so the user sees the result or the empty
			// grid.
			efTabControl1.SelectedIndex = 1;
			efTabControl1.SelectedTab.Show();
			efGrid2.EFUserRows = 0;

			// The entire efGrid1 block, including its check_option flags, is the request for
			// "fiss10_ina".
			inInfo.SetBlockVal(efGrid1);
			outInfo = EI.EITuxedo.CallService("fiss10_ina", inInfo);
			if(outInfo.blk_info[0].Row > 0)
			{
				efGrid2.EFUserRows = 0;
				// Old subtotal rows are removed before new data loads, so they cannot mix with the
				// new rows.
				efGrid2.Subtotal(AggregateEnum.Clear);
				efGrid2.Styles.Highlight.BackColor=Color.Magenta;
				efGrid2.Styles.Focus.BackColor=Color.Magenta;
				outInfo.GetBlockVal(efGrid2);
				// The tree sits on the product column. Rows are grouped on the wt_unit column and
				// wt is summed under each group, so different weight units are never added
				// together.
				efGrid2.Tree.Column = efGrid2.Cols["PROD_CODE_HP_DESC"].Index;
				efGrid2.SubtotalPosition = SubtotalPositionEnum.BelowData;
				efGrid2.Subtotal(AggregateEnum.Sum,0,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["wt_unit"].Index, efGrid2.Cols["wt"].Index, "合计：");
				efGrid2.AutoSizeCols();
                efGrid2.AllowSorting = AllowSortingEnum.None;
				EFMsgInfo = "找到" + outInfo.blk_info[0].Row + "条结齐单["+ efGrid1[s_row,"three_ready_no"] +"]对应的结齐材料信息";
			}
			else
			{
				EFMsgInfo = "没有找到此结齐单号[" + efGrid1[s_row,"three_ready_no"] + "]对应的结齐材料信息";
			}
			
		}

		/// <summary>
		/// Settle users are listed per 组织机构, so that choice must come first. Class_ini fills both
		/// the code box and the name box and returns the status text.
		/// </summary>
		private void ef_settle_user_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(ef_group_code.Text.ToString().Trim().Length == 0)
			{
				EFMsgInfo = "请先选择组织机构！";
			    return;
			}			
			EFMsgInfo = Class_ini.结算用户信息(ef_settle_user_code, ef_settle_user_cname, ef_group_code.Text.ToString().Trim());
		}

		private void ef_prod_class_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
		    Class_ini.读取值集代码(ef_prod_class_code, "QM01");
		}

		/// <summary>
		/// Needs the account set and the 主办单位 chosen first, and sends focus to whichever is
		/// missing. The upstream controls are tagged "1" before Class_ini.clear(efGroupBox1) runs,
		/// matching the pattern in the sibling handlers, where downstream controls get "0".
		/// </summary>
		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(ef_company_code.Text.ToString().Trim().Length == 0)
			{
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			if(ef_account_group.Text.ToString().Trim().Length == 0)
			{
				EFMsgInfo = "请先选择主办单位！";
				ef_account_group.Focus();
				return;
			}

			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			ef_account_group.Tag = "1";
			ef_account_group_cname.Tag = "1";
			Class_ini.clear(efGroupBox1);
			EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(), ef_account_group.Text.Trim(), EF.EF_Args.formUserId, ef_group_code, ef_group_cname);
		}

		/// <summary>
		/// Choosing a 主办单位 tags the account set controls "1" and the 组织机构 controls "0", then
		/// clears. The list is built from the account set and the login id.
		/// </summary>
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			ef_group_code.Tag = "0";			
			ef_group_cname.Tag = "0";
			Class_ini.clear(efGroupBox1);

			if(ef_company_code.Text.ToString().Trim().Length == 0)
			{
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			    return;
			}

			Class_ini.组别(ef_company_code.Text,c_formuserid,ef_account_group,ef_account_group_cname);

		}

		/// <summary>
		/// Top of the cascade: every downstream control is tagged "0" before clear, then the
		/// account sets allowed for this user are listed.
		/// </summary>
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			ef_account_group.Tag = "0";
            ef_account_group_cname.Tag = "0";
			Class_ini.clear(efGroupBox1);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,ef_company_code, ef_company_cname);
		}

        /// <summary>
        /// Builds a DISTINCT order-number list from tfiss01 through the "ed_dyn_sql" service,
        /// narrowed by the current cascade choices.
        /// </summary>
        private void ef_order_no_EFDropDownEvent(object sender, System.EventArgs e)
        {
            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                EFMsgInfo = "请先选择可操作帐套！";
                ef_company_code.Focus();
                return;
            }

            // These two values are turned into "" so that the clause below places no limit on
            // them.
            string company_code = ef_company_code.Text.Trim() == "BSTBAAAA" ? "" : ef_company_code.Text.Trim();
            string account_group = ef_account_group.Text.Trim() == "AAAA" ? "" : ef_account_group.Text.Trim();

            EI.EIInfo inInfo = new EIInfo();
            EI.EIInfo outInfo;
            string sSQL = "select distinct(order_no) from tfiss01 ";
            // In Oracle trim('') is NULL, so nvl falls back to the column itself. Example:
            // company_code "" gives company_code = company_code. Quotes are doubled before being
            // placed in the literal.
            string sWhere = "where company_code = nvl(trim('" + company_code.Replace("'", "''") + "'),company_code) ";
            string sWhere1 = "and account_group = nvl(trim('" + account_group.Replace("'", "''") + "'),account_group)  ";
            string sWhere2 = "and group_code = nvl(trim('" + ef_group_code.Text.Trim().Replace("'", "''") + "'),group_code)  ";
            // Limits the list to groups that tfisa07 assigns to this operator.
            string sWhere3 = "and group_code in(select group_code from tfisa07 where operator_code ='" + (c_formuserid == null ? "" : c_formuserid.Replace("'", "''")) + "')";
            string sOther = "order by order_no";
            string sqlQuery = sSQL + sWhere + sWhere1 + sWhere2 + sWhere3 + sOther;

            inInfo.SetColName(1, 1, "sql_query"); 
            inInfo.SetColVal(1, 1, "sql_query", sqlQuery); 
            outInfo = EI.EITuxedo.CallService("ed_dyn_sql", inInfo);
            if(outInfo!=null)
            {
                // A choice of -1 means nothing was picked, and the box is then cleared.
                int k = outInfo.GetDropDownChoice(EF.EFFunction.EFGetRectangle(this.ef_order_no),10,"ORDER_NO");
                if(k!=-1)
                {
                    this.ef_order_no.Text = outInfo.GetColVal(k, "ORDER_NO");
                }
                else
                {
                    this.ef_order_no.Text = "";
                }
            }
        }
        
		/// <summary>
		/// 查找
		/// </summary>
		/// <param name="now_page">显示第几页</param>
		private void query(int now_page)
		{
            EIInfo inInfo = new EIInfo();
            EFMsgInfo = "查询开始……";

			// Radio mapping: 未处理 is "0", 已处理 is "1", and 全部 is "", which the request passes as no
			// value.
			string f_proc_flag="";
			if(efRadioButton1.Checked==true) f_proc_flag="0";
			else if(efRadioButton2.Checked==true) f_proc_flag="1";
			else f_proc_flag="";

			int j =1;
			inInfo.SetColName(j++,"date_from");
			inInfo.SetColName(j++,"date_end");
			inInfo.SetColName(j++,"settle_user_code");
			inInfo.SetColName(j++,"prod_class_code");
			inInfo.SetColName(j++,"three_ready_status");
			inInfo.SetColName(j++,"company_code");
			inInfo.SetColName(j++,"account_group");
			inInfo.SetColName(j++,"group_code");
			inInfo.SetColName(j++,"order_no");
			inInfo.SetColName(j++,"proc_flag");
			inInfo.SetColVal(1,"proc_flag",f_proc_flag);
			inInfo.SetColName(j++,"now_page");
			inInfo.SetColVal(1,1,"now_page",now_page);
                // An unchecked date picker sends "", and a checked one sends its yyyyMMdd text.
                if (ef_date_from.Checked == true)
                    inInfo.SetColVal(1, "date_from", ef_date_from.Text.ToString().Trim());
                else
                    inInfo.SetColVal(1, "date_from", "");
                if (ef_date_end.Checked == true)
                    inInfo.SetColVal(1, "date_end", ef_date_end.Text.ToString().Trim());
                else
                    inInfo.SetColVal(1, "date_end", "");
			inInfo.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.ToString());
			inInfo.SetColVal(1,"prod_class_code",ef_prod_class_code.Text.ToString().Trim());
			if(ef_three_ready_status.Text.Trim()=="")
			{
				inInfo.SetColVal(1,"three_ready_status","");
			}
			else
			{
				// Only the first character is sent. Example: "6--结算" gives "6". Typed text is cut
				// the same way.
				inInfo.SetColVal(1,"three_ready_status",ef_three_ready_status.Text.ToString().Substring(0,1));
			}
			inInfo.SetColVal(1,"company_code",ef_company_code.Text.Trim());
			inInfo.SetColVal(1,"account_group",ef_account_group.Text.Trim());
			inInfo.SetColVal(1,"group_code",ef_group_code.Text.ToString().Trim());
			inInfo.SetColVal(1,"order_no",ef_order_no.Text.ToString().Trim());
			EIInfo outInfo = EITuxedo.CallService("fiss10_inq", inInfo);

			efGrid1.EFUserRows = 0;
			if(outInfo.blk_info[outInfo.blk_now].Row > 0)
			{
				efGrid1.Styles.Highlight.BackColor = Color.Magenta;
				efGrid1.Styles.Focus.BackColor = Color.Magenta;
				efGrid1.Styles["Subtotal0"].BackColor = Color.Magenta;
				efGrid1.Styles["Subtotal0"].ForeColor = Color.Black;

				efGrid1.EFUserRows = 0;
				// Clears old subtotals before setting the tree column and loading, then adds one
				// settle_wt total row (group columns -1) labelled 合计.
				efGrid1.Subtotal(AggregateEnum.Clear);
				efGrid1.Tree.Column = 2;
				outInfo.GetBlockVal(efGrid1);
				efGrid1.AutoSizeCols();
				efGrid1.Subtotal(AggregateEnum.Sum, 0, -1, -1, efGrid1.Cols["settle_wt"].Index, "合计:");

				// total_pages comes from the server, so the navigation keys follow the server's
				// page count.
				total_pages=System.Convert.ToInt32(outInfo.GetColVal(2, 1, "total_pages"));
				// The parameter hides the field here, so this assignment changes only the local
				// copy. The field keeps the value the caller set.
				now_page = System.Convert.ToInt32(outInfo.GetColVal(2, 1, "now_page"));

				EFMsgInfo = "查询成功！查询到的记录数共 " + total_pages + " 页 " + outInfo.GetColVal(2,1,"total_row") + " 行，每页 " + outInfo.GetColVal(2,1,"per_page_row")+ " 行，当前为第 " + outInfo.GetColVal(2,1,"now_page") + " 页";
			}
			else
			{
				efGrid1.EFUserRows = 0;
				EFMsgInfo = "没有符合条件的记录！";
			}
		}

		/// <summary>
		/// Repeats query's request field for field, but leaves the grid untouched and returns the
		/// reply and its page count for export. Any filter added to query must be added here too.
		/// </summary>
		private EI.EIInfo query_return(int now_page, out int c_total_pages)
		{
            EI.EIInfo inInfo = new EIInfo();
            EFMsgInfo = "查询开始……";
			string f_proc_flag="";
			if(efRadioButton1.Checked==true) f_proc_flag="0";
			else if(efRadioButton2.Checked==true) f_proc_flag="1";
			else f_proc_flag="";

			int j =1;
			inInfo.SetColName(j++,"date_from");
			inInfo.SetColName(j++,"date_end");
			inInfo.SetColName(j++,"settle_user_code");
			inInfo.SetColName(j++,"prod_class_code");
			inInfo.SetColName(j++,"three_ready_status");
			inInfo.SetColName(j++,"company_code");
			inInfo.SetColName(j++,"account_group");
			inInfo.SetColName(j++,"group_code");
			inInfo.SetColName(j++,"order_no");
			inInfo.SetColName(j++,"proc_flag");
			inInfo.SetColVal(1,"proc_flag",f_proc_flag);
			inInfo.SetColName(j++,"now_page");
			inInfo.SetColVal(1,1,"now_page",now_page);
			if (ef_date_from.Checked == true)
				inInfo.SetColVal(1, "date_from", ef_date_from.Text.ToString().Trim());
			else
				inInfo.SetColVal(1, "date_from", "");
			if (ef_date_end.Checked == true)
				inInfo.SetColVal(1, "date_end", ef_date_end.Text.ToString().Trim());
			else
				inInfo.SetColVal(1, "date_end", "");
			inInfo.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.ToString());
			inInfo.SetColVal(1,"prod_class_code",ef_prod_class_code.Text.ToString().Trim());
			if(ef_three_ready_status.Text.Trim()=="")
			{
				inInfo.SetColVal(1,"three_ready_status","");
			}
			else
			{
				inInfo.SetColVal(1,"three_ready_status",ef_three_ready_status.Text.ToString().Substring(0,1));
			}
			inInfo.SetColVal(1,"company_code",ef_company_code.Text.Trim());
			inInfo.SetColVal(1,"account_group",ef_account_group.Text.Trim());
			inInfo.SetColVal(1,"group_code",ef_group_code.Text.ToString().Trim());
			inInfo.SetColVal(1,"order_no",ef_order_no.Text.ToString().Trim());
			EIInfo outInfo = EITuxedo.CallService("fiss10_inq", inInfo);

			outInfo.GetSys();
			c_total_pages=System.Convert.ToInt32(outInfo.GetColVal(2, 1, "total_pages"));
			return outInfo;
		}


		/// <summary>
		/// Opens the save dialog only; the export itself runs in FileOk.
		/// </summary>
		private void FormFISS10_EF_DO_F6(object sender, EF.EF_Args e)
		{
			this.saveFileDialog1.ShowDialog();
		}

		/// <summary>
		/// Exports page 1 with Export, then appends pages 2 through liTotalPages with Export_Add,
		/// passing efGrid1 to each call. Example: 3 pages means two appends, and the first failing
		/// append stops the loop and reports ef.errmsg.
		/// </summary>
		private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{

			Boolean EFOk = false;
			ExportExcel ef = new ExportExcel();
			ef.excel = this.saveFileDialog1.FileName;
			EI.EIInfo info = new EIInfo();
			int liTotalPages;
			info = query_return(1, out liTotalPages);
			if (info.sys_info.flag == 0)
			{
				ef.inBlock = info;
				if (ef.Export(this.efGrid1))
				{
					for (int i = 2; i <= liTotalPages; i++)
					{
						EI.EIInfo inInfo = new EIInfo();
						int lp_total;
						inInfo = query_return(i, out lp_total);
						ef.inBlock = inInfo;
						if (!ef.Export_Add(this.efGrid1))
						{
							EFMsgInfo = "导出失败,错误原因:" + ef.errmsg;
							EFOk = false;
							break;
						}
						else
						{
							EFOk = true;
						}
					}
					// With a single page the loop never runs, so success has to be set here.
					if (liTotalPages < 2) EFOk = true;
				}
				else
					EFMsgInfo = "导出失败,错误原因:" + ef.errmsg;

			}
			else
				EFMsgInfo = "查询需要导出的数据失败,不能导出";
			// The success message appears only when every export step succeeded. Otherwise the
			// failure text already set stays shown.
			if (EFOk)
				EFMsgInfo = "导出成功!!";
		}

}
}
