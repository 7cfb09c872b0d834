/*
 * A query form for product sales income: the user picks an account set, a host unit and an
 * organization, an aggregation mode, a date range, daily or monthly, and a material type. Pressing
 * F2 packs these choices into a one-row EIInfo, calls the "fiss20_inq" service and loads the
 * returned block into efGrid1. The three company dropdowns cascade: each handler resets the Tag
 * values of the related controls and calls Class_ini.clear on efGroupBox1 before filling its own
 * combo through Class_ini. Load must run first, because it lays out the grid's two header rows and
 * column names and stores c_company_code for the account-set dropdown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EF;
using EI;
using C1.Win.C1FlexGrid;

namespace FI
{
	/// <summary>
	/// FormFISS20 的摘要说明。
	/// </summary>
	public class FormFISS20 : EF.EFForm
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFLabel efLabel1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel3;
		/// <summary>
		/// The aggregation mode. Its items are rebuilt on each click from the chosen material type,
		/// and picking "大类" changes which material radio buttons are shown.
		/// </summary>
		private EF.EFComboBox ef_modify;
		private EF.EFDateTimePicker ef_date_e;
		private EF.EFDateTimePicker ef_date_s;
		private EF.EFGroupBoxEx efGroupBoxEx1;
		private EF.EFRadioButton efRadioButton1;
		private EF.EFRadioButton efRadioButton2;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFGrid efGrid1;
		private EF.EFGroupBoxEx efGroupBoxEx2;
		private EF.EFRadioButton efRadioButton3;
		private EF.EFRadioButton efRadioButton5;
		private EF.EFRadioButton efRadioButton4;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel37;
		private EF.EFTextBox ef_group_cname;
		private EF.EFComboBox ef_group_code;
		private EF.EFLabel efLabel36;
		private EF.EFLabel efLabel13;
		/// <summary>
		/// The account-set code read in Load and passed to the account-set dropdown lookup. When it
		/// is blank, Load only shows a message and the form stays usable.
		/// </summary>
		private String c_company_code;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormFISS20()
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efGroupBoxEx2 = new EF.EFGroupBoxEx(this.components);
			this.efRadioButton5 = new EF.EFRadioButton(this.components);
			this.efRadioButton4 = new EF.EFRadioButton(this.components);
			this.efRadioButton3 = new EF.EFRadioButton(this.components);
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel37 = new EF.EFLabel();
			this.ef_group_cname = new EF.EFTextBox();
			this.ef_group_code = new EF.EFComboBox(this.components);
			this.efLabel36 = new EF.EFLabel();
			this.efLabel13 = new EF.EFLabel();
			this.efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
			this.efRadioButton2 = new EF.EFRadioButton(this.components);
			this.efRadioButton1 = new EF.EFRadioButton(this.components);
			this.ef_modify = new EF.EFComboBox(this.components);
			this.efLabel3 = new EF.EFLabel();
			this.ef_date_e = new EF.EFDateTimePicker();
			this.ef_date_s = new EF.EFDateTimePicker();
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efGroupBoxEx2.SuspendLayout();
			this.efGroupBoxEx1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efGroupBoxEx2);
			this.efGroupBox1.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_account_group);
			this.efGroupBox1.Controls.Add(this.ef_company_cname);
			this.efGroupBox1.Controls.Add(this.ef_company_code);
			this.efGroupBox1.Controls.Add(this.efLabel37);
			this.efGroupBox1.Controls.Add(this.ef_group_cname);
			this.efGroupBox1.Controls.Add(this.ef_group_code);
			this.efGroupBox1.Controls.Add(this.efLabel36);
			this.efGroupBox1.Controls.Add(this.efLabel13);
			this.efGroupBox1.Controls.Add(this.efGroupBoxEx1);
			this.efGroupBox1.Controls.Add(this.ef_modify);
			this.efGroupBox1.Controls.Add(this.efLabel3);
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
			// efGroupBoxEx2
			// 
			this.efGroupBoxEx2.BackColor = System.Drawing.Color.Transparent;
			this.efGroupBoxEx2.Controls.Add(this.efRadioButton5);
			this.efGroupBoxEx2.Controls.Add(this.efRadioButton4);
			this.efGroupBoxEx2.Controls.Add(this.efRadioButton3);
			this.efGroupBoxEx2.Location = new System.Drawing.Point(828, 33);
			this.efGroupBoxEx2.Name = "efGroupBoxEx2";
			this.efGroupBoxEx2.Size = new System.Drawing.Size(96, 100);
			this.efGroupBoxEx2.TabIndex = 121;
			this.efGroupBoxEx2.TabStop = false;
			this.efGroupBoxEx2.Text = "材料类型：";
			// 
			// efRadioButton5
			// 
			this.efRadioButton5.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton5.Location = new System.Drawing.Point(24, 72);
			this.efRadioButton5.Name = "efRadioButton5";
			this.efRadioButton5.TabIndex = 10;
			this.efRadioButton5.Text = "全部";
			this.efRadioButton5.Visible = false;
			// 
			// efRadioButton4
			// 
			this.efRadioButton4.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton4.Checked = true;
			this.efRadioButton4.Location = new System.Drawing.Point(24, 24);
			this.efRadioButton4.Name = "efRadioButton4";
			this.efRadioButton4.TabIndex = 8;
			this.efRadioButton4.TabStop = true;
			this.efRadioButton4.Text = "钢材";
			// 
			// efRadioButton3
			// 
			this.efRadioButton3.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton3.Location = new System.Drawing.Point(24, 48);
			this.efRadioButton3.Name = "efRadioButton3";
			this.efRadioButton3.TabIndex = 9;
			this.efRadioButton3.Text = "非钢";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(537, 75);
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
			this.ef_account_group.Location = new System.Drawing.Point(441, 75);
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
			this.ef_company_cname.Location = new System.Drawing.Point(537, 105);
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
			this.ef_company_code.Location = new System.Drawing.Point(441, 105);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 116;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.ForeColor = System.Drawing.Color.Black;
			this.efLabel37.Location = new System.Drawing.Point(369, 114);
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
			this.ef_group_cname.Location = new System.Drawing.Point(537, 42);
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
			this.ef_group_code.Location = new System.Drawing.Point(441, 42);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 113;
			this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel36
			// 
			this.efLabel36.BackColor = System.Drawing.Color.Transparent;
			this.efLabel36.ForeColor = System.Drawing.Color.Black;
			this.efLabel36.Location = new System.Drawing.Point(378, 51);
			this.efLabel36.Name = "efLabel36";
			this.efLabel36.Size = new System.Drawing.Size(72, 23);
			this.efLabel36.TabIndex = 112;
			this.efLabel36.Text = "组织机构：";
			// 
			// efLabel13
			// 
			this.efLabel13.BackColor = System.Drawing.Color.Transparent;
			this.efLabel13.ForeColor = System.Drawing.Color.Black;
			this.efLabel13.Location = new System.Drawing.Point(378, 84);
			this.efLabel13.Name = "efLabel13";
			this.efLabel13.Size = new System.Drawing.Size(72, 23);
			this.efLabel13.TabIndex = 118;
			this.efLabel13.Text = "主办单位：";
			// 
			// efGroupBoxEx1
			// 
			this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
			this.efGroupBoxEx1.Location = new System.Drawing.Point(717, 33);
			this.efGroupBoxEx1.Name = "efGroupBoxEx1";
			this.efGroupBoxEx1.Size = new System.Drawing.Size(96, 100);
			this.efGroupBoxEx1.TabIndex = 7;
			this.efGroupBoxEx1.TabStop = false;
			this.efGroupBoxEx1.Text = "查询类型：";
			// 
			// efRadioButton2
			// 
			this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton2.Location = new System.Drawing.Point(24, 63);
			this.efRadioButton2.Name = "efRadioButton2";
			this.efRadioButton2.TabIndex = 1;
			this.efRadioButton2.Text = "月报";
			// 
			// efRadioButton1
			// 
			this.efRadioButton1.Checked = true;
			this.efRadioButton1.Location = new System.Drawing.Point(24, 27);
			this.efRadioButton1.Name = "efRadioButton1";
			this.efRadioButton1.TabIndex = 0;
			this.efRadioButton1.TabStop = true;
			this.efRadioButton1.Text = "日报";
			// 
			// ef_modify
			// 
			this.ef_modify.EFCname = "";
			this.ef_modify.EFDropDown = false;
			this.ef_modify.ItemHeight = 50;
			this.ef_modify.Items.AddRange(new object[] {
														   "大类",
														   "品名",
														   "规格",
														   "明细"});
			this.ef_modify.Location = new System.Drawing.Point(123, 54);
			this.ef_modify.Name = "ef_modify";
			this.ef_modify.Size = new System.Drawing.Size(93, 20);
			this.ef_modify.TabIndex = 6;
			this.ef_modify.TextChanged += new System.EventHandler(this.ef_modify_TextChanged);
			this.ef_modify.Click += new System.EventHandler(this.ef_modify_Click);
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(60, 60);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.TabIndex = 5;
			this.efLabel3.Text = "汇总方式：";
			// 
			// ef_date_e
			// 
			this.ef_date_e.CustomFormat = "yyyyMMdd";
			this.ef_date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_date_e.Location = new System.Drawing.Point(234, 99);
			this.ef_date_e.Name = "ef_date_e";
			this.ef_date_e.Size = new System.Drawing.Size(102, 21);
			this.ef_date_e.TabIndex = 4;
			// 
			// ef_date_s
			// 
			this.ef_date_s.CustomFormat = "yyyyMMdd";
			this.ef_date_s.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.ef_date_s.Location = new System.Drawing.Point(123, 99);
			this.ef_date_s.Name = "ef_date_s";
			this.ef_date_s.Size = new System.Drawing.Size(93, 21);
			this.ef_date_s.TabIndex = 3;
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(216, 105);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(27, 15);
			this.efLabel2.TabIndex = 2;
			this.efLabel2.Text = "—";
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(60, 108);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.TabIndex = 1;
			this.efLabel1.Text = "统计日期：";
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
			this.efGrid1.ColumnInfo = @"3,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:""grid_head"";DataType:System.Int32;TextAlign:RightCenter;}	1{Width:57;AllowSorting:False;Name:""check_option"";Caption:""选择"";Visible:False;AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}	";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 3;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 2;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(9, 30);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(978, 417);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tH" +
				"ighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;" +
				"}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}" +
				"\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
				"al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Bac" +
				"kColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;Fo" +
				"reColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal" +
				"5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			// 
			// FormFISS20
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS20";
			this.Text = "产品明细收入查询";
			this.Load += new System.EventHandler(this.FormFISS20_Load);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS20_EF_DO_F2);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBoxEx2.ResumeLayout(false);
			this.efGroupBoxEx1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds a two-level header. Columns 0 and 1 come from ColumnInfo. When called with
		/// EFUserCols 17, EFCols becomes 19 and EFUserCols becomes 18, so the data columns run from
		/// 2 to 18: two text columns, then five groups of three columns each for sales, price and
		/// revenue.
		/// </summary>
		private void GridInit(EF.EFGrid EFGrid,int TitleRows,int EFUserCols)
		{
			//网格类型转换//	
			((C1.Win.C1FlexGrid.C1FlexGridBase)EFGrid).AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
			((C1.Win.C1FlexGrid.C1FlexGrid)EFGrid).AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
			EFGrid.EFRows = TitleRows;
			EFGrid.Rows.Fixed = EFGrid.EFRows;
			EFGrid.EFCols = EFUserCols+2;
			EFGrid.EFUserCols = EFUserCols+1;

			// Both header rows get the same caption so that fixed-cell merging turns them into one
			// tall cell.
			EFGrid[0,2]= EFGrid[1,2] ="品种规格";
			EFGrid[0,3]= EFGrid[1,3] ="定非尺";
			// Row 0 repeats each group caption across its three columns so they merge horizontally
			// above the row 1 labels.
			EFGrid[0,4]= EFGrid[0,5]= EFGrid[0,6]="合计";
			EFGrid[0,7]= EFGrid[0,8]= EFGrid[0,9]="区内合计";
			EFGrid[0,10]= EFGrid[0,11]= EFGrid[0,12]="区外合计";
			EFGrid[0,13]= EFGrid[0,14]= EFGrid[0,15]="出口合计";
			EFGrid[0,16]= EFGrid[0,17]= EFGrid[0,18]="其他合计";
			// i runs from 4 to 18, which gives 15 labels: five groups of three.
			int i = 4;
			EFGrid[1,i++]="销量";
			EFGrid[1,i++]="单价";
			EFGrid[1,i++]="销售收入";
			EFGrid[1,i++]="销量";
			EFGrid[1,i++]="单价";
			EFGrid[1,i++]="销售收入";
			EFGrid[1,i++]="销量";
			EFGrid[1,i++]="单价";
			EFGrid[1,i++]="销售收入";
			EFGrid[1,i++]="销量";
			EFGrid[1,i++]="单价";
			EFGrid[1,i++]="销售收入";
			EFGrid[1,i++]="销量";
			EFGrid[1,i++]="单价";
			EFGrid[1,i++]="销售收入";
			int dataCols = 2;

			for (i=dataCols; i <= EFGrid.EFUserCols; i++) 
				EFGrid.Cols[i].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			
			dataCols = 2;
			// Gives 17 names to columns 2 through 18, in the same order as the captions. The
			// format loop below checks some of these names, so a rename must be made in both
			// places.
			EFGrid.Cols[dataCols++].Name = "prod_cname";
			EFGrid.Cols[dataCols++].Name = "scale_flag_desc";
			EFGrid.Cols[dataCols++].Name = "sum_settle_wt";
			EFGrid.Cols[dataCols++].Name = "sum_sale_price";
			EFGrid.Cols[dataCols++].Name = "sum_settle_amt";
			EFGrid.Cols[dataCols++].Name = "qn_settle_wt";
			EFGrid.Cols[dataCols++].Name = "qn_sale_price";
			EFGrid.Cols[dataCols++].Name = "qn_settle_amt";
			EFGrid.Cols[dataCols++].Name = "qw_settle_wt";
			EFGrid.Cols[dataCols++].Name = "qw_sale_price";
			EFGrid.Cols[dataCols++].Name = "qw_settle_amt";
			EFGrid.Cols[dataCols++].Name = "ck_settle_wt";
			EFGrid.Cols[dataCols++].Name = "ck_sale_price";
			EFGrid.Cols[dataCols++].Name = "ck_settle_amt";
			EFGrid.Cols[dataCols++].Name = "qt_settle_wt";
			EFGrid.Cols[dataCols++].Name = "qt_sale_price";
			EFGrid.Cols[dataCols++].Name = "qt_settle_amt";
			// Merging is enabled on every fixed row and on each data column. With
			// AllowMergingEnum.FixedOnly, equal adjacent captions combine only in the header.
			for(int j=0;j<EFGrid.Rows.Fixed;j++)
			{
				EFGrid.Rows[j].AllowMerging=true;
			}

			for (i=2; i <= EFGrid.EFUserCols; i++) 
				EFGrid.Cols[i].AllowMerging = true;
			// Columns 4 to 18 hold decimals shown with two places. The five weight columns, found
			// by name, get three places instead.
			for (i=4; i <= EFGrid.EFUserCols; i++)
			{
				EFGrid.Cols[i].DataType = typeof(decimal);
				EFGrid.Cols[i].Format = "###,##0.00";
				if (EFGrid.Cols[i].Name == "sum_settle_wt"
					|| EFGrid.Cols[i].Name == "qn_settle_wt"
					|| EFGrid.Cols[i].Name == "qw_settle_wt"
					|| EFGrid.Cols[i].Name == "ck_settle_wt"
					|| EFGrid.Cols[i].Name == "qt_settle_wt") 
					EFGrid.Cols[i].Format = "###,##0.000";
			}
		}
		private void FormFISS20_Load(object sender, System.EventArgs e)
		{
			// An empty code only sets the status message; the grid is still initialised.
			c_company_code = Class_ini.帐套代码();			
			if (c_company_code.Trim().Equals(""))
				base.EFMsgInfo = "该工号["+EF.EF_Args.formUserId+"]还没有对应的帐套";
			// Sets up 2 title rows and 17 user columns, as traced in GridInit.
			GridInit(efGrid1,2,17);
		}

		private void FormFISS20_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// An account set is required. Without one, the query stops and focus moves to the
			// account-set combo.
			if (ef_company_code.Text.ToString().Trim().Equals(""))
			{
				base.EFMsgInfo="请选选择帐套";
				this.ef_company_code.Focus();
				return ;
			}
			//输入区//
			EI.EIInfo inInfo = new EI.EIInfo();
			// Declares eight input columns, numbered 1 to 8. Values are then written into row 1 by
			// column name.
			int k=1;
			inInfo.SetColName(k++,"company_code");
			inInfo.SetColName(k++,"account_group");
			inInfo.SetColName(k++,"group_code");
			inInfo.SetColName(k++,"modify");
			inInfo.SetColName(k++,"date_s");
			inInfo.SetColName(k++,"date_e");
			inInfo.SetColName(k++,"type");
			inInfo.SetColName(k++,"steel_type");
			inInfo.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
			inInfo.SetColVal(1,"account_group",this.ef_account_group.Text.ToString().Trim());
			inInfo.SetColVal(1,"group_code",this.ef_group_code.Text.ToString().Trim());
			inInfo.SetColVal(1,"modify",this.ef_modify.Text.ToString().Trim());
			// Daily reports send the full yyyyMMdd text. Monthly reports send only the first six
			// characters, which are the year and month.
			if (efRadioButton1.Checked==true)
			{
				inInfo.SetColVal(1,"type","日报");
				inInfo.SetColVal(1,"date_s",this.ef_date_s.Text.ToString().Trim());
				inInfo.SetColVal(1,"date_e",this.ef_date_e.Text.ToString().Trim());
			}
			else if (efRadioButton2.Checked==true)
			{
				inInfo.SetColVal(1,"type","月报");
				inInfo.SetColVal(1,"date_s",this.ef_date_s.Text.ToString().Trim().Substring(0,6));
				inInfo.SetColVal(1,"date_e",this.ef_date_e.Text.ToString().Trim().Substring(0,6));;
			}
			// efRadioButton5 ("全部") is visible only after "大类" has been chosen, through
			// ef_modify_TextChanged.
			if (efRadioButton4.Checked==true)
				inInfo.SetColVal(1,"steel_type","钢材");
			else if (efRadioButton3.Checked==true)
				inInfo.SetColVal(1,"steel_type","非钢");
			else if (efRadioButton5.Checked==true)
				inInfo.SetColVal(1,"steel_type","全部");
			//调用服务//
			EIInfo outInfo = EI.EITuxedo.CallService("fiss20_inq", inInfo);
			//获取系统区//
			outInfo.GetSys();
			// A row count above zero in the first block means data came back. The grid is then
			// bound, auto-sized and made read-only and unsortable. Otherwise the message shows the
			// service's sqlmes and sqlcode.
			if (outInfo.blk_info[0].Row > 0) 
			{
				efGrid1.Styles.Highlight.BackColor = System.Drawing.Color.Magenta;
				efGrid1.Styles.Focus.BackColor = Color.Magenta;
				//绑定Grid处理//
				outInfo.GetBlockVal(efGrid1);
				efGrid1.AutoSizeCols();
				efGrid1.AllowEditing = false ; 
				efGrid1.AllowSorting = AllowSortingEnum.None ;
			}
			else//输出if失败//
				base.EFMsgInfo = "没有查询到符合条件的记录！ "+outInfo.sys_info.sqlmes+"sqlcode = "+outInfo.sys_info.sqlcode.ToString()+" ";
		}

		#region 公司帐套代码EFDropDown方法处理
					/// <summary>
					/// The organization lookup needs both the account set and the host unit. The
					/// Tag values of the upstream controls are set to "1" before Class_ini.clear
					/// runs, and the text returned by the lookup becomes the status message.
					/// </summary>
					private void ef_group_code_EFDropDownEvent(object sender, System.EventArgs e)
		{

			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				base.EFMsgInfo="请先选择可操作帐套！";
				this.ef_company_code.Focus();
				return;
			}

			if(ef_account_group.Text.ToString().Trim().Length==0)
			{
				base.EFMsgInfo="请先选择主办单位！";
				this.ef_account_group.Focus();
				return;
			}
			this.ef_company_code.Tag="1";
			this.ef_company_cname.Tag="1";
			this.ef_account_group.Tag="1";
			this.ef_account_group_cname.Tag="1";
			Class_ini.clear(this.efGroupBox1);
			base.EFMsgInfo=Class_ini.可操作机构(this.ef_company_code.Text.Trim(),this.ef_account_group.Text.Trim(),EF_Args.formUserId,this.ef_group_code,this.ef_group_cname);
		}


		/// <summary>
		/// The downstream group controls are tagged "0" and the upstream ones "1". Class_ini.clear
		/// runs before the blank-account-set check, so the clear happens even when the lookup is
		/// refused.
		/// </summary>
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			this.ef_company_code.Tag="1";
			this.ef_company_cname.Tag="1";
			this.ef_group_code.Tag="0";
			this.ef_group_cname.Tag="0";
			Class_ini.clear(this.efGroupBox1);			
			if(ef_company_code.Text.ToString().Trim().Length==0)
			{
				base.EFMsgInfo="请先选择可操作帐套！";
				this.ef_company_code.Focus();
				return;
			}			
			Class_ini.组别(ef_company_code.Text,EF.EF_Args.formUserId,this.ef_account_group,this.ef_account_group_cname);
		}

		/// <summary>
		/// All downstream controls are tagged "0" before the clear. The lookup uses c_company_code,
		/// which was stored in Load.
		/// </summary>
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			this.ef_group_code.Tag="0";
			this.ef_group_cname.Tag="0";
			this.ef_account_group.Tag="0";
			this.ef_account_group_cname.Tag="0";
			Class_ini.clear(this.efGroupBox1);
			Class_ini.可操作帐套(this.c_company_code,EF_Args.formUserId,this.ef_company_code,this.ef_company_cname);
		}
		#endregion

		/// <summary>
		/// Rebuilds the list on every click. Steel gets four modes including "大类". Non-steel gets
		/// three modes plus a blank entry. When neither of these radio buttons is checked, the list
		/// is left empty.
		/// </summary>
		private void ef_modify_Click(object sender, System.EventArgs e)
		{
			this.ef_modify.Items.Clear();
			if(this.efRadioButton4.Checked)
			{
				this.ef_modify.Items.Add("大类");
				this.ef_modify.Items.Add("品名");
				this.ef_modify.Items.Add("规格");
				this.ef_modify.Items.Add("明细");
			}
			else if(this.efRadioButton3.Checked)
			{

				this.ef_modify.Items.Add("品名");
				this.ef_modify.Items.Add("规格");
				this.ef_modify.Items.Add("明细");
				this.ef_modify.Items.Add(" ");
			}
		}

		private void ef_modify_TextChanged(object sender, System.EventArgs e)
		{
            // Choosing "大类" unchecks steel and non-steel and shows and checks "全部". Any other text
            // hides "全部" again.
            if (this.ef_modify.Text.Trim() == "大类")
            {
                this.efRadioButton3.Checked = false;
                this.efRadioButton4.Checked = false;
                this.efRadioButton5.Visible = true;
                this.efRadioButton5.Checked = true;
            }
            else this.efRadioButton5.Visible = false;
		}

	}
}
