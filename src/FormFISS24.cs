/*
 * Runs a paged search for settlement documents, lets the user open one to see its contract details
 * and usable receipts, allocates receipts against it, and can list and roll back those
 * allocations. F2 and the four paging buttons go through query_total, which calls fiss24_ina and
 * fills efGrid1. A grid cell button copies the chosen document number into ef_three_ready_no and
 * calls query_data (fiss24_inq), which fills the detail boxes and efGrid2. F3 sends the marked
 * efGrid2 rows to fiss24_acl, F4 loads allocation records into efGrid3 via fiss24_idi, and F5
 * sends efGrid3 to fiss24_bak. Paging state and datastatus are shared across these handlers, so F5
 * only runs after a successful F4.
 */
#region Using directives

using System;
using EF;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EI;

#endregion

namespace FI
{
	public class FormFISS24 : EFForm
	{
		/// <summary>
		/// Set once in FormFISS24_Load. c_company_code and c_formuserid are later passed to the
		/// account-set and account-group lookups.
		/// </summary>
		private string c_company_code,c_company_cname,c_formuserid;
		private EFTabControl efTabControl2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private EFGroupBox efGroupBox3;
		private EFTextBox ef_settle_user_cname;
		private EFComboBox ef_settle_user_code;
		private EFLabel efLabel12;
		private EFTextBox ef_account_group_cname;
		private EFComboBox ef_account_group_1;
		private EFTextBox ef_company_cname_1;
		private EFComboBox ef_company_code_1;
		private EFLabel efLabel37;
		private EFLabel efLabel11;
		private EFTextBox ef_group_cname_1;
		private EFComboBox ef_group_code_1;
		private EFLabel efLabel36;
		private EFGroupBox efGroupBox7;
		private EFLabel ef_pagemsg;
		private EFButton efButton4;
		private EFButton efButton3;
		private EFButton efButton2;
		private EFButton efButton1;
		private EFGrid efGrid1;
		private EFGroupBoxEx efGroupBoxEx1;
		private EFRadioButton efRadioButton1;
		private EFRadioButton efRadioButton2;
		private EFRadioButton efRadioButton3;
		private EFGroupBox efGroupBox4;
		private EFTabControl efTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private EFGrid efGrid2;
		private EFGroupBox efGroupBox6;
		private EFGrid efGrid3;
		private EFGroupBox efGroupBox2;
		private EFTextBox ef_three_ready_no;
		private EFLabel efLabel5;
		private EFLabel efLabel4;
		private EFLabel efLabel3;
		private EFLabel efLabel2;
		private EFLabel efLabel1;
		private EFLabel efLabel6;
		private EFLabel efLabel7;
		private EFLabel efLabel8;
		private EFLabel efLabel10;
		private EFLabel efLabel9;
		private EFLabel efLabel13;
		private EFLabel efLabel14;
		private EFDateTimePicker ef_three_ready_date;
		private EFGroupBox efGroupBox1;
		private EFTextBox ef_settle_user;
		private EFTextBox ef_frei_invoice_amt;
		private EFTextBox ef_sale_price;
		private EFTextBox ef_settle_wt;
		private EFTextBox ef_hoist_expense;
		private EFTextBox ef_prod_code;
		private EFTextBox ef_group_code;
		private EFTextBox ef_account_group;
		private EFTextBox ef_company_code;
		private EFTextBox ef_three_lack_amt;
	    
		/// <summary>
		/// Paging state for efGrid1. total_pages changes only when a query returns rows. now_page
		/// is set by F2 and the paging buttons before they call query_total.
		/// </summary>
		private int total_pages=1;
		private int now_page=1;
	    /// <summary>
	    /// 0 after query_data loads a document, 2 after F4 loads allocation records, 1 after a
	    /// successful allocation or rollback. F5 and its pre-step refuse to act unless the value is
	    /// 2.
	    /// </summary>
	    private int datastatus=0;

		private System.ComponentModel.IContainer components = null;

	    
		public FormFISS24( )
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFISS24));
			efTabControl2 = new EF.EFTabControl(this.components);
			tabPage3 = new System.Windows.Forms.TabPage();
			efGroupBox7 = new EF.EFGroupBox(this.components);
			ef_pagemsg = new EF.EFLabel();
			efButton4 = new EF.EFButton();
			efButton3 = new EF.EFButton();
			efButton2 = new EF.EFButton();
			efButton1 = new EF.EFButton();
			efGrid1 = new EF.EFGrid(this.components);
			efGroupBox3 = new EF.EFGroupBox(this.components);
			ef_three_ready_date = new EF.EFDateTimePicker();
			efLabel14 = new EF.EFLabel();
			efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
			efRadioButton3 = new EF.EFRadioButton(this.components);
			efRadioButton2 = new EF.EFRadioButton(this.components);
			efRadioButton1 = new EF.EFRadioButton(this.components);
			ef_settle_user_cname = new EF.EFTextBox();
			ef_settle_user_code = new EF.EFComboBox(this.components);
			efLabel12 = new EF.EFLabel();
			ef_account_group_cname = new EF.EFTextBox();
			ef_account_group_1 = new EF.EFComboBox(this.components);
			ef_company_cname_1 = new EF.EFTextBox();
			ef_company_code_1 = new EF.EFComboBox(this.components);
			efLabel37 = new EF.EFLabel();
			efLabel11 = new EF.EFLabel();
			ef_group_cname_1 = new EF.EFTextBox();
			ef_group_code_1 = new EF.EFComboBox(this.components);
			efLabel36 = new EF.EFLabel();
			tabPage4 = new System.Windows.Forms.TabPage();
			efGroupBox4 = new EF.EFGroupBox(this.components);
			efTabControl1 = new EF.EFTabControl(this.components);
			tabPage1 = new System.Windows.Forms.TabPage();
			efGrid2 = new EF.EFGrid(this.components);
			tabPage2 = new System.Windows.Forms.TabPage();
			efGroupBox6 = new EF.EFGroupBox(this.components);
			efGrid3 = new EF.EFGrid(this.components);
			efGroupBox2 = new EF.EFGroupBox(this.components);
			ef_three_lack_amt = new EF.EFTextBox();
			efLabel13 = new EF.EFLabel();
			ef_frei_invoice_amt = new EF.EFTextBox();
			efLabel10 = new EF.EFLabel();
			ef_sale_price = new EF.EFTextBox();
			efLabel9 = new EF.EFLabel();
			ef_settle_wt = new EF.EFTextBox();
			efLabel8 = new EF.EFLabel();
			ef_hoist_expense = new EF.EFTextBox();
			efLabel7 = new EF.EFLabel();
			ef_prod_code = new EF.EFTextBox();
			efLabel6 = new EF.EFLabel();
			ef_group_code = new EF.EFTextBox();
			efLabel3 = new EF.EFLabel();
			ef_account_group = new EF.EFTextBox();
			efLabel4 = new EF.EFLabel();
			ef_company_code = new EF.EFTextBox();
			efLabel2 = new EF.EFLabel();
			ef_settle_user = new EF.EFTextBox();
			efLabel1 = new EF.EFLabel();
			efGroupBox1 = new EF.EFGroupBox(this.components);
			ef_three_ready_no = new EF.EFTextBox();
			efLabel5 = new EF.EFLabel();
			efTabControl2.SuspendLayout();
			tabPage3.SuspendLayout();
			efGroupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			efGroupBox3.SuspendLayout();
			efGroupBoxEx1.SuspendLayout();
			tabPage4.SuspendLayout();
			efGroupBox4.SuspendLayout();
			efTabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
			tabPage2.SuspendLayout();
			efGroupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid3)).BeginInit();
			efGroupBox2.SuspendLayout();
			efGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// efTabControl2
			// 
			this.efTabControl2.Controls.Add(this.tabPage3);
			this.efTabControl2.Controls.Add(this.tabPage4);
			this.efTabControl2.Location = new System.Drawing.Point(12, 30);
			this.efTabControl2.Name = "efTabControl2";
			this.efTabControl2.SelectedIndex = 0;
			this.efTabControl2.Size = new System.Drawing.Size(1002, 630);
			this.efTabControl2.TabIndex = 12;
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage3.Controls.Add(this.efGroupBox7);
			this.tabPage3.Controls.Add(this.efGroupBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(994, 601);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "结齐单信息";
			// 
			// efGroupBox7
			// 
			this.efGroupBox7.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox7.Controls.Add(this.ef_pagemsg);
			this.efGroupBox7.Controls.Add(this.efButton4);
			this.efGroupBox7.Controls.Add(this.efButton3);
			this.efGroupBox7.Controls.Add(this.efButton2);
			this.efGroupBox7.Controls.Add(this.efButton1);
			this.efGroupBox7.Controls.Add(this.efGrid1);
			this.efGroupBox7.DockPadding.Bottom = 2;
			this.efGroupBox7.DockPadding.Left = 2;
			this.efGroupBox7.DockPadding.Right = 2;
			this.efGroupBox7.DockPadding.Top = 22;
			this.efGroupBox7.Location = new System.Drawing.Point(6, 129);
			this.efGroupBox7.Name = "efGroupBox7";
			this.efGroupBox7.Size = new System.Drawing.Size(978, 462);
			this.efGroupBox7.TabIndex = 12;
			this.efGroupBox7.Text = "数据区：";
			// 
			// ef_pagemsg
			// 
			this.ef_pagemsg.BackColor = System.Drawing.Color.Transparent;
			this.ef_pagemsg.Location = new System.Drawing.Point(132, 440);
			this.ef_pagemsg.Name = "ef_pagemsg";
			this.ef_pagemsg.Size = new System.Drawing.Size(666, 23);
			this.ef_pagemsg.TabIndex = 19;
			// 
			// efButton4
			// 
			this.efButton4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton4.EnabledEx = false;
			this.efButton4.FnNo = 0;
			this.efButton4.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efButton4.Hint = "";
			this.efButton4.Image = ((System.Drawing.Image)(resources.GetObject("efButton4.Image")));
			this.efButton4.Location = new System.Drawing.Point(900, 440);
			this.efButton4.Name = "efButton4";
			this.efButton4.Size = new System.Drawing.Size(33, 24);
			this.efButton4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efButton4.TabIndex = 18;
			this.efButton4.TabStop = false;
			this.efButton4.Text = "－>>";
			this.efButton4.Click += new System.EventHandler(this.efButton4_Click);
			// 
			// efButton3
			// 
			this.efButton3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton3.EnabledEx = false;
			this.efButton3.FnNo = 0;
			this.efButton3.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efButton3.Hint = "";
			this.efButton3.Image = ((System.Drawing.Image)(resources.GetObject("efButton3.Image")));
			this.efButton3.Location = new System.Drawing.Point(867, 440);
			this.efButton3.Name = "efButton3";
			this.efButton3.Size = new System.Drawing.Size(33, 24);
			this.efButton3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efButton3.TabIndex = 17;
			this.efButton3.TabStop = false;
			this.efButton3.Text = "<－";
			this.efButton3.Click += new System.EventHandler(this.efButton3_Click);
			// 
			// efButton2
			// 
			this.efButton2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton2.EnabledEx = false;
			this.efButton2.FnNo = 0;
			this.efButton2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efButton2.Hint = "";
			this.efButton2.Image = ((System.Drawing.Image)(resources.GetObject("efButton2.Image")));
			this.efButton2.Location = new System.Drawing.Point(834, 440);
			this.efButton2.Name = "efButton2";
			this.efButton2.Size = new System.Drawing.Size(33, 24);
			this.efButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efButton2.TabIndex = 16;
			this.efButton2.TabStop = false;
			this.efButton2.Text = "－>";
			this.efButton2.Click += new System.EventHandler(this.efButton2_Click);
			// 
			// efButton1
			// 
			this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton1.EnabledEx = false;
			this.efButton1.FnNo = 0;
			this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efButton1.Hint = "";
			this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
			this.efButton1.Location = new System.Drawing.Point(801, 440);
			this.efButton1.Name = "efButton1";
			this.efButton1.Size = new System.Drawing.Size(33, 24);
			this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efButton1.TabIndex = 15;
			this.efButton1.TabStop = false;
			this.efButton1.Text = "<<－";
			this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "13,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32;TextAlign:RightCenter;}" +
				"\t1{Width:57;AllowSorting:False;Name:\"check_option\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}" +
				"\t2{Name:\"company_cname\";Caption:\"帐套\";TextAlignFixed:CenterCenter;}" +
				"\t3{Name:\"ACCOUNT_GROUP_CNAME\";Caption:\"主办单位\";TextAlignFixed:CenterCenter;}" +
				"\t4{Name:\"GROUP_CNAME\";Caption:\"机构\";TextAlignFixed:CenterCenter;}" +
				"\t5{Name:\"SETTLE_USER_CNAME\";Caption:\"结算用户\";TextAlignFixed:CenterCenter;}" +
				"\t6{Name:\"three_ready_no\";Caption:\"结齐单号\";TextAlignFixed:CenterCenter;ComboList:\"...\";}" +
				"\t7{Name:\"prod_cname\";Caption:\"品名\";TextAlignFixed:CenterCenter;}" +
				"\t8{Name:\"settle_wt\";Caption:\"结齐量\";TextAlignFixed:CenterCenter;}" +
				"\t9{Name:\"three_ready_date\";Caption:\"结齐日期\";}" +
				"\t10{Name:\"receive_usage_desc\";Caption:\"收款用途\";TextAlignFixed:CenterCenter;}" +
				"\t11{Name:\"sum_settle_amt\";Caption:\"结算总金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}" +
				"\t12{Name:\"sum_paper_apport_amt\";Caption:\"已分配金额\";DataType:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 13;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 12;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 27);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(963, 405);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}" +
				"\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}" +
				"\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
			// 
			// efGroupBox3
			// 
			this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox3.Controls.Add(this.ef_three_ready_date);
			this.efGroupBox3.Controls.Add(this.efLabel14);
			this.efGroupBox3.Controls.Add(this.efGroupBoxEx1);
			this.efGroupBox3.Controls.Add(this.ef_settle_user_cname);
			this.efGroupBox3.Controls.Add(this.ef_settle_user_code);
			this.efGroupBox3.Controls.Add(this.efLabel12);
			this.efGroupBox3.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox3.Controls.Add(this.ef_account_group_1);
			this.efGroupBox3.Controls.Add(this.ef_company_cname_1);
			this.efGroupBox3.Controls.Add(this.ef_company_code_1);
			this.efGroupBox3.Controls.Add(this.efLabel37);
			this.efGroupBox3.Controls.Add(this.efLabel11);
			this.efGroupBox3.Controls.Add(this.ef_group_cname_1);
			this.efGroupBox3.Controls.Add(this.ef_group_code_1);
			this.efGroupBox3.Controls.Add(this.efLabel36);
			this.efGroupBox3.DockPadding.Bottom = 2;
			this.efGroupBox3.DockPadding.Left = 2;
			this.efGroupBox3.DockPadding.Right = 2;
			this.efGroupBox3.DockPadding.Top = 22;
			this.efGroupBox3.Location = new System.Drawing.Point(6, 12);
			this.efGroupBox3.Name = "efGroupBox3";
			this.efGroupBox3.Size = new System.Drawing.Size(978, 120);
			this.efGroupBox3.TabIndex = 11;
			this.efGroupBox3.Text = "查询条件";
			// 
			// ef_three_ready_date
			// 
			this.ef_three_ready_date.Checked = false;
			this.ef_three_ready_date.CustomFormat = "yyyyMM";
			this.ef_three_ready_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_three_ready_date.Location = new System.Drawing.Point(112, 32);
			this.ef_three_ready_date.Name = "ef_three_ready_date";
			this.ef_three_ready_date.ShowCheckBox = true;
			this.ef_three_ready_date.Size = new System.Drawing.Size(88, 21);
			this.ef_three_ready_date.TabIndex = 126;
			// 
			// efLabel14
			// 
			this.efLabel14.BackColor = System.Drawing.Color.Transparent;
			this.efLabel14.Location = new System.Drawing.Point(48, 40);
			this.efLabel14.Name = "efLabel14";
			this.efLabel14.Size = new System.Drawing.Size(72, 16);
			this.efLabel14.TabIndex = 125;
			this.efLabel14.Text = "结齐日期：";
			// 
			// efGroupBoxEx1
			// 
			this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton3);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
			this.efGroupBoxEx1.Location = new System.Drawing.Point(528, 24);
			this.efGroupBoxEx1.Name = "efGroupBoxEx1";
			this.efGroupBoxEx1.Size = new System.Drawing.Size(104, 88);
			this.efGroupBoxEx1.TabIndex = 124;
			this.efGroupBoxEx1.TabStop = false;
			this.efGroupBoxEx1.Text = "核销状态：";
			// 
			// efRadioButton3
			// 
			this.efRadioButton3.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton3.Location = new System.Drawing.Point(16, 64);
			this.efRadioButton3.Name = "efRadioButton3";
			this.efRadioButton3.TabIndex = 2;
			this.efRadioButton3.Text = "全部";
			// 
			// efRadioButton2
			// 
			this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton2.Location = new System.Drawing.Point(16, 40);
			this.efRadioButton2.Name = "efRadioButton2";
			this.efRadioButton2.TabIndex = 1;
			this.efRadioButton2.Text = "已核销";
			// 
			// efRadioButton1
			// 
			this.efRadioButton1.Checked = true;
			this.efRadioButton1.Location = new System.Drawing.Point(16, 16);
			this.efRadioButton1.Name = "efRadioButton1";
			this.efRadioButton1.TabIndex = 0;
			this.efRadioButton1.TabStop = true;
			this.efRadioButton1.Text = "待核销";
			// 
			// ef_settle_user_cname
			// 
			this.ef_settle_user_cname.EFEname = null;
			this.ef_settle_user_cname.EFLeaveExpression = ".*";
			this.ef_settle_user_cname.EFLen = 32767;
			this.ef_settle_user_cname.Location = new System.Drawing.Point(200, 64);
			this.ef_settle_user_cname.Name = "ef_settle_user_cname";
			this.ef_settle_user_cname.ReadOnly = true;
			this.ef_settle_user_cname.Size = new System.Drawing.Size(291, 21);
			this.ef_settle_user_cname.TabIndex = 123;
			this.ef_settle_user_cname.Text = "";
			// 
			// ef_settle_user_code
			// 
			this.ef_settle_user_code.EFCname = "";
			this.ef_settle_user_code.EFDropDown = true;
			this.ef_settle_user_code.Location = new System.Drawing.Point(112, 64);
			this.ef_settle_user_code.Name = "ef_settle_user_code";
			this.ef_settle_user_code.Size = new System.Drawing.Size(87, 20);
			this.ef_settle_user_code.TabIndex = 122;
			this.ef_settle_user_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_EFDropDownEvent);
			// 
			// efLabel12
			// 
			this.efLabel12.BackColor = System.Drawing.Color.Transparent;
			this.efLabel12.Location = new System.Drawing.Point(48, 72);
			this.efLabel12.Name = "efLabel12";
			this.efLabel12.TabIndex = 121;
			this.efLabel12.Text = "结算用户：";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(816, 57);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_account_group_cname.TabIndex = 120;
			this.ef_account_group_cname.Text = "";
			// 
			// ef_account_group_1
			// 
			this.ef_account_group_1.EFCname = "";
			this.ef_account_group_1.EFDropDown = true;
			this.ef_account_group_1.ItemHeight = 12;
			this.ef_account_group_1.Location = new System.Drawing.Point(720, 57);
			this.ef_account_group_1.Name = "ef_account_group_1";
			this.ef_account_group_1.Size = new System.Drawing.Size(96, 20);
			this.ef_account_group_1.TabIndex = 119;
			this.ef_account_group_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_1_EFDropDownEvent);
			// 
			// ef_company_cname_1
			// 
			this.ef_company_cname_1.EFEname = null;
			this.ef_company_cname_1.EFLeaveExpression = ".*";
			this.ef_company_cname_1.EFLen = 32767;
			this.ef_company_cname_1.Location = new System.Drawing.Point(816, 81);
			this.ef_company_cname_1.Name = "ef_company_cname_1";
			this.ef_company_cname_1.ReadOnly = true;
			this.ef_company_cname_1.Size = new System.Drawing.Size(128, 21);
			this.ef_company_cname_1.TabIndex = 117;
			this.ef_company_cname_1.Text = "";
			// 
			// ef_company_code_1
			// 
			this.ef_company_code_1.EFCname = "";
			this.ef_company_code_1.EFDropDown = true;
			this.ef_company_code_1.Location = new System.Drawing.Point(720, 81);
			this.ef_company_code_1.Name = "ef_company_code_1";
			this.ef_company_code_1.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code_1.TabIndex = 116;
			this.ef_company_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_1_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.Location = new System.Drawing.Point(645, 87);
			this.efLabel37.Name = "efLabel37";
			this.efLabel37.Size = new System.Drawing.Size(88, 23);
			this.efLabel37.TabIndex = 115;
			this.efLabel37.Text = "可操作帐套：";
			// 
			// efLabel11
			// 
			this.efLabel11.BackColor = System.Drawing.Color.Transparent;
			this.efLabel11.Location = new System.Drawing.Point(657, 63);
			this.efLabel11.Name = "efLabel11";
			this.efLabel11.Size = new System.Drawing.Size(72, 23);
			this.efLabel11.TabIndex = 118;
			this.efLabel11.Text = "主办单位：";
			// 
			// ef_group_cname_1
			// 
			this.ef_group_cname_1.EFEname = null;
			this.ef_group_cname_1.EFLeaveExpression = ".*";
			this.ef_group_cname_1.EFLen = 32767;
			this.ef_group_cname_1.Location = new System.Drawing.Point(816, 30);
			this.ef_group_cname_1.Name = "ef_group_cname_1";
			this.ef_group_cname_1.ReadOnly = true;
			this.ef_group_cname_1.Size = new System.Drawing.Size(129, 21);
			this.ef_group_cname_1.TabIndex = 114;
			this.ef_group_cname_1.Text = "";
			// 
			// ef_group_code_1
			// 
			this.ef_group_code_1.EFCname = "";
			this.ef_group_code_1.EFDropDown = true;
			this.ef_group_code_1.Location = new System.Drawing.Point(720, 30);
			this.ef_group_code_1.Name = "ef_group_code_1";
			this.ef_group_code_1.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code_1.TabIndex = 113;
			this.ef_group_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_1_EFDropDownEvent);
			// 
			// efLabel36
			// 
			this.efLabel36.BackColor = System.Drawing.Color.Transparent;
			this.efLabel36.Location = new System.Drawing.Point(657, 39);
			this.efLabel36.Name = "efLabel36";
			this.efLabel36.Size = new System.Drawing.Size(72, 23);
			this.efLabel36.TabIndex = 112;
			this.efLabel36.Text = "组织机构：";
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage4.Controls.Add(this.efGroupBox4);
			this.tabPage4.Controls.Add(this.efGroupBox2);
			this.tabPage4.Controls.Add(this.efGroupBox1);
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(192, 71);
			this.tabPage4.TabIndex = 1;
			this.tabPage4.Text = "票据信息";
			// 
			// efGroupBox4
			// 
			this.efGroupBox4.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox4.Controls.Add(this.efTabControl1);
			this.efGroupBox4.DockPadding.Bottom = 2;
			this.efGroupBox4.DockPadding.Left = 2;
			this.efGroupBox4.DockPadding.Right = 2;
			this.efGroupBox4.DockPadding.Top = 22;
			this.efGroupBox4.Location = new System.Drawing.Point(6, 225);
			this.efGroupBox4.Name = "efGroupBox4";
			this.efGroupBox4.Size = new System.Drawing.Size(978, 376);
			this.efGroupBox4.TabIndex = 10;
			this.efGroupBox4.Text = "票据信息";
			// 
			// efTabControl1
			// 
			this.efTabControl1.Controls.Add(this.tabPage1);
			this.efTabControl1.Controls.Add(this.tabPage2);
			this.efTabControl1.Location = new System.Drawing.Point(8, 24);
			this.efTabControl1.Name = "efTabControl1";
			this.efTabControl1.SelectedIndex = 0;
			this.efTabControl1.Size = new System.Drawing.Size(968, 348);
			this.efTabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage1.Controls.Add(this.efGrid2);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(960, 319);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "票据记录区";
			// 
			// efGrid2
			// 
			this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid2.ColumnInfo = "18,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32;TextAlign:RightCenter;}" +
				"\t1{Width:57;AllowSorting:False;Name:\"check_option\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}" +
				"\t2{Name:\"receipt_code\";Caption:\"票据管理号\";TextAlignFixed:CenterCenter;}" +
				"\t3{Name:\"company_code\";Caption:\"帐套代码\";Visible:False;TextAlignFixed:CenterCenter;}" +
				"\t4{Name:\"company_cname\";Caption:\"帐套中文名\";TextAlignFixed:CenterCenter;}" +
				"\t5{Name:\"account_group\";Caption:\"主办单位代码\";Visible:False;}" +
				"\t6{Name:\"account_group_cname_abbr\";Caption:\"主办单位\";TextAlignFixed:CenterCenter;}" +
				"\t7{Name:\"group_code\";Caption:\"机构代码\";Visible:False;TextAlignFixed:CenterCenter;}" +
				"\t8{Name:\"group_cname\";Caption:\"机构中文名\";TextAlignFixed:CenterCenter;}" +
				"\t9{Name:\"paper_no\";Caption:\"原始票据号\";TextAlignFixed:CenterCenter;}" +
				"\t10{Name:\"receive_usage_desc\";Caption:\"收款用途\";TextAlignFixed:CenterCenter;}" +
				"\t11{Name:\"receive_usage_detl_desc\";Caption:\"收款用途细类\";TextAlignFixed:CenterCenter;}" +
				"\t12{Name:\"receive_date\";Caption:\"收票日\";TextAlignFixed:CenterCenter;}" +
				"\t13{Name:\"end_date_chr\";Caption:\"到期日\";TextAlignFixed:CenterCenter;}" +
				"\t14{Name:\"paper_amt\";Caption:\"票面金额\";DataType:System.Decimal;Format:\"###,###.00\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}" +
				"\t15{Name:\"free_amt\";Caption:\"可用金额\";DataType:System.Decimal;Format:\"###,###.00\";TextAlignFixed:CenterCenter;}" +
				"\t16{Name:\"allocate_num\";Caption:\"分配序号\";Visible:False;TextAlignFixed:CenterCenter;}" +
				"\t17{Name:\"amount\";Caption:\"本次分配\";TextAlignFixed:CenterCenter;}\t";
			this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid2.EFAllowMenu = true;
			this.efGrid2.EFAllowMenuChoice = true;
			this.efGrid2.EFAllowMenuChoiceAll = true;
			this.efGrid2.EFAllowMenuNew = true;
			this.efGrid2.EFAllowMenuSaveAs = true;
			this.efGrid2.EFChoiceCount = 0;
			this.efGrid2.EFCols = 18;
			this.efGrid2.EFRows = 1;
			this.efGrid2.EFUserCols = 17;
			this.efGrid2.EFUserRows = 0;
			this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid2.Location = new System.Drawing.Point(8, 8);
			this.efGrid2.Name = "efGrid2";
			this.efGrid2.Rows.Count = 1;
			this.efGrid2.ShowCursor = true;
			this.efGrid2.Size = new System.Drawing.Size(952, 296);
			this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}" +
				"\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}" +
				"\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid2.TabIndex = 1;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage2.Controls.Add(this.efGroupBox6);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(192, 71);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "票据分配记录区";
			this.tabPage2.Visible = false;
			// 
			// efGroupBox6
			// 
			this.efGroupBox6.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox6.Controls.Add(this.efGrid3);
			this.efGroupBox6.DockPadding.Bottom = 2;
			this.efGroupBox6.DockPadding.Left = 2;
			this.efGroupBox6.DockPadding.Right = 2;
			this.efGroupBox6.DockPadding.Top = 22;
			this.efGroupBox6.Location = new System.Drawing.Point(8, 8);
			this.efGroupBox6.Name = "efGroupBox6";
			this.efGroupBox6.Size = new System.Drawing.Size(952, 301);
			this.efGroupBox6.TabIndex = 0;
			this.efGroupBox6.Text = "票据分配回退数据记录区";
			// 
			// efGrid3
			// 
			this.efGrid3.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid3.ColumnInfo = "11,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sys" +
				"tem.Int32;TextAlign:RightCenter;}" +
				"\t1{Width:57;AllowSorting:False;Name:\"check_option\";Caption:\"选择\";AllowDragging:False" +
				";DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2" +
				"{Name:\"receipt_code\";Caption:\"票据管理号\";TextAlignFixed:CenterCenter;}\t3{Name:\"compan" +
				"y_code\";Caption:\"帐套代码\";Visible:False;TextAlignFixed:CenterCenter;}\t4{Name:\"company" +
				"_cname\";Caption:\"帐套中文名\";TextAlignFixed:CenterCenter;}\t5{Name:\"group_code\";Captio" +
				"n:\"机构代码\";Visible:False;TextAlignFixed:CenterCenter;}\t6{Name:\"group_cname\";Captio" +
				"n:\"机构中文名\";TextAlignFixed:CenterCenter;}\t7{Name:\"paper_no\";Caption:\"原始票据号\";Te" +
				"xtAlignFixed:CenterCenter;}\t8{Name:\"paper_apport_amt\";Caption:\"票据分配金额\";DataTyp" +
				"e:System.Decimal;Format:\"###,##0.00\";TextAlignFixed:CenterCenter;}\t9{Name:\"allocat" +
				"e_num\";Caption:\"分配序号\";Visible:False;TextAlignFixed:CenterCenter;}\t10{Name:\"amou" +
				"nt\";Caption:\"本次分配\";TextAlignFixed:CenterCenter;}\t";
			this.efGrid3.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid3.EFAllowMenu = true;
			this.efGrid3.EFAllowMenuChoice = true;
			this.efGrid3.EFAllowMenuChoiceAll = true;
			this.efGrid3.EFAllowMenuNew = true;
			this.efGrid3.EFAllowMenuSaveAs = true;
			this.efGrid3.EFChoiceCount = 0;
			this.efGrid3.EFCols = 11;
			this.efGrid3.EFRows = 1;
			this.efGrid3.EFUserCols = 10;
			this.efGrid3.EFUserRows = 0;
			this.efGrid3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid3.Location = new System.Drawing.Point(8, 24);
			this.efGrid3.Name = "efGrid3";
			this.efGrid3.Rows.Count = 1;
			this.efGrid3.ShowCursor = true;
			this.efGrid3.Size = new System.Drawing.Size(936, 267);
			this.efGrid3.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}" +
				"\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}" +
				"\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}" +
				"\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid3.TabIndex = 1;
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.ef_three_lack_amt);
			this.efGroupBox2.Controls.Add(this.efLabel13);
			this.efGroupBox2.Controls.Add(this.ef_frei_invoice_amt);
			this.efGroupBox2.Controls.Add(this.efLabel10);
			this.efGroupBox2.Controls.Add(this.ef_sale_price);
			this.efGroupBox2.Controls.Add(this.efLabel9);
			this.efGroupBox2.Controls.Add(this.ef_settle_wt);
			this.efGroupBox2.Controls.Add(this.efLabel8);
			this.efGroupBox2.Controls.Add(this.ef_hoist_expense);
			this.efGroupBox2.Controls.Add(this.efLabel7);
			this.efGroupBox2.Controls.Add(this.ef_prod_code);
			this.efGroupBox2.Controls.Add(this.efLabel6);
			this.efGroupBox2.Controls.Add(this.ef_group_code);
			this.efGroupBox2.Controls.Add(this.efLabel3);
			this.efGroupBox2.Controls.Add(this.ef_account_group);
			this.efGroupBox2.Controls.Add(this.efLabel4);
			this.efGroupBox2.Controls.Add(this.ef_company_code);
			this.efGroupBox2.Controls.Add(this.efLabel2);
			this.efGroupBox2.Controls.Add(this.ef_settle_user);
			this.efGroupBox2.Controls.Add(this.efLabel1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(9, 75);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(975, 152);
			this.efGroupBox2.TabIndex = 8;
			this.efGroupBox2.Text = "合约信息";
			// 
			// ef_three_lack_amt
			// 
			this.ef_three_lack_amt.EFEname = null;
			this.ef_three_lack_amt.EFLeaveExpression = ".*";
			this.ef_three_lack_amt.EFLen = 32767;
			this.ef_three_lack_amt.Location = new System.Drawing.Point(816, 32);
			this.ef_three_lack_amt.Name = "ef_three_lack_amt";
			this.ef_three_lack_amt.ReadOnly = true;
			this.ef_three_lack_amt.Size = new System.Drawing.Size(152, 21);
			this.ef_three_lack_amt.TabIndex = 37;
			this.ef_three_lack_amt.Text = "";
			// 
			// efLabel13
			// 
			this.efLabel13.BackColor = System.Drawing.Color.Transparent;
			this.efLabel13.Location = new System.Drawing.Point(744, 40);
			this.efLabel13.Name = "efLabel13";
			this.efLabel13.TabIndex = 36;
			this.efLabel13.Text = "待分配金额：";
			// 
			// ef_frei_invoice_amt
			// 
			this.ef_frei_invoice_amt.EFEname = null;
			this.ef_frei_invoice_amt.EFLeaveExpression = ".*";
			this.ef_frei_invoice_amt.EFLen = 32767;
			this.ef_frei_invoice_amt.Location = new System.Drawing.Point(576, 120);
			this.ef_frei_invoice_amt.Name = "ef_frei_invoice_amt";
			this.ef_frei_invoice_amt.ReadOnly = true;
			this.ef_frei_invoice_amt.Size = new System.Drawing.Size(150, 21);
			this.ef_frei_invoice_amt.TabIndex = 35;
			this.ef_frei_invoice_amt.Text = "";
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(528, 123);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(69, 23);
			this.efLabel10.TabIndex = 34;
			this.efLabel10.Text = "运杂费：";
			// 
			// ef_sale_price
			// 
			this.ef_sale_price.EFEname = null;
			this.ef_sale_price.EFLeaveExpression = ".*";
			this.ef_sale_price.EFLen = 32767;
			this.ef_sale_price.Location = new System.Drawing.Point(576, 27);
			this.ef_sale_price.Name = "ef_sale_price";
			this.ef_sale_price.ReadOnly = true;
			this.ef_sale_price.Size = new System.Drawing.Size(150, 21);
			this.ef_sale_price.TabIndex = 33;
			this.ef_sale_price.Text = "";
			// 
			// efLabel9
			// 
			this.efLabel9.BackColor = System.Drawing.Color.Transparent;
			this.efLabel9.Location = new System.Drawing.Point(512, 32);
			this.efLabel9.Name = "efLabel9";
			this.efLabel9.TabIndex = 32;
			this.efLabel9.Text = "销售单价：";
			// 
			// ef_settle_wt
			// 
			this.ef_settle_wt.EFEname = null;
			this.ef_settle_wt.EFLeaveExpression = ".*";
			this.ef_settle_wt.EFLen = 32767;
			this.ef_settle_wt.Location = new System.Drawing.Point(576, 57);
			this.ef_settle_wt.Name = "ef_settle_wt";
			this.ef_settle_wt.ReadOnly = true;
			this.ef_settle_wt.Size = new System.Drawing.Size(150, 21);
			this.ef_settle_wt.TabIndex = 31;
			this.ef_settle_wt.Text = "";
			// 
			// efLabel8
			// 
			this.efLabel8.BackColor = System.Drawing.Color.Transparent;
			this.efLabel8.Location = new System.Drawing.Point(528, 63);
			this.efLabel8.Name = "efLabel8";
			this.efLabel8.TabIndex = 30;
			this.efLabel8.Text = "结算量：";
			// 
			// ef_hoist_expense
			// 
			this.ef_hoist_expense.EFEname = null;
			this.ef_hoist_expense.EFLeaveExpression = ".*";
			this.ef_hoist_expense.EFLen = 32767;
			this.ef_hoist_expense.Location = new System.Drawing.Point(576, 90);
			this.ef_hoist_expense.Name = "ef_hoist_expense";
			this.ef_hoist_expense.ReadOnly = true;
			this.ef_hoist_expense.Size = new System.Drawing.Size(150, 21);
			this.ef_hoist_expense.TabIndex = 29;
			this.ef_hoist_expense.Text = "";
			// 
			// efLabel7
			// 
			this.efLabel7.BackColor = System.Drawing.Color.Transparent;
			this.efLabel7.Location = new System.Drawing.Point(528, 96);
			this.efLabel7.Name = "efLabel7";
			this.efLabel7.TabIndex = 28;
			this.efLabel7.Text = "吊装费：";
			// 
			// ef_prod_code
			// 
			this.ef_prod_code.EFEname = null;
			this.ef_prod_code.EFLeaveExpression = ".*";
			this.ef_prod_code.EFLen = 32767;
			this.ef_prod_code.Location = new System.Drawing.Point(80, 117);
			this.ef_prod_code.Name = "ef_prod_code";
			this.ef_prod_code.ReadOnly = true;
			this.ef_prod_code.Size = new System.Drawing.Size(417, 21);
			this.ef_prod_code.TabIndex = 27;
			this.ef_prod_code.Text = "";
			// 
			// efLabel6
			// 
			this.efLabel6.BackColor = System.Drawing.Color.Transparent;
			this.efLabel6.Location = new System.Drawing.Point(40, 120);
			this.efLabel6.Name = "efLabel6";
			this.efLabel6.TabIndex = 26;
			this.efLabel6.Text = "品名：";
			// 
			// ef_group_code
			// 
			this.ef_group_code.EFEname = null;
			this.ef_group_code.EFLeaveExpression = ".*";
			this.ef_group_code.EFLen = 32767;
			this.ef_group_code.Location = new System.Drawing.Point(360, 60);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.ReadOnly = true;
			this.ef_group_code.Size = new System.Drawing.Size(135, 21);
			this.ef_group_code.TabIndex = 25;
			this.ef_group_code.Text = "";
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(320, 63);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.TabIndex = 24;
			this.efLabel3.Text = "机构：";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFEname = null;
			this.ef_account_group.EFLeaveExpression = ".*";
			this.ef_account_group.EFLen = 32767;
			this.ef_account_group.Location = new System.Drawing.Point(80, 60);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.ReadOnly = true;
			this.ef_account_group.Size = new System.Drawing.Size(240, 21);
			this.ef_account_group.TabIndex = 23;
			this.ef_account_group.Text = "";
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(16, 63);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.TabIndex = 22;
			this.efLabel4.Text = "主办单位：";
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFEname = null;
			this.ef_company_code.EFLeaveExpression = ".*";
			this.ef_company_code.EFLen = 32767;
			this.ef_company_code.Location = new System.Drawing.Point(80, 30);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.ReadOnly = true;
			this.ef_company_code.Size = new System.Drawing.Size(417, 21);
			this.ef_company_code.TabIndex = 21;
			this.ef_company_code.Text = "";
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(40, 36);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.TabIndex = 20;
			this.efLabel2.Text = "帐套：";
			// 
			// ef_settle_user
			// 
			this.ef_settle_user.EFEname = null;
			this.ef_settle_user.EFLeaveExpression = ".*";
			this.ef_settle_user.EFLen = 32767;
			this.ef_settle_user.Location = new System.Drawing.Point(80, 90);
			this.ef_settle_user.Name = "ef_settle_user";
			this.ef_settle_user.ReadOnly = true;
			this.ef_settle_user.Size = new System.Drawing.Size(417, 21);
			this.ef_settle_user.TabIndex = 19;
			this.ef_settle_user.Text = "";
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(16, 93);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.TabIndex = 18;
			this.efLabel1.Text = "结算用户：";
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.ef_three_ready_no);
			this.efGroupBox1.Controls.Add(this.efLabel5);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(9, 6);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(975, 64);
			this.efGroupBox1.TabIndex = 7;
			this.efGroupBox1.Text = "查询条件";
			// 
			// ef_three_ready_no
			// 
			this.ef_three_ready_no.EFEname = null;
			this.ef_three_ready_no.EFLeaveExpression = ".*";
			this.ef_three_ready_no.EFLen = 32767;
			this.ef_three_ready_no.Location = new System.Drawing.Point(111, 30);
			this.ef_three_ready_no.Name = "ef_three_ready_no";
			this.ef_three_ready_no.ReadOnly = true;
			this.ef_three_ready_no.Size = new System.Drawing.Size(153, 21);
			this.ef_three_ready_no.TabIndex = 23;
			this.ef_three_ready_no.Text = "";
			// 
			// efLabel5
			// 
			this.efLabel5.BackColor = System.Drawing.Color.Transparent;
			this.efLabel5.Location = new System.Drawing.Point(51, 36);
			this.efLabel5.Name = "efLabel5";
			this.efLabel5.TabIndex = 22;
			this.efLabel5.Text = "结齐单号：";
			// 
			// FormFISS24
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efTabControl2);
			this.Name = "FormFISS24";
			this.Text = "结齐单核销";
			this.Load += new System.EventHandler(this.FormFISS24_Load);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS24_EF_DO_F4);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS24_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS24_EF_CANCEL_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS24_EF_CANCEL_DO_F5);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS24_EF_PRE_DO_F5);
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS24_EF_DO_F5);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS24_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS24_EF_DO_F3);
			this.Controls.SetChildIndex(this.efTabControl2, 0);
			this.efTabControl2.ResumeLayout(false);
			tabPage3.ResumeLayout(false);
			efGroupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			efGroupBox3.ResumeLayout(false);
			efGroupBoxEx1.ResumeLayout(false);
			tabPage4.ResumeLayout(false);
			efGroupBox4.ResumeLayout(false);
			efTabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
			tabPage2.ResumeLayout(false);
			efGroupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid3)).EndInit();
			efGroupBox2.ResumeLayout(false);
			efGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormFISS24_Load(object sender,EventArgs e)
		{
			c_company_code=Class_ini.帐套代码();
			c_company_cname=Class_ini.帐套名称();
			c_formuserid=EF.EF_Args.formUserId;
			// A blank account-set code only shows a message; the form still opens.
			if (c_company_code.Trim().Equals("")||c_company_code.Trim().Equals(""))
				EFMsgInfo="该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";

			this.efTabControl2.SelectedIndex=0;
		}

		private void FormFISS24_EF_DO_F2(object sender, EF.EF_Args e)
		{
			this.efTabControl2.SelectedIndex=0;
			// A search needs an account set. A new search always restarts at page 1.
			if(this.ef_company_code_1.Text.ToString().Trim()==string.Empty)
			{
				EFMsgInfo="请选择可操作帐套！";
			}
			else
			{	
				now_page=1;
				query_total(now_page);
			}
		}

		private void FormFISS24_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			// EFUserRows counts the data rows below the header, so 0 means query_data found no
			// receipts.
			if(this.efGrid2.EFUserRows==0)
			{
				EFMsgInfo="没有你要分配的票据，请查询确认要分配的票据信息！";
			}
			else
			{
				this.efGrid2.Cols["amount"].AllowEditing=true;
				// Starts at 1 to skip the header row. All marks are cleared first so only the row
				// under the cursor is selected.
				for(int i=1;i<this.efGrid2.Rows.Count;i++)
					this.efGrid2[i,"check_option"]=false;
				this.efGrid2[this.efGrid2.Row,"check_option"]=true;
				EFMsgInfo="请分配你要分配的票据信息..........";
			}
		}
		private void FormFISS24_EF_DO_F3(object sender, EF.EF_Args e)
		{
			// Checks run in order: document number, then at least one selected receipt, then the
			// service call.
			if(this.ef_three_ready_no.Text.ToString().Trim()=="")
				MessageBox.Show("请输入需要查询的结齐单号","提示");
			else if(this.efGrid2.EFChoiceCount==0)
				EFMsgInfo="请选择你要分配的票据信息！";
			else
			{
				EI.EIInfo inf=new EI.EIInfo();
				inf.SetColName(1,"three_ready_no");
				inf.SetColVal(1,"three_ready_no",ef_three_ready_no.Text.ToString().Trim());
				inf.SetColName(2,"three_lack_amt");
				// three_lack_amt is named in column 2 but its value is written to row 1, the same
				// header row as three_ready_no.
				inf.SetColVal(1,"three_lack_amt",ef_three_lack_amt.Text.ToString().Trim());
				// The new block is made current so SetBlockVal writes the efGrid2 rows into block
				// 2, not into the header block.
				inf.AddNewBlock();
				inf.BlockNow=2;
				inf.SetBlockVal(efGrid2);
				EIInfo loutinf=EITuxedo.CallService("fiss24_acl",inf);
				if(loutinf.sys_info.flag==0)
				{
					// Reruns the search, which switches back to the list tab. The message is
					// assigned afterwards so it replaces the search's own message.
					FormFISS24_EF_DO_F2(sender,e);
					EFMsgInfo="票据分配成功！"+loutinf.sys_info.msg;
					this.datastatus=1;
				}
				else
				{
					EFMsgInfo =" 票据分配失败！ "+loutinf.sys_info.msg+" sqlcode = " + loutinf.sys_info.sqlcode +' '+loutinf.sys_info.sqlmes;
					// buttonStatusHold is set only when the call fails.
					ef_args.buttonStatusHold=true;
				}
			}
		}

		private void FormFISS24_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			FormFISS24_EF_DO_F2(sender,e);
			EFMsgInfo="分配操作已取消！";
			this.efGrid2.Cols["amount"].AllowEditing=true;
		}

		private void FormFISS24_EF_DO_F4(object sender, EF.EF_Args e)
		{
			// Shows the allocation-record tab before the query so the results are visible.
			this.efTabControl1.SelectedIndex=1;
			EIInfo inf=new EIInfo();
			inf.SetColName(1,"three_ready_no");
			inf.SetColVal(1,"three_ready_no",this.ef_three_ready_no.Text.ToString().Trim());

			EIInfo loutinf=EITuxedo.CallService("fiss24_idi",inf);
			// The grid is emptied before the result is checked, so a failed call leaves it empty.
			efGrid3.EFUserRows=0;
			if(loutinf.sys_info.flag==0)
			{
				loutinf.GetBlockVal(this.efGrid3);
				this.efGrid3.AutoSizeCols();
				EFMsgInfo="票据分配查询成功！";
				this.datastatus=2;
			}
			else
			{
				EFMsgInfo =" 票据分配查询失败！ "+loutinf.sys_info.msg+" sqlcode = " + loutinf.sys_info.sqlcode +' '+loutinf.sys_info.sqlmes;
				ef_args.buttonStatusHold=true;
			}
		}

		private void FormFISS24_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			if(this.datastatus!=2||this.efGrid3.EFUserRows==0)
			{
				EFMsgInfo="请查询分配记录后在进行票据分配回退！";
			}
			else
			{
				// Marks the cursor row and unlocks the amount column. Other rows keep whatever
				// marks they had.
				this.efGrid3[this.efGrid3.Row,"check_option"]=true;
				this.efGrid3.Cols["amount"].AllowEditing=true;
				EFMsgInfo="请分配你要分配回退的票据信息..........";
			}
		}

		private void FormFISS24_EF_DO_F5(object sender, EF.EF_Args e)
		{
			if(this.ef_three_ready_no.Text.ToString().Trim()=="")
				MessageBox.Show("请输入需要查询的结齐单号！","提示");
			else if(datastatus!=2)
				EFMsgInfo="请查询需要分配回退的票据记录！";
			else
			{
				EI.EIInfo inf=new EI.EIInfo();
				inf.SetColName(1,"three_ready_no");
				inf.SetColVal(1,"three_ready_no",ef_three_ready_no.Text.ToString().Trim());
				inf.AddNewBlock();
				inf.BlockNow=2;
				inf.SetBlockVal(efGrid3);
				EIInfo loutinf=EITuxedo.CallService("fiss24_bak",inf);
				if(loutinf.sys_info.flag==0)
				{
					// F4 sets datastatus to 2, then query_data resets it to 0 and reloads the
					// receipts. The final assignment leaves 1, so another rollback needs a fresh
					// F4.
					FormFISS24_EF_DO_F4(sender,e);
					query_data();
					EFMsgInfo="票据分配回退成功！"+loutinf.sys_info.msg;
					this.datastatus=1;
				}
				else
				{
					EFMsgInfo ="票据分配回退失败！ "+loutinf.sys_info.msg+" sqlcode = " + loutinf.sys_info.sqlcode +' '+loutinf.sys_info.sqlmes;
					ef_args.buttonStatusHold=true;
				}
			}
		}

		private void FormFISS24_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			// Cancelling reloads the allocation records, which discards any edits in efGrid3.
			FormFISS24_EF_DO_F4(sender,e);
			EFMsgInfo="分配操作已取消！";
		}
		private void query_total(int now_page)
		{
			EI.EIInfo inf=new EI.EIInfo();
			// Column numbers come from l, so each SetColName takes the next slot from 1 to 7.
			// Every value goes in row 1.
			int l=1;//l变量是避免增加删除查询条件是修改此程序将所有关注地方改好
			inf.SetColName(l++,"settle_user_code");
			inf.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.Trim());
			inf.SetColName(l++,"company_code");
			inf.SetColVal(1,"company_code",ef_company_code_1.Text.Trim());
			inf.SetColName(l++,"account_group");
			inf.SetColVal(1,"account_group",ef_account_group_1.Text.Trim());
			inf.SetColName(l++,"group_code");
			inf.SetColVal(1,"group_code",ef_group_code_1.Text.Trim());
			inf.SetColName(l++,"cancel_status");
			// Radio buttons map to N, Y or ALL, checked in that order; the third button is the
			// fallback.
			if(this.efRadioButton1.Checked==true)
				inf.SetColVal(1,"cancel_status","N");
			else if(this.efRadioButton2.Checked==true)
				inf.SetColVal(1,"cancel_status","Y");
			else
				inf.SetColVal(1,"cancel_status","ALL");
			inf.SetColName(l++,"now_page");
			inf.SetColVal(1,"now_page",now_page);
			inf.SetColName(l++,"three_ready_date");
			// An unchecked date picker sends an empty string. A checked one sends its text in the
			// picker's yyyyMM custom format.
			if(this.ef_three_ready_date.Checked==true)
				inf.SetColVal(1,"three_ready_date",ef_three_ready_date.Text.ToString().Trim());
			else
				inf.SetColVal(1,"three_ready_date","");
			
			EIInfo loutinf=EITuxedo.CallService("fiss24_ina",inf);

			efGrid1.EFUserRows=0;
			// Success is judged by the row count of the reply's current block, not by
			// sys_info.flag.
			if(loutinf.blk_info[loutinf.blk_now].Row>0)
			{
				loutinf.GetBlockVal(efGrid1);
				this.efGrid1.AutoSizeCols();
				// Paging totals come from row 1 of block 2. The parameter now_page shadows the
				// field, so the value read back here does not update the field. For example,
				// total_pages 5 and now_page 3 show page 3 of 5.
				total_pages=Convert.ToInt32(loutinf.GetColVal(2,1,"total_pages"));
				now_page=Convert.ToInt32(loutinf.GetColVal(2,1,"now_page"));
				this.ef_pagemsg.Text="总页数："+(int)total_pages+"     第"+(int)now_page+"页    总行数："+loutinf.GetColVal(2,1,"total_row")+"      每页行数："+loutinf.GetColVal(2,1,"per_page_row");
				EFMsgInfo="查询成功!";
			}
			else
			{
				efGrid1.EFUserRows=0;
				EFMsgInfo="未查询到记录!"+loutinf.sys_info.msg+",sqlcode="+loutinf.sys_info.sqlcode;
			}
		}

		private void efButton1_Click(object sender, System.EventArgs e)
		{
			// Always jumps to page 1, even when already there.
			int t1=1;
			now_page =t1;
			query_total(now_page);
		}

		private void efButton2_Click(object sender, System.EventArgs e)
		{
			int t1=now_page;
			// Moves forward only while below total_pages. For example, with now_page 5 and
			// total_pages 5, only a message is shown and no query runs.
			if(t1<total_pages)
			{
				t1++;
				now_page=t1;
				query_total(now_page);
			}
			else
			{
				EFMsgInfo="已经到达尾页！";
			}
				
		}

		private void efButton3_Click(object sender, System.EventArgs e)
		{
			int t1=now_page;
			// Moves back only while above 1, so page 1 never queries page 0.
			if(t1>1)
			{
				t1--;
				now_page=t1;
				query_total(now_page);
			}
			else
			{	
				EFMsgInfo="已经到达首页！";
			}
		}

		private void efButton4_Click(object sender, System.EventArgs e)
		{
			// Jumps to the last page known from the previous successful query.
			int t1=total_pages;
			now_page=t1;
			query_total(now_page);
		}

		private void ef_group_code_1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The organisation list depends on both an account set and an account group, checked
			// in that order.
			if(ef_company_code_1.Text.ToString().Trim().Length==0)
			{
				EFMsgInfo="请先选择可操作帐套！";
				ef_company_code_1.Focus();
				return;
			}
			else if(ef_account_group_1.Text.ToString().Trim().Length==0)
			{
				EFMsgInfo="请先选择主办单位！";
				ef_account_group_1.Focus();
				return;
			}
			
			// The account-set and account-group fields get Tag "1" before efGroupBox3 is cleared.
			// The other dropdown handlers set different tags on these fields.
			ef_company_code_1.Tag="1";
			ef_company_cname_1.Tag="1";
			ef_account_group_1.Tag="1";
			ef_account_group_cname.Tag="1";

			Class_ini.clear(this.efGroupBox3);
			EFMsgInfo=Class_ini.可操作机构(ef_company_code_1.Text.Trim(),ef_account_group_1.Text.Trim(),EF.EF_Args.formUserId,ef_group_code_1,ef_group_cname_1);
		}

		private void ef_company_code_1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// Opening the account-set list sets the group and account-group fields' Tag to "0"
			// before efGroupBox3 is cleared.
			ef_group_code_1.Tag="0";
			ef_group_cname_1.Tag="0";
			ef_account_group_1.Tag="0";
			ef_account_group_cname.Tag="0";

			Class_ini.clear(this.efGroupBox3);
			Class_ini.可操作帐套(c_company_code,c_formuserid,ef_company_code_1,ef_company_cname_1);
		}

		private void ef_account_group_1_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The account-set fields get Tag "1" and the group fields "0". The clear then runs
			// before the account-set check, even if that check fails.
			ef_company_code_1.Tag="1";
			ef_company_cname_1.Tag="1";
			ef_group_code_1.Tag="0";
			ef_group_cname_1.Tag="0";

			Class_ini.clear(this.efGroupBox3);
			if(ef_company_code_1.Text.ToString().Trim().Length==0)
			{
				EFMsgInfo="请先选择可操作帐套！";
				ef_company_code_1.Focus();
				return;
			}
			
			Class_ini.组别(ef_company_code_1.Text,this.c_formuserid,this.ef_account_group_1,this.ef_account_group_cname);

		}

		private void ef_settle_user_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The settle-user list is loaded by organisation code, so an organisation must be
			// chosen first.
			if(ef_group_code_1.Text.ToString().Trim().Length==0)
			{
				EFMsgInfo="请先选择组织机构！";
				return;
			}
			
			EFMsgInfo=Class_ini.结算用户信息(this.ef_settle_user_code,this.ef_settle_user_cname,this.ef_group_code_1.Text.ToString().Trim());
		}

		private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			this.efTabControl2.SelectedIndex=1;
			// The document number is read from the selected row (RowSel), not from e.Row.
			this.ef_three_ready_no.Text=Convert.ToString(this.efGrid1[this.efGrid1.RowSel,"three_ready_no"]);
			query_data();
		}

		private void query_data()
		{
			EIInfo inf=new EIInfo();
			// Loading a document resets datastatus, so any earlier allocation query no longer
			// enables F5.
			this.datastatus=0;
			this.efTabControl1.SelectedIndex=0;
			Class_ini.clear(this.efGroupBox2);
			if(this.ef_three_ready_no.Text.ToString().Trim().Equals("")&&this.ef_three_ready_no.Text.ToString().Length!=13)
			{
				MessageBox.Show("请输入你要查询的结齐单号，并且长度为13位！");
				return;
			}
			else
			{
				inf.SetColName(1,"three_ready_no");
				inf.SetColVal(1,"three_ready_no",this.ef_three_ready_no.Text.ToString().Trim());

				EIInfo outinf=EITuxedo.CallService("fiss24_inq",inf);
	
				if(outinf.blk_info[0].row>0)
				{
					// Each read-only field shows a code and a name joined by "/" from row 1 of
					// block 0.
					this.ef_company_code.Text=outinf.GetColVal(1,"company_code")+"/"+outinf.GetColVal(1,"company_cname");
					this.ef_account_group.Text=outinf.GetColVal(1,"account_group_code")+"/"+outinf.GetColVal(1,"account_group_cname");
					this.ef_group_code.Text=outinf.GetColVal(1,"group_code")+"/"+outinf.GetColVal(1,"group_cname");
					this.ef_settle_user.Text=outinf.GetColVal(1,"settle_user_code")+"/"+outinf.GetColVal(1,"settle_user_cname");
					this.ef_prod_code.Text=outinf.GetColVal(1,"prod_code")+"/"+outinf.GetColVal(1,"prod_cname");
					this.ef_sale_price.Text=outinf.GetColVal(1,"sale_price");
					this.ef_settle_wt.Text=outinf.GetColVal(1,"settle_wt");
					this.ef_hoist_expense.Text=outinf.GetColVal(1,"hoist_expense");
					this.ef_frei_invoice_amt.Text=outinf.GetColVal(1,"frei_invoice_amt");
					this.ef_three_lack_amt.Text=outinf.GetColVal(1,"three_lack_amt");
					EFMsgInfo="查询成功！";
				}
				// Receipts come only when the reply has a second block. Otherwise efGrid2 is cut
				// back to its header row, so no old receipts stay on screen.
				if(outinf.BlockCount>1)
				{
					outinf.blk_now=1;
					
					outinf.GetBlockVal(this.efGrid2);
					this.efGrid2.AutoSizeCols();
	                          
				}
				else
				{
					this.efGrid2.EFRows=1;
				}		


			}
		}
	}
}
