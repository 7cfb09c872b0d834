/*
 * Screen for querying invoices and posting the selected ones. The user first picks an account set
 * in ef_company_code, then an account group, then a group code, through cascading drop-downs, with
 * each pick clearing the levels below it. F2 runs query(), which sends the filters to service
 * fiss04_inq and fills efGrid1. F3 sends the checked grid rows, the header values and the posting
 * date to fiss04_pos, writes the returned voucher numbers into matching rows, then re-runs
 * query(). c_company_code and c_formuserid are captured on Load and reused by later drop-downs, so
 * Load must run before them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;

namespace FI {
	public class FormFISS04 : EFForm {
		private EFGroupBox efGroupBox1;
		private EFLabel efLabel1;
		private EFGroupBox efGroupBox2;
		private EFGrid efGrid1;

        private EFLabel efLabel2;
        private EFComboBox ef_formate_invoice_no;
        private EFComboBox ef_invoice_no;
        private EFLabel efLabel3;
        private EFComboBox ef_settle_sort_code;
        /// <summary>
        /// Account-set code taken from Class_ini on Load; the invoice-number and account-set
        /// drop-downs filter by it rather than by the combo's current text.
        /// </summary>
        private String c_company_code;
        private EFTextBox ef_account_group_cname;
        private EFComboBox ef_account_group;
        private EFTextBox ef_company_cname;
        private EFComboBox ef_company_code;
        private EFLabel efLabel37;
        private EFTextBox ef_group_cname;
        private EFComboBox ef_group_code;
        private EFLabel efLabel36;
        private EFLabel efLabel10;
        /// <summary>
        /// Read only in the Load check that warns when the user has no account set.
        /// </summary>
        private String c_company_cname;
        private EFComboBox ef_order_no;
        private EFLabel efLabel4;
        private EFGroupBox efGroupBox3;
        private EFLabel efLabel5;
        private EFDateTimePicker ef_app_date;
        /// <summary>
        /// Operator id captured on Load; the order-number SQL treats it as empty while it is still
        /// null.
        /// </summary>
        private String c_formuserid;
        private System.ComponentModel.IContainer components = null;

		public FormFISS04() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout and wires events. ColumnInfo declares 20 columns with 1 fixed row. Its
		/// column names, such as check_option, formate_invoice_no and voucher_no, are the names the
		/// handlers read and write, so renaming one here breaks those lookups.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.ef_order_no = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.ef_account_group_cname = new EF.EFTextBox();
            this.ef_account_group = new EF.EFComboBox(this.components);
            this.ef_company_cname = new EF.EFTextBox();
            this.ef_company_code = new EF.EFComboBox(this.components);
            this.efLabel37 = new EF.EFLabel();
            this.ef_group_cname = new EF.EFTextBox();
            this.ef_group_code = new EF.EFComboBox(this.components);
            this.efLabel36 = new EF.EFLabel();
            this.efLabel10 = new EF.EFLabel();
            this.ef_invoice_no = new EF.EFComboBox(this.components);
            this.ef_formate_invoice_no = new EF.EFComboBox(this.components);
            this.ef_settle_sort_code = new EF.EFComboBox(this.components);
            this.efLabel1 = new EF.EFLabel();
            this.efLabel3 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.efLabel5 = new EF.EFLabel();
            this.ef_app_date = new EF.EFDateTimePicker();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // efGroupBox1
            // 
            this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox1.Controls.Add(this.ef_order_no);
            this.efGroupBox1.Controls.Add(this.efLabel4);
            this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_account_group);
            this.efGroupBox1.Controls.Add(this.ef_company_cname);
            this.efGroupBox1.Controls.Add(this.ef_company_code);
            this.efGroupBox1.Controls.Add(this.efLabel37);
            this.efGroupBox1.Controls.Add(this.ef_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_group_code);
            this.efGroupBox1.Controls.Add(this.efLabel36);
            this.efGroupBox1.Controls.Add(this.efLabel10);
            this.efGroupBox1.Controls.Add(this.ef_invoice_no);
            this.efGroupBox1.Controls.Add(this.ef_formate_invoice_no);
            this.efGroupBox1.Controls.Add(this.ef_settle_sort_code);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.DockPadding.Bottom = 2;
            this.efGroupBox1.DockPadding.Left = 2;
            this.efGroupBox1.DockPadding.Right = 2;
            this.efGroupBox1.DockPadding.Top = 22;
            this.efGroupBox1.Location = new System.Drawing.Point(16, 36);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(992, 105);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "查询条件：";
            // 
            // ef_order_no
            // 
            this.ef_order_no.EFCname = "";
            this.ef_order_no.EFDropDown = true;
            this.ef_order_no.Location = new System.Drawing.Point(117, 75);
            this.ef_order_no.MaxLength = 13;
            this.ef_order_no.Name = "ef_order_no";
            this.ef_order_no.Size = new System.Drawing.Size(150, 20);
            this.ef_order_no.TabIndex = 125;
            this.ef_order_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_order_no_EFDropDownEvent);
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(66, 78);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.TabIndex = 124;
            this.efLabel4.Text = "合同号：";
            // 
            // ef_account_group_cname
            // 
            this.ef_account_group_cname.EFEname = null;
            this.ef_account_group_cname.EFLeaveExpression = ".*";
            this.ef_account_group_cname.EFLen = 32767;
            this.ef_account_group_cname.Location = new System.Drawing.Point(855, 51);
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
            this.ef_account_group.Location = new System.Drawing.Point(759, 51);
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
            this.ef_company_cname.Location = new System.Drawing.Point(855, 75);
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
            this.ef_company_code.Location = new System.Drawing.Point(759, 75);
            this.ef_company_code.Name = "ef_company_code";
            this.ef_company_code.Size = new System.Drawing.Size(96, 20);
            this.ef_company_code.TabIndex = 119;
            this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
            // 
            // efLabel37
            // 
            this.efLabel37.BackColor = System.Drawing.Color.Transparent;
            this.efLabel37.Location = new System.Drawing.Point(687, 83);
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
            this.ef_group_cname.Location = new System.Drawing.Point(855, 27);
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
            this.ef_group_code.Location = new System.Drawing.Point(759, 27);
            this.ef_group_code.Name = "ef_group_code";
            this.ef_group_code.Size = new System.Drawing.Size(96, 20);
            this.ef_group_code.TabIndex = 116;
            this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
            // 
            // efLabel36
            // 
            this.efLabel36.BackColor = System.Drawing.Color.Transparent;
            this.efLabel36.Location = new System.Drawing.Point(696, 35);
            this.efLabel36.Name = "efLabel36";
            this.efLabel36.Size = new System.Drawing.Size(72, 23);
            this.efLabel36.TabIndex = 115;
            this.efLabel36.Text = "组织机构：";
            // 
            // efLabel10
            // 
            this.efLabel10.BackColor = System.Drawing.Color.Transparent;
            this.efLabel10.Location = new System.Drawing.Point(696, 59);
            this.efLabel10.Name = "efLabel10";
            this.efLabel10.Size = new System.Drawing.Size(72, 23);
            this.efLabel10.TabIndex = 121;
            this.efLabel10.Text = "主办单位：";
            // 
            // ef_invoice_no
            // 
            this.ef_invoice_no.EFCname = "";
            this.ef_invoice_no.EFDropDown = true;
            this.ef_invoice_no.Location = new System.Drawing.Point(414, 42);
            this.ef_invoice_no.MaxLength = 20;
            this.ef_invoice_no.Name = "ef_invoice_no";
            this.ef_invoice_no.Size = new System.Drawing.Size(150, 20);
            this.ef_invoice_no.TabIndex = 8;
            this.ef_invoice_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_invoice_no_EFDropDownEvent);
            // 
            // ef_formate_invoice_no
            // 
            this.ef_formate_invoice_no.EFCname = "";
            this.ef_formate_invoice_no.EFDropDown = true;
            this.ef_formate_invoice_no.Location = new System.Drawing.Point(117, 42);
            this.ef_formate_invoice_no.MaxLength = 13;
            this.ef_formate_invoice_no.Name = "ef_formate_invoice_no";
            this.ef_formate_invoice_no.Size = new System.Drawing.Size(150, 20);
            this.ef_formate_invoice_no.TabIndex = 7;
            this.ef_formate_invoice_no.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_formate_invoice_no_EFDropDownEvent);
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
            this.ef_settle_sort_code.Location = new System.Drawing.Point(414, 72);
            this.ef_settle_sort_code.Name = "ef_settle_sort_code";
            this.ef_settle_sort_code.Size = new System.Drawing.Size(150, 20);
            this.ef_settle_sort_code.TabIndex = 3;
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(345, 72);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(72, 24);
            this.efLabel1.TabIndex = 2;
            this.efLabel1.Text = "发票类型：";
            this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(363, 48);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(54, 18);
            this.efLabel3.TabIndex = 9;
            this.efLabel3.Text = "发票号：";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(42, 42);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.TabIndex = 6;
            this.efLabel2.Text = "形式发票号：";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.DockPadding.Bottom = 2;
            this.efGroupBox2.DockPadding.Left = 2;
            this.efGroupBox2.DockPadding.Right = 2;
            this.efGroupBox2.DockPadding.Top = 22;
            this.efGroupBox2.Location = new System.Drawing.Point(16, 219);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Size = new System.Drawing.Size(992, 438);
            this.efGroupBox2.TabIndex = 7;
            this.efGroupBox2.Text = "发票信息：";
            // 
            // efGrid1
            // 
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = "20,1,5,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sys" +
                "tem.Int32;TextAlign:RightCenter;}\t1{Width:30;AllowSorting:False;Name:\"check_optio" +
                "n\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Center" +
                "Center;ImageAlign:CenterCenter;}\t2{Width:99;Name:\"order_no\";Caption:\"合同号\";Visibl" +
                "e:False;TextAlignFixed:CenterCenter;}\t3{Width:100;Name:\"formate_invoice_no\";Capt" +
                "ion:\"形式发票号\";TextAlignFixed:CenterCenter;}\t4{Width:100;Name:\"invoice_no\";Capti" +
                "on:\"发票号\";TextAlignFixed:CenterCenter;}\t5{Width:80;Name:\"settle_user_code\";Capt" +
                "ion:\"结算用户\";Visible:False;TextAlignFixed:CenterCenter;}\t6{Name:\"settle_user_cn" +
                "ame\";Caption:\"结算用户名称\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7{Widt" +
                "h:114;Name:\"group_cname\";Caption:\"机构\";TextAlignFixed:CenterCenter;}\t8{Name:\"gro" +
                "up_code\";Caption:\"机构代码\";Visible:False;}\t9{Width:80;Name:\"settle_wt\";Caption:\"结齐" +
                "量\";DataType:System.Decimal;Format:\"###,##0.000\";TextAlign:RightCenter;TextAlignF" +
                "ixed:CenterCenter;}\t10{Width:86;Name:\"settle_tax_amt\";Caption:\"结齐税额\";DataType:S" +
                "ystem.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCent" +
                "er;}\t11{Width:60;Name:\"tax_rate\";Caption:\"税率(%)\";TextAlign:RightCenter;TextAlig" +
                "nFixed:CenterCenter;}\t12{Width:80;Name:\"settle_amt\";Caption:\"结齐金额\";DataType:Sys" +
                "tem.Decimal;Format:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;" +
                "}\t13{Width:80;Name:\"frei_invoice_amt\";Caption:\"运费金额\";DataType:System.Decimal;Fo" +
                "rmat:\"###,##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t14{Width:79" +
                ";Name:\"hoist_tax_expense\";Caption:\" 吊装费金额\";DataType:System.Decimal;Format:\"###" +
                ",##0.00\";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}\t15{Width:80;Name:\"se" +
                "ttle_total_amt\";Caption:\"结齐总金额\";DataType:System.Decimal;Format:\"###,##0.00\";Tex" +
                "tAlign:RightCenter;TextAlignFixed:CenterCenter;}\t16{Name:\"RECEIVE_USAGE_DESC\";Capt" +
                "ion:\"收款用途描述\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t17{Name:\"RECE" +
                "IVE_USAGE_DETL_DESC\";Caption:\"收款用途细类描述\";}\t18{Width:55;Name:\"paper_drew_date\";Ca" +
                "ption:\"开票日期\";TextAlignFixed:CenterCenter;}\t19{Width:139;Name:\"voucher_no\";Captio" +
                "n:\"凭证号\";Visible:False;TextAlignFixed:CenterCenter;}\t";
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 20;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 19;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid1.Location = new System.Drawing.Point(8, 24);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(976, 408);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;" +
                "}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta" +
                ";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\t" +
                "EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal" +
                "{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor" +
                ":White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColo" +
                "r:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor" +
                ":White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackCol" +
                "or:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid1.TabIndex = 0;
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.ef_app_date);
            this.efGroupBox3.Controls.Add(this.efLabel5);
            this.efGroupBox3.DockPadding.Bottom = 2;
            this.efGroupBox3.DockPadding.Left = 2;
            this.efGroupBox3.DockPadding.Right = 2;
            this.efGroupBox3.DockPadding.Top = 22;
            this.efGroupBox3.Location = new System.Drawing.Point(18, 144);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Size = new System.Drawing.Size(990, 81);
            this.efGroupBox3.TabIndex = 8;
            this.efGroupBox3.Text = "数据输入区：";
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(51, 39);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.TabIndex = 0;
            this.efLabel5.Text = "抛帐日期：";
            // 
            // ef_app_date
            // 
            this.ef_app_date.CustomFormat = "yyyyMMdd";
            this.ef_app_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_app_date.Location = new System.Drawing.Point(114, 33);
            this.ef_app_date.Name = "ef_app_date";
            this.ef_app_date.Size = new System.Drawing.Size(150, 21);
            this.ef_app_date.TabIndex = 1;
            // 
            // FormFISS04
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efGroupBox2);
            this.Controls.Add(this.efGroupBox3);
            this.Controls.Add(this.efGroupBox1);
            this.Name = "FormFISS04";
            this.Text = "发票信息抛帐";
            this.Load += new System.EventHandler(this.FormFISS04_Load);
            this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS04_EF_PRE_DO_F3);
            this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS04_EF_CANCEL_DO_F3);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS04_EF_DO_F2);
            this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS04_EF_DO_F3);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        private void FormFISS04_Load(object sender, EventArgs e) {
            //抓取可操作的帐套
            c_company_code = Class_ini.帐套代码();

            c_company_cname = Class_ini.帐套名称();

            // A blank code or name only shows a message; the form stays usable and c_formuserid is
            // still set.
            if (c_company_code.Trim().Equals("") || c_company_cname.Trim().Equals(""))
                this.EFMsgInfo = "该工号[" + EF_Args.formUserId + "]还没有对应的帐套";

            c_formuserid = EF_Args.formUserId;
        }

		//查询
		private void FormFISS04_EF_DO_F2(object sender, EF_Args e) {
            // Every action needs an account set first; without one the user is sent back to that
            // box.
            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                this.EFMsgInfo = "请先选择可操作帐套！";
                this.ef_company_code.Focus();
            }
            else
                query();
		}


		//不执行结点1
		private void FormFISS04_EF_PRE_DO_F3(object sender, EF_Args e) {
		}

		//执行发票抛帐
		private void FormFISS04_EF_DO_F3(object sender, EF_Args e) {
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;

            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                this.EFMsgInfo = "请先选择可操作帐套！";
                this.ef_company_code.Focus();
            }
            else
            {
                // Nothing is sent unless at least one grid row is checked.
                if (efGrid1.EFChoiceCount == 0)
                {
                    this.EFMsgInfo = "请选择要抛帐的的发票记录！";
                }
                else
                {
                    // The grid is copied into the request first. A second block is then added and
                    // its four columns are named, and the header values are written into row 1 by
                    // column name.
                    inInfo.SetBlockVal(efGrid1);
                    inInfo.AddNewBlock();
                    inInfo.SetColName(2, 1, "company_code");
                    inInfo.SetColName(2, 2, "company_cname");
                    inInfo.SetColName(2, 3, "group_code");
                    inInfo.SetColName(2, 4, "app_date");
                    inInfo.SetColVal(1, "company_code", ef_company_code.Text.Trim());
                    inInfo.SetColVal(1, "company_cname", ef_company_cname.Text.Trim());
                    inInfo.SetColVal(1, "group_code", ef_group_code.Text.Trim());
                    // Posting date as text in the picker's yyyyMMdd custom format, always eight
                    // digits.
                    inInfo.SetColVal(1, "app_date", ef_app_date.Text.Trim());

                    outInfo = EITuxedo.CallService("fiss04_pos", inInfo);

                    // flag 0 means success; any other value shows the service message and sqlcode.
                    if (outInfo.sys_info.flag == 0)
                    {
                        // For each returned row, every grid data row whose displayed
                        // formate_invoice_no equals it gets that voucher_no. Duplicates all
                        // receive the same value. Grid rows start at 1 because row 0 is the fixed
                        // header.
                        for (int i = 1; i <= outInfo.blk_info[0].row; i++)
                        {
                            for (int j = 1; j <= efGrid1.EFRows - 1; j++)
                            {
                                if (efGrid1.GetDataDisplay(j, "formate_invoice_no").ToString() == outInfo.GetColVal(i, "formate_invoice_no").ToString())
                                {
                                    efGrid1[j, "voucher_no"] = outInfo.GetColVal(i, "voucher_no").ToString();
                                }
                            }
                        }

                        // Reloads the grid with the current filters so it reflects the posted
                        // state. query() sets EFUserRows to 0 before loading.
                        query();

                        this.EFMsgInfo = "发票抛帐成功！";
                    }
                    else
                    {
                        this.EFMsgInfo = "发票抛帐失败！" + outInfo.sys_info.msg + "[" + outInfo.sys_info.sqlcode + "]";
                    }
                }

            }
            
		}

		//取消结点3
		private void FormFISS04_EF_CANCEL_DO_F3(object sender, EF_Args e) {
			this.EFMsgInfo = "发票抛帐取消";
			// Clears the hold flag on the shared arguments after the cancellation.
			ef_args.buttonStatusHold = false;
		}

        /// <summary>
        /// Passes the chosen company code, account group and group code, plus the literal "2", to
        /// the shared lookup.
        /// </summary>
        private void ef_formate_invoice_no_EFDropDownEvent(object sender, EventArgs e)
        {
            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                this.EFMsgInfo = "请先选择可操作帐套！";
                this.ef_company_code.Focus();
            }
            else
                Class_ini.形式发票号(ef_formate_invoice_no, ef_company_code.Text.Trim(), "2", ef_account_group.Text.Trim(), ef_group_code.Text.Trim());
        }

        /// <summary>
        /// Has no account-set guard. It queries fiss00_ini with ini_flag "4" and the Load-time
        /// c_company_code.
        /// </summary>
        private void ef_invoice_no_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;

            inInfo.SetColName(1, "company_code");
            inInfo.SetColName(2, "ini_flag");
            inInfo.SetColVal(1, "company_code", c_company_code);
            inInfo.SetColVal(1, "ini_flag", "4");

            outInfo = EITuxedo.CallService("fiss00_ini", inInfo);

            // An empty result clears the box; otherwise a choice of -1 (no pick) also clears it.
            if (outInfo.blk_info[0].row <= 0)
            {
                this.EFMsgInfo = "没有要查询的发票号！";
                ef_invoice_no.Text = "";
            }
            else
            {
                int iReturn;
                iReturn = outInfo.GetDropDownChoice(EFFunction.EFGetRectangle(ef_invoice_no), 10, "invoice_no");
                if (iReturn != -1)
                {
                    ef_invoice_no.Text = outInfo.GetColVal(iReturn, "invoice_no");
                }
                else
                {
                    ef_invoice_no.Text = "";
                }
            }
        }

        /// <summary>
        /// Needs both the account set and the account group. The company and account-group boxes
        /// get Tag "1" before the group box is cleared. This follows the cascade: each drop-down
        /// marks higher levels "1" and lower levels "0".
        /// </summary>
        private void ef_group_code_EFDropDownEvent(object sender, EventArgs e)
        {
            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                this.EFMsgInfo = "请先选择可操作帐套！";
                this.ef_company_code.Focus();
            }
            else
            {
                if (ef_account_group.Text.ToString().Trim().Length == 0)
                {
                    this.EFMsgInfo = "请先选择主办单位！";
                    this.ef_account_group.Focus();
                }
                else
                {
                    ef_company_code.Tag = "1";
                    ef_company_cname.Tag = "1";
                    ef_account_group.Tag = "1";
                    ef_account_group_cname.Tag = "1";
                    Class_ini.clear(efGroupBox1);

                    // The lookup's return value becomes the status message.
                    this.EFMsgInfo = Class_ini.可操作机构(ef_company_code.Text.Trim(), ef_account_group.Text.Trim(), EF_Args.formUserId, ef_group_code, ef_group_cname);
                }
            }
        }

        /// <summary>
        /// Clearing happens before the account-set check, so lower selections are reset even when
        /// the drop-down then refuses.
        /// </summary>
        private void ef_account_group_EFDropDownEvent(object sender, EventArgs e)
        {
            ef_company_code.Tag = "1";
            ef_company_cname.Tag = "1";
            ef_group_code.Tag = "0";
            ef_group_cname.Tag = "0";
            Class_ini.clear(efGroupBox1);

            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                this.EFMsgInfo = "请先选择可操作帐套！";
                this.ef_company_code.Focus();
            }
            else
            {
                Class_ini.组别(ef_company_code.Text, c_formuserid, ef_account_group, ef_account_group_cname);
            }
        }

        /// <summary>
        /// Resets every lower level to Tag "0" before offering the account sets for c_company_code.
        /// </summary>
        private void ef_company_code_EFDropDownEvent(object sender, EventArgs e)
        {
            ef_group_code.Tag = "0";
            ef_group_cname.Tag = "0";
            ef_account_group.Tag = "0";
            ef_account_group_cname.Tag = "0";
            Class_ini.clear(efGroupBox1);
            Class_ini.可操作帐套(c_company_code, EF_Args.formUserId, ef_company_code, ef_company_cname);
        }

        private void ef_order_no_EFDropDownEvent(object sender, EventArgs e)
        {
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;
            String sql;

            int choice;

            if (ef_company_code.Text.ToString().Trim().Length == 0)
            {
                this.EFMsgInfo = "请先选择可操作帐套！";
                this.ef_company_code.Focus();
            }
            else
            {
                // Sentinel codes are treated as empty so that the nvl(trim(...)) filters below fall back to
                // the column itself and match every value for that field.
                String company_code = ef_company_code.Text.Trim() == "BSTBAAAA" ? "" : ef_company_code.Text.Trim();
                String account_group = ef_account_group.Text.Trim() == "AAAA" ? "" : ef_account_group.Text.Trim();

                //取合同号
                String strsql1, strsql2, strsql3, strsql4, strsql5, strsql6;
                strsql1 = "select distinct(order_no) from tfiss03 ";
                // An empty value becomes trim('') inside nvl, so the filter compares the column
                // with itself. Single quotes are doubled, so group code A'B is sent as 'A''B'.
                strsql2 = "where company_code = nvl(trim('" + company_code.Replace("'", "''") + "'),company_code) ";
                strsql3 = "and account_group = nvl(trim('" + account_group.Replace("'", "''") + "'),account_group)  ";
                strsql4 = "and group_code = nvl(trim('" + ef_group_code.Text.Trim().Replace("'", "''") + "'),group_code)  ";
                // Only group codes assigned to the current operator in tfisa07 are listed.
                strsql5 = "and group_code in(select group_code from tfisa07 where operator_code ='" + (c_formuserid ?? "").Replace("'", "''") + "')";
                strsql6 = "order by order_no";
                sql = strsql1 + strsql2 + strsql3 + strsql4 + strsql5 + strsql6;

                inInfo.SetColName(1, 1, "sql_query");
                inInfo.SetColVal(1, 1, "sql_query", sql);

                outInfo = EITuxedo.CallService("ed_dyn_sql", inInfo);

                if (outInfo != null)
                {
                    // The result column is read as ORDER_NO, upper case, matching how the dynamic
                    // query names it; -1 means no pick and clears the box.
                    choice = outInfo.GetDropDownChoice(EFFunction.EFGetRectangle(ef_order_no), 10, "ORDER_NO");
                    if (choice != -1)
                    {
                        ef_order_no.Text = outInfo.GetColVal(choice, "ORDER_NO");
                    }
                    else
                    {
                        ef_order_no.Text = "";
                    }
                }
            }
        }

        //查询方法
        private void query()
        {
            EIInfo inInfo = new EIInfo();
            EIInfo outInfo;

            // Invoice type is mandatory because its first character is sent as settle_sort_code.
            if (ef_settle_sort_code.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择发票类型", "提示");
            }
            else
            {
                this.EFMsgInfo = "查询开始……";
                // Columns are named 1 to 7 in this order, then filled by name from the filter
                // boxes.
                int i = 1;
                inInfo.SetColName(i++, "formate_invoice_no");
                inInfo.SetColName(i++, "order_no");
                inInfo.SetColName(i++, "invoice_no");
                inInfo.SetColName(i++, "settle_sort_code");
                inInfo.SetColName(i++, "company_code");
                inInfo.SetColName(i++, "account_group");
                inInfo.SetColName(i++, "group_code");
                inInfo.SetColVal(1, "formate_invoice_no", ef_formate_invoice_no.Text.Trim());
                inInfo.SetColVal(1, "order_no", ef_order_no.Text.Trim());
                inInfo.SetColVal(1, "invoice_no", ef_invoice_no.Text.Trim());
                // Takes the leading digit of the item, so "2--正式发票" sends "2".
                inInfo.SetColVal(1, "settle_sort_code", ef_settle_sort_code.Text.ToString().Substring(0, 1));
                inInfo.SetColVal(1, "company_code", ef_company_code.Text.Trim());
                inInfo.SetColVal(1, "account_group", ef_account_group.Text.Trim());
                inInfo.SetColVal(1, "group_code", ef_group_code.Text.Trim());
                outInfo = EITuxedo.CallService("fiss04_inq", inInfo);

                // Both branches reset EFUserRows to 0, so an empty result leaves the grid with no
                // data rows. A non-empty result refills it and resizes the columns.
                if (outInfo.blk_info[0].row > 0)
                {
                    efGrid1.EFUserRows = 0;
                    outInfo.GetBlockVal(efGrid1);
                    efGrid1.AutoSizeCols();
                    this.EFMsgInfo = "查询成功：共有" + outInfo.blk_info[0].row + "记录！";
                }
                else
                {
                    efGrid1.EFUserRows = 0;
                    this.EFMsgInfo = "没有符合条件的记录！[" + outInfo.sys_info.sqlcode + "]";
                }
            }
        }
	}
}
