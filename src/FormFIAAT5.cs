/*
 * A lookup dialog that searches either a user table or an employee table and lets the operator
 * pick one row. Typing in the filter boxes, switching the radio buttons or pressing the search
 * button re-runs the query for whichever mode is checked. The query is built as SQL text, sent to
 * a remote service through ExecQuery, and its result block fills the grid. Double-clicking a data
 * row writes that row's code and name into shared EF_Args fields and closes the form, so the
 * caller can read them afterwards. On load, a common_parameter_8 value of "ID" locks the form into
 * employee mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;


namespace FI
{
	/// <summary>
	/// Summary description for FormFIAAT5.
	/// </summary>
	public class FormFIAAT5 : EFFormBase
	{
		private EF.EFGroupBox efGroupBox1;
		private EF.EFTextBox efTextBox2;
		private EF.EFTextBox efTextBox1;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;
		private EF.EFGroupBox efGroupBox2;
		private EF.EFButton btnSerach;
		private EF.EFGrid efGrid1;
		private EF.EFRadioButton ef_employee;
		private EF.EFRadioButton ef_user;
		private EF.EFTextBox ef_user_simple_code;
		private EF.EFLabel efLabel3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormFIAAT5()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFIAAT5));
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.ef_user_simple_code = new EF.EFTextBox();
			this.efLabel3 = new EF.EFLabel();
			this.ef_user = new EF.EFRadioButton(this.components);
			this.ef_employee = new EF.EFRadioButton(this.components);
			this.efTextBox2 = new EF.EFTextBox();
			this.efTextBox1 = new EF.EFTextBox();
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.btnSerach = new EF.EFButton();
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox1.SuspendLayout();
			this.efGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.ef_user_simple_code);
			this.efGroupBox1.Controls.Add(this.efLabel3);
			this.efGroupBox1.Controls.Add(this.ef_user);
			this.efGroupBox1.Controls.Add(this.ef_employee);
			this.efGroupBox1.Controls.Add(this.efTextBox2);
			this.efGroupBox1.Controls.Add(this.efTextBox1);
			this.efGroupBox1.Controls.Add(this.efLabel2);
			this.efGroupBox1.Controls.Add(this.efLabel1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(16, 40);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(768, 56);
			this.efGroupBox1.TabIndex = 12;
			this.efGroupBox1.Text = "查询条件";
			// 
			// ef_user_simple_code
			// 
			this.ef_user_simple_code.EFEname = null;
			this.ef_user_simple_code.EFLeaveExpression = ".*";
			this.ef_user_simple_code.EFLen = 32767;
			this.ef_user_simple_code.Location = new System.Drawing.Point(480, 24);
			this.ef_user_simple_code.Name = "ef_user_simple_code";
			this.ef_user_simple_code.Size = new System.Drawing.Size(104, 21);
			this.ef_user_simple_code.TabIndex = 7;
			this.ef_user_simple_code.Text = "";
			this.ef_user_simple_code.TextChanged += new System.EventHandler(this.ef_user_simple_code_TextChanged);
			// 
			// efLabel3
			// 
			this.efLabel3.BackColor = System.Drawing.Color.Transparent;
			this.efLabel3.Location = new System.Drawing.Point(360, 32);
			this.efLabel3.Name = "efLabel3";
			this.efLabel3.Size = new System.Drawing.Size(120, 16);
			this.efLabel3.TabIndex = 6;
			this.efLabel3.Text = "用户代码拼音名称：";
			// 
			// ef_user
			// 
			this.ef_user.Checked = true;
			this.ef_user.Location = new System.Drawing.Point(680, 27);
			this.ef_user.Name = "ef_user";
			this.ef_user.Size = new System.Drawing.Size(80, 21);
			this.ef_user.TabIndex = 5;
			this.ef_user.TabStop = true;
			this.ef_user.Text = "用户信息";
			// 
			// ef_employee
			// 
			this.ef_employee.Location = new System.Drawing.Point(592, 27);
			this.ef_employee.Name = "ef_employee";
			this.ef_employee.Size = new System.Drawing.Size(80, 21);
			this.ef_employee.TabIndex = 4;
			this.ef_employee.Text = "员工信息";
			this.ef_employee.CheckedChanged += new System.EventHandler(this.ef_employee_CheckedChanged);
			// 
			// efTextBox2
			// 
			this.efTextBox2.EFEname = null;
			this.efTextBox2.EFLeaveExpression = ".*";
			this.efTextBox2.EFLen = 32767;
			this.efTextBox2.Location = new System.Drawing.Point(256, 27);
			this.efTextBox2.Name = "efTextBox2";
			this.efTextBox2.Size = new System.Drawing.Size(104, 21);
			this.efTextBox2.TabIndex = 3;
			this.efTextBox2.Text = "";
			this.efTextBox2.TextChanged += new System.EventHandler(this.efTextBox2_TextChanged);
			// 
			// efTextBox1
			// 
			this.efTextBox1.EFEname = null;
			this.efTextBox1.EFLeaveExpression = ".*";
			this.efTextBox1.EFLen = 32767;
			this.efTextBox1.Location = new System.Drawing.Point(80, 27);
			this.efTextBox1.Name = "efTextBox1";
			this.efTextBox1.Size = new System.Drawing.Size(88, 21);
			this.efTextBox1.TabIndex = 2;
			this.efTextBox1.Text = "";
			this.efTextBox1.TextChanged += new System.EventHandler(this.efTextBox1_TextChanged);
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(168, 32);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(96, 16);
			this.efLabel2.TabIndex = 1;
			this.efLabel2.Text = "用户代码名称：";
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(16, 32);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(100, 16);
			this.efLabel1.TabIndex = 0;
			this.efLabel1.Text = "用户代码：";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.btnSerach);
			this.efGroupBox2.Controls.Add(this.efGrid1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(16, 96);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(768, 448);
			this.efGroupBox2.TabIndex = 11;
			this.efGroupBox2.Text = "数据显示区：";
			// 
			// btnSerach
			// 
			this.btnSerach.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSerach.EnabledEx = false;
			this.btnSerach.FnNo = 0;
			this.btnSerach.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.btnSerach.Hint = "";
			this.btnSerach.Image = ((System.Drawing.Image)(resources.GetObject("btnSerach.Image")));
			this.btnSerach.Location = new System.Drawing.Point(312, 408);
			this.btnSerach.Name = "btnSerach";
			this.btnSerach.Size = new System.Drawing.Size(88, 24);
			this.btnSerach.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.btnSerach.TabIndex = 4;
			this.btnSerach.TabStop = false;
			this.btnSerach.Text = "查询";
			this.btnSerach.Click += new System.EventHandler(this.btnSerach_Click);
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "10,1,0,0,0,125,Columns:0{Width:27;AllowSorting:False;Name:\"grid_head\";DataType:Sys" +
				"tem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_option" +
				"\";Caption:\"选择\";Visible:False;AllowDragging:False;DataType:System.Boolean;Te" +
				"xtAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:70;Name:\"user_code\"" +
				";Caption:\"用户代码\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t3{Width:18" +
				"0;Name:\"user_cname\";Caption:\"用户名称\";TextAlign:LeftCenter;TextAlignFixed:Cent" +
				"erCenter;}\t4{Width:171;Name:\"cost_center_cname\";Caption:\"责任中心\";DataType:Sys" +
				"tem.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t5{Width:114;Name:" +
				"\"bank_account\";Caption:\"收票银行帐号\";DataType:System.String;TextAlign:LeftCente" +
				"r;TextAlignFixed:CenterCenter;}\t6{Width:157;Name:\"bank_name\";Caption:\"收票银行" +
				"名称\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}" +
				"\t7{Width:66;Name:\"bill_dept\";Caption:\"报支部门\";Visible:False;TextAlign:LeftCe" +
				"nter;TextAlignFixed:CenterCenter;}\t8{Width:154;Name:\"bill_dept_name\";Caption:\"" +
				"报支部门名称\";Visible:False;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t9" +
				"{Width:53;Name:\"relating_flag\";Caption:\"关联标志\";DataType:System.String;TextAli" +
				"gn:LeftCenter;TextAlignFixed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 10;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 9;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(752, 368);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 3;
			this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
			// 
			// FormFIAAT5
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(792, 560);
			this.Controls.Add(this.efGroupBox1);
			this.Controls.Add(this.efGroupBox2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFIAAT5";
			this.Load += new System.EventHandler(this.FormFIANT3_Load);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.efGroupBox1.ResumeLayout(false);
			this.efGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Matches user code by prefix, name by substring and simple code by prefix; for example, a
		/// code of "A1" becomes like 'A1%'. The cost-center column is hidden because this query
		/// does not select it.
		/// </summary>
		private void sosu01_inq()
		{
			string s_user_code, s_user_name,user_simple_code;
			EIInfo inInfo = new EIInfo();
			s_user_code = this.efTextBox1.Text.Trim();
			s_user_name = this.efTextBox2.Text.Trim();
			user_simple_code = this.ef_user_simple_code.Text.Trim();
			this.efGrid1.Cols["cost_center_cname"].Visible = false;
			// An empty box leaves a bare % pattern, which matches any non-null value in that
			// column.
			String s_sql = "select user_code,user_cname,bank_name,bank_account,relating_flag from tsosu01 where  user_code like '" + EscapeSql(s_user_code) + "%' and user_cname like '%" + EscapeSql(s_user_name) + "%' and user_simple_code like '"+EscapeSql(user_simple_code)+"%'";
			inInfo = ExecQuery(s_sql);
			// A null result leaves the grid as it was.
			if (inInfo != null) inInfo.GetBlockVal(this.efGrid1);
		}
		//根据查询条件查询员工信息表
		private void fiap08_inq()
		{
			string s_user_code,s_user_name;
			EIInfo inInfo = new EIInfo();
			s_user_code = this.efTextBox1.Text.Trim();
			s_user_name = this.efTextBox2.Text.Trim();
			// The cost-center column is shown because this query selects it; the simple-code
			// filter plays no part in employee mode.
			this.efGrid1.Cols["cost_center_cname"].Visible = true;
			String s_sql = "select user_code,user_cname,cost_center_cname from tfiap08 where user_code like '" + EscapeSql(s_user_code) + "%' and user_cname like '%" + EscapeSql(s_user_name) + "%'";
			inInfo = ExecQuery(s_sql);
			if (inInfo != null) inInfo.GetBlockVal(this.efGrid1);
		}

		/// <summary>
		/// Doubles single quotes so that a value such as O'Neil becomes O''Neil and stays inside
		/// its string literal; null becomes an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		//执行动态sql
		public static EIInfo ExecQuery(string s_sql)
		{
			// The SQL text goes in row 1, column "sql_query" of a new EIInfo, and whatever the
			// "ed_dyn_sql" service returns, including null, is passed back to the caller.
			EIInfo outInfo = new EIInfo();
			outInfo.SetColName(1, 1, "sql_query");
			outInfo.SetColVal(1, 1, "sql_query", s_sql);
			return EITuxedo.CallService("ed_dyn_sql", outInfo);
		}

		private void btnSerach_Click(object sender, System.EventArgs e)
		{
			if (this.ef_employee.Checked) this.fiap08_inq();
			if (this.ef_user.Checked) this.sosu01_inq();
		}

		private void efGrid1_DoubleClick(object sender, System.EventArgs e)
		{
			// A selection inside the fixed header rows or past the last row is not a data row, so
			// the form stays open and the shared fields keep their values.
			if (this.efGrid1.RowSel < this.efGrid1.Rows.Fixed || this.efGrid1.RowSel >= this.efGrid1.Rows.Count)
				return;
			EF.EF_Args.common_parameter_5 = Convert.ToString(this.efGrid1[this.efGrid1.RowSel, "user_code"]).Trim();
			EF.EF_Args.common_parameter_6 = Convert.ToString(this.efGrid1[this.efGrid1.RowSel, "user_cname"]).Trim();
			this.Close();
		}

		/// <summary>
		/// This handler also fires when ef_employee is unchecked; the else branch then restores
		/// user mode and shows the simple-code filter again.
		/// </summary>
		private void ef_employee_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.ef_employee.Checked)
			{
				this.fiap08_inq();
				this.efLabel3.Visible = false;
				this.ef_user_simple_code.Visible = false; 
			}
			else
			{
				this.sosu01_inq();
				this.efLabel3.Visible = true;
				this.ef_user_simple_code.Visible = true;
			}
		}

		private void ef_user_simple_code_TextChanged(object sender, System.EventArgs e)
		{
			this.sosu01_inq();		
		}

		private void FormFIANT3_Load(object sender, System.EventArgs e)
		{
			// Cleared so that a caller sees an empty code if the form closes without a
			// double-click selection.
			EF.EF_Args.common_parameter_5 = "";
			if (EF.EF_Args.common_parameter_8 == "ID")
			{
				ef_employee.Checked = true;
				ef_user.Checked = false;
				// Disabling both radios stops the operator from leaving employee mode.
				ef_employee.Enabled = false;
				ef_user.Enabled = false;
				efLabel3.Visible = false;
				ef_user_simple_code.Visible = false; 
			}
		}

		/// <summary>
		/// Re-queries on every keystroke and keeps the simple-code field visible only in user mode.
		/// </summary>
		private void efTextBox1_TextChanged(object sender, System.EventArgs e)
		{
			if (this.ef_employee.Checked)
			{
				this.fiap08_inq();
				this.efLabel3.Visible = false;
				this.ef_user_simple_code.Visible = false; 
			}
			else
			{
				this.sosu01_inq();
				this.efLabel3.Visible = true;
				this.ef_user_simple_code.Visible = true;
			}
			
		}

		private void efTextBox2_TextChanged(object sender, System.EventArgs e)
		{
			if (this.ef_employee.Checked)
			{
				this.fiap08_inq();
				this.efLabel3.Visible = false;
				this.ef_user_simple_code.Visible = false; 
			}
			else
			{
				this.sosu01_inq();
				this.efLabel3.Visible = true;
				this.ef_user_simple_code.Visible = true;
			}
		}
	}
}
