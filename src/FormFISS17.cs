/*
 * Builds a sales summary and detail viewer. The summary grid is filled from one SQL string run
 * through the ed_dyn_sql service, using the chosen month, account set, group and operator. The
 * rows are then subtotalled at the level picked by four radio buttons. A cell button on a summary
 * row opens the second tab and loads one page of detail rows for that row's keys through
 * fiss17_ina, with a total row added. The fields now_page and total_pages are shared between query
 * and the four paging buttons. F2 runs the summary, F3 opens remark entry, and F4 sends the
 * criteria to fiss17_ins.
 */
namespace FI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	using EF;
	using EI;
	using C1.Win.C1FlexGrid;

	public class FormFISS17 : EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFTextBox ef_remark;
		private EF.EFDateTimePicker ef_stat_mon;
		private EF.EFTabControl efTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private EF.EFGroupBox efGroupBox3;
		private EF.EFGroupBox efGroupBox4;
		private EF.EFGrid efGrid1;
		private EF.EFGrid efGrid2;
		private EF.EFGrid efGrid3;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel3;
		private EF.EFLabel efLabel4;
		private EF.EFGroupBoxEx efGroupBoxEx1;
		private EF.EFRadioButton efRadioButton1;
		private EF.EFRadioButton efRadioButton2;
		private EF.EFRadioButton efRadioButton3;
		private EF.EFLabel ef_pagemsg;
		private EF.EFButton ef_end;
		private EF.EFButton ef_after;
		private EF.EFButton ef_front;
		private EF.EFButton ef_frist;
		/// <summary>
		/// Filled in FormFISS17_Load; c_formuserid limits both the summary SQL and the group
		/// drop-down to the current operator.
		/// </summary>
		private string c_company_code;
        private string c_company_cname;
        private string c_formuserid;
		private EF.EFRadioButton efRadioButton4;
		

		/// <summary>
		/// Starts at 1, so the last-page button asks for page 1 until a detail query succeeds;
		/// after that it holds the service's total_pages.
		/// </summary>
		int total_pages = 1;
		/// <summary>
		/// Last detail page requested. query takes a parameter with the same name and then
		/// overwrites this field from the service reply.
		/// </summary>
		int now_page = 1;

       /// <summary>
       /// 必需的设计器变量。
       /// </summary>
       private System.ComponentModel.IContainer components = null;

       public FormFISS17()
		{
          //
          // Windows 窗体设计器支持所必需的
          //
          InitializeComponent();
		}

       /// <summary>
       /// 释放所有正在使用的资源。
       /// </summary>
       protected override void Dispose(bool disposing)
       {
          if (disposing)
          {
             if (components != null)
             {
                components.Dispose();
             }
          }
          base.Dispose(disposing);
       }

       #region Windows 窗体设计器生成的代码

       /// <summary>
       /// 设计器支持所需的方法 - 不要使用代码编辑器修改
       /// 此方法的内容。
       /// </summary>
       private void InitializeComponent()
       {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFISS17));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
			this.efRadioButton4 = new EF.EFRadioButton(this.components);
			this.efRadioButton3 = new EF.EFRadioButton(this.components);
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
			this.efLabel2 = new EF.EFLabel();
			this.ef_remark = new EF.EFTextBox();
			this.efTabControl1 = new EF.EFTabControl(this.components);
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.efGroupBox3 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox4 = new EF.EFGroupBox(this.components);
			this.efGrid2 = new EF.EFGrid(this.components);
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.ef_pagemsg = new EF.EFLabel();
			this.ef_end = new EF.EFButton();
			this.ef_after = new EF.EFButton();
			this.ef_front = new EF.EFButton();
			this.ef_frist = new EF.EFButton();
			this.efGrid3 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efGroupBoxEx1.SuspendLayout();
			this.efTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.efGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid3)).BeginInit();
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
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton4);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton3);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
			this.efGroupBoxEx1.Location = new System.Drawing.Point(664, 32);
			this.efGroupBoxEx1.Name = "efGroupBoxEx1";
			this.efGroupBoxEx1.Size = new System.Drawing.Size(200, 72);
			this.efGroupBoxEx1.TabIndex = 19;
			this.efGroupBoxEx1.TabStop = false;
			this.efGroupBoxEx1.Text = "汇总方式：";
			// 
			// efRadioButton4
			// 
			this.efRadioButton4.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton4.Location = new System.Drawing.Point(104, 40);
			this.efRadioButton4.Name = "efRadioButton4";
			this.efRadioButton4.Size = new System.Drawing.Size(56, 24);
			this.efRadioButton4.TabIndex = 3;
			this.efRadioButton4.Text = "产品";
			// 
			// efRadioButton3
			// 
			this.efRadioButton3.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton3.Location = new System.Drawing.Point(104, 16);
			this.efRadioButton3.Name = "efRadioButton3";
			this.efRadioButton3.Size = new System.Drawing.Size(56, 24);
			this.efRadioButton3.TabIndex = 2;
			this.efRadioButton3.Text = "机构";
			// 
			// efRadioButton2
			// 
			this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton2.Location = new System.Drawing.Point(24, 40);
			this.efRadioButton2.Name = "efRadioButton2";
			this.efRadioButton2.Size = new System.Drawing.Size(56, 24);
			this.efRadioButton2.TabIndex = 1;
			this.efRadioButton2.Text = "组别";
			// 
			// efRadioButton1
			// 
			this.efRadioButton1.Checked = true;
			this.efRadioButton1.Location = new System.Drawing.Point(24, 16);
			this.efRadioButton1.Name = "efRadioButton1";
			this.efRadioButton1.Size = new System.Drawing.Size(56, 24);
			this.efRadioButton1.TabIndex = 0;
			this.efRadioButton1.TabStop = true;
			this.efRadioButton1.Text = "帐套";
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
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.efLabel2.Location = new System.Drawing.Point(72, 640);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(56, 16);
			this.efLabel2.TabIndex = 7;
			this.efLabel2.Text = "备  注：";
			this.efLabel2.Visible = false;
			// 
			// ef_remark
			// 
			this.ef_remark.EFEname = null;
			this.ef_remark.EFLeaveExpression = ".*";
			this.ef_remark.EFLen = 32767;
			this.ef_remark.Location = new System.Drawing.Point(128, 632);
			this.ef_remark.Name = "ef_remark";
			this.ef_remark.ReadOnly = true;
			this.ef_remark.Size = new System.Drawing.Size(624, 21);
			this.ef_remark.TabIndex = 8;
			this.ef_remark.Text = "";
			this.ef_remark.Visible = false;
			// 
			// efTabControl1
			// 
			this.efTabControl1.Controls.Add(this.tabPage1);
			this.efTabControl1.Controls.Add(this.tabPage2);
			this.efTabControl1.Location = new System.Drawing.Point(24, 144);
			this.efTabControl1.Name = "efTabControl1";
			this.efTabControl1.SelectedIndex = 0;
			this.efTabControl1.Size = new System.Drawing.Size(976, 520);
			this.efTabControl1.TabIndex = 9;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage1.Controls.Add(this.efGroupBox3);
			this.tabPage1.Controls.Add(this.efGroupBox4);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(968, 491);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "销售产品汇总信息：";
			// 
			// efGroupBox3
			// 
			this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox3.Controls.Add(this.efGrid1);
			this.efGroupBox3.DockPadding.Bottom = 2;
			this.efGroupBox3.DockPadding.Left = 2;
			this.efGroupBox3.DockPadding.Right = 2;
			this.efGroupBox3.DockPadding.Top = 22;
			this.efGroupBox3.Location = new System.Drawing.Point(8, 0);
			this.efGroupBox3.Name = "efGroupBox3";
			this.efGroupBox3.Size = new System.Drawing.Size(952, 496);
			this.efGroupBox3.TabIndex = 3;
			this.efGroupBox3.Text = "主要产品销售收入：";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "17,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32;TextAlign:RightCenter;}\t1{Width:46;AllowSorting:False;Name:\"check_option\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Name:\"company_code\";Caption:\"帐套代码\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Name:\"company_cname\";Caption:\"帐套\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Name:\"account_group\";Caption:\"组别代码\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t5{Name:\"account_group_cname\";Caption:\"组别\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t6{Width:80;Name:\"GROUP_CODE\";Caption:\"机构代码\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Name:\"GROUP_CNAME\";Caption:\"机构\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ComboList:\"...\";}\t8{Name:\"PROD_CODE\";Caption:\"品名代码\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Name:\"PROD_CNAME\";Caption:\"品名\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t10{Name:\"PRODUCT_CODE\";Caption:\"产副品类别\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t11{Name:\"CURR_SETTLE_WT\";Caption:\"本月结算量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t12{Name:\"CURR_AVG_PRICE\";Caption:\"本月均价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t13{Name:\"CURR_SALE_AMT\";Caption:\"本月销售收入\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t14{Name:\"TOTA_SETTLE_WT\";Caption:\"累计结算量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t15{Name:\"TOTA_AVG_PRICE\";Caption:\"累计均价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t16{Name:\"TOTA_SALE_AMT\";Caption:\"累计销售收入\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 17;
			this.efGrid1.EFRows = 1;
			this.efGrid1.EFUserCols = 16;
			this.efGrid1.EFUserRows = 0;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 21);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 1;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(937, 462);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Lavender;ForeColor:Black;}\tSubtotal1{BackColor:ControlDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 3;
			this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
			// 
			// efGroupBox4
			// 
			this.efGroupBox4.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox4.Controls.Add(this.efGrid2);
			this.efGroupBox4.DockPadding.Bottom = 2;
			this.efGroupBox4.DockPadding.Left = 2;
			this.efGroupBox4.DockPadding.Right = 2;
			this.efGroupBox4.DockPadding.Top = 22;
			this.efGroupBox4.Location = new System.Drawing.Point(8, 240);
			this.efGroupBox4.Name = "efGroupBox4";
			this.efGroupBox4.Size = new System.Drawing.Size(952, 240);
			this.efGroupBox4.TabIndex = 4;
			this.efGroupBox4.Text = "其他产品销售收入：";
			this.efGroupBox4.Visible = false;
			// 
			// efGrid2
			// 
			this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid2.ColumnInfo = "13,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32;TextAlign:RightCenter;}\t1{Width:46;AllowSorting:False;Name:\"check_option\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Name:\"GROUP_CODE\";Caption:\"机构代码\";Visible:False;}\t3{Name:\"GROUP_CNAME\";Caption:\"机构\";TextAlignFixed:CenterCenter;ComboList:\"...\";}\t4{Name:\"PRODUCT_CODE\";Caption:\"产副品类别\";Visible:False;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t5{Name:\"PROD_CODE\";Caption:\"品名代码\";Visible:False;}\t6{Name:\"PROD_CNAME\";Caption:\"品名\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7{Name:\"CURR_SETTLE_WT\";Caption:\"本月结算量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t8{Name:\"CURR_AVG_PRICE\";Caption:\"本月均价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t9{Name:\"CURR_SALE_AMT\";Caption:\"本月销售收入\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t10{Name:\"TOTA_SETTLE_WT\";Caption:\"累计结算量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t11{Name:\"TOTA_AVG_PRICE\";Caption:\"累计均价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t12{Name:\"TOTA_SALE_AMT\";Caption:\"累计销售收入\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t";
			this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid2.EFAllowMenu = true;
			this.efGrid2.EFAllowMenuChoice = true;
			this.efGrid2.EFAllowMenuChoiceAll = true;
			this.efGrid2.EFAllowMenuNew = true;
			this.efGrid2.EFAllowMenuSaveAs = true;
			this.efGrid2.EFChoiceCount = 0;
			this.efGrid2.EFCols = 13;
			this.efGrid2.EFRows = 1;
			this.efGrid2.EFUserCols = 12;
			this.efGrid2.EFUserRows = 0;
			this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid2.Location = new System.Drawing.Point(8, 20);
			this.efGrid2.Name = "efGrid2";
			this.efGrid2.Rows.Count = 1;
			this.efGrid2.ShowCursor = true;
			this.efGrid2.Size = new System.Drawing.Size(937, 212);
			this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid2.TabIndex = 2;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage2.Controls.Add(this.ef_pagemsg);
			this.tabPage2.Controls.Add(this.ef_end);
			this.tabPage2.Controls.Add(this.ef_after);
			this.tabPage2.Controls.Add(this.ef_front);
			this.tabPage2.Controls.Add(this.ef_frist);
			this.tabPage2.Controls.Add(this.efGrid3);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(192, 71);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "销售产品明细信息：";
			// 
			// ef_pagemsg
			// 
			this.ef_pagemsg.BackColor = System.Drawing.Color.Transparent;
			this.ef_pagemsg.Location = new System.Drawing.Point(352, 464);
			this.ef_pagemsg.Name = "ef_pagemsg";
			this.ef_pagemsg.Size = new System.Drawing.Size(393, 23);
			this.ef_pagemsg.TabIndex = 23;
			// 
			// ef_end
			// 
			this.ef_end.DialogResult = System.Windows.Forms.DialogResult.None;
			this.ef_end.EnabledEx = false;
			this.ef_end.FnNo = 0;
			this.ef_end.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.ef_end.Hint = "";
			this.ef_end.Image = ((System.Drawing.Image)(resources.GetObject("ef_end.Image")));
			this.ef_end.Location = new System.Drawing.Point(864, 464);
			this.ef_end.Name = "ef_end";
			this.ef_end.Size = new System.Drawing.Size(30, 24);
			this.ef_end.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_end.TabIndex = 22;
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
			this.ef_after.Location = new System.Drawing.Point(832, 464);
			this.ef_after.Name = "ef_after";
			this.ef_after.Size = new System.Drawing.Size(30, 24);
			this.ef_after.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_after.TabIndex = 21;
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
			this.ef_front.Location = new System.Drawing.Point(784, 464);
			this.ef_front.Name = "ef_front";
			this.ef_front.Size = new System.Drawing.Size(30, 24);
			this.ef_front.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_front.TabIndex = 20;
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
			this.ef_frist.Location = new System.Drawing.Point(752, 464);
			this.ef_frist.Name = "ef_frist";
			this.ef_frist.Size = new System.Drawing.Size(30, 24);
			this.ef_frist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ef_frist.TabIndex = 19;
			this.ef_frist.TabStop = false;
			this.ef_frist.Text = "<<-";
			this.ef_frist.Click += new System.EventHandler(this.ef_frist_Click);
			// 
			// efGrid3
			// 
			this.efGrid3.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid3.ColumnInfo = "28,1,6,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32;TextAlign:RightCenter;}\t1{Width:56;Name:\"check_option\";Caption:\"选择\";Visible:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:86;Name:\"GROUP_CNAME\";Caption:\"机构\";TextAlignFixed:CenterCenter;}\t3{Width:63;Name:\"PROD_CNAME\";Caption:\"品名\";TextAlignFixed:CenterCenter;}\t4{Width:72;Name:\"SETTLE_USER_CNAME\";Caption:\"用户\";TextAlignFixed:CenterCenter;}\t5{Width:84;Name:\"SPEC\";Caption:\"规格描述\";TextAlignFixed:CenterCenter;}\t6{Width:53;Name:\"sg_sign\";Caption:\"牌号\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Width:60;Name:\"SALE_PRICE\";Caption:\"销售单价\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t8{Width:80;Name:\"ACT_SETTLE_PRICE\";Caption:\"实际结算单价\";DataType:System.Decimal;Format:\"###,##0.000000\";TextAlignFixed:CenterCenter;}\t9{Width:70;Name:\"TAX_RATE\";Caption:\"税率(%)\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t10{Width:78;Name:\"SETTLE_DATE\";Caption:\"结算日期\";TextAlignFixed:CenterCenter;}\t11{Width:70;Name:\"SETTLE_WT\";Caption:\"结算重量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlignFixed:CenterCenter;}\t12{Width:59;Name:\"WT_UNIT\";Caption:\"计量单位\";TextAlignFixed:CenterCenter;}\t13{Width:67;Name:\"SETTLE_TAX_AMT\";Caption:\"结算税金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t14{Width:55;Name:\"SETTLE_AMT\";Caption:\"结算金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t15{Width:86;Name:\"FREI_INVOICE_AMT\";Caption:\"运输发票金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t16{Width:83;Name:\"HOIST_TAX_EXPENSE\";Caption:\"含税吊装费\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t17{Width:77;Name:\"RECEIVE_USAGE_DESC\";Caption:\"收款用途\";TextAlignFixed:CenterCenter;}\t18{Width:81;Name:\"RECEIVE_USAGE_DETL_DESC\";Caption:\"收款用途细类\";TextAlignFixed:CenterCenter;}\t19{Width:80;Name:\"SETTLE_METHOD_NAME\";Caption:\"结算方式\";TextAlignFixed:CenterCenter;}\t20{Width:73;Name:\"CONTRACT_NO\";Caption:\"合约号\";TextAlignFixed:CenterCenter;}\t21{Width:82;Name:\"ORDER_NO\";Caption:\"合同号\";TextAlignFixed:CenterCenter;}\t22{Width:71;Name:\"ORDER_TYPE_CODE\";Caption:\"合同性质代码\";TextAlignFixed:CenterCenter;}\t23{Width:69;Name:\"LENGTH\";Caption:\"长度\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t24{Width:76;Name:\"WIDTH\";Caption:\"宽度\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlignFixed:CenterCenter;}\t25{Width:81;Name:\"THICK\";Caption:\"厚度\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlignFixed:CenterCenter;}\t26{Width:85;Name:\"FORMATE_INVOICE_NO\";Caption:\"形式发票号\";TextAlignFixed:CenterCenter;}\t27{Width:86;Name:\"THREE_READY_NO\";Caption:\"结齐单结齐号\";TextAlignFixed:CenterCenter;}\t";
			this.efGrid3.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid3.EFAllowMenu = true;
			this.efGrid3.EFAllowMenuChoice = true;
			this.efGrid3.EFAllowMenuChoiceAll = true;
			this.efGrid3.EFAllowMenuNew = true;
			this.efGrid3.EFAllowMenuSaveAs = true;
			this.efGrid3.EFChoiceCount = 0;
			this.efGrid3.EFCols = 28;
			this.efGrid3.EFRows = 2;
			this.efGrid3.EFUserCols = 27;
			this.efGrid3.EFUserRows = 1;
			this.efGrid3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid3.Location = new System.Drawing.Point(8, 8);
			this.efGrid3.Name = "efGrid3";
			this.efGrid3.Rows.Count = 2;
			this.efGrid3.ShowCursor = true;
			this.efGrid3.Size = new System.Drawing.Size(952, 448);
			this.efGrid3.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Magenta;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Lavender;ForeColor:Black;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid3.TabIndex = 2;
			// 
			// FormFISS17
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efTabControl1);
			this.Controls.Add(this.ef_remark);
			this.Controls.Add(this.efLabel2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS17";
			this.Text = "主要产品销售表-主表";
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS17_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS17_EF_CANCEL_DO_F4);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS17_EF_PRE_DO_F4);
			this.EF_DO_F6 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS17_EF_DO_F6);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS17_EF_CANCEL_DO_F3);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS17_EF_DO_F3);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS17_EF_DO_F2);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS17_EF_DO_F4);
			this.Load += new System.EventHandler(this.FormFISS17_Load);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efLabel2, 0);
			this.Controls.SetChildIndex(this.ef_remark, 0);
			this.Controls.SetChildIndex(this.efTabControl1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBoxEx1.ResumeLayout(false);
			this.efTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.efGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid3)).EndInit();
			this.ResumeLayout(false);

		}
       #endregion
	 
	   

		
		private void FormFISS17_Load(object sender, System.EventArgs e)
		{
			//得到缺省的帐套代码
			c_company_code = Class_ini.帐套代码();
			c_company_cname = Class_ini.帐套名称();
			c_formuserid = EF.EF_Args.formUserId;
			// A blank default account-set code only sets a message; the form still loads and the
			// user can pick a code from the drop-down.
			if(c_company_code.Trim().Equals("") || c_company_code.Trim().Equals(""))
			{
				EFMsgInfo = "该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";
			}
		}

		private void FormFISS17_EF_DO_F2(object sender, EF_Args e)
		{
			// The summary query needs an account-set code. Without one, focus returns to that box
			// and nothing is queried.
			if((ef_company_code.Text.Trim().Equals("")))
			{
				EFMsgInfo = "请先选择帐套！";
				ef_company_code.Focus();
				return;
			}
			query_total();
		}

		private void FormFISS17_EF_PRE_DO_F3(object sender, EF_Args e)
		{
			// Reruns the summary first. A grid with only its header row (Rows.Count 1) means
			// nothing was found, so the remark stays read-only.
			this.query_total();
			if(efGrid1.Rows.Count==1)
			{
				EFMsgInfo="未查询到产品信息,不可输入备注!";
			}
			else
			{
				ef_remark.ReadOnly=false;
			}
		}

		private void FormFISS17_EF_DO_F3(object sender, EF_Args e)
		{
			if(ef_remark.Text.ToString().Trim()!="")
			{
				this.EFMsgInfo = "你已经输入备注信息，请打印！";
			}
		}

		private void FormFISS17_EF_CANCEL_DO_F3(object sender, EF_Args e)
		{
			// Undoes the F3 preparation: the remark becomes read-only and empty, and the button
			// bar is released through buttonStatusHold.
			this.ef_remark.ReadOnly=true;
			this.ef_remark.Text="";
			this.EFMsgInfo = "你已经取消备注输入操作！";
			this.efGrid1.AllowEditing = false;
			this.ef_args.buttonStatusHold = false;
		}

		private void FormFISS17_EF_PRE_DO_F4(object sender, EF_Args e)
		{
		}

		private void FormFISS17_EF_DO_F4(object sender, EF_Args e)
		{
			EI.EIInfo info = new EI.EIInfo();
			// Column numbers are positions 1 to 3, while every value is written to row 1, so the
			// service gets one row of three criteria.
			info.SetColName(1,"stat_mon");
			info.SetColVal(1,"stat_mon",ef_stat_mon.Text.ToString().Trim());
			info.SetColName(2,"company_code");
			info.SetColVal(1,"company_code",ef_company_code.Text.Trim());
			info.SetColName(3,"account_group");
			info.SetColVal(1,"account_group",ef_account_group.Text.Trim());
			EI.EIInfo result = EI.EITuxedo.CallService("fiss17_ins",info);
			// Only block 0's row count decides success; on success the returned block replaces
			// efGrid1's contents.
			if(result.blk_info[0].Row > 0)
			{
				result.GetBlockVal(efGrid1);
				this.EFMsgInfo = result.sys_info.msg+"查询到"+result.blk_info[0].row+"条记录!";
			}
			else
			{
				this.EFMsgInfo = "没有查询到记录！sqlcode="+result.sys_info.sqlcode;
			}

		}

		private void FormFISS17_EF_CANCEL_DO_F4(object sender, EF_Args e)
		{
			// Cancelling F4 empties the user rows of both summary grids.
			this.efGrid1.EFUserRows = 0;
			this.efGrid2.EFUserRows=0;
		}

		

		private void FormFISS17_EF_DO_F6(object sender, EF_Args e)
		{
		}
		#region//主要产品销售收入表click
		private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Subtotal rows added by query_total are nodes and carry no single key, so clicking
			// them does nothing.
			if(efGrid1.Rows[e.Row].IsNode)
			{
				return;
			}
			efTabControl1.SelectedIndex = 1;//显示TABPAGE2（明细信息）的内容
			efTabControl1.SelectedTab.Show();
			// A newly picked summary row always starts its detail at page 1.
			now_page = 1;
			query(now_page);
		}
	#endregion

	#region//查询
		private void query(int now_page)
		{
			// Keys come from efGrid1.RowSel, not from the clicked cell. The guard stops when the
			// selection is in the fixed rows or on a subtotal node.
			if(efGrid1.RowSel < efGrid1.Rows.Fixed || efGrid1.Rows[efGrid1.RowSel].IsNode)
			{
				return;
			}
			this.EFMsgInfo = "";
			EI.EIInfo info = new EI.EIInfo();
			EI.EIInfo result;
			int ii=1;
			info.SetColName(ii++,"company_code");
			info.SetColVal(1,"company_code",efGrid1[efGrid1.RowSel,"COMPANY_CODE"].ToString().Trim());

			info.SetColName(ii++,"account_group");
			info.SetColVal(1,"account_group",efGrid1[efGrid1.RowSel,"ACCOUNT_GROUP"].ToString().Trim());

			info.SetColName(ii++,"group_code");
			info.SetColVal(1,"group_code",efGrid1[efGrid1.RowSel,"GROUP_CODE"].ToString().Trim());

			info.SetColName(ii++,"prod_code");
			info.SetColVal(1,"prod_code",efGrid1[efGrid1.RowSel,"PROD_CODE"].ToString().Trim());

			info.SetColName(ii++,"month");
			info.SetColVal(1,"month",ef_stat_mon.Text.ToString().Trim());

			info.SetColName(ii++,"now_page");
			info.SetColVal(1,1,"now_page",now_page);


			result = EI.EITuxedo.CallService("fiss17_ina",info);
			// The row count is read from block blk_now, while the paging figures are read from
			// block 2, row 1 of the same reply.
			if(result.blk_info[result.blk_now].Row > 0)
			{
				#region //小计
				// Old subtotal rows are cleared before the new page is loaded, so totals from the
				// previous page do not stay in the grid.
				efGrid3.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear);
				efGrid3.SubtotalPosition = SubtotalPositionEnum.BelowData;
				#endregion
				result.GetBlockVal(efGrid3);
				efGrid3.Tree.Column=5;
				// Each call sums one column over rows grouped where column 2 changes. The caption
				// labels the total row under the tree column.
				efGrid3.Subtotal(AggregateEnum.Sum,0,2,2,efGrid3.Cols["SETTLE_WT"].Index,"总计:");
				efGrid3.Subtotal(AggregateEnum.Sum,0,2,2,efGrid3.Cols["SETTLE_TAX_AMT"].Index,"总计:");
				efGrid3.Subtotal(AggregateEnum.Sum,0,2,2,efGrid3.Cols["SETTLE_AMT"].Index,"总计:");
				efGrid3.Subtotal(AggregateEnum.Sum,0,2,2,efGrid3.Cols["FREI_INVOICE_AMT"].Index,"总计:");
				efGrid3.Subtotal(AggregateEnum.Sum,0,2,2,efGrid3.Cols["HOIST_TAX_EXPENSE"].Index,"总计:");


				total_pages = System.Convert.ToInt32(result.GetColVal(2,1,"total_pages"));
				now_page = System.Convert.ToInt32(result.GetColVal(2,1,"now_page"));

				// For example, total_pages 3 and now_page 2 show total pages 3 and page 2,
				// followed by the service's total_row and per_page_row values.
				this.ef_pagemsg.Text="总页数："+total_pages+"     第"+now_page+"页    总行数："+result.GetColVal(2,1,"total_row")+"      每页行数："+result.GetColVal(2,1,"per_page_row");

				EFMsgInfo = "查询成功！";
				efGrid3.AutoSizeCols();
				efGrid3.AllowEditing = false;

			}
			else
			{
				// An empty result clears the detail grid but leaves now_page and total_pages as
				// they were.
				this.efGrid3.EFUserRows=0;
				EFMsgInfo = "没有查询到记录！sqlcode="+result.sys_info.sqlcode;

			}
		}
		#endregion

		private void ef_frist_Click(object sender, System.EventArgs e)
		{
			// The local variable shadows the field. The field is set first, so the next and
			// previous buttons count from page 1.
			int now_page = 1;
			this.now_page = now_page;
			query(now_page);
		}

		private void ef_front_Click(object sender, System.EventArgs e)
		{
			int now_page = this.now_page;
			// Moves back one page only from page 2 or later. For example, page 2 requests page 1,
			// and page 1 only shows a message.
			if(now_page >1)
			{
				now_page = now_page-1;
				this.now_page = now_page;
				query(now_page);
				
			}
			else
			{
				EFMsgInfo = "已经到达首页！";
			}
		}

		private void ef_after_Click(object sender, System.EventArgs e)
		{
			int now_page = this.now_page;
			// Moves forward only while below total_pages. For example, on page 3 of 3 no query
			// runs.
			if(now_page < total_pages )
			{
				now_page = now_page+1;
				this.now_page = now_page;
				query(now_page);
				
			}
			else
			{
				EFMsgInfo = "已经到达尾页！";
			}
		}

		private void ef_end_Click(object sender, System.EventArgs e)
		{
			// Requests the page count from the latest successful detail query, or 1 before any
			// detail query has run.
			int now_page = this.total_pages;
			this.now_page = now_page;
			query(now_page);
		}

		

		#region//主表查询
		private void query_total()
		{
			this.EFMsgInfo = "";
			EI.EIInfo info = new EI.EIInfo();
			EI.EIInfo result;
			string sql_query1,where_month,where_company,where_account_group,where_formuserid,where_displayall,order_by;
			
			sql_query1 = "select  *  from tfiss11 ";
			// Each filter doubles single quotes and adds a trailing %, so it matches by prefix. A
			// blank account-set or group box matches every value, and a month M becomes like 'M%'.
			where_month = "where stat_mon like  '"+ef_stat_mon.Text.ToString().Trim().Replace("'","''")+"%'  ";
			where_company = "and company_code like '"+ef_company_code.Text.ToString().Trim().Replace("'","''")+"%'  ";
			where_account_group = "and account_group like '"+ef_account_group.Text.ToString().Trim().Replace("'","''")+"%'  ";
			// Keeps only rows whose group_code is linked to the current operator in tfisa07.
			where_formuserid = "and group_code in(select group_code from tfisa07 where operator_code =  '"+c_formuserid.Trim().Replace("'","''")+"') ";
			where_displayall="and company_cname_abbr ='1' ";							

			// The ORDER BY keys must match the subtotal grouping below, so that rows sharing a
			// group sit next to each other.
			if(efRadioButton1.Checked==true)
			{
				order_by = "order by company_code";
			}
			else if (efRadioButton2.Checked==true)
			{
				order_by = "order by company_code,account_group";
			}
			else if (efRadioButton3.Checked==true)
			{
				order_by = "order by company_code,account_group,group_code";
			}
			else
			{
				order_by = "order by company_code,account_group,group_code,prod_code";
			}

			string sql_queryall = sql_query1+where_month+where_company+where_account_group+where_formuserid+where_displayall+order_by;

			info.SetColName(1,1,"sql_query");
			info.SetColVal(1,1,"sql_query",sql_queryall);
			result = EI.EITuxedo.CallService("ed_dyn_sql",info);
			if(result.blk_info[0].Row>0)
			{
				#region//小计
				efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear);
				efGrid1.SubtotalPosition = SubtotalPositionEnum.BelowData;
				// Subtotals are cleared and their position and highlight colour set before the new
				// block is loaded.
				efGrid1.Styles.Highlight.BackColor=Color.Magenta;
				#endregion
				result.GetBlockVal(efGrid1);
				// The subtotal group range ends at the code column for the level: 2 for account
				// set, 4 for group, 6 for organization, 8 for product. Tree.Column is the name
				// column just after it, so radio button 3 groups on columns 2 to 6 and shows the
				// tree in column 7.
				if(efRadioButton1.Checked==true)
				{
					efGrid1.Tree.Column = 3;
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,2,efGrid1.Cols["curr_settle_wt"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,2,efGrid1.Cols["CURR_SALE_AMT"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,2,efGrid1.Cols["TOTA_SETTLE_WT"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,2,efGrid1.Cols["TOTA_SALE_AMT"].Index,"合计:");
				}
				else if(efRadioButton2.Checked==true)
				{
					efGrid1.Tree.Column = 5;
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,4,efGrid1.Cols["curr_settle_wt"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,4,efGrid1.Cols["CURR_SALE_AMT"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,4,efGrid1.Cols["TOTA_SETTLE_WT"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,4,efGrid1.Cols["TOTA_SALE_AMT"].Index,"合计:");
				}
				else if(efRadioButton3.Checked==true)
				{
					efGrid1.Tree.Column = 7;
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,6,efGrid1.Cols["curr_settle_wt"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,6,efGrid1.Cols["CURR_SALE_AMT"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,6,efGrid1.Cols["TOTA_SETTLE_WT"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,6,efGrid1.Cols["TOTA_SALE_AMT"].Index,"合计:");
				}
				else
				{
					efGrid1.Tree.Column = 9;
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,8,efGrid1.Cols["curr_settle_wt"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,8,efGrid1.Cols["CURR_SALE_AMT"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,8,efGrid1.Cols["TOTA_SETTLE_WT"].Index,"合计:");
					efGrid1.Subtotal(AggregateEnum.Sum,0,2,8,efGrid1.Cols["TOTA_SALE_AMT"].Index,"合计:");
				}
				
				
				efGrid1.AutoSizeCols();

				// The count shown is the block's row count, before any subtotal rows were added.
				this.EFMsgInfo = "查询到"+result.blk_info[0].row+"条记录!";
				
			}
			else
			{
				// No rows found: both summary grids are emptied and the service's sqlcode is
				// shown.
				this.efGrid1.EFUserRows=0;
				this.efGrid2.EFUserRows=0;
				this.EFMsgInfo = "没有查询到记录！sqlcode="+result.sys_info.sqlcode;
			}
		}
		#endregion

		#region//组别代码
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Loading groups needs an account-set code. Without one, only a message and a focus
			// change happen.
			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			Class_ini.clear(efGroupBox1);
			
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				EFMsgInfo="请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
			{
				
				Class_ini.组别(ef_company_code.Text,c_formuserid,this.ef_account_group,this.ef_account_group_cname);
			}
		}
		#endregion

		#region//可操作帐套
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_account_group.Tag="0";
			ef_account_group_cname.Tag="0";
			Class_ini.clear(efGroupBox1);
			// Passes the default account-set code from Load and the login id; the results are
			// written into the code box and the name box.
			Class_ini.可操作帐套(c_company_code,EF_Args.formUserId,this.ef_company_code,this.ef_company_cname);
		}
		#endregion
	}
}
