/*
 * Runs a two-tab inquiry screen. Each tab has its own filter controls. Pressing F2 or a paging
 * button sends the showing tab's filters to the "fiss08_inq" service and loads the reply into that
 * tab's grid, with subtotal rows added. The selectors form a chain: company set, then host unit,
 * then organization, then settlement user, and each later drop-down refuses to fill its list until
 * the earlier ones have values. The first tab fills efGrid2 with no paging; the second fills
 * efGrid1 and sends a page number, with total_pages and now_page kept in fields between clicks.
 * The selected tab alone decides which controls are read and which grid is filled, so both tabs
 * share query_total.
 */
namespace FI
{
	#region 引用命名空间

	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using EI;
	using EF;

	#endregion

	/// <summary>
	/// FormFISS08 的摘要说明。
	/// </summary>
	public class FormFISS08 : EF.EFForm
	{
		#region 控件申明
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel3;
		private EF.EFGrid efGrid1;
		private EF.EFComboBox ef_settle_user_code;
		private EF.EFTextBox ef_settle_user_cname;
		private EF.EFDateTimePicker ef_three_ready_date_from;
		private EF.EFDateTimePicker ef_three_ready_date_to;
		private EF.EFGroupBox efGroupBox3;
		private EF.EFGrid efGrid2;
		private EF.EFTabControl efTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private EF.EFGroupBox efGroupBox4;
		private EF.EFLabel efLabel6;
		private EF.EFLabel efLabel8;
		private EF.EFComboBox ef_rebate_kind;
		private EF.EFComboBox ef_settle_user_code_1;
		private EF.EFTextBox ef_settle_user_cname_1;
		private EF.EFTextBox ef_rebate_reason_desc;
		/// <summary>
		/// Company set code read at load; it is the starting point passed to Class_ini.可操作帐套 when
		/// either company drop-down opens.
		/// </summary>
		private string c_company_code;		
		private EF.EFTextBox ef_group_cname;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel36;
		private EF.EFLabel efLabel4;
		private EF.EFTextBox ef_group_cname_1;
		private EF.EFComboBox ef_group_code_1;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFLabel efLabel9;
		private EF.EFComboBox ef_account_group_1;
		private EF.EFLabel efLabel10;
		private EF.EFLabel efLabel11;
		private EF.EFTextBox ef_account_group_cname_1;
		private EF.EFTextBox ef_company_cname_1;
		private EF.EFComboBox ef_company_code_1;
		private string c_company_cname;
		private EF.EFGroupBoxEx efGroupBoxEx1;
		private EF.EFRadioButton efRadioButton1;
		private EF.EFRadioButton efRadioButton2;
		private EF.EFRadioButton efRadioButton3;
		private EF.EFGroupBoxEx efGroupBoxEx2;
		private EF.EFRadioButton efRadioButton5;
		private EF.EFRadioButton efRadioButton6;
		private EF.EFRadioButton efRadioButton4;
		private EF.EFButton efButton1;
		private EF.EFButton efButton2;
		private EF.EFButton efButton3;
		private EF.EFButton efButton4;
		/// <summary>
		/// Form user id captured at load and passed to the company and host-unit list lookups.
		/// </summary>
		private string c_formuserid;
		private EF.EFLabel ef_pagemsg;
		private EF.EFLabel efLabel5;
		private EF.EFLabel efLabel7;
		private EF.EFDateTimePicker ef_three_ready_date_e;
		private EF.EFDateTimePicker ef_three_ready_date_s;
		private EF.EFDateTimePicker ef_settle_date_e;
		private EF.EFDateTimePicker ef_settle_date_s;
		private EF.EFLabel efLabel12;
		private EF.EFLabel efLabel13;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts at 1, so before any second-tab query the next-page button refuses (1+1 &lt;= 1 is
        /// false) and the last-page button asks for page 1.
        /// </summary>
        private int total_pages = 1;
        /// <summary>
        /// Page the next second-tab query asks for; F2 and the paging buttons set it before calling
        /// query_total.
        /// </summary>
        private int now_page = 1;
		#endregion

		#region 构造函数及其他非窗体事件函数
		public FormFISS08()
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
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFISS08));
            this.efGroupBox1 = new EF.EFGroupBox(this.components);
            this.efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
            this.efRadioButton3 = new EF.EFRadioButton(this.components);
            this.efRadioButton2 = new EF.EFRadioButton(this.components);
            this.efRadioButton1 = new EF.EFRadioButton(this.components);
            this.ef_account_group_cname = new EF.EFTextBox();
            this.ef_account_group = new EF.EFComboBox(this.components);
            this.ef_company_cname = new EF.EFTextBox();
            this.ef_company_code = new EF.EFComboBox(this.components);
            this.efLabel37 = new EF.EFLabel();
            this.efLabel9 = new EF.EFLabel();
            this.ef_group_cname = new EF.EFTextBox();
            this.ef_group_code = new EF.EFComboBox(this.components);
            this.efLabel36 = new EF.EFLabel();
            this.ef_three_ready_date_to = new EF.EFDateTimePicker();
            this.ef_three_ready_date_from = new EF.EFDateTimePicker();
            this.ef_settle_user_cname = new EF.EFTextBox();
            this.ef_settle_user_code = new EF.EFComboBox(this.components);
            this.efLabel3 = new EF.EFLabel();
            this.efLabel2 = new EF.EFLabel();
            this.efLabel1 = new EF.EFLabel();
            this.efGroupBox2 = new EF.EFGroupBox(this.components);
            this.ef_pagemsg = new EF.EFLabel();
            this.efButton4 = new EF.EFButton();
            this.efButton3 = new EF.EFButton();
            this.efButton2 = new EF.EFButton();
            this.efButton1 = new EF.EFButton();
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efGroupBox3 = new EF.EFGroupBox(this.components);
            this.efGrid2 = new EF.EFGrid(this.components);
            this.efTabControl1 = new EF.EFTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.efGroupBox4 = new EF.EFGroupBox(this.components);
            this.ef_settle_date_e = new EF.EFDateTimePicker();
            this.ef_settle_date_s = new EF.EFDateTimePicker();
            this.efLabel12 = new EF.EFLabel();
            this.ef_three_ready_date_e = new EF.EFDateTimePicker();
            this.ef_three_ready_date_s = new EF.EFDateTimePicker();
            this.efGroupBoxEx2 = new EF.EFGroupBoxEx(this.components);
            this.efRadioButton6 = new EF.EFRadioButton(this.components);
            this.efRadioButton5 = new EF.EFRadioButton(this.components);
            this.efRadioButton4 = new EF.EFRadioButton(this.components);
            this.ef_account_group_cname_1 = new EF.EFTextBox();
            this.ef_account_group_1 = new EF.EFComboBox(this.components);
            this.ef_company_cname_1 = new EF.EFTextBox();
            this.ef_company_code_1 = new EF.EFComboBox(this.components);
            this.efLabel10 = new EF.EFLabel();
            this.efLabel11 = new EF.EFLabel();
            this.ef_group_cname_1 = new EF.EFTextBox();
            this.ef_group_code_1 = new EF.EFComboBox(this.components);
            this.efLabel4 = new EF.EFLabel();
            this.ef_rebate_kind = new EF.EFComboBox(this.components);
            this.ef_settle_user_code_1 = new EF.EFComboBox(this.components);
            this.ef_settle_user_cname_1 = new EF.EFTextBox();
            this.ef_rebate_reason_desc = new EF.EFTextBox();
            this.efLabel6 = new EF.EFLabel();
            this.efLabel8 = new EF.EFLabel();
            this.efLabel7 = new EF.EFLabel();
            this.efLabel5 = new EF.EFLabel();
            this.efLabel13 = new EF.EFLabel();
            this.efGroupBox1.SuspendLayout();
            this.efGroupBoxEx1.SuspendLayout();
            this.efGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.efGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            this.efTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.efGroupBox4.SuspendLayout();
            this.efGroupBoxEx2.SuspendLayout();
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
            this.efGroupBox1.Controls.Add(this.efLabel9);
            this.efGroupBox1.Controls.Add(this.ef_group_cname);
            this.efGroupBox1.Controls.Add(this.ef_group_code);
            this.efGroupBox1.Controls.Add(this.efLabel36);
            this.efGroupBox1.Controls.Add(this.ef_three_ready_date_to);
            this.efGroupBox1.Controls.Add(this.ef_three_ready_date_from);
            this.efGroupBox1.Controls.Add(this.ef_settle_user_cname);
            this.efGroupBox1.Controls.Add(this.ef_settle_user_code);
            this.efGroupBox1.Controls.Add(this.efLabel3);
            this.efGroupBox1.Controls.Add(this.efLabel2);
            this.efGroupBox1.Controls.Add(this.efLabel1);
            this.efGroupBox1.DockPadding.Bottom = 2;
            this.efGroupBox1.DockPadding.Left = 2;
            this.efGroupBox1.DockPadding.Right = 2;
            this.efGroupBox1.DockPadding.Top = 22;
            this.efGroupBox1.Location = new System.Drawing.Point(9, 12);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(963, 159);
            this.efGroupBox1.TabIndex = 5;
            this.efGroupBox1.Text = "查询条件：";
            // 
            // efGroupBoxEx1
            // 
            this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton3);
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
            this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
            this.efGroupBoxEx1.Location = new System.Drawing.Point(837, 27);
            this.efGroupBoxEx1.Name = "efGroupBoxEx1";
            this.efGroupBoxEx1.Size = new System.Drawing.Size(108, 120);
            this.efGroupBoxEx1.TabIndex = 112;
            this.efGroupBoxEx1.TabStop = false;
            this.efGroupBoxEx1.Text = "财务处理状态：";
            // 
            // efRadioButton3
            // 
            this.efRadioButton3.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton3.Checked = true;
            this.efRadioButton3.Location = new System.Drawing.Point(21, 84);
            this.efRadioButton3.Name = "efRadioButton3";
            this.efRadioButton3.TabIndex = 2;
            this.efRadioButton3.TabStop = true;
            this.efRadioButton3.Text = "全部";
            // 
            // efRadioButton2
            // 
            this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton2.Location = new System.Drawing.Point(21, 57);
            this.efRadioButton2.Name = "efRadioButton2";
            this.efRadioButton2.TabIndex = 1;
            this.efRadioButton2.Text = "已处理";
            // 
            // efRadioButton1
            // 
            this.efRadioButton1.Location = new System.Drawing.Point(21, 30);
            this.efRadioButton1.Name = "efRadioButton1";
            this.efRadioButton1.TabIndex = 0;
            this.efRadioButton1.Text = "未处理";
            // 
            // ef_account_group_cname
            // 
            this.ef_account_group_cname.EFEname = null;
            this.ef_account_group_cname.EFLeaveExpression = ".*";
            this.ef_account_group_cname.EFLen = 32767;
            this.ef_account_group_cname.Location = new System.Drawing.Point(696, 54);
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
            this.ef_account_group.Location = new System.Drawing.Point(600, 54);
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
            this.ef_company_cname.Location = new System.Drawing.Point(696, 78);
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
            this.ef_company_code.Location = new System.Drawing.Point(600, 78);
            this.ef_company_code.Name = "ef_company_code";
            this.ef_company_code.Size = new System.Drawing.Size(96, 20);
            this.ef_company_code.TabIndex = 107;
            this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
            // 
            // efLabel37
            // 
            this.efLabel37.BackColor = System.Drawing.Color.Transparent;
            this.efLabel37.Location = new System.Drawing.Point(525, 84);
            this.efLabel37.Name = "efLabel37";
            this.efLabel37.Size = new System.Drawing.Size(88, 23);
            this.efLabel37.TabIndex = 106;
            this.efLabel37.Text = "可操作帐套：";
            // 
            // efLabel9
            // 
            this.efLabel9.BackColor = System.Drawing.Color.Transparent;
            this.efLabel9.Location = new System.Drawing.Point(537, 60);
            this.efLabel9.Name = "efLabel9";
            this.efLabel9.Size = new System.Drawing.Size(72, 23);
            this.efLabel9.TabIndex = 109;
            this.efLabel9.Text = "主办单位：";
            // 
            // ef_group_cname
            // 
            this.ef_group_cname.EFEname = null;
            this.ef_group_cname.EFLeaveExpression = ".*";
            this.ef_group_cname.EFLen = 32767;
            this.ef_group_cname.Location = new System.Drawing.Point(696, 27);
            this.ef_group_cname.Name = "ef_group_cname";
            this.ef_group_cname.ReadOnly = true;
            this.ef_group_cname.Size = new System.Drawing.Size(129, 21);
            this.ef_group_cname.TabIndex = 101;
            this.ef_group_cname.Text = "";
            // 
            // ef_group_code
            // 
            this.ef_group_code.EFCname = "";
            this.ef_group_code.EFDropDown = true;
            this.ef_group_code.Location = new System.Drawing.Point(600, 27);
            this.ef_group_code.Name = "ef_group_code";
            this.ef_group_code.Size = new System.Drawing.Size(96, 20);
            this.ef_group_code.TabIndex = 100;
            this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
            // 
            // efLabel36
            // 
            this.efLabel36.BackColor = System.Drawing.Color.Transparent;
            this.efLabel36.Location = new System.Drawing.Point(537, 36);
            this.efLabel36.Name = "efLabel36";
            this.efLabel36.Size = new System.Drawing.Size(72, 23);
            this.efLabel36.TabIndex = 99;
            this.efLabel36.Text = "组织机构：";
            // 
            // ef_three_ready_date_to
            // 
            this.ef_three_ready_date_to.CustomFormat = "yyyyMMdd";
            this.ef_three_ready_date_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_three_ready_date_to.Location = new System.Drawing.Point(207, 60);
            this.ef_three_ready_date_to.Name = "ef_three_ready_date_to";
            this.ef_three_ready_date_to.Size = new System.Drawing.Size(87, 21);
            this.ef_three_ready_date_to.TabIndex = 9;
            // 
            // ef_three_ready_date_from
            // 
            this.ef_three_ready_date_from.CustomFormat = "yyyyMMdd";
            this.ef_three_ready_date_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_three_ready_date_from.Location = new System.Drawing.Point(102, 60);
            this.ef_three_ready_date_from.Name = "ef_three_ready_date_from";
            this.ef_three_ready_date_from.Size = new System.Drawing.Size(87, 21);
            this.ef_three_ready_date_from.TabIndex = 8;
            // 
            // ef_settle_user_cname
            // 
            this.ef_settle_user_cname.EFEname = null;
            this.ef_settle_user_cname.EFLeaveExpression = ".*";
            this.ef_settle_user_cname.EFLen = 32767;
            this.ef_settle_user_cname.Location = new System.Drawing.Point(189, 102);
            this.ef_settle_user_cname.Name = "ef_settle_user_cname";
            this.ef_settle_user_cname.ReadOnly = true;
            this.ef_settle_user_cname.Size = new System.Drawing.Size(291, 21);
            this.ef_settle_user_cname.TabIndex = 7;
            this.ef_settle_user_cname.Text = "";
            // 
            // ef_settle_user_code
            // 
            this.ef_settle_user_code.EFCname = "";
            this.ef_settle_user_code.EFDropDown = true;
            this.ef_settle_user_code.Location = new System.Drawing.Point(102, 102);
            this.ef_settle_user_code.Name = "ef_settle_user_code";
            this.ef_settle_user_code.Size = new System.Drawing.Size(87, 20);
            this.ef_settle_user_code.TabIndex = 6;
            this.ef_settle_user_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_EFDropDownEvent);
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(189, 66);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(21, 15);
            this.efLabel3.TabIndex = 2;
            this.efLabel3.Text = "—";
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(39, 66);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.TabIndex = 1;
            this.efLabel2.Text = "生成日期：";
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(39, 108);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.TabIndex = 0;
            this.efLabel1.Text = "结算用户：";
            // 
            // efGroupBox2
            // 
            this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox2.Controls.Add(this.ef_pagemsg);
            this.efGroupBox2.Controls.Add(this.efButton4);
            this.efGroupBox2.Controls.Add(this.efButton3);
            this.efGroupBox2.Controls.Add(this.efButton2);
            this.efGroupBox2.Controls.Add(this.efButton1);
            this.efGroupBox2.Controls.Add(this.efGrid1);
            this.efGroupBox2.DockPadding.Bottom = 2;
            this.efGroupBox2.DockPadding.Left = 2;
            this.efGroupBox2.DockPadding.Right = 2;
            this.efGroupBox2.DockPadding.Top = 22;
            this.efGroupBox2.Location = new System.Drawing.Point(9, 135);
            this.efGroupBox2.Name = "efGroupBox2";
            this.efGroupBox2.Size = new System.Drawing.Size(957, 456);
            this.efGroupBox2.TabIndex = 6;
            this.efGroupBox2.Text = "价外信息：";
            // 
            // ef_pagemsg
            // 
            this.ef_pagemsg.BackColor = System.Drawing.Color.Transparent;
            this.ef_pagemsg.Location = new System.Drawing.Point(282, 423);
            this.ef_pagemsg.Name = "ef_pagemsg";
            this.ef_pagemsg.Size = new System.Drawing.Size(393, 23);
            this.ef_pagemsg.TabIndex = 14;
            // 
            // efButton4
            // 
            this.efButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton4.EnabledEx = false;
            this.efButton4.FnNo = 0;
            this.efButton4.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton4.Hint = "";
            this.efButton4.Image = ((System.Drawing.Image)(resources.GetObject("efButton4.Image")));
            this.efButton4.Location = new System.Drawing.Point(888, 426);
            this.efButton4.Name = "efButton4";
            this.efButton4.Size = new System.Drawing.Size(33, 24);
            this.efButton4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton4.TabIndex = 4;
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
            this.efButton3.Location = new System.Drawing.Point(855, 426);
            this.efButton3.Name = "efButton3";
            this.efButton3.Size = new System.Drawing.Size(33, 24);
            this.efButton3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton3.TabIndex = 3;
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
            this.efButton2.Location = new System.Drawing.Point(822, 426);
            this.efButton2.Name = "efButton2";
            this.efButton2.Size = new System.Drawing.Size(33, 24);
            this.efButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton2.TabIndex = 2;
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
            this.efButton1.Location = new System.Drawing.Point(789, 426);
            this.efButton1.Name = "efButton1";
            this.efButton1.Size = new System.Drawing.Size(33, 24);
            this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton1.TabIndex = 1;
            this.efButton1.TabStop = false;
            this.efButton1.Text = "<<－";
            this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
            // 
            // efGrid1
            // 
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = @"27,1,5,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:""grid_head"";DataType:System.Int32;TextAlign:RightCenter;}	1{Width:57;AllowSorting:False;Name:""check_option"";Caption:""选择"";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}	2{Width:99;Name:""PROD_CNAME"";Caption:""价外信息类型"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	3{Width:75;Name:""SETTLE_USER_CODE"";Caption:""用户代码"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	4{Width:127;Name:""SETTLE_USER_CNAME"";Caption:""用户名称"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	5{Width:99;Name:""THREE_READY_NO"";Caption:""处理结齐单号"";TextAlignFixed:CenterCenter;}	6{Width:93;Name:""THREE_READY_DATE"";Caption:""结齐日期"";TextAlignFixed:CenterCenter;}	7{Name:""SETTLE_DATE"";Caption:""结算日期"";TextAlignFixed:CenterCenter;}	8{Width:92;Name:""receipt_code"";Caption:""票据管理号"";TextAlignFixed:CenterCenter;}	9{Width:118;Name:""PROD_CNAME"";Caption:""产品名称"";Visible:False;TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	10{Name:""product_code"";Caption:""产副品代码"";Visible:False;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	11{Width:97;Name:""TAX_RATE"";Caption:""税率(%)"";Visible:False;TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	12{Name:""hoist_tax_expense"";Caption:""吊装费"";Visible:False;DataType:System.Decimal;Format:""###,##0.00"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	13{Name:""FREI_INVOICE_AMT"";Caption:""运费金额"";Visible:False;DataType:System.Decimal;Format:""###,##0.00"";TextAlignFixed:CenterCenter;}	14{Width:80;Name:""SALE_PRICE"";Caption:""结算单价"";Visible:False;DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	15{Name:""SETTLE_WT"";Caption:""结算量"";Visible:False;DataType:System.Decimal;Format:""###,##0.000"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	16{Width:57;Name:""wt_unit"";Caption:""计量单位"";Visible:False;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	17{Name:""REBATE_AMT"";Caption:""结算金额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	18{Width:105;Name:""REBATE_TAX"";Caption:""结算税额"";Visible:False;DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	19{Name:""REBATE_TOTAL_AMT"";Caption:""总金额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	20{Width:90;Name:""contract_no"";Caption:""合约号"";TextAlignFixed:CenterCenter;}	21{Width:103;Name:""ORDER_NO"";Caption:""合同号"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	22{Width:98;Name:""FORMATE_INVOICE_NO"";Caption:""形式发票号"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	23{Name:""account_title_code_dr"";Caption:""会计科目"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	24{Name:""account_title_cname_dr"";Caption:""会计科目中文名称"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	25{Width:52;Name:""PROC_FLAG"";Caption:""财务处理"";DataType:System.Boolean;ImageAlign:CenterCenter;}	26{Width:53;Name:""FINA_PROC_PERSON"";Caption:""处理人"";}	";
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 27;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 26;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid1.Location = new System.Drawing.Point(6, 24);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(945, 396);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:Transparent;ForeColor:Black;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid1.TabIndex = 0;
            // 
            // efGroupBox3
            // 
            this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox3.Controls.Add(this.efGrid2);
            this.efGroupBox3.DockPadding.Bottom = 2;
            this.efGroupBox3.DockPadding.Left = 2;
            this.efGroupBox3.DockPadding.Right = 2;
            this.efGroupBox3.DockPadding.Top = 22;
            this.efGroupBox3.Location = new System.Drawing.Point(9, 168);
            this.efGroupBox3.Name = "efGroupBox3";
            this.efGroupBox3.Size = new System.Drawing.Size(963, 405);
            this.efGroupBox3.TabIndex = 7;
            this.efGroupBox3.Text = "结算信息：";
            // 
            // efGrid2
            // 
            this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid2.ColumnInfo = @"25,1,5,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:""grid_head"";DataType:System.Int32;TextAlign:RightCenter;}	1{Width:57;AllowSorting:False;Name:""check_option"";Caption:""选择"";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}	2{Width:84;Name:""SETTLE_USER_CODE"";Caption:""用户代码"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	3{Width:124;Name:""SETTLE_USER_CNAME"";Caption:""用户名称"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	4{Width:104;Name:""THREE_READY_NO"";Caption:""处理结齐单号"";TextAlignFixed:CenterCenter;}	5{Name:""three_ready_date"";Caption:""结齐日期"";TextAlignFixed:CenterCenter;}	6{Name:""receive_usage_desc"";Caption:""收款用途"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	7{Width:101;Name:""PROD_CNAME"";Caption:""产品名称"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	8{Name:""product_code"";Caption:""产副品代码"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	9{Width:76;Name:""TAX_RATE"";Caption:""税率(%)"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	10{Width:91;Name:""hoist_tax_expense"";Caption:""吊装费金额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	11{Width:91;Name:""FREI_INVOICE_AMT"";Caption:""运费金额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	12{Width:89;Name:""SETTLE_PRICE"";Caption:""结算单价"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	13{Width:85;Name:""SETTLE_WT"";Caption:""结算量"";DataType:System.Decimal;Format:""###,##0.000"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	14{Width:62;Name:""wt_unit"";Caption:""计量单位"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	15{Width:94;Name:""SETTLE_AMT"";Caption:""结算金额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	16{Width:95;Name:""SETTLE_TAX_AMT"";Caption:""结算税额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	17{Width:135;Name:""SETTLE_TOTAL_AMT"";Caption:""结算总金额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:RightCenter;TextAlignFixed:CenterCenter;}	18{Width:109;Name:""account_title_code_dr"";Caption:""会计科目"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	19{Name:""account_title_cname_dr"";Caption:""会计科目中文名称"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	20{Width:71;Name:""FORMATE_INVOICE_NO"";Caption:""形式发票号"";TextAlignFixed:CenterCenter;}	21{Name:""order_no"";Caption:""合同号"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	22{Width:59;Name:""PROC_FLAG"";Caption:""财务处理"";DataType:System.Boolean;ImageAlign:CenterCenter;}	23{Width:53;Name:""FINA_PROC_PERSON"";Caption:""处理人"";TextAlignFixed:CenterCenter;}	24{Name:""remark"";Caption:""备注"";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}	";
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = true;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = 25;
            this.efGrid2.EFRows = 2;
            this.efGrid2.EFUserCols = 24;
            this.efGrid2.EFUserRows = 1;
            this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid2.Location = new System.Drawing.Point(3, 21);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 2;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(957, 378);
            this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Transparent;ForeColor:Black;}\tSubtotal0{BackColor:Transparent;ForeColor:Black;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid2.TabIndex = 1;
            // 
            // efTabControl1
            // 
            this.efTabControl1.Controls.Add(this.tabPage1);
            this.efTabControl1.Controls.Add(this.tabPage2);
            this.efTabControl1.Location = new System.Drawing.Point(18, 39);
            this.efTabControl1.Name = "efTabControl1";
            this.efTabControl1.SelectedIndex = 0;
            this.efTabControl1.Size = new System.Drawing.Size(987, 624);
            this.efTabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
            this.tabPage1.Controls.Add(this.efGroupBox1);
            this.tabPage1.Controls.Add(this.efGroupBox3);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(979, 595);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "结算信息";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
            this.tabPage2.Controls.Add(this.efGroupBox4);
            this.tabPage2.Controls.Add(this.efGroupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(979, 595);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "价外信息";
            // 
            // efGroupBox4
            // 
            this.efGroupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.efGroupBox4.Controls.Add(this.ef_settle_date_e);
            this.efGroupBox4.Controls.Add(this.ef_settle_date_s);
            this.efGroupBox4.Controls.Add(this.efLabel12);
            this.efGroupBox4.Controls.Add(this.ef_three_ready_date_e);
            this.efGroupBox4.Controls.Add(this.ef_three_ready_date_s);
            this.efGroupBox4.Controls.Add(this.efGroupBoxEx2);
            this.efGroupBox4.Controls.Add(this.ef_account_group_cname_1);
            this.efGroupBox4.Controls.Add(this.ef_account_group_1);
            this.efGroupBox4.Controls.Add(this.ef_company_cname_1);
            this.efGroupBox4.Controls.Add(this.ef_company_code_1);
            this.efGroupBox4.Controls.Add(this.efLabel10);
            this.efGroupBox4.Controls.Add(this.efLabel11);
            this.efGroupBox4.Controls.Add(this.ef_group_cname_1);
            this.efGroupBox4.Controls.Add(this.ef_group_code_1);
            this.efGroupBox4.Controls.Add(this.efLabel4);
            this.efGroupBox4.Controls.Add(this.ef_rebate_kind);
            this.efGroupBox4.Controls.Add(this.ef_settle_user_code_1);
            this.efGroupBox4.Controls.Add(this.ef_settle_user_cname_1);
            this.efGroupBox4.Controls.Add(this.ef_rebate_reason_desc);
            this.efGroupBox4.Controls.Add(this.efLabel6);
            this.efGroupBox4.Controls.Add(this.efLabel8);
            this.efGroupBox4.Controls.Add(this.efLabel7);
            this.efGroupBox4.Controls.Add(this.efLabel5);
            this.efGroupBox4.Controls.Add(this.efLabel13);
            this.efGroupBox4.DockPadding.Bottom = 2;
            this.efGroupBox4.DockPadding.Left = 2;
            this.efGroupBox4.DockPadding.Right = 2;
            this.efGroupBox4.DockPadding.Top = 22;
            this.efGroupBox4.Location = new System.Drawing.Point(9, 6);
            this.efGroupBox4.Name = "efGroupBox4";
            this.efGroupBox4.Size = new System.Drawing.Size(957, 129);
            this.efGroupBox4.TabIndex = 7;
            this.efGroupBox4.Text = "查询条件：";
            // 
            // ef_settle_date_e
            // 
            this.ef_settle_date_e.CustomFormat = "yyyyMMdd";
            this.ef_settle_date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_settle_date_e.Location = new System.Drawing.Point(213, 69);
            this.ef_settle_date_e.Name = "ef_settle_date_e";
            this.ef_settle_date_e.ShowCheckBox = true;
            this.ef_settle_date_e.Size = new System.Drawing.Size(96, 21);
            this.ef_settle_date_e.TabIndex = 126;
            // 
            // ef_settle_date_s
            // 
            this.ef_settle_date_s.CustomFormat = "yyyyMMdd";
            this.ef_settle_date_s.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_settle_date_s.Location = new System.Drawing.Point(105, 69);
            this.ef_settle_date_s.Name = "ef_settle_date_s";
            this.ef_settle_date_s.ShowCheckBox = true;
            this.ef_settle_date_s.Size = new System.Drawing.Size(87, 21);
            this.ef_settle_date_s.TabIndex = 125;
            // 
            // efLabel12
            // 
            this.efLabel12.BackColor = System.Drawing.Color.Transparent;
            this.efLabel12.Location = new System.Drawing.Point(195, 72);
            this.efLabel12.Name = "efLabel12";
            this.efLabel12.TabIndex = 124;
            this.efLabel12.Text = "－";
            // 
            // ef_three_ready_date_e
            // 
            this.ef_three_ready_date_e.Checked = false;
            this.ef_three_ready_date_e.CustomFormat = "yyyyMMdd";
            this.ef_three_ready_date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_three_ready_date_e.Location = new System.Drawing.Point(213, 33);
            this.ef_three_ready_date_e.Name = "ef_three_ready_date_e";
            this.ef_three_ready_date_e.ShowCheckBox = true;
            this.ef_three_ready_date_e.Size = new System.Drawing.Size(96, 21);
            this.ef_three_ready_date_e.TabIndex = 122;
            // 
            // ef_three_ready_date_s
            // 
            this.ef_three_ready_date_s.Checked = false;
            this.ef_three_ready_date_s.CustomFormat = "yyyyMMdd";
            this.ef_three_ready_date_s.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ef_three_ready_date_s.Location = new System.Drawing.Point(105, 33);
            this.ef_three_ready_date_s.Name = "ef_three_ready_date_s";
            this.ef_three_ready_date_s.ShowCheckBox = true;
            this.ef_three_ready_date_s.Size = new System.Drawing.Size(87, 21);
            this.ef_three_ready_date_s.TabIndex = 121;
            // 
            // efGroupBoxEx2
            // 
            this.efGroupBoxEx2.BackColor = System.Drawing.Color.Transparent;
            this.efGroupBoxEx2.Controls.Add(this.efRadioButton6);
            this.efGroupBoxEx2.Controls.Add(this.efRadioButton5);
            this.efGroupBoxEx2.Controls.Add(this.efRadioButton4);
            this.efGroupBoxEx2.Location = new System.Drawing.Point(831, 24);
            this.efGroupBoxEx2.Name = "efGroupBoxEx2";
            this.efGroupBoxEx2.Size = new System.Drawing.Size(108, 99);
            this.efGroupBoxEx2.TabIndex = 118;
            this.efGroupBoxEx2.TabStop = false;
            this.efGroupBoxEx2.Text = "财务处理状态：";
            // 
            // efRadioButton6
            // 
            this.efRadioButton6.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton6.Checked = true;
            this.efRadioButton6.Location = new System.Drawing.Point(21, 72);
            this.efRadioButton6.Name = "efRadioButton6";
            this.efRadioButton6.TabIndex = 2;
            this.efRadioButton6.TabStop = true;
            this.efRadioButton6.Text = "全部";
            // 
            // efRadioButton5
            // 
            this.efRadioButton5.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton5.Location = new System.Drawing.Point(21, 46);
            this.efRadioButton5.Name = "efRadioButton5";
            this.efRadioButton5.TabIndex = 1;
            this.efRadioButton5.Text = "已处理";
            // 
            // efRadioButton4
            // 
            this.efRadioButton4.BackColor = System.Drawing.Color.Transparent;
            this.efRadioButton4.Location = new System.Drawing.Point(21, 20);
            this.efRadioButton4.Name = "efRadioButton4";
            this.efRadioButton4.TabIndex = 0;
            this.efRadioButton4.Text = "未处理";
            // 
            // ef_account_group_cname_1
            // 
            this.ef_account_group_cname_1.EFEname = null;
            this.ef_account_group_cname_1.EFLeaveExpression = ".*";
            this.ef_account_group_cname_1.EFLen = 32767;
            this.ef_account_group_cname_1.Location = new System.Drawing.Point(687, 51);
            this.ef_account_group_cname_1.Name = "ef_account_group_cname_1";
            this.ef_account_group_cname_1.ReadOnly = true;
            this.ef_account_group_cname_1.Size = new System.Drawing.Size(128, 21);
            this.ef_account_group_cname_1.TabIndex = 117;
            this.ef_account_group_cname_1.Text = "";
            // 
            // ef_account_group_1
            // 
            this.ef_account_group_1.EFCname = "";
            this.ef_account_group_1.EFDropDown = true;
            this.ef_account_group_1.ItemHeight = 12;
            this.ef_account_group_1.Location = new System.Drawing.Point(591, 51);
            this.ef_account_group_1.Name = "ef_account_group_1";
            this.ef_account_group_1.Size = new System.Drawing.Size(96, 20);
            this.ef_account_group_1.TabIndex = 116;
            this.ef_account_group_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_1_EFDropDownEvent);
            // 
            // ef_company_cname_1
            // 
            this.ef_company_cname_1.EFEname = null;
            this.ef_company_cname_1.EFLeaveExpression = ".*";
            this.ef_company_cname_1.EFLen = 32767;
            this.ef_company_cname_1.Location = new System.Drawing.Point(687, 75);
            this.ef_company_cname_1.Name = "ef_company_cname_1";
            this.ef_company_cname_1.ReadOnly = true;
            this.ef_company_cname_1.Size = new System.Drawing.Size(128, 21);
            this.ef_company_cname_1.TabIndex = 114;
            this.ef_company_cname_1.Text = "";
            // 
            // ef_company_code_1
            // 
            this.ef_company_code_1.EFCname = "";
            this.ef_company_code_1.EFDropDown = true;
            this.ef_company_code_1.Location = new System.Drawing.Point(591, 75);
            this.ef_company_code_1.Name = "ef_company_code_1";
            this.ef_company_code_1.Size = new System.Drawing.Size(96, 20);
            this.ef_company_code_1.TabIndex = 113;
            this.ef_company_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_1_EFDropDownEvent);
            // 
            // efLabel10
            // 
            this.efLabel10.BackColor = System.Drawing.Color.Transparent;
            this.efLabel10.Location = new System.Drawing.Point(516, 81);
            this.efLabel10.Name = "efLabel10";
            this.efLabel10.Size = new System.Drawing.Size(88, 23);
            this.efLabel10.TabIndex = 112;
            this.efLabel10.Text = "可操作帐套：";
            // 
            // efLabel11
            // 
            this.efLabel11.BackColor = System.Drawing.Color.Transparent;
            this.efLabel11.Location = new System.Drawing.Point(528, 57);
            this.efLabel11.Name = "efLabel11";
            this.efLabel11.Size = new System.Drawing.Size(72, 23);
            this.efLabel11.TabIndex = 115;
            this.efLabel11.Text = "主办单位：";
            // 
            // ef_group_cname_1
            // 
            this.ef_group_cname_1.EFEname = null;
            this.ef_group_cname_1.EFLeaveExpression = ".*";
            this.ef_group_cname_1.EFLen = 32767;
            this.ef_group_cname_1.Location = new System.Drawing.Point(687, 27);
            this.ef_group_cname_1.Name = "ef_group_cname_1";
            this.ef_group_cname_1.ReadOnly = true;
            this.ef_group_cname_1.Size = new System.Drawing.Size(128, 21);
            this.ef_group_cname_1.TabIndex = 104;
            this.ef_group_cname_1.Text = "";
            // 
            // ef_group_code_1
            // 
            this.ef_group_code_1.EFCname = "";
            this.ef_group_code_1.EFDropDown = true;
            this.ef_group_code_1.Location = new System.Drawing.Point(591, 27);
            this.ef_group_code_1.Name = "ef_group_code_1";
            this.ef_group_code_1.Size = new System.Drawing.Size(96, 20);
            this.ef_group_code_1.TabIndex = 103;
            this.ef_group_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_1_EFDropDownEvent);
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(528, 33);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(72, 23);
            this.efLabel4.TabIndex = 102;
            this.efLabel4.Text = "组织机构：";
            // 
            // ef_rebate_kind
            // 
            this.ef_rebate_kind.EFCname = "";
            this.ef_rebate_kind.EFDropDown = true;
            this.ef_rebate_kind.Location = new System.Drawing.Point(591, 105);
            this.ef_rebate_kind.Name = "ef_rebate_kind";
            this.ef_rebate_kind.Size = new System.Drawing.Size(96, 20);
            this.ef_rebate_kind.TabIndex = 7;
            this.ef_rebate_kind.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_rebate_kind_EFDropDownEvent);
            // 
            // ef_settle_user_code_1
            // 
            this.ef_settle_user_code_1.EFCname = "";
            this.ef_settle_user_code_1.EFDropDown = true;
            this.ef_settle_user_code_1.Location = new System.Drawing.Point(105, 96);
            this.ef_settle_user_code_1.Name = "ef_settle_user_code_1";
            this.ef_settle_user_code_1.Size = new System.Drawing.Size(75, 20);
            this.ef_settle_user_code_1.TabIndex = 5;
            this.ef_settle_user_code_1.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_settle_user_code_1_EFDropDownEvent);
            // 
            // ef_settle_user_cname_1
            // 
            this.ef_settle_user_cname_1.EFEname = null;
            this.ef_settle_user_cname_1.EFLeaveExpression = ".*";
            this.ef_settle_user_cname_1.EFLen = 32767;
            this.ef_settle_user_cname_1.Location = new System.Drawing.Point(180, 96);
            this.ef_settle_user_cname_1.Name = "ef_settle_user_cname_1";
            this.ef_settle_user_cname_1.ReadOnly = true;
            this.ef_settle_user_cname_1.Size = new System.Drawing.Size(273, 21);
            this.ef_settle_user_cname_1.TabIndex = 4;
            this.ef_settle_user_cname_1.Text = "";
            // 
            // ef_rebate_reason_desc
            // 
            this.ef_rebate_reason_desc.EFEname = null;
            this.ef_rebate_reason_desc.EFLeaveExpression = ".*";
            this.ef_rebate_reason_desc.EFLen = 32767;
            this.ef_rebate_reason_desc.Location = new System.Drawing.Point(687, 105);
            this.ef_rebate_reason_desc.Name = "ef_rebate_reason_desc";
            this.ef_rebate_reason_desc.ReadOnly = true;
            this.ef_rebate_reason_desc.Size = new System.Drawing.Size(129, 21);
            this.ef_rebate_reason_desc.TabIndex = 3;
            this.ef_rebate_reason_desc.Text = "";
            // 
            // efLabel6
            // 
            this.efLabel6.BackColor = System.Drawing.Color.Transparent;
            this.efLabel6.Location = new System.Drawing.Point(42, 102);
            this.efLabel6.Name = "efLabel6";
            this.efLabel6.TabIndex = 0;
            this.efLabel6.Text = "结算用户：";
            // 
            // efLabel8
            // 
            this.efLabel8.BackColor = System.Drawing.Color.Transparent;
            this.efLabel8.Location = new System.Drawing.Point(504, 111);
            this.efLabel8.Name = "efLabel8";
            this.efLabel8.TabIndex = 8;
            this.efLabel8.Text = "价外信息类型：";
            // 
            // efLabel7
            // 
            this.efLabel7.BackColor = System.Drawing.Color.Transparent;
            this.efLabel7.Location = new System.Drawing.Point(195, 36);
            this.efLabel7.Name = "efLabel7";
            this.efLabel7.TabIndex = 120;
            this.efLabel7.Text = "－";
            // 
            // efLabel5
            // 
            this.efLabel5.BackColor = System.Drawing.Color.Transparent;
            this.efLabel5.Location = new System.Drawing.Point(42, 39);
            this.efLabel5.Name = "efLabel5";
            this.efLabel5.TabIndex = 119;
            this.efLabel5.Text = "生成日期：";
            // 
            // efLabel13
            // 
            this.efLabel13.BackColor = System.Drawing.Color.Transparent;
            this.efLabel13.Location = new System.Drawing.Point(42, 75);
            this.efLabel13.Name = "efLabel13";
            this.efLabel13.TabIndex = 123;
            this.efLabel13.Text = "结算日期：";
            // 
            // FormFISS08
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.efTabControl1);
            this.Name = "FormFISS08";
            this.Text = "人工结齐单查询";
            this.Load += new System.EventHandler(this.FormFISS08_Load);
            this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS08_EF_DO_F2);
            this.Controls.SetChildIndex(this.efTabControl1, 0);
            this.efGroupBox1.ResumeLayout(false);
            this.efGroupBoxEx1.ResumeLayout(false);
            this.efGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.efGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            this.efTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.efGroupBox4.ResumeLayout(false);
            this.efGroupBoxEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region FormEvents方法

		/// <summary>
		/// Caches the company set and user id that the drop-down handlers need later, so this must
		/// run before any list is opened.
		/// </summary>
		private void FormFISS08_Load(object sender, System.EventArgs e)
		{
            c_company_code=Class_ini.帐套代码();
            c_company_cname=Class_ini.帐套名称();
            c_formuserid=EF_Args.formUserId;
            // A company code that trims to empty only puts a message in the status line; the form
            // stays usable.
            if (c_company_code.Trim().Equals("") || c_company_code.Trim().Equals("")) 
                EFMsgInfo ="该工号["+EF.EF_Args.formUserId + "]还没有对应的帐套";
		}

		private void FormFISS08_EF_DO_F2(object sender, EF.EF_Args e)
		{
            // A new F2 query always restarts at page 1, whatever page the paging buttons had
            // reached.
            now_page=1;
            query_total(now_page);
		}

        /// <summary>
        /// Opens the organization list for the first tab; it needs both the company set and the
        /// host unit, and puts focus on the first one missing.
        /// </summary>
        private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
        {
            if(ef_company_code.Text.ToString().Trim().Length==0)
            {
                EFMsgInfo="请先选择可操作帐套！";
                ef_company_code.Focus();
            }
            else if (ef_account_group.Text.ToString().Trim().Length==0)
            {
                EFMsgInfo="请先选择主办单位！";
                ef_account_group.Focus();
            }
            else
            {
                // Upstream selectors are tagged "1" just before Class_ini.clear runs on the same
                // group box, while the company and host-unit handlers tag the downstream ones "0".
                ef_company_code.Tag="1";
                ef_company_cname.Tag="1";
                ef_account_group.Tag="1";
                ef_account_group_cname.Tag="1";
                Class_ini.clear(efGroupBox1);
                EFMsgInfo=Class_ini.可操作机构(ef_company_code.Text.Trim(),ef_account_group.Text.Trim(),EF.EF_Args.formUserId,ef_group_code,ef_group_cname);
            }

        }

        /// <summary>
        /// Same as the first tab's organization handler, but reads and fills the second tab's
        /// controls and clears efGroupBox4.
        /// </summary>
        private void ef_group_code_1_EFDropDownEvent(object sender, System.EventArgs e)
        {
            if(ef_company_code_1.Text.ToString().Trim().Length==0)
            {
                EFMsgInfo="请先选择可操作帐套！";
                ef_company_code_1.Focus();
            }
            else if (ef_account_group_1.Text.ToString().Trim().Length==0)
            {
                EFMsgInfo="请先选择主办单位！";
                ef_account_group_1.Focus();
            }
            else
            {
                ef_company_code_1.Tag="1";
                ef_company_cname_1.Tag="1";
                ef_account_group_1.Tag="1";
                ef_account_group_cname_1.Tag="1";
                Class_ini.clear(efGroupBox4);
                EFMsgInfo=Class_ini.可操作机构(ef_company_code_1.Text.Trim(),ef_account_group_1.Text.Trim(),EF.EF_Args.formUserId,ef_group_code_1,ef_group_cname_1);
            }

        }

        /// <summary>
        /// Opening the company list tags every downstream selector "0" before clearing the group
        /// box, since a new company set invalidates host unit and organization.
        /// </summary>
        private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
        {
            ef_group_code.Tag="0";
            ef_group_cname.Tag="0";
            ef_account_group.Tag="0";
            ef_account_group_cname.Tag="0";
            Class_ini.clear(efGroupBox1);
            Class_ini.可操作帐套(c_company_code,c_formuserid,ef_company_code,ef_company_cname);
        }

        /// <summary>
        /// Second-tab copy of the company handler, working on efGroupBox4 and the "_1" controls.
        /// </summary>
        private void ef_company_code_1_EFDropDownEvent(object sender, System.EventArgs e)
        {
            ef_group_code_1.Tag="0";
            ef_group_cname_1.Tag="0";
            ef_account_group_1.Tag="0";
            ef_account_group_cname_1.Tag="0";
            Class_ini.clear(efGroupBox4);
            Class_ini.可操作帐套(c_company_code,c_formuserid,ef_company_code_1,ef_company_cname_1);
        }

        /// <summary>
        /// Host unit sits between company and organization: company is tagged "1" and organization
        /// "0" before the clear, and the list is loaded only once a company code is present.
        /// </summary>
        private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
        {
            ef_company_code.Tag="1";
            ef_company_cname.Tag="1";
            ef_group_code.Tag="0";
            ef_group_cname.Tag="0";
            Class_ini.clear(efGroupBox1);
            if(ef_company_code.Text.ToString().Trim().Length==0)
            {
                EFMsgInfo="请先选择可操作帐套！";
                ef_company_code.Focus();
            }
            else
                Class_ini.组别(ef_company_code.Text,c_formuserid,ef_account_group,ef_account_group_cname);
        }

        /// <summary>
        /// Second-tab copy of the host-unit handler.
        /// </summary>
        private void ef_account_group_1_EFDropDownEvent(object sender, System.EventArgs e)
        {
            ef_company_code_1.Tag="1";
            ef_company_cname_1.Tag="1";
            ef_group_code_1.Tag="0";
            ef_group_cname_1.Tag="0";
            Class_ini.clear(efGroupBox4);
            if(ef_company_code_1.Text.ToString().Trim().Length==0)
            {
                EFMsgInfo="请先选择可操作帐套！";
                ef_company_code_1.Focus();
            }
            else
                Class_ini.组别(ef_company_code_1.Text,c_formuserid,ef_account_group_1,ef_account_group_cname_1);
        }

        /// <summary>
        /// The settlement-user list is filtered by the chosen organization code, so it is not
        /// loaded while that field is empty; the lookup's result text goes to the status line.
        /// </summary>
        private void ef_settle_user_code_EFDropDownEvent(object sender, System.EventArgs e)
        {

            if (ef_group_code.Text.ToString().Trim().Length==0)
            {
                EFMsgInfo="请先选择组织机构！";
            }
            else
            {
                EFMsgInfo=Class_ini.结算用户信息(ef_settle_user_code,ef_settle_user_cname,ef_group_code.Text.ToString().Trim());
            }
        }

        /// <summary>
        /// Second-tab copy of the settlement-user handler, filtered by ef_group_code_1.
        /// </summary>
        private void ef_settle_user_code_1_EFDropDownEvent(object sender, System.EventArgs e)
        {

            if (ef_group_code_1.Text.ToString().Trim().Length==0)
            {
                EFMsgInfo="请先选择组织机构！";
            }
            else
            {
                EFMsgInfo=Class_ini.结算用户信息(ef_settle_user_code_1,ef_settle_user_cname_1,ef_group_code_1.Text.ToString().Trim());
            }
        }

        /// <summary>
        /// Fills the second tab's price-extra type list and its description box from the value set
        /// "SS01"; no other selector is needed first.
        /// </summary>
        private void ef_rebate_kind_EFDropDownEvent(object sender, System.EventArgs e)
        {
            Class_ini.读取值集信息(ef_rebate_kind,ef_rebate_reason_desc,"SS01");
        }
		#endregion

		#region 公共函数

		/// <summary>
		/// Builds one request row from the showing tab, calls the service, and on a non-empty reply
		/// reloads that tab's grid and adds sums. The parameter shadows the now_page field, so
		/// assignments inside change only the local copy.
		/// </summary>
		private void query_total(int now_page)
		{
			EI.EIInfo inInfo = new EI.EIInfo();
			EI.EIInfo outInfo;
			string s_proc_flag="";
			// Running column position: each SetColName(i_Col++) takes the next slot starting at 1,
			// while every value goes into row 1 by name.
			int i_Col =1;

			// Only the status radio group on the showing tab is tested. The flag is "" when that
			// group is on "全部".
			bool b_tab1 = tabPage1.Name==efTabControl1.SelectedTab.Name;
			if (b_tab1 ? efRadioButton1.Checked : efRadioButton4.Checked) s_proc_flag="0";
			else if (b_tab1 ? efRadioButton2.Checked : efRadioButton5.Checked) s_proc_flag="1";
			else s_proc_flag="";

			if(tabPage1.Name==efTabControl1.SelectedTab.Name)
			{
				i_Col =1;

				inInfo.SetColName(i_Col++,"settle_user_code");
				inInfo.SetColVal(1,"settle_user_code",ef_settle_user_code.Text.Trim());
                
				// These first-tab pickers have no check box, so their yyyyMMdd text is always
				// sent, which means both date bounds always apply on this tab.
				inInfo.SetColName(i_Col++,"three_ready_date_from");
				inInfo.SetColVal(1,"three_ready_date_from",ef_three_ready_date_from.Text.Trim());
				inInfo.SetColName(i_Col++,"three_ready_date_to");
				inInfo.SetColVal(1,"three_ready_date_to",ef_three_ready_date_to.Text.Trim());

                inInfo.SetColName(i_Col++,"proc_flag");
				inInfo.SetColVal(1,"proc_flag",s_proc_flag);

                inInfo.SetColName(i_Col++,"company_code");
                inInfo.SetColVal(1,"company_code",ef_company_code.Text.Trim());
                inInfo.SetColName(i_Col++,"account_group");
                inInfo.SetColVal(1,"account_group",ef_account_group.Text.Trim());
                inInfo.SetColName(i_Col++,"group_code");
                inInfo.SetColVal(1,"group_code",ef_group_code.Text.Trim());
                inInfo.SetColName(i_Col++,"tabpage");
                inInfo.SetColVal(1,"tabpage","tabpage1");
			}
			else
			{

				inInfo.SetColName(i_Col++,"settle_user_code");
				inInfo.SetColVal(1,"settle_user_code",ef_settle_user_code_1.Text.Trim());
				inInfo.SetColName(i_Col++,"rebate_kind");
				inInfo.SetColVal(1,"rebate_kind",ef_rebate_kind.Text.Trim());
                
				inInfo.SetColName(i_Col++,"proc_flag");
				inInfo.SetColVal(1,"proc_flag",s_proc_flag);

                inInfo.SetColName(i_Col++,"company_code");
                inInfo.SetColVal(1,"company_code",ef_company_code_1.Text.Trim());
                inInfo.SetColName(i_Col++,"account_group");
                inInfo.SetColVal(1,"account_group",ef_account_group_1.Text.Trim());
                inInfo.SetColName(i_Col++,"group_code");
                inInfo.SetColVal(1,"group_code",ef_group_code_1.Text.Trim());
                inInfo.SetColName(i_Col++,"tabpage");
                inInfo.SetColVal(1,"tabpage","tabpage2");
                // Only the second tab sends a page number; the first tab's query is not paged.
                inInfo.SetColName(i_Col++,"now_page");
                inInfo.SetColVal(1,"now_page",now_page);

                // The second tab's pickers have check boxes. An unchecked picker sends "" in place
                // of its date, so each bound can be left open on its own.
                inInfo.SetColName(i_Col++,"three_ready_date_s");
                if (ef_three_ready_date_s.Checked) inInfo.SetColVal(1,"three_ready_date_s",ef_three_ready_date_s.Text);
                else inInfo.SetColVal(1,"three_ready_date_s","");
                inInfo.SetColName(i_Col++,"three_ready_date_e");
                if (ef_three_ready_date_e.Checked) inInfo.SetColVal(1,"three_ready_date_e",ef_three_ready_date_e.Text);
                else inInfo.SetColVal(1,"three_ready_date_e","");
                inInfo.SetColName(i_Col++,"settle_date_s");
                if (ef_settle_date_s.Checked) inInfo.SetColVal(1,"settle_date_s",ef_settle_date_s.Text);
                else inInfo.SetColVal(1,"settle_date_s","");
                inInfo.SetColName(i_Col++,"settle_date_e");
                if (ef_settle_date_e.Checked) inInfo.SetColVal(1,"settle_date_e",ef_settle_date_e.Text);
                else inInfo.SetColVal(1,"settle_date_e","");
			}
			
			// Both tabs call the same service; the "tabpage" value sent above tells it which query
			// to run.
			outInfo = EITuxedo.CallService("fiss08_inq",inInfo);

			// Success is judged only by the row count of the reply's current block. Zero rows goes
			// to the empty branch, which also shows the service message and sqlcode.
			if(outInfo.blk_info[outInfo.blk_now].Row>0)
			{
				if(tabPage1.Name==efTabControl1.SelectedTab.Name)
				{
					#region 结算信息查询
					// Rows and old subtotals are removed before GetBlockVal, so that earlier
					// results and their total rows do not stay mixed in with the new data.
					efGrid2.EFUserRows=0;

					efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear);

					efGrid2.Styles.Highlight.BackColor=System.Drawing.Color.Magenta;
					efGrid2.Styles.Focus.BackColor=System.Drawing.Color.Magenta;

					outInfo.GetBlockVal(efGrid2);

					// Products form the tree column, and sums are placed below each group of rows.
					efGrid2.Tree.Column=efGrid2.Cols["product_code"].Index;
                    efGrid2.SubtotalPosition=C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;

                    // Six Subtotal calls, all at level 0 and grouped on wt_unit, each summing one
                    // amount or weight column under the label "合计：". Sorting is turned off
                    // afterwards so that it cannot move rows away from their subtotals.
                    efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["settle_wt"].Index,"合计：");
                    efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["settle_amt"].Index,"合计：");
                    efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["settle_tax_amt"].Index,"合计：");
                    efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["settle_total_amt"].Index,"合计：");
                    efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["hoist_tax_expense"].Index,"合计：");
                    efGrid2.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["wt_unit"].Index,efGrid2.Cols["frei_invoice_amt"].Index,"合计：");

					efGrid2.AutoSizeCols();
					efGrid2.AllowSorting=C1.Win.C1FlexGrid.AllowSortingEnum.None;

					#endregion
				}
				else
				{
					#region 价外信息查询
					// Same reset as the first tab, so that stale rows and subtotals from an
					// earlier page are not kept.
					efGrid1.EFUserRows=0;

					efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Clear);

					efGrid1.Styles.Highlight.BackColor=System.Drawing.Color.Magenta;
					efGrid1.Styles.Focus.BackColor=System.Drawing.Color.Magenta;

					outInfo.GetBlockVal(efGrid1);

					// Unlike the first tab, rows are grouped on product name; the six summed
					// columns use the rebate amounts in place of settlement amounts.
					efGrid1.Tree.Column=efGrid1.Cols["prod_cname"].Index;
                    efGrid1.SubtotalPosition=C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData;

                    efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["settle_wt"].Index,"合计：");
                    efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["rebate_amt"].Index,"合计：");
                    efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["rebate_tax"].Index,"合计：");
                    efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["rebate_total_amt"].Index,"合计：");
                    efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["hoist_tax_expense"].Index,"合计：");
                    efGrid1.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum,0,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["prod_cname"].Index,efGrid1.Cols["frei_invoice_amt"].Index,"合计：");

					efGrid1.AutoSizeCols();
					efGrid1.AllowSorting=C1.Win.C1FlexGrid.AllowSortingEnum.None;

					// Paging figures come from block 2, row 1 of the reply. total_pages updates
					// the field, but the now_page assignment here changes only the parameter.
					total_pages = Convert.ToInt32(outInfo.GetColVal(2, 1,"total_pages"));								
					now_page = Convert.ToInt32(outInfo.GetColVal(2, 1,"now_page"));

					// For example, a reply with total_pages 3 and now_page 2 shows "总页数：3     第2页
					// …" followed by the row count and the rows per page.
					ef_pagemsg.Text="总页数："+total_pages+"     第"+now_page+"页    总行数："+outInfo.GetColVal(2, 1,"total_row")+"      每页行数："+outInfo.GetColVal(2, 1,"per_page_row"); 
					#endregion
				}

				EFMsgInfo="查询成功!";
			}
			else
			{
				// Both grids are cut back on an empty result, not only the grid of the showing
				// tab; total_pages keeps its previous value.
				efGrid1.EFRows=1;
				efGrid2.EFRows=1;
				EFMsgInfo="未查询到记录!"+outInfo.sys_info.msg+",sqlcode="+outInfo.sys_info.sqlcode;
			}
		}
		#endregion

		/// <summary>
		/// First page: sets now_page to 1 and queries again.
		/// </summary>
		private void efButton1_Click(object sender,EventArgs e)
		{
			int i_pages = 1;
				
			now_page = i_pages;
			query_total(now_page);
		}

		/// <summary>
		/// Next page. With total_pages 3 and now_page 2 it asks for page 3; on page 3 it only shows
		/// the last-page message.
		/// </summary>
		private void efButton2_Click(object sender, EventArgs e)
		{
			int i_pages = now_page;

			if(i_pages+1<=total_pages)
			{
				i_pages = i_pages+1;

				now_page = i_pages;
				query_total(now_page);

			}
			else
				EFMsgInfo = "已经到达尾页！";

		}

		/// <summary>
		/// Previous page. Pages below 1 are refused, so from page 1 only the first-page message is
		/// shown.
		/// </summary>
		private void efButton3_Click(object sender, EventArgs e)
		{
			int i_pages = now_page;

			if(i_pages-1>0)
			{
				i_pages = i_pages-1;

				now_page = i_pages;
				query_total(now_page);
							
			}
			else
				EFMsgInfo = "已经到达首页！";
		}

		/// <summary>
		/// Last page: jumps to total_pages from the latest second-tab reply, or to 1 if no such
		/// query has run yet.
		/// </summary>
		private void efButton4_Click(object sender, EventArgs e)
		{
			int i_pages = total_pages;

			now_page = i_pages;
			query_total(now_page);
		}
	}
}
