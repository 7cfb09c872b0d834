/*
 * A Windows Forms screen that looks up invoice records and sends the rows the user chooses back to
 * the server to be rolled back or reversed. F2 sends the filter fields to the "fiss12_inq" service
 * and fills the grid. F3 sends the grid to "fiss12_bak" and F4 sends it to "fiss12_red"; each has
 * a pre handler, a do handler and a cancel handler. After a successful F3 or F4, the query runs
 * again so the grid matches the server. The filter dropdowns form a chain: account set, then host
 * unit, then organisation, then settle user.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EI;
using EF;

using System.Data.OleDb;
using FI;

namespace FI
{
	/// <summary>
	/// FormFISS12 的摘要说明。
	/// </summary>
	public class FormFISS12 : EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabel efLabel2;
		private EF.EFDateTimePicker ef_settle_date_to;
		private EF.EFDateTimePicker ef_settle_date_from;
		private EF.EFLabel efLabel1;
		private EF.EFGroupBox efGroupBox3;
		private EF.EFGrid efGrid1;
		private EF.EFLabel efLabel7;
		private EF.EFLabel efLabel4;
		private EF.EFDateTimePicker ef_paper_drew_date_to;
		private EF.EFDateTimePicker ef_paper_drew_date_from;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string c_company_code;
		private EF.EFTextBox ef_group_cname;
		private EF.EFTextBox ef_settle_user_cname;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel9;
		private EF.EFComboBox ef_settle_user_code;
		private EF.EFLabel efLabel3;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFLabel efLabel5;
		private string c_company_cname;
        private EFGroupBoxEx efGroupBoxEx1;
        private EFRadioButton efRadioButton1;
        private EFRadioButton efRadioButton2;
		private string c_formuserid;

		public FormFISS12()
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
            this.efRadioButton2 = new EF.EFRadioButton(this.components);
            this.efRadioButton1 = new EF.EFRadioButton(this.components);
            this.ef_account_group_cname = new EF.EFTextBox();
            this.ef_account_group = new EF.EFComboBox(this.components);
            this.ef_company_cname = new EF.EFTextBox();
            this.ef_company_code = new EF.EFComboBox(this.components);
            this.efLabel37 = new EF.EFLabel();
            this.efLabel5 = new EF.EFLabel();
            this.ef_group_cname = new EF.EFTextBox();
            this.ef_settle_user_cname = new EF.EFTextBox();
            this.ef_group_code = new EF.EFComboBox(this.components);
            this.efLabel9 = new EF.EFLabel();
            this.ef_settle_user_code = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.ef_paper_drew_date_to = new EF.EFDateTimePicker();
            this.ef_paper_drew_date_from = new EF.EFDateTimePicker();
            this.ef_settle_date_to = new EF.EFDateTimePicker();
            this.ef_settle_date_from = new EF.EFDateTimePicker();
            this.efLabel1 = new EF.EFLabel();
            this.efLabel7 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox1.SuspendLayout();
            this.efGroupBoxEx1.SuspendLayout();
            this.efGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.efGroupBoxEx1);
            this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_account_group);
            this.efGroupBox1.Controls.Add(this.ef_company_cname);
            this.efGroupBox1.Controls.Add(this.ef_company_code);
            this.efGroupBox1.Controls.Add(this.efLabel37);
            this.efGroupBox1.Controls.Add(this.efLabel5);
            this.efGroupBox1.Controls.Add(this.ef_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_settle_user_cname);
            this.efGroupBox1.Controls.Add(this.ef_group_code);
            this.efGroupBox1.Controls.Add(this.efLabel9);
            this.efGroupBox1.Controls.Add(this.ef_settle_user_code);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.ef_paper_drew_date_to);
            this.efGroupBox1.Controls.Add(this.ef_paper_drew_date_from);
            this.efGroupBox1.Controls.Add(this.ef_settle_date_to);
            this.efGroupBox1.Controls.Add(this.ef_settle_date_from);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efLabel7);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.DockPadding.Bottom = 2;
            this.efGroupBox1.DockPadding.Left = 2;
            this.efGroupBox1.DockPadding.Right = 2;
            this.efGroupBox1.DockPadding.Top = 22;
            this.efGroupBox1.Location = new System.Drawing.Point(16, 60);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(992, 144);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "查询条件";
            // 
            // efGroupBoxEx1
            // 
            this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
            this.efGroupBoxEx1.Location = new System.Drawing.Point(856, 24);
            this.efGroupBoxEx1.Name = "efGroupBoxEx1";
            this.efGroupBoxEx1.Size = new System.Drawing.Size(120, 104);
            this.efGroupBoxEx1.TabIndex = 112;
            this.efGroupBoxEx1.TabStop = false;
            this.efGroupBoxEx1.Text = "发票查询状态：";
            // 
            // efRadioButton2
            // 
            this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton2.Location = new System.Drawing.Point(32, 64);
            this.efRadioButton2.Name = "efRadioButton2";
            this.efRadioButton2.TabIndex = 1;
            this.efRadioButton2.Text = "红冲";
            // 
            // efRadioButton1
            // 
            this.efRadioButton1.Checked = true;
            this.efRadioButton1.Location = new System.Drawing.Point(32, 24);
            this.efRadioButton1.Name = "efRadioButton1";
            this.efRadioButton1.TabIndex = 0;
            this.efRadioButton1.TabStop = true;
            this.efRadioButton1.Text = "回退";
            // 
            // ef_account_group_cname
            // 
            this.ef_account_group_cname.EFEname = null;
            this.ef_account_group_cname.EFLeaveExpression = ".*";
            this.ef_account_group_cname.EFLen = 32767;
            this.ef_account_group_cname.Location = new System.Drawing.Point(696, 48);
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
            this.ef_account_group.Location = new System.Drawing.Point(600, 48);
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
            this.ef_company_cname.Location = new System.Drawing.Point(696, 72);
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
            this.ef_company_code.Location = new System.Drawing.Point(600, 72);
            this.ef_company_code.Name = "ef_company_code";
            this.ef_company_code.Size = new System.Drawing.Size(96, 20);
            this.ef_company_code.TabIndex = 107;
            this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
            // 
            // efLabel37
            // 
            this.efLabel37.BackColor = System.Drawing.Color.Transparent;
            this.efLabel37.Location = new System.Drawing.Point(528, 80);
            this.efLabel37.Name = "efLabel37";
            this.efLabel37.Size = new System.Drawing.Size(88, 23);
            this.efLabel37.TabIndex = 106;
            this.efLabel37.Text = "可操作帐套：";
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(536, 56);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.Size = new System.Drawing.Size(72, 23);
            this.efLabel5.TabIndex = 109;
            this.efLabel5.Text = "主办单位：";
            // 
            // ef_group_cname
            // 
            this.ef_group_cname.EFEname = null;
            this.ef_group_cname.EFLeaveExpression = ".*";
            this.ef_group_cname.EFLen = 32767;
            this.ef_group_cname.Location = new System.Drawing.Point(696, 24);
            this.ef_group_cname.Name = "ef_group_cname";
            this.ef_group_cname.ReadOnly = true;
            this.ef_group_cname.Size = new System.Drawing.Size(128, 21);
            this.ef_group_cname.TabIndex = 26;
            this.ef_group_cname.Text = "";
            // 
            // ef_settle_user_cname
            // 
            this.ef_settle_user_cname.EFEname = null;
            this.ef_settle_user_cname.EFLeaveExpression = ".*";
            this.ef_settle_user_cname.EFLen = 32767;
            this.ef_settle_user_cname.Location = new System.Drawing.Point(216, 96);
            this.ef_settle_user_cname.Name = "ef_settle_user_cname";
            this.ef_settle_user_cname.ReadOnly = true;
            this.ef_settle_user_cname.Size = new System.Drawing.Size(272, 21);
            this.ef_settle_user_cname.TabIndex = 25;
            this.ef_settle_user_cname.Text = "";
            // 
            // ef_group_code
            // 
            this.ef_group_code.EFCname = "";
            this.ef_group_code.EFDropDown = true;
            this.ef_group_code.Location = new System.Drawing.Point(600, 24);
            this.ef_group_code.Name = "ef_group_code";
            this.ef_group_code.Size = new System.Drawing.Size(96, 20);
            this.ef_group_code.TabIndex = 24;
            this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
            // 
            // efLabel9
            // 
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(536, 32);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(72, 24);
            this.efLabel9.TabIndex = 23;
            this.efLabel9.Text = "组织机构：";
            // 
            // ef_settle_user_code
            // 
            this.ef_settle_user_code.EFCname = "";
            this.ef_settle_user_code.EFDropDown = true;
            this.ef_settle_user_code.Location = new System.Drawing.Point(128, 96);
            this.ef_settle_user_code.Name = "ef_settle_user_code";
            this.ef_settle_user_code.Size = new System.Drawing.Size(88, 20);
            this.ef_settle_user_code.TabIndex = 22;
            this.ef_settle_user_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(48, 96);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(96, 24);
            this.efLabel3.TabIndex = 21;
            this.efLabel3.Text = "结算用户：";
            this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ef_paper_drew_date_to
            // 
            this.ef_paper_drew_date_to.Checked = false;
            this.ef_paper_drew_date_to.CustomFormat = "yyyyMMdd";
            this.ef_paper_drew_date_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_paper_drew_date_to.Location = new System.Drawing.Point(232, 64);
            this.ef_paper_drew_date_to.Name = "ef_paper_drew_date_to";
            this.ef_paper_drew_date_to.ShowCheckBox = true;
            this.ef_paper_drew_date_to.Size = new System.Drawing.Size(88, 21);
            this.ef_paper_drew_date_to.TabIndex = 5;
            // 
            // ef_paper_drew_date_from
            // 
            this.ef_paper_drew_date_from.Checked = false;
            this.ef_paper_drew_date_from.CustomFormat = "yyyyMMdd";
            this.ef_paper_drew_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_paper_drew_date_from.Location = new System.Drawing.Point(128, 64);
            this.ef_paper_drew_date_from.Name = "ef_paper_drew_date_from";
            this.ef_paper_drew_date_from.ShowCheckBox = true;
            this.ef_paper_drew_date_from.Size = new System.Drawing.Size(88, 21);
            this.ef_paper_drew_date_from.TabIndex = 4;
            // 
            // ef_settle_date_to
            // 
            this.ef_settle_date_to.Checked = false;
            this.ef_settle_date_to.CustomFormat = "yyyyMMdd";
            this.ef_settle_date_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_settle_date_to.Location = new System.Drawing.Point(232, 32);
            this.ef_settle_date_to.Name = "ef_settle_date_to";
            this.ef_settle_date_to.ShowCheckBox = true;
            this.ef_settle_date_to.Size = new System.Drawing.Size(88, 21);
            this.ef_settle_date_to.TabIndex = 3;
            // 
            // ef_settle_date_from
            // 
            this.ef_settle_date_from.Checked = false;
            this.ef_settle_date_from.CustomFormat = "yyyyMMdd";
            this.ef_settle_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_settle_date_from.Location = new System.Drawing.Point(128, 32);
            this.ef_settle_date_from.Name = "ef_settle_date_from";
            this.ef_settle_date_from.ShowCheckBox = true;
            this.ef_settle_date_from.Size = new System.Drawing.Size(88, 21);
            this.ef_settle_date_from.TabIndex = 2;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(40, 32);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(96, 24);
            this.efLabel1.TabIndex = 1;
            this.efLabel1.Text = "结算日起范围：";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(216, 40);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.Size = new System.Drawing.Size(21, 15);
            this.efLabel7.TabIndex = 15;
            this.efLabel7.Text = "—";
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(216, 72);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(21, 15);
            this.efLabel4.TabIndex = 16;
            this.efLabel4.Text = "—";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(40, 64);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(96, 24);
            this.efLabel2.TabIndex = 6;
            this.efLabel2.Text = "开票日起范围：";
            this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.efGrid1);
            this.efGroupBox3.DockPadding.Bottom = 2;
            this.efGroupBox3.DockPadding.Left = 2;
            this.efGroupBox3.DockPadding.Right = 2;
            this.efGroupBox3.DockPadding.Top = 22;
            this.efGroupBox3.Location = new System.Drawing.Point(16, 198);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Size = new System.Drawing.Size(992, 465);
            this.efGroupBox3.TabIndex = 8;
            this.efGroupBox3.Text = "形式发票信息";
            // 
            // efGrid1
            // 
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = "22,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy" +
                "stem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_opt" +
                "ion\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Cen" +
                "terCenter;ImageAlign:CenterCenter;}\t2{Name:\"formate_invoice_no\";Caption:\"形式发票" +
                "号\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Name:\"settle_user_code" +
                "\";Caption:\"结算用户\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t4{Name:\"se" +
                "ttle_user_cname\";Caption:\"结算用户名称\";TextAlign:CenterCenter;TextAlignFixed:Center" +
                "Center;}\t5{Width:84;Name:\"tax_rate\";Caption:\"税率(%)\";TextAlignFixed:CenterCenter;" +
                "}\t6{Name:\"three_ready_no\";Caption:\"三单号\";Visible:False;TextAlign:CenterCenter;Te" +
                "xtAlignFixed:CenterCenter;}\t7{Width:126;Name:\"order_no\";Caption:\"合同号\";Visible:Fa" +
                "lse;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t8{Name:\"sale_price\";Capt" +
                "ion:\"合同价格\";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{" +
                "Name:\"prod_class_desc\";Caption:\" 产品大类\";Visible:False;TextAlign:CenterCenter;Tex" +
                "tAlignFixed:CenterCenter;}\t10{Name:\"settle_wt\";Caption:\" 结齐量\";DataType:System.D" +
                "ecimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t1" +
                "1{Name:\"hoist_tax_expense\";Caption:\"吊装费金额\";DataType:System.Decimal;Format:\"###," +
                "##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t12{Name:\"settle_amt\"" +
                ";Caption:\"结齐金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter" +
                ";TextAlignFixed:CenterCenter;}\t13{Name:\"settle_tax_amt\";Caption:\"结齐税额\";DataType:" +
                "System.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCent" +
                "er;}\t14{Name:\"settle_tot_amt\";Caption:\" 结齐总金额\";DataType:System.Decimal;Format" +
                ":\"###,##0.000\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t15{Name:\"group" +
                "_cname\";Caption:\"机构\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t16{Width:" +
                "90;Name:\"REC_REVISOR_CNAME\";Caption:\"处理人\";TextAlign:CenterCenter;TextAlignFixed:" +
                "CenterCenter;}\t17{Name:\"group_code\";Caption:\"机构\";Visible:False;}\t18{Name:\"vouch" +
                "er_no\";Caption:\"凭证号(帐套)\";TextAlignFixed:CenterCenter;}\t19{Name:\"voucher_no_g\"" +
                ";Caption:\"凭证号(组别)\";TextAlignFixed:CenterCenter;}\t20{Name:\"voucher_date\";Captio" +
                "n:\"凭证日期\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t21{Name:\"rol_vouc" +
                "her_date\";Caption:\"红冲日期\";DataType:System.DateTime;Format:\"yyyyMMdd\";TextAlign:" +
                "LeftCenter;TextAlignFixed:CenterCenter;}\t";
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 22;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 21;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid1.Location = new System.Drawing.Point(8, 24);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(976, 435);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid1.TabIndex = 0;
            // 
            // FormFISS12
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox3);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormFISS12";
            this.Text = "发票信息回退";
            this.Load += new System.EventHandler(this.FormFISS12_Load);
            this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS12_EF_DO_F4);
            this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS12_EF_PRE_DO_F4);
            this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS12_EF_CANCEL_DO_F4);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS12_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS12_EF_CANCEL_DO_F3);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS12_EF_DO_F2);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS12_EF_DO_F3);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efGroupBox3, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBoxEx1.ResumeLayout(false);
            this.efGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void FormFISS12_Load(object sender, System.EventArgs e)
		{
			c_company_code = Class_ini.帐套代码();
			c_company_cname = Class_ini.帐套名称();
			c_formuserid = EF_Args.formUserId;
			// An empty account-set code only sets a status message; the form still opens.
			if((c_company_code.Trim().Equals(""))||(c_company_code.Trim().Equals("")))
				EFMsgInfo = "该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";
		}

		private void FormFISS12_EF_DO_F2(object sender, EF_Args e)
		{
			EIInfo inInfo = new EIInfo();
			if("".Equals(ef_company_code.Text.Trim()))
				EFMsgInfo = "请选择帐套！";
			else
			{
				// Column names are numbered from 1 in this order, and row 1 of the block carries
				// one value for each of them.
				int count = 1;
				inInfo.SetColName(count++,"settle_user_code");
				inInfo.SetColName(count++,"settle_date_from");
				inInfo.SetColName(count++,"settle_date_to");
				inInfo.SetColName(count++,"paper_drew_date_from");
				inInfo.SetColName(count++,"paper_drew_date_to");
				inInfo.SetColName(count++,"company_code");
				inInfo.SetColName(count++,"account_group");
				inInfo.SetColName(count++,"group_code");
				inInfo.SetColName(count++,"select_status");

				inInfo.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.ToString().Trim());
				// An unchecked date picker sends an empty string for that bound. A checked one
				// sends its Text, which is in the yyyyMMdd custom format.
				if(ef_settle_date_from.Checked)
					inInfo.SetColVal(1,"settle_date_from",ef_settle_date_from.Text.ToString().Trim());
				else
					inInfo.SetColVal(1,"settle_date_from","");
				if(ef_settle_date_to.Checked)
					inInfo.SetColVal(1,"settle_date_to",ef_settle_date_to.Text.ToString().Trim());
				else
					inInfo.SetColVal(1,"settle_date_to","");
				if(ef_paper_drew_date_from.Checked)
					inInfo.SetColVal(1,"paper_drew_date_from",ef_paper_drew_date_from.Text.ToString().Trim());
				else
					inInfo.SetColVal(1,"paper_drew_date_from","");
				if(ef_paper_drew_date_to.Checked)
					inInfo.SetColVal(1,"paper_drew_date_to",ef_paper_drew_date_to.Text.ToString().Trim());
				else
					inInfo.SetColVal(1,"paper_drew_date_to","");
				inInfo.SetColVal(1,"company_code",ef_company_code.Text.Trim());
				inInfo.SetColVal(1,"account_group",ef_account_group.Text.Trim());
				inInfo.SetColVal(1,"group_code",ef_group_code.Text.Trim());
				// The first radio button, checked by default, sends "1"; any other choice sends
				// "2".
				if(efRadioButton1.Checked)
					inInfo.SetColVal(1,"select_status","1");
				else
					inInfo.SetColVal(1,"select_status","2");

				EIInfo outInfo = EITuxedo.CallService("fiss12_inq",inInfo);
				// The reversal-date column is hidden on every query. The F4 pre handler shows it
				// again.
				efGrid1.Cols["rol_voucher_date"].Visible = false;
				if(outInfo.sys_info.flag==0)//调用服务成功
				{
					// blk_info[0].row is the number of rows returned in the first block; zero
					// takes the "no records" branch.
					if(outInfo.blk_info[0].row>0)
					{
						// The user row count is reset on every outcome, so results from an earlier
						// query never stay on screen.
						efGrid1.EFUserRows = 0;
						outInfo.GetBlockVal(efGrid1);
						// Row 0 is the header, so data rows run from 1 to EFRows-1. The total is
						// worked out here as amount plus tax, rounded to 2 places; for example,
						// 1000.00 and 130.00 give 1130.00.
						for(int i = 1;i<=efGrid1.EFRows-1;i++)
							efGrid1[i,"settle_tot_amt"] = Math.Round(Convert.ToDouble(efGrid1[i,"settle_amt"])+Convert.ToDouble(efGrid1[i,"settle_tax_amt"]),2);
						efGrid1.AutoSizeCols();
						EFMsgInfo = "查询成功：共有"+outInfo.blk_info[0].row+"记录！";
					}
					else
					{
						efGrid1.EFUserRows = 0;
						EFMsgInfo = "没有符合条件的记录！";
					}
				}
				else//调用服务失败
				{
					efGrid1.EFUserRows = 0;
					// The failure text adds the service message and its SQL code in brackets.
					EFMsgInfo = "查询失败！"+outInfo.sys_info.msg+"["+outInfo.sys_info.sqlcode+"]";
				}
			}
		}

		private void FormFISS12_EF_PRE_DO_F3(object sender, EF_Args e)
		{
			// A row count of 1 means only the header row exists, so nothing has been queried yet.
			if(this.efGrid1.Rows.Count-1==0)
				EFMsgInfo = "请先查询！";
			else
				EFMsgInfo = "请选择要进行回退发票记录！";
		}

		private void FormFISS12_EF_DO_F3(object sender, EF_Args e)
		{
			EIInfo inInfo = new EIInfo();
			// If no rows are chosen, no service is called.
			if(efGrid1.EFChoiceCount==0)
				EFMsgInfo = "请选择要回退的发票记录！";
			else
			{
				// The whole grid is passed as the first block of the request.
				inInfo.SetBlockVal(efGrid1);
				EIInfo outInfo = EITuxedo.CallService("fiss12_bak",inInfo);
				if(outInfo.sys_info.flag==0)
				{
					// The query runs again first, and the success message is set after it, so it
					// replaces the query's record-count message.
					FormFISS12_EF_DO_F2(sender,e);
					EFMsgInfo = "发票回退成功！";
				}
				else
					EFMsgInfo = "发票回退失败！"+outInfo.sys_info.msg+"["+outInfo.sys_info.sqlcode+"]";
			}
		}

		private void FormFISS12_EF_CANCEL_DO_F3(object sender, EF_Args e)
		{
			EFMsgInfo = "发票回退取消";
			// Clearing buttonStatusHold on cancel releases the button bar.
			ef_args.buttonStatusHold = false;
		}

		private void FormFISS12_EF_PRE_DO_F4(object sender, EF_Args e)
		{
			if(this.efGrid1.Rows.Count-1==0)
				EFMsgInfo = "请先查询！";
			else
			{
				EFMsgInfo = "请选择要进行红冲的发票记录！";
				// The reversal-date column is shown only here, so the user can enter a date for
				// each row before running F4.
				efGrid1.Cols["rol_voucher_date"].Visible = true;
			}
		}

		private void FormFISS12_EF_DO_F4(object sender, EF_Args e)
		{
			EIInfo inInfo = new EIInfo();
            // Each checked row must have a reversal date. The first checked row without one shows
            // a message box and stops F4 before the choice count is checked. Convert.ToString
            // turns a null cell into an empty string, so a null cell also fails this check.
            for (int i = 1; i <= efGrid1.EFRows - 1; i++)
            {
                if (Convert.ToBoolean(efGrid1[i, "check_option"]) == true && Convert.ToString(efGrid1[i, "rol_voucher_date"]).Trim() == "")
                {
                    MessageBox.Show("[" + efGrid1[i, "formate_invoice_no"] + "]红冲日期不能为空，请先选择红冲日期再进行红冲！");
                    return;
                }
            }
			if(efGrid1.EFChoiceCount==0)
				EFMsgInfo = "请选择要红冲的发票记录！";
			else
			{
				inInfo.SetBlockVal(efGrid1);
				// A second block holds the account-set code and name in its row 1, next to the
				// grid block.
				inInfo.AddNewBlock();
				inInfo.SetColName(1,"company_code");
				inInfo.SetColVal(2,1,"company_code",ef_company_code.Text.Trim());
				inInfo.SetColName(2,"company_cname");
				inInfo.SetColVal(2,1,"company_cname",ef_company_cname.Text.Trim());
				EIInfo outInfo = EITuxedo.CallService("fiss12_red",inInfo);
				if(outInfo.sys_info.flag==0)
				{
					FormFISS12_EF_DO_F2(sender,e);
					EFMsgInfo = "发票红冲成功！";
				}
				else
					EFMsgInfo = "发票红冲失败！"+outInfo.sys_info.msg+"["+outInfo.sys_info.sqlcode+"]";
			}
		}

		private void FormFISS12_EF_CANCEL_DO_F4(object sender, EF_Args e)
		{
			EFMsgInfo = "发票红冲取消";
			ef_args.buttonStatusHold = false;
			efGrid1.Cols["rol_voucher_date"].Visible = false;
			// On cancel, the column is hidden and the query runs again, which resets the grid.
			this.FormFISS12_EF_DO_F2(sender,e);
		}

		private void ef_settle_user_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The settle-user list depends on the organisation code, so a code must be chosen
			// first.
			if(ef_group_code.Text.ToString().Trim().Length==0)
				EFMsgInfo = "请先选择组织机构！";
			else
				EFMsgInfo = Class_ini.结算用户信息(ef_settle_user_code,ef_settle_user_cname,ef_group_code.Text.ToString().Trim());
		}

		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else if(ef_account_group.Text.ToString().Trim().Length==0)
			{
				EFMsgInfo = "请先选择主办单位！";
				ef_account_group.Focus();
			}
			else
			{
				// Before the filter group box is cleared, the upstream choices (account set and
				// host unit) get Tag "1".
				ef_company_code.Tag = "1";
				ef_company_cname.Tag = "1";
				ef_account_group.Tag = "1";
				ef_account_group_cname.Tag = "1";
				Class_ini.clear(this.efGroupBox1);
				EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(),ef_account_group.Text.Trim(),EF.EF_Args.formUserId,ef_group_code,ef_group_cname);
			}
		}

		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			// Choosing a host unit sets the downstream organisation fields to Tag "0" and the
			// upstream account-set fields to Tag "1" before the clear.
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			Class_ini.clear(this.efGroupBox1);
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
				Class_ini.组别(ef_company_code.Text,c_formuserid,ef_account_group,ef_account_group_cname);
		}

		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Choosing an account set sets every downstream field to Tag "0". The list is then
			// built from the account-set code cached at load.
			ef_group_code.Tag = "0";
			ef_group_cname.Tag = "0";
			ef_account_group.Tag = "0";
			ef_account_group_cname.Tag = "0";
			Class_ini.clear(this.efGroupBox1);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,ef_company_code,ef_company_cname);
		}

	}
}
