/*
 * Looks up one proforma-invoice list by number, lets the user edit its sale price, and sends the
 * corrected price back through EITuxedo services. The account set, account group and organisation
 * dropdowns cascade, and the invoice dropdown lists numbers for that scope from fiss00_ini. F2
 * fills the read-only fields and both grids from fiss16_inq. Editing the price recomputes the tax,
 * net and total amounts locally, and F3 submits them to fiss16_set. The FC path shows a separate
 * box, disables the others and blanks a column through a dynamic SQL update; the cancel, F2 and
 * pre-F3 handlers restore the boxes.
 */
using System;
using EI;
using EF;

namespace FI
{
	/// <summary>
	/// FormFISS16 的摘要说明。
	/// </summary>
	public class FormFISS16 : EFForm
	{
		private EFGroupBox efGroupBox1;
		private EFLabel efLabel1;
		private EFComboBox ef_formate_invoice_no;
		private EFGroupBox efGroupBox3;
		private EFTextBox ef_settle_total_amt;
		private EFTextBox ef_frei_invoice_amt;
		private EFTextBox ef_settle_amt;
		private EFLabel efLabel22;
		private EFLabel efLabel21;
		private EFLabel efLabel20;
		private EFTextBox ef_settle_user_code_1;
		private EFTextBox ef_settle_method_name;
		private EFTextBox ef_freight_paper_num;
		private EFTextBox ef_settle_tax_amt;
		private EFTextBox ef_tax_rate;
		private EFTextBox ef_settle_wt;
		private EFTextBox ef_sale_price;
		private EFTextBox ef_settle_user_cname;
		private EFTextBox ef_settle_method;
		private EFTextBox ef_order_no;
		private EFLabel efLabel17;
		private EFLabel efLabel16;
		private EFLabel efLabel13;
		private EFLabel efLabel12;
		private EFLabel efLabel11;
		private EFLabel efLabel10;
		private EFLabel efLabel9;
		private EFLabel efLabel8;
		private EFLabel efLabel7;
		private EFTextBox ef_order_type_cname;
		private EFTextBox ef_order_type_code;
		private EFGrid efGrid1;
		/// <summary>
		/// Default account set code from Class_ini, read at load and passed to the account set
		/// dropdown lookup.
		/// </summary>
		private string c_company_code;
		private EFTextBox ef_account_group_cname;
		private EFComboBox ef_account_group;
		private EFTextBox ef_company_cname;
		private EFComboBox ef_company_code;
		private EFLabel efLabel2;
		private EFLabel efLabel3;
		private EFTextBox ef_group_cname;
		private EFComboBox ef_group_code;
		private EFLabel efLabel4;
		private string c_company_cname;
		private EFLabel efLabel5;
		private EFTextBox ef_hoist_tax_expense;
		private EFTextBox ef_sale_mode;
		private EFTextBox ef_sale_mode_name;
		private EFTextBox ef_contract_no;
		private EFLabel efLabel6;
		private EFLabel efLabel15;
		/// <summary>
		/// Login user id captured at load and passed to the account group lookup; the other
		/// handlers read EF.EF_Args.formUserId directly.
		/// </summary>
		private string c_formuserid;
		private EFGrid efGrid2;
		private EFTextBox ef_orga_order_user_code;
		private EFTextBox ef_orga_order_user_cname;
		private EFLabel efLabel14;
		private EFGroupBox efGroupBox2;
		private EFLabel efLabel18;
		private EFTextBox ef_formate_invoice_no_1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormFISS16()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// With the "N" format this gives comma grouping, a period decimal point and two decimals
		/// whatever the machine culture, e.g. 12345.6 becomes "12,345.60".
		/// </summary>
		private System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;//控制数字数据格式化规则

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
			this.efLabel2 = new EF.EFLabel();
			this.efLabel3 = new EF.EFLabel();
			this.ef_group_cname = new EF.EFTextBox();
			this.ef_group_code = new EF.EFComboBox(this.components);
			this.efLabel4 = new EF.EFLabel();
			this.ef_formate_invoice_no = new EF.EFComboBox(this.components);
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox3 = new EF.EFGroupBox(this.components);
			this.ef_orga_order_user_code = new EF.EFTextBox();
			this.ef_orga_order_user_cname = new EF.EFTextBox();
			this.efLabel14 = new EF.EFLabel();
			this.efGrid2 = new EF.EFGrid(this.components);
			this.ef_sale_mode = new EF.EFTextBox();
			this.ef_sale_mode_name = new EF.EFTextBox();
			this.ef_contract_no = new EF.EFTextBox();
			this.efLabel6 = new EF.EFLabel();
			this.efLabel15 = new EF.EFLabel();
			this.ef_hoist_tax_expense = new EF.EFTextBox();
			this.efLabel5 = new EF.EFLabel();
			this.ef_order_type_code = new EF.EFTextBox();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.ef_settle_total_amt = new EF.EFTextBox();
			this.ef_frei_invoice_amt = new EF.EFTextBox();
			this.ef_settle_amt = new EF.EFTextBox();
			this.efLabel22 = new EF.EFLabel();
			this.efLabel21 = new EF.EFLabel();
			this.efLabel20 = new EF.EFLabel();
			this.ef_settle_user_code_1 = new EF.EFTextBox();
			this.ef_settle_method_name = new EF.EFTextBox();
			this.ef_freight_paper_num = new EF.EFTextBox();
			this.ef_settle_tax_amt = new EF.EFTextBox();
			this.ef_tax_rate = new EF.EFTextBox();
			this.ef_settle_wt = new EF.EFTextBox();
			this.ef_sale_price = new EF.EFTextBox();
			this.ef_settle_user_cname = new EF.EFTextBox();
			this.ef_settle_method = new EF.EFTextBox();
			this.ef_order_type_cname = new EF.EFTextBox();
			this.ef_order_no = new EF.EFTextBox();
			this.efLabel17 = new EF.EFLabel();
			this.efLabel16 = new EF.EFLabel();
			this.efLabel13 = new EF.EFLabel();
			this.efLabel12 = new EF.EFLabel();
			this.efLabel11 = new EF.EFLabel();
			this.efLabel10 = new EF.EFLabel();
			this.efLabel9 = new EF.EFLabel();
			this.efLabel8 = new EF.EFLabel();
			this.efLabel7 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efLabel18 = new EF.EFLabel();
			this.ef_formate_invoice_no_1 = new EF.EFTextBox();
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_account_group);
			this.efGroupBox1.Controls.Add(this.ef_company_cname);
			this.efGroupBox1.Controls.Add(this.ef_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.ef_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_group_code);
			this.efGroupBox1.Controls.Add(this.efLabel4);
			this.efGroupBox1.Controls.Add(this.ef_formate_invoice_no);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(14, 76);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(992, 124);
			this.efGroupBox1.TabIndex = 5;
			this.efGroupBox1.Text = "查询条件：";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(832, 54);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_account_group_cname.TabIndex = 126;
			this.ef_account_group_cname.Text = "";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.ItemHeight = 12;
			this.ef_account_group.Location = new System.Drawing.Point(736, 54);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(96, 20);
			this.ef_account_group.TabIndex = 125;
			this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// ef_company_cname
			// 
			this.ef_company_cname.EFEname = null;
			this.ef_company_cname.EFLeaveExpression = ".*";
			this.ef_company_cname.EFLen = 32767;
			this.ef_company_cname.Location = new System.Drawing.Point(832, 78);
			this.ef_company_cname.Name = "ef_company_cname";
			this.ef_company_cname.ReadOnly = true;
			this.ef_company_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_company_cname.TabIndex = 123;
			this.ef_company_cname.Text = "";
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(736, 78);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 122;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(664, 84);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(88, 23);
			this.efLabel2.TabIndex = 121;
			this.efLabel2.Text = "可操作帐套：";
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(672, 60);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(72, 23);
			this.efLabel3.TabIndex = 124;
			this.efLabel3.Text = "主办单位：";
			// 
			// ef_group_cname
			// 
			this.ef_group_cname.EFEname = null;
			this.ef_group_cname.EFLeaveExpression = ".*";
			this.ef_group_cname.EFLen = 32767;
			this.ef_group_cname.Location = new System.Drawing.Point(832, 30);
			this.ef_group_cname.Name = "ef_group_cname";
			this.ef_group_cname.ReadOnly = true;
			this.ef_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_group_cname.TabIndex = 120;
			this.ef_group_cname.Text = "";
			// 
			// ef_group_code
			// 
			this.ef_group_code.EFCname = "";
			this.ef_group_code.EFDropDown = true;
			this.ef_group_code.Location = new System.Drawing.Point(736, 30);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 119;
			this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(672, 36);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.Size = new System.Drawing.Size(72, 23);
			this.efLabel4.TabIndex = 118;
			this.efLabel4.Text = "组织机构：";
			// 
			// ef_formate_invoice_no
			// 
			this.ef_formate_invoice_no.EFCname = "";
			this.ef_formate_invoice_no.EFDropDown = true;
			this.ef_formate_invoice_no.Location = new System.Drawing.Point(146, 66);
			this.ef_formate_invoice_no.Name = "ef_formate_invoice_no";
			this.ef_formate_invoice_no.Size = new System.Drawing.Size(160, 20);
			this.ef_formate_invoice_no.TabIndex = 1;
			this.ef_formate_invoice_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_formate_invoice_no_EFDropDownEvent);
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(72, 72);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.TabIndex = 0;
			this.efLabel1.Text = "形式发票号：";
			// 
			// efGroupBox3
			// 
			this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox3.Controls.Add(this.ef_orga_order_user_code);
			this.efGroupBox3.Controls.Add(this.ef_orga_order_user_cname);
			this.efGroupBox3.Controls.Add(this.efLabel14);
			this.efGroupBox3.Controls.Add(this.efGrid2);
			this.efGroupBox3.Controls.Add(this.ef_sale_mode);
			this.efGroupBox3.Controls.Add(this.ef_sale_mode_name);
			this.efGroupBox3.Controls.Add(this.ef_contract_no);
			this.efGroupBox3.Controls.Add(this.efLabel6);
			this.efGroupBox3.Controls.Add(this.efLabel15);
			this.efGroupBox3.Controls.Add(this.ef_hoist_tax_expense);
			this.efGroupBox3.Controls.Add(this.efLabel5);
			this.efGroupBox3.Controls.Add(this.ef_order_type_code);
			this.efGroupBox3.Controls.Add(this.efGrid1);
			this.efGroupBox3.Controls.Add(this.ef_settle_total_amt);
			this.efGroupBox3.Controls.Add(this.ef_frei_invoice_amt);
			this.efGroupBox3.Controls.Add(this.ef_settle_amt);
			this.efGroupBox3.Controls.Add(this.efLabel22);
			this.efGroupBox3.Controls.Add(this.efLabel21);
			this.efGroupBox3.Controls.Add(this.efLabel20);
			this.efGroupBox3.Controls.Add(this.ef_settle_user_code_1);
			this.efGroupBox3.Controls.Add(this.ef_settle_method_name);
			this.efGroupBox3.Controls.Add(this.ef_freight_paper_num);
			this.efGroupBox3.Controls.Add(this.ef_settle_tax_amt);
			this.efGroupBox3.Controls.Add(this.ef_tax_rate);
			this.efGroupBox3.Controls.Add(this.ef_settle_wt);
			this.efGroupBox3.Controls.Add(this.ef_sale_price);
			this.efGroupBox3.Controls.Add(this.ef_settle_user_cname);
			this.efGroupBox3.Controls.Add(this.ef_settle_method);
			this.efGroupBox3.Controls.Add(this.ef_order_type_cname);
			this.efGroupBox3.Controls.Add(this.ef_order_no);
			this.efGroupBox3.Controls.Add(this.efLabel17);
			this.efGroupBox3.Controls.Add(this.efLabel16);
			this.efGroupBox3.Controls.Add(this.efLabel13);
			this.efGroupBox3.Controls.Add(this.efLabel12);
			this.efGroupBox3.Controls.Add(this.efLabel11);
			this.efGroupBox3.Controls.Add(this.efLabel10);
			this.efGroupBox3.Controls.Add(this.efLabel9);
			this.efGroupBox3.Controls.Add(this.efLabel8);
			this.efGroupBox3.Controls.Add(this.efLabel7);
			this.efGroupBox3.DockPadding.Bottom = 2;
			this.efGroupBox3.DockPadding.Left = 2;
			this.efGroupBox3.DockPadding.Right = 2;
			this.efGroupBox3.DockPadding.Top = 22;
			this.efGroupBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efGroupBox3.Location = new System.Drawing.Point(12, 200);
			this.efGroupBox3.Name = "efGroupBox3";
			this.efGroupBox3.Size = new System.Drawing.Size(992, 358);
			this.efGroupBox3.TabIndex = 8;
			this.efGroupBox3.Text = "明细信息：";
			// 
			// ef_orga_order_user_code
			// 
			this.ef_orga_order_user_code.EFEname = null;
			this.ef_orga_order_user_code.EFLeaveExpression = ".*";
			this.ef_orga_order_user_code.EFLen = 32767;
			this.ef_orga_order_user_code.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_orga_order_user_code.Location = new System.Drawing.Point(144, 120);
			this.ef_orga_order_user_code.Name = "ef_orga_order_user_code";
			this.ef_orga_order_user_code.ReadOnly = true;
			this.ef_orga_order_user_code.Size = new System.Drawing.Size(90, 21);
			this.ef_orga_order_user_code.TabIndex = 49;
			this.ef_orga_order_user_code.Text = "";
			// 
			// ef_orga_order_user_cname
			// 
			this.ef_orga_order_user_cname.EFEname = null;
			this.ef_orga_order_user_cname.EFLeaveExpression = ".*";
			this.ef_orga_order_user_cname.EFLen = 32767;
			this.ef_orga_order_user_cname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_orga_order_user_cname.Location = new System.Drawing.Point(234, 120);
			this.ef_orga_order_user_cname.Name = "ef_orga_order_user_cname";
			this.ef_orga_order_user_cname.ReadOnly = true;
			this.ef_orga_order_user_cname.Size = new System.Drawing.Size(324, 21);
			this.ef_orga_order_user_cname.TabIndex = 48;
			this.ef_orga_order_user_cname.Text = "";
			// 
			// efLabel14
			// 
			this.efLabel14.BackColor = System.Drawing.Color.Transparent;
			this.efLabel14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel14.Location = new System.Drawing.Point(54, 126);
			this.efLabel14.Name = "efLabel14";
			this.efLabel14.TabIndex = 47;
			this.efLabel14.Text = "销售机构用户：";
			// 
			// efGrid2
			// 
			this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid2.ColumnInfo = "5,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy" +
				"stem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_opti" +
				"on\";Caption:\"选择\";Visible:False;AllowDragging:False;DataType:System.Boolean;Tex" +
				"tAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:103;Name:\"PROD_CODE_H" +
				"P_DESC\";Caption:\"产品品种\";TextAlignFixed:CenterCenter;}\t3{Width:87;Name:\"spec\";Ca" +
				"ption:\"规格\";TextAlignFixed:CenterCenter;}\t4{Width:84;Name:\"sg_sign\";Caption:\"牌" +
				"号\";TextAlignFixed:CenterCenter;}\t";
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
			this.efGrid2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid2.Location = new System.Drawing.Point(657, 30);
			this.efGrid2.Name = "efGrid2";
			this.efGrid2.Rows.Count = 2;
			this.efGrid2.ShowCursor = true;
			this.efGrid2.Size = new System.Drawing.Size(327, 156);
			this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highli" +
				"ght;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:App" +
				"Workspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;Fore" +
				"Color:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDar" +
				"k;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
				"otal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDa" +
				"rkDark;ForeColor:White;}\t");
			this.efGrid2.TabIndex = 46;
			// 
			// ef_sale_mode
			// 
			this.ef_sale_mode.EFEname = null;
			this.ef_sale_mode.EFLeaveExpression = ".*";
			this.ef_sale_mode.EFLen = 32767;
			this.ef_sale_mode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_sale_mode.Location = new System.Drawing.Point(339, 36);
			this.ef_sale_mode.Name = "ef_sale_mode";
			this.ef_sale_mode.ReadOnly = true;
			this.ef_sale_mode.Size = new System.Drawing.Size(51, 21);
			this.ef_sale_mode.TabIndex = 45;
			this.ef_sale_mode.Text = "";
			// 
			// ef_sale_mode_name
			// 
			this.ef_sale_mode_name.EFEname = null;
			this.ef_sale_mode_name.EFLeaveExpression = ".*";
			this.ef_sale_mode_name.EFLen = 32767;
			this.ef_sale_mode_name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_sale_mode_name.Location = new System.Drawing.Point(390, 36);
			this.ef_sale_mode_name.Name = "ef_sale_mode_name";
			this.ef_sale_mode_name.ReadOnly = true;
			this.ef_sale_mode_name.Size = new System.Drawing.Size(168, 21);
			this.ef_sale_mode_name.TabIndex = 44;
			this.ef_sale_mode_name.Text = "";
			// 
			// ef_contract_no
			// 
			this.ef_contract_no.EFEname = null;
			this.ef_contract_no.EFLeaveExpression = ".*";
			this.ef_contract_no.EFLen = 32767;
			this.ef_contract_no.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_contract_no.Location = new System.Drawing.Point(144, 39);
			this.ef_contract_no.Name = "ef_contract_no";
			this.ef_contract_no.ReadOnly = true;
			this.ef_contract_no.Size = new System.Drawing.Size(90, 21);
			this.ef_contract_no.TabIndex = 43;
			this.ef_contract_no.Text = "";
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel6.Location = new System.Drawing.Point(279, 42);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.TabIndex = 42;
			this.efLabel6.Text = "销售方式：";
			// 
			// efLabel15
			// 
			this.efLabel15.BackColor = System.Drawing.Color.Transparent;
			this.efLabel15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel15.Location = new System.Drawing.Point(78, 45);
			this.efLabel15.Name = "efLabel15";
			this.efLabel15.TabIndex = 41;
			this.efLabel15.Text = "合 约 号：";
			// 
			// ef_hoist_tax_expense
			// 
			this.ef_hoist_tax_expense.EFEname = null;
			this.ef_hoist_tax_expense.EFLeaveExpression = ".*";
			this.ef_hoist_tax_expense.EFLen = 32767;
			this.ef_hoist_tax_expense.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_hoist_tax_expense.Location = new System.Drawing.Point(534, 240);
			this.ef_hoist_tax_expense.Name = "ef_hoist_tax_expense";
			this.ef_hoist_tax_expense.ReadOnly = true;
			this.ef_hoist_tax_expense.Size = new System.Drawing.Size(114, 21);
			this.ef_hoist_tax_expense.TabIndex = 40;
			this.ef_hoist_tax_expense.Text = "0";
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel5.Location = new System.Drawing.Point(486, 249);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.TabIndex = 39;
			this.efLabel5.Text = "吊装费：";
			// 
			// ef_order_type_code
			// 
			this.ef_order_type_code.EFEname = null;
			this.ef_order_type_code.EFLeaveExpression = ".*";
			this.ef_order_type_code.EFLen = 32767;
			this.ef_order_type_code.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_order_type_code.Location = new System.Drawing.Point(339, 66);
			this.ef_order_type_code.Name = "ef_order_type_code";
			this.ef_order_type_code.ReadOnly = true;
			this.ef_order_type_code.Size = new System.Drawing.Size(51, 21);
			this.ef_order_type_code.TabIndex = 38;
			this.ef_order_type_code.Text = "";
			// 
			// efGrid1
			// 
			this.efGrid1.AllowEditing = false;
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "4,1,0,0,0,125,Columns:0{Width:30;}\t1{Name:\"check_option\";Caption:\"xuanzh\";Visible" +
				":False;DataType:System.Boolean;ImageAlign:CenterCenter;}\t2{Width:129;Name:\"invo" +
				"ice_no\";Caption:\" 运输发票号\";DataType:System.String;TextAlign:CenterCenter;TextAlig" +
				"nFixed:CenterCenter;}\t3{Width:161;Name:\"frei_invoice_amt\";Caption:\" 发票金额\";DataT" +
				"ype:System.Decimal;Format:\"#,###,##0.00\";TextAlign:RightCenter;TextAlignFixed:Ce" +
				"nterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 4;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 3;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(657, 186);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(327, 159);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highli" +
				"ght;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:App" +
				"Workspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;Fore" +
				"Color:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDar" +
				"k;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
				"otal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDa" +
				"rkDark;ForeColor:White;}\t");
			this.efGrid1.SubtotalPosition = C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;
			this.efGrid1.TabIndex = 34;
			// 
			// ef_settle_total_amt
			// 
			this.ef_settle_total_amt.EFEname = null;
			this.ef_settle_total_amt.EFLeaveExpression = ".*";
			this.ef_settle_total_amt.EFLen = 32767;
			this.ef_settle_total_amt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_total_amt.Location = new System.Drawing.Point(534, 321);
			this.ef_settle_total_amt.Name = "ef_settle_total_amt";
			this.ef_settle_total_amt.ReadOnly = true;
			this.ef_settle_total_amt.Size = new System.Drawing.Size(112, 21);
			this.ef_settle_total_amt.TabIndex = 33;
			this.ef_settle_total_amt.Text = "0";
			// 
			// ef_frei_invoice_amt
			// 
			this.ef_frei_invoice_amt.EFEname = null;
			this.ef_frei_invoice_amt.EFLeaveExpression = ".*";
			this.ef_frei_invoice_amt.EFLen = 32767;
			this.ef_frei_invoice_amt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_frei_invoice_amt.Location = new System.Drawing.Point(333, 282);
			this.ef_frei_invoice_amt.Name = "ef_frei_invoice_amt";
			this.ef_frei_invoice_amt.ReadOnly = true;
			this.ef_frei_invoice_amt.Size = new System.Drawing.Size(120, 21);
			this.ef_frei_invoice_amt.TabIndex = 32;
			this.ef_frei_invoice_amt.Text = "0";
			this.ef_frei_invoice_amt.Visible = false;
			// 
			// ef_settle_amt
			// 
			this.ef_settle_amt.EFEname = null;
			this.ef_settle_amt.EFLeaveExpression = ".*";
			this.ef_settle_amt.EFLen = 32767;
			this.ef_settle_amt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_amt.Location = new System.Drawing.Point(141, 321);
			this.ef_settle_amt.Name = "ef_settle_amt";
			this.ef_settle_amt.ReadOnly = true;
			this.ef_settle_amt.Size = new System.Drawing.Size(120, 21);
			this.ef_settle_amt.TabIndex = 31;
			this.ef_settle_amt.Text = "0";
			// 
			// efLabel22
			// 
			this.efLabel22.BackColor = System.Drawing.Color.Transparent;
			this.efLabel22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel22.Location = new System.Drawing.Point(462, 330);
			this.efLabel22.Name = "efLabel22";
			this.efLabel22.TabIndex = 30;
			this.efLabel22.Text = "结算总金额：";
			// 
			// efLabel21
			// 
			this.efLabel21.BackColor = System.Drawing.Color.Transparent;
			this.efLabel21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel21.Location = new System.Drawing.Point(270, 291);
			this.efLabel21.Name = "efLabel21";
			this.efLabel21.TabIndex = 29;
			this.efLabel21.Text = "运费金额：";
			this.efLabel21.Visible = false;
			// 
			// efLabel20
			// 
			this.efLabel20.BackColor = System.Drawing.Color.Transparent;
			this.efLabel20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel20.Location = new System.Drawing.Point(75, 330);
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
			this.ef_settle_user_code_1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_user_code_1.Location = new System.Drawing.Point(144, 96);
			this.ef_settle_user_code_1.Name = "ef_settle_user_code_1";
			this.ef_settle_user_code_1.ReadOnly = true;
			this.ef_settle_user_code_1.Size = new System.Drawing.Size(90, 21);
			this.ef_settle_user_code_1.TabIndex = 27;
			this.ef_settle_user_code_1.Text = "";
			// 
			// ef_settle_method_name
			// 
			this.ef_settle_method_name.EFEname = null;
			this.ef_settle_method_name.EFLeaveExpression = ".*";
			this.ef_settle_method_name.EFLen = 32767;
			this.ef_settle_method_name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_method_name.Location = new System.Drawing.Point(234, 150);
			this.ef_settle_method_name.Name = "ef_settle_method_name";
			this.ef_settle_method_name.ReadOnly = true;
			this.ef_settle_method_name.Size = new System.Drawing.Size(138, 21);
			this.ef_settle_method_name.TabIndex = 26;
			this.ef_settle_method_name.Text = "";
			// 
			// ef_freight_paper_num
			// 
			this.ef_freight_paper_num.EFEname = null;
			this.ef_freight_paper_num.EFLeaveExpression = ".*";
			this.ef_freight_paper_num.EFLen = 32767;
			this.ef_freight_paper_num.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_freight_paper_num.Location = new System.Drawing.Point(534, 282);
			this.ef_freight_paper_num.Name = "ef_freight_paper_num";
			this.ef_freight_paper_num.ReadOnly = true;
			this.ef_freight_paper_num.Size = new System.Drawing.Size(112, 21);
			this.ef_freight_paper_num.TabIndex = 23;
			this.ef_freight_paper_num.Text = "0";
			// 
			// ef_settle_tax_amt
			// 
			this.ef_settle_tax_amt.EFEname = null;
			this.ef_settle_tax_amt.EFLeaveExpression = ".*";
			this.ef_settle_tax_amt.EFLen = 32767;
			this.ef_settle_tax_amt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_tax_amt.Location = new System.Drawing.Point(336, 321);
			this.ef_settle_tax_amt.Name = "ef_settle_tax_amt";
			this.ef_settle_tax_amt.ReadOnly = true;
			this.ef_settle_tax_amt.Size = new System.Drawing.Size(120, 21);
			this.ef_settle_tax_amt.TabIndex = 21;
			this.ef_settle_tax_amt.Text = "0";
			// 
			// ef_tax_rate
			// 
			this.ef_tax_rate.EFEname = null;
			this.ef_tax_rate.EFLeaveExpression = ".*";
			this.ef_tax_rate.EFLen = 32767;
			this.ef_tax_rate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_tax_rate.Location = new System.Drawing.Point(336, 240);
			this.ef_tax_rate.Name = "ef_tax_rate";
			this.ef_tax_rate.ReadOnly = true;
			this.ef_tax_rate.Size = new System.Drawing.Size(120, 21);
			this.ef_tax_rate.TabIndex = 20;
			this.ef_tax_rate.Text = "0";
			// 
			// ef_settle_wt
			// 
			this.ef_settle_wt.EFEname = null;
			this.ef_settle_wt.EFLeaveExpression = ".*";
			this.ef_settle_wt.EFLen = 32767;
			this.ef_settle_wt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_wt.Location = new System.Drawing.Point(141, 285);
			this.ef_settle_wt.Name = "ef_settle_wt";
			this.ef_settle_wt.ReadOnly = true;
			this.ef_settle_wt.Size = new System.Drawing.Size(120, 21);
			this.ef_settle_wt.TabIndex = 19;
			this.ef_settle_wt.Text = "0";
			// 
			// ef_sale_price
			// 
			this.ef_sale_price.EFEname = null;
			this.ef_sale_price.EFLeaveExpression = ".*";
			this.ef_sale_price.EFLen = 32767;
			this.ef_sale_price.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_sale_price.Location = new System.Drawing.Point(141, 240);
			this.ef_sale_price.Name = "ef_sale_price";
			this.ef_sale_price.Size = new System.Drawing.Size(120, 21);
			this.ef_sale_price.TabIndex = 18;
			this.ef_sale_price.Text = "0";
			this.ef_sale_price.TextChanged += new System.EventHandler(this.ef_sale_price_TextChanged);
			// 
			// ef_settle_user_cname
			// 
			this.ef_settle_user_cname.EFEname = null;
			this.ef_settle_user_cname.EFLeaveExpression = ".*";
			this.ef_settle_user_cname.EFLen = 32767;
			this.ef_settle_user_cname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_user_cname.Location = new System.Drawing.Point(234, 96);
			this.ef_settle_user_cname.Name = "ef_settle_user_cname";
			this.ef_settle_user_cname.ReadOnly = true;
			this.ef_settle_user_cname.Size = new System.Drawing.Size(324, 21);
			this.ef_settle_user_cname.TabIndex = 17;
			this.ef_settle_user_cname.Text = "";
			// 
			// ef_settle_method
			// 
			this.ef_settle_method.EFEname = null;
			this.ef_settle_method.EFLeaveExpression = ".*";
			this.ef_settle_method.EFLen = 32767;
			this.ef_settle_method.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_settle_method.Location = new System.Drawing.Point(144, 150);
			this.ef_settle_method.Name = "ef_settle_method";
			this.ef_settle_method.ReadOnly = true;
			this.ef_settle_method.Size = new System.Drawing.Size(90, 21);
			this.ef_settle_method.TabIndex = 16;
			this.ef_settle_method.Text = "";
			// 
			// ef_order_type_cname
			// 
			this.ef_order_type_cname.EFEname = null;
			this.ef_order_type_cname.EFLeaveExpression = ".*";
			this.ef_order_type_cname.EFLen = 32767;
			this.ef_order_type_cname.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_order_type_cname.Location = new System.Drawing.Point(390, 66);
			this.ef_order_type_cname.Name = "ef_order_type_cname";
			this.ef_order_type_cname.ReadOnly = true;
			this.ef_order_type_cname.Size = new System.Drawing.Size(168, 21);
			this.ef_order_type_cname.TabIndex = 14;
			this.ef_order_type_cname.Text = "";
			// 
			// ef_order_no
			// 
			this.ef_order_no.EFEname = null;
			this.ef_order_no.EFLeaveExpression = ".*";
			this.ef_order_no.EFLen = 32767;
			this.ef_order_no.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ef_order_no.Location = new System.Drawing.Point(144, 69);
			this.ef_order_no.Name = "ef_order_no";
			this.ef_order_no.ReadOnly = true;
			this.ef_order_no.Size = new System.Drawing.Size(90, 21);
			this.ef_order_no.TabIndex = 13;
			this.ef_order_no.Text = "";
			// 
			// efLabel17
			// 
			this.efLabel17.BackColor = System.Drawing.Color.Transparent;
			this.efLabel17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel17.Location = new System.Drawing.Point(462, 291);
			this.efLabel17.Name = "efLabel17";
			this.efLabel17.TabIndex = 10;
			this.efLabel17.Text = "  运单张数：";
			// 
			// efLabel16
			// 
			this.efLabel16.BackColor = System.Drawing.Color.Transparent;
			this.efLabel16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel16.Location = new System.Drawing.Point(78, 156);
			this.efLabel16.Name = "efLabel16";
			this.efLabel16.TabIndex = 9;
			this.efLabel16.Text = "结算方式：";
			// 
			// efLabel13
			// 
			this.efLabel13.BackColor = System.Drawing.Color.Transparent;
			this.efLabel13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel13.Location = new System.Drawing.Point(273, 330);
			this.efLabel13.Name = "efLabel13";
			this.efLabel13.Size = new System.Drawing.Size(72, 23);
			this.efLabel13.TabIndex = 6;
			this.efLabel13.Text = "结齐税额：";
			// 
			// efLabel12
			// 
			this.efLabel12.BackColor = System.Drawing.Color.Transparent;
			this.efLabel12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel12.Location = new System.Drawing.Point(273, 249);
			this.efLabel12.Name = "efLabel12";
			this.efLabel12.Size = new System.Drawing.Size(72, 23);
			this.efLabel12.TabIndex = 5;
			this.efLabel12.Text = "税    率：";
			// 
			// efLabel11
			// 
			this.efLabel11.BackColor = System.Drawing.Color.Transparent;
			this.efLabel11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel11.Location = new System.Drawing.Point(279, 72);
			this.efLabel11.Name = "efLabel11";
			this.efLabel11.TabIndex = 4;
			this.efLabel11.Text = "合同性质：";
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel10.Location = new System.Drawing.Point(75, 294);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.TabIndex = 3;
			this.efLabel10.Text = "  结齐量：";
			// 
			// efLabel9
			// 
			this.efLabel9.BackColor = System.Drawing.Color.Transparent;
			this.efLabel9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel9.Location = new System.Drawing.Point(75, 249);
			this.efLabel9.Name = "efLabel9";
			this.efLabel9.TabIndex = 2;
			this.efLabel9.Text = "销售单价：";
			// 
			// efLabel8
			// 
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel8.Location = new System.Drawing.Point(78, 102);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.TabIndex = 1;
			this.efLabel8.Text = "结算用户：";
			// 
			// efLabel7
			// 
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel7.Location = new System.Drawing.Point(78, 75);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.TabIndex = 0;
			this.efLabel7.Text = "合 同 号：";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.ef_formate_invoice_no_1);
			this.efGroupBox2.Controls.Add(this.efLabel18);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(12, 560);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(994, 84);
			this.efGroupBox2.TabIndex = 9;
			this.efGroupBox2.Text = "更正修正清单形式发票号：";
			// 
			// efLabel18
			// 
			this.efLabel18.BackColor = System.Drawing.Color.Transparent;
			this.efLabel18.Location = new System.Drawing.Point(48, 44);
			this.efLabel18.Name = "efLabel18";
			this.efLabel18.Size = new System.Drawing.Size(130, 23);
			this.efLabel18.TabIndex = 2;
			this.efLabel18.Text = "更正形式发票号：";
			// 
			// ef_formate_invoice_no_1
			// 
			this.ef_formate_invoice_no_1.EFEname = null;
			this.ef_formate_invoice_no_1.EFLeaveExpression = ".*";
			this.ef_formate_invoice_no_1.EFLen = 13;
			this.ef_formate_invoice_no_1.Location = new System.Drawing.Point(150, 38);
			this.ef_formate_invoice_no_1.MaxLength = 13;
			this.ef_formate_invoice_no_1.Name = "ef_formate_invoice_no_1";
			this.ef_formate_invoice_no_1.Size = new System.Drawing.Size(264, 21);
			this.ef_formate_invoice_no_1.TabIndex = 3;
			this.ef_formate_invoice_no_1.Text = "";
			// 
			// FormFISS16
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox3);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS16";
			this.Text = "网点清单修正";
			this.Load += new System.EventHandler(this.FormFISS16_Load);
			this.EF_DO_FC += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS16_EF_DO_FC);
			this.EF_PRE_DO_FC += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS16_EF_PRE_DO_FC);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS16_EF_DO_F4);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS16_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS16_EF_CANCEL_DO_F3);
			this.EF_CANCEL_DO_FC += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS16_EF_CANCEL_DO_FC);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS16_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS16_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox3, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormFISS16_Load(object sender, System.EventArgs e)
		{
			// Starts in query mode, with the correction box hidden and the query and detail boxes
			// enabled; F2, PRE_DO_F3 and CANCEL_DO_FC put back the same state.
			efGroupBox2.Visible = false;
			efGroupBox1.Enabled = true;
			efGroupBox3.Enabled = true;
			c_company_code = Class_ini.帐套代码();
			c_company_cname = Class_ini.帐套名称();
			
			c_formuserid = EF.EF_Args.formUserId;
			if ((c_company_code.Trim().Equals("")) || (c_company_code.Trim().Equals("")))
				EFMsgInfo = "该工号[" + EF.EF_Args.formUserId + "]还没有对应的帐套";
		}

		/// <summary>
		/// Requires an invoice number and sends it as the only column to fiss16_inq, then copies
		/// row 1 of the first block into the read-only fields. If no row comes back, a message with
		/// the sqlcode is shown and the fields keep their earlier values.
		/// </summary>
		private void FormFISS16_EF_DO_F2(object sender, EF.EF_Args e)
		{
			efGroupBox2.Visible = false;
			efGroupBox1.Enabled = true;
			efGroupBox3.Enabled = true;
			EIInfo		info=new EIInfo();


			if (ef_formate_invoice_no.Text.Trim().Equals(""))
			{
				EFMsgInfo ="请选择形式发票号！";
				this.ef_formate_invoice_no.Focus();
				return;
			}

			info.SetColName(1,"formate_invoice_no");
			info.SetColVal(1,"formate_invoice_no",this.ef_formate_invoice_no.Text.ToString().Trim());

			EIInfo info_qry = EITuxedo.CallService("fiss16_inq",info);			
			if (info_qry.blk_info[0].row>0)
			{ 
				ef_contract_no.Text=info_qry.GetColVal(1,"contract_no");
				ef_sale_mode.Text=info_qry.GetColVal(1,"sale_mode");
				ef_sale_mode_name.Text=info_qry.GetColVal(1,"sale_mode_name");
                
				ef_settle_method.Text=info_qry.GetColVal(1,"settle_method");
				ef_settle_method_name.Text=info_qry.GetColVal(1,"settle_method_name");
				ef_order_no.Text=info_qry.GetColVal(1,"order_no");
				ef_order_type_code.Text=info_qry.GetColVal(1,"order_type_code");
				ef_order_type_cname.Text=info_qry.GetColVal(1,"order_type_cname");
				ef_settle_user_code_1.Text=info_qry.GetColVal(1,"settle_user_code");
				ef_settle_user_cname.Text=info_qry.GetColVal(1,"settle_user_cname");
	
				ef_orga_order_user_code.Text = info_qry.GetColVal(1,"orga_order_user_code");
				ef_orga_order_user_cname.Text=info_qry.GetColVal(1,"orga_order_user_cname");

				// Setting the price fires ef_sale_price_TextChanged, which computes with whatever
				// rate and weight the boxes still hold. The lines below overwrite those results
				// with the server's rate, weight and sums, so after loading the screen shows the
				// server values.
				ef_sale_price.Text=info_qry.GetColVal(1,"sale_price");
				// The service gives the rate as a percentage; dividing by 100 turns 13 into 0.13,
				// the fraction the price recalculation divides by as (1 + rate).
				ef_tax_rate.Text=Convert.ToString(Convert.ToDecimal(info_qry.GetColVal(1,"tax_rate").ToString().Trim())/100) ;
				ef_hoist_tax_expense.Text=Convert.ToDecimal(info_qry.GetColVal(1,"hoist_tax_expense")).ToString("N",nfi) ;
				ef_settle_wt.Text=Convert.ToDecimal(info_qry.GetColVal(1,"sum_settle_wt")).ToString();
				ef_settle_tax_amt.Text=Convert.ToDecimal(info_qry.GetColVal(1,"sum_settle_tax_amt")).ToString("N",nfi) ;
				ef_freight_paper_num.Text=Convert.ToDecimal(info_qry.GetColVal(1,"sum_freight_paper_num")).ToString("N",nfi) ;
				
				ef_settle_amt.Text=Convert.ToDecimal(info_qry.GetColVal(1,"sum_settle_amt")).ToString("N",nfi) ;
				ef_frei_invoice_amt.Text=Convert.ToDecimal(info_qry.GetColVal(1,"sum_frei_invoice_amt")).ToString("N",nfi) ;
				ef_settle_total_amt.Text=Convert.ToDecimal(info_qry.GetColVal(1,"sum_settle_total_amt")).ToString("N",nfi) ;


			}
			else
			{
				EFMsgInfo="没有查询到记录！sqlcode="+info_qry.sys_info.sqlcode;
				return;
			}
			// Block 1 fills efGrid1 (transport invoice numbers and amounts) and block 2 fills
			// efGrid2 (product, spec, grade). With only the header block, both grids go back to
			// one row so rows from an earlier query do not remain.
			if (info_qry.BlockCount>1)
			{
				info_qry.blk_now=1;
				info_qry.GetBlockVal(efGrid1);
				info_qry.blk_now=2;
				info_qry.GetBlockVal(efGrid2);
			}
			else
			{
				efGrid1.EFRows=1;
				efGrid2.EFRows=1;
			}
			
		}

		private void FormFISS16_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			efGroupBox2.Visible = false;
			efGroupBox1.Enabled = true;
			efGroupBox3.Enabled = true;
		}

		/// <summary>
		/// Sends the invoice, contract and order numbers, the edited sale price and the three scope
		/// codes as one row to fiss16_set. On a nonzero flag the service message and sqlcode are
		/// shown and buttonStatusHold is cleared, as the cancel handler also does.
		/// </summary>
		private void FormFISS16_EF_DO_F3(object sender, EF.EF_Args e)
		{
			EIInfo	info=new EIInfo();
			int		i = 1;

			info.SetColName(i++,"formate_invoice_no");
			info.SetColName(i++,"contract_no");
			info.SetColName(i++,"order_no");
			
			info.SetColName(i++,"sale_price");
			info.SetColName(i++,"company_code");
			info.SetColName(i++,"account_group");
			info.SetColName(i++,"group_code");
			
			info.SetColVal(1,"formate_invoice_no",this.ef_formate_invoice_no.Text.Trim());
			info.SetColVal(1,"contract_no",this.ef_contract_no.Text.Trim());
			info.SetColVal(1,"order_no",this.ef_order_no.Text.Trim());
			
			// The price must parse as a decimal here; an empty box has already been turned into
			// "0" by the TextChanged handler.
			info.SetColVal(1,"sale_price",Convert.ToDecimal(this.ef_sale_price.Text.ToString().Trim()));
			info.SetColVal(1,"company_code",this.ef_company_code.Text.Trim());
			info.SetColVal(1,"account_group",this.ef_account_group.Text.Trim());
			info.SetColVal(1,"group_code",this.ef_group_code.Text.Trim());
			
			EIInfo info_req = EITuxedo.CallService("fiss16_set",info);

			if (info_req.sys_info.flag!=0)
			{
				EFMsgInfo=info_req.sys_info.msg+info_req.sys_info.sqlcode;
				ef_args.buttonStatusHold = false;
			}
			else
				EFMsgInfo="修正清单成功";
		}

		private void FormFISS16_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			EFMsgInfo="修正清单取消";
			this.ef_args.buttonStatusHold=false;
		}

		/// <summary>
		/// Switches to correction mode, in which only the box holding the correction number stays
		/// usable until CANCEL_DO_FC, F2 or PRE_DO_F3 restores the query state.
		/// </summary>
		private void FormFISS16_EF_PRE_DO_FC(object sender, EF.EF_Args e)
		{
			efGroupBox2.Visible = true;
			efGroupBox1.Enabled = false;
			efGroupBox3.Enabled = false;
		}

		private void FormFISS16_EF_DO_FC(object sender, EF.EF_Args e)
		{
			EIInfo info = new EIInfo();
			if (this.ef_formate_invoice_no_1.Text.ToString().Trim()=="")
			{
				EFMsgInfo="请选择形式发票号！";
			}
			else
			{
				#region 更正
				string s_sql;

				// Single quotes in the typed number are doubled so it stays one SQL string
				// literal. The update sets rebate_reason_desc to a single space on rows whose
				// rebate_reason_desc equals that number and whose three_ready_no starts with the
				// fixed two-letter prefix.
				s_sql = "update tfiss01 set rebate_reason_desc =' ' where rebate_reason_desc = '"+this.ef_formate_invoice_no_1.Text.Replace("'", "''")+"'"+
					" and substr(three_ready_no,1,2)='XZ'";
				info.SetColName(1,1,"sql_query");
				info.SetColVal(1,1,"sql_query",s_sql);

				EIInfo dyn_info = EITuxedo.CallService("ed_dyn_sql",info);

				// Flag 3 from ed_dyn_sql is read as success. Flag 0 is read as no matching row and
				// reported as a number that needs no correcting; any other flag is a plain
				// failure.
				if (dyn_info.sys_info.flag==3)
					EFMsgInfo="更正成功";
				else if (dyn_info.sys_info.flag==0)
					EFMsgInfo="更正失败！["+this.ef_formate_invoice_no_1.Text+"]不是需要修正的形式发票号";
				else
					EFMsgInfo="更正失败！";
				#endregion
			}
		}

		private void FormFISS16_EF_CANCEL_DO_FC(object sender, EF.EF_Args e)
		{
			efGroupBox2.Visible = false;
			efGroupBox1.Enabled = true;
			efGroupBox3.Enabled = true;
		}

		/// <summary>
		/// Recomputes the amounts from price, tax rate and settled weight each time the price text
		/// changes. Empty boxes are set to "0" first; writing "0" into the price box fires this
		/// handler again, which then proceeds with that value. Example: price 113, rate 0.13 and
		/// weight 10 give a net price of 113/1.13 = 100.000000, tax of (113 − 100) × 10 = 130.00, a
		/// net amount of 1000.00 and a total of 1130.00.
		/// </summary>
		private void ef_sale_price_TextChanged(object sender, System.EventArgs e)
		{
			if (this.ef_sale_price.Text.Trim().Length==0)
				this.ef_sale_price.Text="0";
			
			if (this.ef_settle_wt.Text.Trim().Length==0)
				this.ef_settle_wt.Text="0";

			if (this.ef_tax_rate.Text.Trim().Length==0)
				this.ef_tax_rate.Text="0";
			
			if (this.ef_tax_rate.Text.Trim().Length==0)
				this.ef_tax_rate.Text="0";

			// Only the price is checked here, so a partly typed value such as "-" returns without
			// touching the amounts.
			if (!decimal.TryParse(this.ef_sale_price.Text.Trim(), out _)) return;

			// The net price is rounded to 6 places before it is multiplied, and each amount is
			// then rounded to 2 places on its own, so tax plus net amount can differ from the
			// total by a cent.
			decimal no_tax_price=Math.Round(Convert.ToDecimal(this.ef_sale_price.Text.Trim())/(1+Convert.ToDecimal(this.ef_tax_rate.Text.Trim())),6);

			this.ef_settle_tax_amt.Text = Convert.ToString(Math.Round(((Convert.ToDecimal(this.ef_sale_price.Text))-no_tax_price)*Convert.ToDecimal(this.ef_settle_wt.Text),2));
																				
			this.ef_settle_amt.Text=Math.Round(Convert.ToDecimal((no_tax_price*Convert.ToDecimal(this.ef_settle_wt.Text.Trim()))),2).ToString();
	
			this.ef_settle_total_amt.Text = Convert.ToString(Math.Round(Convert.ToDecimal(this.ef_sale_price.Text.Trim())*Convert.ToDecimal(this.ef_settle_wt.Text.Trim()),2));
		}

		private void FormFISS16_EF_DO_F4(object sender, EF.EF_Args e)
		{
		}

		/// <summary>
		/// Needs an account set and an account group first. Only then are the company and account
		/// group fields marked "1" and the box cleared through Class_ini.clear; Class_ini.可操作机构
		/// then fills the organisation code and name, and its return text becomes the status
		/// message.
		/// </summary>
		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e) {
			if (ef_company_code.Text.ToString().Trim().Length == 0) {
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			if (ef_account_group.Text.ToString().Trim().Length == 0)
			{
				EFMsgInfo = "请先选择主办单位！";
				ef_account_group.Focus();
				return;
			}
			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			ef_account_group.Tag = "1";
			ef_account_group_cname.Tag = "1";
			Class_ini.clear(this.efGroupBox1);
			EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(),
  				ef_account_group.Text.Trim(), EF.EF_Args.formUserId , ef_group_code, ef_group_cname);
		}

		/// <summary>
		/// Unlike the organisation handler, this one marks and clears before checking that an
		/// account set is chosen: company fields get "1" and organisation fields "0". The lookup
		/// then uses the login id kept at load.
		/// </summary>
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e) {
			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			Class_ini.clear(this.efGroupBox1);
			if (ef_company_code.Text.ToString().Trim().Length == 0) {
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			Class_ini.组别(ef_company_code.Text,this.c_formuserid,
				ef_account_group, ef_account_group_cname);
		}

		/// <summary>
		/// Marks every field below the account set "0", clears the box, and refills the account set
		/// code and name starting from the default code read at load.
		/// </summary>
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e) {
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			ef_account_group.Tag = "0";
			ef_account_group_cname.Tag = "0";
			Class_ini.clear(this.efGroupBox1);
			Class_ini.可操作帐套(c_company_code, EF.EF_Args.formUserId, 
				ef_company_code, ef_company_cname);
		}

		/// <summary>
		/// Lists numbers from fiss00_ini for the current account set, account group and
		/// organisation; an account set is required, but the other two may be empty.
		/// </summary>
		private void ef_formate_invoice_no_EFDropDownEvent(object sender, System.EventArgs e)
		{
			EIInfo info=new  EIInfo();
			if (this.ef_company_code.Text.Trim().Equals(""))
			{
				EFMsgInfo = "请选择帐套";
				return;
			}
			info.SetColName(1,"company_code");
			info.SetColName(2,"ini_flag");
			info.SetColName(3,"account_group");
			info.SetColName(4,"group_code");

			info.SetColVal(1,"company_code",this.ef_company_code.Text.Trim());
			info.SetColVal(1,"ini_flag","10");//修正清单标记
			info.SetColVal(1,"account_group",this.ef_account_group.Text.Trim());
			info.SetColVal(1,"group_code",this.ef_group_code.Text.Trim());

			EIInfo info_res=EITuxedo.CallService("fiss00_ini",info);
			if (info_res.blk_info[0].row <= 0)
			{
				this.ef_formate_invoice_no.Text=	"";
				EFMsgInfo = "没有需要修正的清单";
			}
			else
			{
				// The chooser shows the formate_invoice_no, contract_no and order_no columns and
				// returns the chosen row. It returns -1 when nothing is picked, and the box is
				// then emptied.
				int intChoiceRetValue = info_res.GetDropDownChoice(EFFunction.EFGetRectangle(this.ef_formate_invoice_no),10,"formate_invoice_no","contract_no","order_no");
				if (intChoiceRetValue != -1)
					this.ef_formate_invoice_no.Text = info_res.GetColVal(intChoiceRetValue,"formate_invoice_no");
				else
					this.ef_formate_invoice_no.Text = "";
			}
		}

		/// <summary>
		/// Wraps any SQL text in the one-row sql_query column that ed_dyn_sql takes, the same
		/// request shape DO_FC builds inline, and returns the service reply without reading its
		/// flag.
		/// </summary>
		public static EI.EIInfo ExecQuery(string s_sql)
		{
			EI.EIInfo   dyn_info=new EI.EIInfo();   
			dyn_info.SetColName(1,1,"sql_query");
			dyn_info.SetColVal(1,1,"sql_query",s_sql);
			return EI.EITuxedo.CallService("ed_dyn_sql",dyn_info);
		}
	}
}
