/*
 * Runs a product income query screen. The user picks an account set, a host unit, an organization
 * and two optional date ranges, and F2 loads the matching rows page by page from the fiss23_inq
 * service into the grid. F2 starts a helper thread that waits for the modal progress dialog to
 * appear, then hands the whole query back to the form's thread. There query_total calls itself
 * once per page, appends each page through GetBlockVal and steps the shared progress bar. After
 * the last page, f_efGrid1_Subtotal groups the rows into nested sums of weight and amount and
 * works out each row's unit price. The three drop-downs cascade: the account set comes before the
 * host unit, and both come before the organization.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using EI;
using EF;
using FI;
using System.Linq;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace FI
{
	public class FormFISS23 : EFForm
	{
		#region 变量定义
		private EF.EFGroupBox efGroupBox1;
		EF.EFLabel efLabel1;
		EF.EFLabel efLabel2;
		EF.EFDateTimePicker ef_date_e;
		EF.EFDateTimePicker ef_date_s;
		EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid1;
		private System.ComponentModel.IContainer components = null;
		EF.EFTextBox ef_account_group_cname;
		EF.EFComboBox ef_account_group;
		EF.EFTextBox ef_company_cname;
		EF.EFComboBox ef_company_code;
		EF.EFLabel efLabel37;
		EF.EFTextBox ef_group_cname;
		EF.EFComboBox ef_group_code;
		EF.EFLabel efLabel36;
		EF.EFLabel efLabel13;
		/// <summary>
		/// Set by query_total from the service reply; it ends the page walk and sets the progress
		/// bar's maximum.
		/// </summary>
		int total_pages=1;//总页数
		/// <summary>
		/// F2 resets this to 1 and Thread_DO passes it to query_total. That method's parameter of
		/// the same name hides this field, so the page walk advances the parameter and leaves the
		/// field at 1.
		/// </summary>
		int now_page=1;//当前页号
		int total_row=1;//总记录数
		int per_page_row=0;
		EF.EFButton efButton1;
		EF.EFDateTimePicker ef_settle_date_e;
		EF.EFDateTimePicker ef_settle_date_s;
		EF.EFLabel efLabel3;
		EF.EFLabel efLabel4;
		/// <summary>
		/// Read on Load from Class_ini and passed on when the account-set drop-down is filled.
		/// </summary>
		private string c_company_code;
		/// <summary>
		/// One progress dialog serves every query; it is shown by F2, filled by query_total and
		/// closed by Thread_DO, which also sets its bar back to 0 for the next run.
		/// </summary>
		FormProgressBar fb = new FormProgressBar(); 
		public FormFISS23()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFISS23));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel37 = new EF.EFLabel();
			this.ef_group_cname = new EF.EFTextBox();
			this.ef_group_code = new EF.EFComboBox(this.components);
			this.efLabel36 = new EF.EFLabel();
			this.efLabel13 = new EF.EFLabel();
			this.ef_date_e = new EF.EFDateTimePicker();
			this.ef_date_s = new EF.EFDateTimePicker();
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efButton1 = new EF.EFButton();
			this.ef_settle_date_e = new EF.EFDateTimePicker();
			this.ef_settle_date_s = new EF.EFDateTimePicker();
			this.efLabel3 = new EF.EFLabel();
			this.efLabel4 = new EF.EFLabel();
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.ef_settle_date_e);
			this.efGroupBox1.Controls.Add(this.ef_settle_date_s);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.efLabel4);
			this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_account_group);
			this.efGroupBox1.Controls.Add(this.ef_company_cname);
			this.efGroupBox1.Controls.Add(this.ef_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel37);
			this.efGroupBox1.Controls.Add(this.ef_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_group_code);
			this.efGroupBox1.Controls.Add(this.efLabel36);
			this.efGroupBox1.Controls.Add(this.efLabel13);
			this.efGroupBox1.Controls.Add(this.ef_date_e);
			this.efGroupBox1.Controls.Add(this.ef_date_s);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(18, 45);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(993, 141);
			this.efGroupBox1.TabIndex = 5;
			this.efGroupBox1.Text = "查询条件：";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(852, 69);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_account_group_cname.TabIndex = 120;
			this.ef_account_group_cname.Text = "";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.ItemHeight = 12;
			this.ef_account_group.Location = new System.Drawing.Point(756, 69);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(96, 20);
			this.ef_account_group.TabIndex = 119;
			this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// ef_company_cname
			// 
			this.ef_company_cname.EFEname = null;
			this.ef_company_cname.EFLeaveExpression = ".*";
			this.ef_company_cname.EFLen = 32767;
			this.ef_company_cname.Location = new System.Drawing.Point(852, 99);
			this.ef_company_cname.Name = "ef_company_cname";
			this.ef_company_cname.ReadOnly = true;
			this.ef_company_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_company_cname.TabIndex = 117;
			this.ef_company_cname.Text = "";
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(756, 99);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 116;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.ForeColor = System.Drawing.Color.Black;
			this.efLabel37.Location = new System.Drawing.Point(684, 108);
			this.efLabel37.Name = "efLabel37";
			this.efLabel37.Size = new System.Drawing.Size(88, 23);
			this.efLabel37.TabIndex = 115;
			this.efLabel37.Text = "可操作帐套：";
			// 
			// ef_group_cname
			// 
			this.ef_group_cname.EFEname = null;
			this.ef_group_cname.EFLeaveExpression = ".*";
			this.ef_group_cname.EFLen = 32767;
			this.ef_group_cname.Location = new System.Drawing.Point(852, 36);
			this.ef_group_cname.Name = "ef_group_cname";
			this.ef_group_cname.ReadOnly = true;
			this.ef_group_cname.Size = new System.Drawing.Size(128, 21);
			this.ef_group_cname.TabIndex = 114;
			this.ef_group_cname.Text = "";
			// 
			// ef_group_code
			// 
			this.ef_group_code.EFCname = "";
			this.ef_group_code.EFDropDown = true;
			this.ef_group_code.Location = new System.Drawing.Point(756, 36);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 113;
			this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel36
			// 
			this.efLabel36.BackColor = System.Drawing.Color.Transparent;
			this.efLabel36.ForeColor = System.Drawing.Color.Black;
			this.efLabel36.Location = new System.Drawing.Point(693, 45);
			this.efLabel36.Name = "efLabel36";
			this.efLabel36.Size = new System.Drawing.Size(72, 23);
			this.efLabel36.TabIndex = 112;
			this.efLabel36.Text = "组织机构：";
			// 
			// efLabel13
			// 
			this.efLabel13.BackColor = System.Drawing.Color.Transparent;
			this.efLabel13.ForeColor = System.Drawing.Color.Black;
			this.efLabel13.Location = new System.Drawing.Point(693, 78);
			this.efLabel13.Name = "efLabel13";
			this.efLabel13.Size = new System.Drawing.Size(72, 23);
			this.efLabel13.TabIndex = 118;
			this.efLabel13.Text = "主办单位：";
			// 
			// ef_date_e
			// 
			this.ef_date_e.Checked = false;
			this.ef_date_e.CustomFormat = "yyyyMMdd";
			this.ef_date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_date_e.Location = new System.Drawing.Point(261, 45);
			this.ef_date_e.Name = "ef_date_e";
			this.ef_date_e.ShowCheckBox = true;
			this.ef_date_e.Size = new System.Drawing.Size(102, 21);
			this.ef_date_e.TabIndex = 4;
			// 
			// ef_date_s
			// 
			this.ef_date_s.Checked = false;
			this.ef_date_s.CustomFormat = "yyyyMMdd";
			this.ef_date_s.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_date_s.Location = new System.Drawing.Point(150, 45);
			this.ef_date_s.Name = "ef_date_s";
			this.ef_date_s.ShowCheckBox = true;
			this.ef_date_s.Size = new System.Drawing.Size(93, 21);
			this.ef_date_s.TabIndex = 3;
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(243, 51);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(27, 15);
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "—";
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(87, 54);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.TabIndex = 1;
			this.efLabel1.Text = "结齐日期：";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(18, 210);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(993, 453);
			this.efGroupBox2.TabIndex = 6;
			this.efGroupBox2.Text = "数据区：";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "18,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:S" +
				"ystem.Int32;TextAlign:RightCenter;}\t1{Width:34;Name:\"check_option\";Caption:\"选择" +
				"\";Visible:False;DataType:System.Boolean;TextAlign:CenterCenter;ImageAlign:Cente" +
				"rCenter;}\t2{Name:\"group\";TextAlign:LeftCenter;TextAlignFixed:LeftCenter;}\t3{Na" +
				"me:\"prod_cname_1\";Caption:\"产品名称\";TextAlign:CenterCenter;TextAlignFixed:Cente" +
				"rCenter;}\t4{Name:\"spec_1\";Caption:\"规格\";TextAlign:CenterCenter;TextAlignFixed:" +
				"CenterCenter;}\t5{Name:\"sg_sign_1\";Caption:\"牌号\";TextAlign:CenterCenter;TextAli" +
				"gnFixed:CenterCenter;}\t6{Name:\"settle_wt\";Caption:\"结算量\";DataType:System.Deci" +
				"mal;Format:\"###,##0.000\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7" +
				"{Name:\"settle_price\";Caption:\"结算单价(不含税)\";DataType:System.Decimal;Format:\"" +
				"###,##0.000000\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t8{Name:\"sett" +
				"le_amt\";Caption:\"结算金额(不含税)\";DataType:System.Decimal;Format:\"###,##0.000000" +
				"\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t9{Name:\"company_code\";Cap" +
				"tion:\"帐套\";Visible:False;}\t10{Name:\"account_cname\";Caption:\"主办单位名称\";}\t11{" +
				"Name:\"area_desc\";Caption:\"区域\";}\t12{Name:\"region_desc\";Caption:\"片区\";}\t13{" +
				"Name:\"group_cname\";Caption:\"机构名称\";}\t14{Name:\"settle_user_cname\";Caption:\"用" +
				"户名称\";}\t15{Name:\"prod_cname\";Caption:\"产品名称\";}\t16{Name:\"spec\";Caption:\"规" +
				"格\";}\t17{Name:\"sg_sign\";Caption:\"牌号\";}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 18;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 17;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(9, 30);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(978, 417);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHig" +
				"hlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;}\tSe" +
				"arch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmpty" +
				"Area{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackC" +
				"olor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;" +
				"}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:Contr" +
				"olDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;" +
				"}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:Contr" +
				"olDarkDark;ForeColor:White;}\tSubtotal6{BackColor:ControlDarkDark;ForeColor:White;" +
				"}\tSubtotal7{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			this.efGrid1.AfterDragColumn += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.efGrid1_AfterDragColumn);
			// 
			// efButton1
			// 
			this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.efButton1.EnabledEx = false;
			this.efButton1.FnNo = 0;
			this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.efButton1.Hint = "";
			this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
			this.efButton1.Location = new System.Drawing.Point(552, 699);
			this.efButton1.Name = "efButton1";
			this.efButton1.Size = new System.Drawing.Size(132, 30);
			this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.efButton1.TabIndex = 1;
			this.efButton1.TabStop = false;
			this.efButton1.Text = "打 印";
			this.efButton1.Visible = false;
			this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
			// 
			// ef_settle_date_e
			// 
			this.ef_settle_date_e.Checked = false;
			this.ef_settle_date_e.CustomFormat = "yyyyMMdd";
			this.ef_settle_date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_settle_date_e.Location = new System.Drawing.Point(261, 84);
			this.ef_settle_date_e.Name = "ef_settle_date_e";
			this.ef_settle_date_e.ShowCheckBox = true;
			this.ef_settle_date_e.Size = new System.Drawing.Size(102, 21);
			this.ef_settle_date_e.TabIndex = 124;
			// 
			// ef_settle_date_s
			// 
			this.ef_settle_date_s.Checked = false;
			this.ef_settle_date_s.CustomFormat = "yyyyMMdd";
			this.ef_settle_date_s.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_settle_date_s.Location = new System.Drawing.Point(150, 84);
			this.ef_settle_date_s.Name = "ef_settle_date_s";
			this.ef_settle_date_s.ShowCheckBox = true;
			this.ef_settle_date_s.Size = new System.Drawing.Size(93, 21);
			this.ef_settle_date_s.TabIndex = 123;
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(243, 90);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(27, 15);
			this.efLabel3.TabIndex = 122;
			this.efLabel3.Text = "—";
			// 
			// efLabel4
			// 
			this.efLabel4.BackColor = System.Drawing.Color.Transparent;
			this.efLabel4.Location = new System.Drawing.Point(87, 93);
			this.efLabel4.Name = "efLabel4";
			this.efLabel4.TabIndex = 121;
			this.efLabel4.Text = "开票日期：";
			// 
			// FormFISS23
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efButton1);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS23";
			this.Text = "产品明细收入查询";
			this.Load += new System.EventHandler(this.FormFISS23_Load);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS23_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efButton1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		private void FormFISS23_Load(object sender, System.EventArgs e)
		{
			c_company_code = Class_ini.帐套代码();
			// An empty account code only puts up a message; loading goes on.
			if(c_company_code.Trim().Equals("") || c_company_code.Trim().Equals(""))
			{
				this.EFMsgInfo = "该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";
			}
			// Locks the columns up to settle_amt against editing and moving. The subtotal levels
			// are counted from settle_amt's position, so these columns must keep their places.
			this.efGrid1.Cols["grid_head"].AllowEditing=false;
			this.efGrid1.Cols["group"].AllowEditing=false;
			this.efGrid1.Cols["prod_cname_1"].AllowEditing=false;
			this.efGrid1.Cols["spec_1"].AllowEditing=false;
			this.efGrid1.Cols["sg_sign_1"].AllowEditing=false;
			this.efGrid1.Cols["settle_wt"].AllowEditing=false;
			this.efGrid1.Cols["settle_price"].AllowEditing=false;
			this.efGrid1.Cols["settle_amt"].AllowEditing=false;
			this.efGrid1.Cols["grid_head"].AllowDragging = false;
			this.efGrid1.Cols["group"].AllowDragging=false;
			this.efGrid1.Cols["prod_cname_1"].AllowDragging=false;
			this.efGrid1.Cols["spec_1"].AllowDragging=false;
			this.efGrid1.Cols["sg_sign_1"].AllowDragging=false;
			this.efGrid1.Cols["settle_wt"].AllowDragging=false;
			this.efGrid1.Cols["settle_price"].AllowDragging=false;
			this.efGrid1.Cols["settle_amt"].AllowDragging=false;
		}

		private void FormFISS23_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// A query needs an account set; the other boxes may be empty.
			if(ef_company_code.Text.ToString().Trim().Equals(""))
			{
				this.EFMsgInfo = "请选选择帐套";
				ef_company_code.Focus();
				return;
			}
			now_page=1;
			efGrid1.EFUserRows=0;//修改结果集为0，不然查询第二次的时候会追加数据
			// Thread_DO waits until the progress dialog is up and then has the query run on this
			// thread; ShowDialog blocks here until the query closes the dialog.
			Thread t2 = new Thread(new ThreadStart(Thread_DO));
			t2.Start();
			fb.ShowDialog();
		}
		private void Thread_DO()
		{
			// Closing the dialog before ShowDialog has shown it disposes it, so wait until it is up.
			while(!fb.Visible) Thread.Sleep(10);
			// The boxes, the grid and the dialog belong to the form's thread, so the query runs there,
			// and the dialog closes even when the query throws.
			this.BeginInvoke(new MethodInvoker(delegate
			{
				try
				{
					// Starts from the field now_page, which F2 has just set to 1. The subtotals
					// are built only once every page is in the grid.
					query_total(now_page);
					f_efGrid1_Subtotal();
				}
				finally
				{
					fb.Close();
					fb.progressBar1.Value=0;
				}
			}));
		}

		/// <summary>
		/// Sends one page request, appends its rows to the grid and recurses for the next page
		/// until the server's total_pages is reached. Each page adds one call to the stack; for
		/// example, 3 pages mean calls for pages 1, 2 and 3, and the third one stops.
		/// </summary>
		private void query_total(int now_page)
		{
			EI.EIInfo in_eiInfo = new EI.EIInfo();
			EI.EIInfo out_eiInfo;
			int k = 1;

			// Every request declares the same eight columns; an unchecked date picker still sends
			// its column, with an empty value.
			in_eiInfo.SetColName(k++,"company_code");
			in_eiInfo.SetColName(k++,"account_group");
			in_eiInfo.SetColName(k++,"group_code");
			in_eiInfo.SetColName(k++, "now_page");
			in_eiInfo.SetColVal(1,1,"now_page",now_page);
			//构造出查询条件
			in_eiInfo.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
			in_eiInfo.SetColVal(1,"account_group",this.ef_account_group.Text.ToString().Trim());
			in_eiInfo.SetColVal(1,"group_code",this.ef_group_code.Text.ToString().Trim());

			// A checked picker sends its text in the yyyyMMdd format set on the picker.
			if(ef_date_s.Checked)
			{
				in_eiInfo.SetColName(k++,"date_start");
				in_eiInfo.SetColVal(1,"date_start",ef_date_s.Text.ToString().Trim());
			}
			else
			{
				in_eiInfo.SetColName(k++, "date_start");
				in_eiInfo.SetColVal(1, "date_start", "");
			}
			if(ef_date_e.Checked)
			{
				in_eiInfo.SetColName(k++,"date_end");
				in_eiInfo.SetColVal(1,"date_end",ef_date_e.Text.ToString().Trim());
			}
			else
			{
				in_eiInfo.SetColName(k++, "date_end");
				in_eiInfo.SetColVal(1, "date_end", "");
			}
			if(ef_settle_date_s.Checked)
			{
				in_eiInfo.SetColName(k++, "settle_date_start");
				in_eiInfo.SetColVal(1, "settle_date_start", ef_settle_date_s.Text.ToString().Trim());
			}
			else
			{
				in_eiInfo.SetColName(k++, "settle_date_start");
				in_eiInfo.SetColVal(1, "settle_date_start", "");
			}
			if(ef_settle_date_e.Checked)
			{
				in_eiInfo.SetColName(k++, "settle_date_end");
				in_eiInfo.SetColVal(1, "settle_date_end", ef_settle_date_e.Text.ToString().Trim());
			}
			else
			{
				in_eiInfo.SetColName(k++, "settle_date_end");
				in_eiInfo.SetColVal(1, "settle_date_end", "");
			}
			out_eiInfo = EITuxedo.CallService("fiss23_inq",in_eiInfo);
			EIInfo.eiinfo_sys eiSys = out_eiInfo.GetSys();
			// A page with no rows ends the walk and leaves the grid as it is, so an empty first
			// page shows an empty grid.
			if(out_eiInfo.blk_info[out_eiInfo.blk_now].Row>0)
			{
				GetBlockVal(efGrid1, out_eiInfo);//输出回传数据
				// The paging counts come from row 1 of block 2 of the reply. The page number read
				// here is the one that gets advanced below.
				total_pages = Convert.ToInt32(out_eiInfo.GetColVal(2,1,"total_pages"));
				per_page_row = Convert.ToInt32(out_eiInfo.GetColVal(2,1,"per_page_row"));
				now_page = Convert.ToInt32(out_eiInfo.GetColVal(2,1,"now_page"));
				total_row = Convert.ToInt32(out_eiInfo.GetColVal(2,1,"total_row"));
				// The bar is set up on the first page only, with one step per page, so it is full
				// once the last page is in.
				if(now_page==1)
				{
					fb.progressBar1.Minimum = 0;
					fb.progressBar1.Maximum = total_pages;
					fb.progressBar1.Step = 1;
				}
				// Any exception from Increment is ignored and paging goes on.
				try
				{
					fb.progressBar1.Increment(1);
				}
				catch
				{
				}
				// Continues with the page after the one the server reported, nesting one call
				// deeper.
				int aa = now_page;
				if(aa < total_pages)
				{
					aa++;
					now_page=aa;
					query_total(now_page);
				}
			}
		}
		/// <summary>
		/// Appends the current block's rows below the grid's existing rows and matches columns by
		/// name. It returns false, writing nothing, when the block is null or has no rows.
		/// </summary>
		public bool GetBlockVal(EFGrid _Grid, EIInfo _outBlock)
		{
			if(_outBlock == null)
				return false;

			if(_outBlock.blk_info[_outBlock.blk_now].Row <= 0)
			{
				this.EFMsgInfo = "记录数为0！";
				return false;
			}

			int row;
			int i, k, l;
			int[] tmpBlkColPos = new int [_Grid.Cols.Count];
			//获取block中的位置
			l = 0;
			// Grid column k's position in the block is stored at index k-1. A value of -1 means
			// the block has no column of that name, and that grid column gets nothing.
			for(k = 1; k<_Grid.EFCols; k++)
			{
				tmpBlkColPos[k-1] = _outBlock.blk_info[_outBlock.blk_now].GetColPosByColName(_Grid.Cols[k].Name);
				if(tmpBlkColPos[k-1] == -1)//如果在block找不到相应的列名，则不对应
					continue;
				l++;
			}			
			//绘制grid
			i = _Grid.EFRows;
			// The grid is grown before writing, so the new rows exist. Rows start at the old
			// EFRows, so each page lands under the previous one. For example, with EFRows at 1 and
			// a block of 3 rows, the data goes to grid rows 1 to 3 and EFRows becomes 4.
			_Grid.EFRows = _Grid.EFRows + _outBlock.blk_info[_outBlock.blk_now].Row;
			for (row = 1; row <= _outBlock.blk_info[_outBlock.blk_now].Row; row++)
			{		
				for(k = 1; k <= _Grid.EFCols; k++)
				{
					// A cell whose write throws is skipped and keeps its old content; the other
					// cells of the row are still filled.
					try
					{
						if(tmpBlkColPos[k-1] != -1)
							_Grid[row-1+i,k] = _outBlock.GetColVal(row,tmpBlkColPos[k-1]);
					}
					catch
					{;}
				}
			}
			// Clears the choice count and then reapplies the grid style and column widths after
			// the load.
			_Grid.EFChoiceCount =0;
			_Grid.SetGridStyle();
			_Grid.AutoSizeCols();
			return true;
		}
		/// <summary>
		/// Rebuilds all subtotal rows from the data rows and then fills settle_price. It is called
		/// after a query and again after any column drag, because the grouping follows the current
		/// column order.
		/// </summary>
		private void f_efGrid1_Subtotal()
		{
			int account_total_b=0,area_total_b=0,region_total_b=0,group_total_b=0,user_total_b=0,
				prod_total_b=0,spec_total_b=0,sg_sign_total_b=0;

			this.efGrid1.Cols["grid_head"].AllowEditing=false;
			this.efGrid1.Cols["group"].AllowEditing=false;
			this.efGrid1.Cols["prod_cname_1"].AllowEditing=false;
			this.efGrid1.Cols["spec_1"].AllowEditing=false;
			this.efGrid1.Cols["sg_sign_1"].AllowEditing=false;
			this.efGrid1.Cols["settle_wt"].AllowEditing=false;
			this.efGrid1.Cols["settle_price"].AllowEditing=false;
			this.efGrid1.Cols["settle_amt"].AllowEditing=false;
			this.efGrid1.Cols["company_code"].AllowEditing=false;
			this.efGrid1.Cols["grid_head"].AllowDragging = false;
			this.efGrid1.Cols["group"].AllowDragging=false;
			this.efGrid1.Cols["prod_cname_1"].AllowDragging=false;
			this.efGrid1.Cols["spec_1"].AllowDragging=false;
			this.efGrid1.Cols["sg_sign_1"].AllowDragging=false;
			this.efGrid1.Cols["settle_wt"].AllowDragging=false;
			this.efGrid1.Cols["settle_price"].AllowDragging=false;
			this.efGrid1.Cols["settle_amt"].AllowDragging=false;
			this.efGrid1.Cols["company_code"].AllowDragging=false;
			// Header-click sorting is turned off, so the row order set up below, which the
			// subtotals depend on, stays in place.
			this.efGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			// Removes the subtotal rows of an earlier run, so a rerun after a drag does not add a
			// second set on top of the first.
			this.efGrid1.Subtotal(AggregateEnum.Clear);
			// Sorts on the nine columns right after settle_amt (company_code up to sg_sign, the
			// columns the subtotals group on), so equal grouping keys sit next
			// to each other. Subtotal only groups adjacent rows, so without this sort the same
			// area or product would get several subtotal rows.
			this.efGrid1.Sort(SortFlags.Ascending, this.efGrid1.Cols["settle_amt"].Index+1, this.efGrid1.Cols["settle_amt"].Index+9);
			// The outline of the subtotal rows is drawn in the group column.
			this.efGrid1.Tree.Column = this.efGrid1.Cols["group"].Index;

			
			// One colour for each subtotal level from 0 to 7.
			this.efGrid1.Styles["Subtotal0"].BackColor = Color.Magenta;
			this.efGrid1.Styles["Subtotal1"].BackColor = Color.MediumSlateBlue;
			this.efGrid1.Styles["Subtotal2"].BackColor = Color.LightBlue;
			this.efGrid1.Styles["Subtotal3"].BackColor = Color.Khaki;
			this.efGrid1.Styles["Subtotal4"].BackColor = Color.NavajoWhite;
			this.efGrid1.Styles["Subtotal5"].BackColor = Color.MistyRose;
			this.efGrid1.Styles["Subtotal6"].BackColor = Color.LightSalmon;
			this.efGrid1.Styles["Subtotal7"].BackColor = Color.PeachPuff;

			this.efGrid1.Styles["Subtotal0"].ForeColor = Color.Black;
			this.efGrid1.Styles["Subtotal1"].ForeColor = Color.Black;
			this.efGrid1.Styles["Subtotal2"].ForeColor = Color.Black;
			this.efGrid1.Styles["Subtotal3"].ForeColor = Color.Black;
			this.efGrid1.Styles["Subtotal4"].ForeColor = Color.Black;
			this.efGrid1.Styles["Subtotal5"].ForeColor = Color.Black;
			this.efGrid1.Styles["Subtotal6"].ForeColor = Color.Black;
			this.efGrid1.Styles["Subtotal7"].ForeColor = Color.Black;
			
			// A column's level is its distance to the right of settle_amt, less one. With the
			// designer order (settle_amt at 8), account_cname at 10 gives level 1, area_desc level
			// 2, and so on up to sg_sign at 17, which gives level 8. Dragging these columns
			// changes their levels.
			account_total_b = this.efGrid1.Cols["account_cname"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			area_total_b = this.efGrid1.Cols["area_desc"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			region_total_b = this.efGrid1.Cols["region_desc"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			group_total_b = this.efGrid1.Cols["group_cname"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			user_total_b = this.efGrid1.Cols["settle_user_cname"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			prod_total_b = this.efGrid1.Cols["prod_cname"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			spec_total_b = this.efGrid1.Cols["spec"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			sg_sign_total_b = this.efGrid1.Cols["sg_sign"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			//实现区域、片区、机构、用户、产品、规格、牌号的小计合计
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,account_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["account_cname"].Index,
				this.efGrid1.Cols["settle_wt"].Index,"{0}");
			// Each call groups by the run of columns from company_code up to its level's column.
			// For area, that run is company_code, account_cname and area_desc in the designer
			// order, so a new group starts when any of them changes.
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,area_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["area_desc"].Index,
				this.efGrid1.Cols["settle_wt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,region_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["region_desc"].Index,
				this.efGrid1.Cols["settle_wt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,group_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["group_cname"].Index,
				this.efGrid1.Cols["settle_wt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,user_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["settle_user_cname"].Index,
				this.efGrid1.Cols["settle_wt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,prod_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["prod_cname"].Index,
				this.efGrid1.Cols["settle_wt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,spec_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["spec"].Index,
				this.efGrid1.Cols["settle_wt"].Index,"{0}");//规格
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,sg_sign_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["sg_sign"].Index,
				this.efGrid1.Cols["settle_wt"].Index,"{0}");//牌号
			// The same levels and column runs are worked out again for a second pass, which sums
			// settle_amt where the first pass summed settle_wt.
			account_total_b = this.efGrid1.Cols["account_cname"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			area_total_b = this.efGrid1.Cols["area_desc"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			region_total_b = this.efGrid1.Cols["region_desc"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			group_total_b = this.efGrid1.Cols["group_cname"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			user_total_b = this.efGrid1.Cols["settle_user_cname"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			prod_total_b = this.efGrid1.Cols["prod_cname"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			spec_total_b = this.efGrid1.Cols["spec"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			sg_sign_total_b = this.efGrid1.Cols["sg_sign"].Index-this.efGrid1.Cols["settle_amt"].Index-1;
			//实现区域、片区、机构、用户、产品、规格、牌号的小计合计
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,account_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["account_cname"].Index,
				this.efGrid1.Cols["settle_amt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,area_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["area_desc"].Index,
				this.efGrid1.Cols["settle_amt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,region_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["region_desc"].Index,
				this.efGrid1.Cols["settle_amt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,group_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["group_cname"].Index,
				this.efGrid1.Cols["settle_amt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,user_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["settle_user_cname"].Index,
				this.efGrid1.Cols["settle_amt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,prod_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["prod_cname"].Index,
				this.efGrid1.Cols["settle_amt"].Index,"{0}");
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,spec_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["spec"].Index,
				this.efGrid1.Cols["settle_amt"].Index,"{0}");//规格
			this.efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,sg_sign_total_b,
				this.efGrid1.Cols["company_code"].Index,
				this.efGrid1.Cols["sg_sign"].Index,
				this.efGrid1.Cols["settle_amt"].Index,"{0}");//牌号
			//结算金额数据处理
			for(int j=1;j<=efGrid1.EFRows-1;j++)
			{
				// Each row from 1 to EFRows-1, subtotal rows in that range included, gets amount
				// divided by weight. For example, amounts 100 and 50 on weights 10 and 2 give
				// 150/12 = 12.5 on their subtotal, not the average of 10 and 25. A zero or empty
				// weight gives price 0, which avoids a division by zero.
				if(Convert.ToDecimal(this.efGrid1[j,"settle_wt"])!=0)
				{
					this.efGrid1[j,"settle_price"]=Convert.ToDecimal(this.efGrid1[j,"settle_amt"])/Convert.ToDecimal(this.efGrid1[j,"settle_wt"]);
				}
				else
				{
					this.efGrid1[j,"settle_price"]=0;
				}
			}
			//效果美化
			this.efGrid1.AutoSizeCols();
		}

		/// <summary>
		/// A drag changes the column order, and with it the levels and grouping runs, so the
		/// subtotals are rebuilt.
		/// </summary>
		private void efGrid1_AfterDragColumn(object sender, C1.Win.C1FlexGrid.DragRowColEventArgs e)
		{
			f_efGrid1_Subtotal();
		}
		/// <summary>
		/// Fills the organization list for the chosen account set and host unit and shows the
		/// message Class_ini returns. It stops with a prompt if either of the two is empty.
		/// </summary>
		private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			if(this.ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			if(this.ef_account_group.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo = "请先选择主办单位！";
				ef_account_group.Focus();
				return;
			}
			// The tags are set first, so they are in place when Class_ini.clear runs on the box:
			// "1" on the account set and host unit, while the organization tags are left as they
			// are.
			this.ef_company_code.Tag="1";
			this.ef_company_cname.Tag="1";
			this.ef_account_group.Tag="1";
			this.ef_account_group_cname.Tag="1";
			Class_ini.clear(efGroupBox1);
			this.EFMsgInfo = Class_ini.可操作机构(this.ef_company_code.Text.Trim(),
				this.ef_account_group.Text.Trim(),EF.EF_Args.formUserId,ef_group_code,ef_group_cname);
		}

		/// <summary>
		/// Fills the host-unit list for the chosen account set. The tags and the clear are applied
		/// even when the account set is empty and the method returns early.
		/// </summary>
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			this.ef_company_code.Tag="1";
			this.ef_company_cname.Tag="1";
			this.ef_group_code.Tag="0";
			this.ef_group_cname.Tag="0";
			Class_ini.clear(efGroupBox1);
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择可操作帐套！";
				ef_company_code.Focus();
				return;
			}
			Class_ini.组别(this.ef_company_code.Text,EF.EF_Args.formUserId,ef_account_group,ef_account_group_cname);
		}

		/// <summary>
		/// Fills the account-set list from the code read on Load, for the current user. The
		/// organization and host-unit tags are set to "0" before the clear.
		/// </summary>
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			this.ef_group_code.Tag="0";
			this.ef_group_cname.Tag="0";
			this.ef_account_group.Tag="0";
			this.ef_account_group_cname.Tag="0";
			Class_ini.clear(efGroupBox1);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,ef_company_code,ef_company_cname);
		}
		//打印
		private void efButton1_Click(object sender, System.EventArgs e)
		{
			// Prints the grid under the title FlexTree after the print dialog. The button is
			// hidden and EnabledEx is false in the designer.
			efGrid1.PrintGrid("FlexTree", PrintGridFlags.ShowPrintDialog);
		}
			

	}
}
