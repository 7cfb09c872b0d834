/*
 * Maintains product-name records for a chosen account set and group, using remote services called
 * through EITuxedo.CallService. F2 queries through query_total, and F3, F4 and F5 insert, update
 * and delete. Each PRE handler unlocks the grid, and each DO handler sends the grid rows plus a
 * block holding company_code and account_group; on success it re-queries and locks the grid again.
 * CANCEL handlers re-query and lock the grid. The two dropdown handlers fill the account-set and
 * group boxes, and a group can only be loaded once an account set is chosen.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EF;
using EI;

namespace FI
{
	public class FormFISS14 : EFForm
	{
		/// <summary>
		/// Holds the status flag of the last insert or update reply; 0 is treated as success.
		/// </summary>
		private int info_flag=0;//sys_info.flag

		private string c_company_code;//登录帐套代码
		private EFComboBox ef_company_code;
		private EFLabel efLabel2;
		private EFLabel efLabel1;
		private EFTextBox ef_account_group_cname;
		private EFGroupBox efGroupBox2;
		private EFTextBox ef_company_cname;
		private EFComboBox ef_account_group;
		private EFGroupBox efGroupBox1;
		private EFGrid efGrid1;
		private string c_company_cname;
		private string c_formuserid;
		private System.ComponentModel.IContainer components = null;


		public FormFISS14()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.ef_account_group_cname = new EF.EFTextBox();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox2.SuspendLayout();
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.efGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.ItemHeight = 12;
			this.ef_company_code.Location = new System.Drawing.Point(72, 40);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(121, 20);
			this.ef_company_code.TabIndex = 9;
			this.ef_company_code.SelectedIndexChanged += new System.EventHandler(this.ef_company_code_SelectedIndexChanged);
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(32, 80);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.TabIndex = 8;
			this.efLabel2.Text = "组别：";
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(32, 48);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.TabIndex = 6;
			this.efLabel1.Text = "账套：";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(192, 72);
			this.ef_account_group_cname.Name = "ef_account_group_cname";
			this.ef_account_group_cname.ReadOnly = true;
			this.ef_account_group_cname.Size = new System.Drawing.Size(184, 21);
			this.ef_account_group_cname.TabIndex = 12;
			this.ef_account_group_cname.Text = "";
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox2.Controls.Add(this.ef_company_cname);
			this.efGroupBox2.Controls.Add(this.ef_account_group);
			this.efGroupBox2.Controls.Add(this.ef_company_code);
			this.efGroupBox2.Controls.Add(this.efLabel2);
			this.efGroupBox2.Controls.Add(this.efLabel1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(16, 48);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(992, 104);
			this.efGroupBox2.TabIndex = 14;
			this.efGroupBox2.Text = "查询条件：";
			// 
			// ef_company_cname
			// 
			this.ef_company_cname.EFEname = null;
			this.ef_company_cname.EFLeaveExpression = ".*";
			this.ef_company_cname.EFLen = 32767;
			this.ef_company_cname.Location = new System.Drawing.Point(192, 40);
			this.ef_company_cname.Name = "ef_company_cname";
			this.ef_company_cname.ReadOnly = true;
			this.ef_company_cname.Size = new System.Drawing.Size(184, 21);
			this.ef_company_cname.TabIndex = 11;
			this.ef_company_cname.Text = "";
			// 
			// ef_account_group
			// 
			this.ef_account_group.EFCname = "";
			this.ef_account_group.EFDropDown = true;
			this.ef_account_group.ItemHeight = 12;
			this.ef_account_group.Location = new System.Drawing.Point(72, 72);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(121, 20);
			this.ef_account_group.TabIndex = 10;
			this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efGrid1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.Location = new System.Drawing.Point(16, 152);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(992, 496);
			this.efGroupBox1.TabIndex = 15;
			this.efGroupBox1.Text = "数据区：";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "7,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sy" +
				"stem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_opt" +
				"ion\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:" +
				"CenterCenter;ImageAlign:CenterCenter;}\t2{Width:120;Name:\"prod_code\";Caption:\"品" +
				"名代码\";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}" +
				"\t3{Name:\"prod_code_1\";Visible:False;}\t4{Width:306;Name:\"prod_cname\";Caption:\""
				+ "品名中文名称\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterC" +
				"enter;}\t5{Width:136;Name:\"rec_revisor_cname\";Caption:\"最新更新人\";AllowEditing:Fa" +
				"lse;DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}" +
				"\t6{Width:124;Name:\"rec_revise_time\";Caption:\"最新更新时间\";AllowEditing:False;Dat" +
				"aType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 7;
			this.efGrid1.EFRows = 2;
			this.efGrid1.EFUserCols = 6;
			this.efGrid1.EFUserRows = 1;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 2;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(976, 464);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bo" +
				"th;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:M" +
				"agenta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor" +
				":Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\t" +
				"GrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDar" +
				"k;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
				"otal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDa" +
				"rkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 6;
			// 
			// FormFISS14
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox1);
			this.Controls.Add(this.efGroupBox2);
			this.Name = "FormFISS14";
			this.Text = "品名维护";
			this.Load += new System.EventHandler(this.FormFISS14_Load);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_DO_F4);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_CANCEL_DO_F4);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_CANCEL_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_CANCEL_DO_F5);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_PRE_DO_F5);
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_DO_F5);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS14_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.efGroupBox2.ResumeLayout(false);
			this.efGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}

		private void FormFISS14_Load(object sender, System.EventArgs e)
		{
			// Reads the login account set code and name and the form user id once, when the form
			// loads.
			c_company_code 	= Class_ini.帐套代码();
			c_company_cname = Class_ini.帐套名称();
			c_formuserid	= EF.EF_Args.formUserId;
			if(c_company_code.Trim().Equals("") || c_company_code.Trim().Equals(""))
			{
				this.EFMsgInfo = "该工号[" + EF.EF_Args.formUserId + "]还没有对应的帐套";
			}
		}
		private void FormFISS14_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// A query needs both an account set and a group; otherwise only a message is set and
			// nothing is sent.
			if(ef_company_code.Text.ToString().Trim()=="")
			{
				this.EFMsgInfo = "请选择账套！";
			}
			else if(ef_account_group.Text.ToString().Trim()=="")
			{
				this.EFMsgInfo = "请选择组别！";
			}
			else
			{
				query_total();
			}
		}
		private void FormFISS14_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			//新增
			this.efGrid1.AllowEditing = true;
			// Adds one row at the end and checks it, so the DO step counts it as chosen; with
			// EFRows 3, it becomes 4 and row 3 is checked.
			this.efGrid1.EFRows = this.efGrid1.EFRows + 1;
			this.efGrid1[this.efGrid1.EFRows - 1,"check_option"] = true;
		}
		private void FormFISS14_EF_DO_F3(object sender, EF.EF_Args e)
		{
			//新增
			this.EFMsgInfo="";
			if(ef_company_code.Text.ToString().Trim()=="")
			{
				this.EFMsgInfo = "请选择账套！";
			}
			else if(ef_account_group.Text.ToString().Trim()=="")
			{
				this.EFMsgInfo = "请选择组别！";
			}
			else
			{
				// EFChoiceCount 0 means no row is checked, so the service is not called.
				if(this.efGrid1.EFChoiceCount == 0)
				{
					this.EFMsgInfo="操作前请先选择记录！";
				}
				else if(efGrid1_Check() == 0)
				{
					EIInfo eii_in=new EIInfo();
					// The grid rows go into the first block, and a new block with one row carries
					// the account set and group that apply to all of them.
					eii_in.SetBlockVal(this.efGrid1);
			
					int col = 1;
					eii_in.AddNewBlock();
					eii_in.SetColName(col++,"company_code");
					eii_in.SetColName(col++,"account_group");
					eii_in.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
					eii_in.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
					EIInfo eio_in = EITuxedo.CallService("fiss14_ins", eii_in);
					info_flag = eio_in.sys_info.flag;

					if(info_flag == 0)
					{
						query_total();
						this.EFMsgInfo="新增成功！";
						ef_args.buttonStatusHold=false;
						this.efGrid1.AllowEditing = false;
						return;
					}
					this.EFMsgInfo = eio_in.sys_info.msg;
				}
				// Reached when validation or the service fails, so buttonStatusHold stays true and
				// the row being added is kept for correction.
				ef_args.buttonStatusHold=true;
			}
		}
		private void FormFISS14_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			ef_args.buttonStatusHold=false;
			this.efGrid1.AllowEditing = false;
			query_total();
		}

		private void FormFISS14_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			//修改
			this.efGrid1.AllowEditing = true;
		}

		private void FormFISS14_EF_DO_F4(object sender, EF.EF_Args e)
		{
			//修改
			this.EFMsgInfo="";
			// Unlike insert, update does not check that an account set and group are filled in
			// before sending.
			if(this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo="操作前请先选择记录！";
			}
			else if(efGrid1_Check() == 0)
			{
				EIInfo eii_in=new EIInfo();
				eii_in.SetBlockVal(this.efGrid1);
				int col = 1;
				eii_in.AddNewBlock();
				eii_in.SetColName(col++,"company_code");
				eii_in.SetColName(col++,"account_group");
				eii_in.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
				eii_in.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
				EIInfo eio_in = EITuxedo.CallService("fiss14_upd", eii_in);
				info_flag = eio_in.sys_info.flag;

				if(info_flag == 0)
				{
					query_total();
					this.EFMsgInfo="修改成功！";
					this.efGrid1.AllowEditing = false;
					ef_args.buttonStatusHold=false;
					return;
				}
				this.EFMsgInfo = eio_in.sys_info.msg;
			}
			// Keeps the button state held after a rejected or failed update so the user can retry.
			ef_args.buttonStatusHold=true;

		}
		private void FormFISS14_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			//Cancel end_edit
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);

			query_total();
			this.efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold=false;
		}
		private void FormFISS14_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			//删除
			this.efGrid1.AllowEditing = true;
		}
		private void FormFISS14_EF_DO_F5(object sender, EF.EF_Args e)
		{
			//删除
			this.EFMsgInfo="";
			// Delete runs no field check on the chosen rows; it only needs at least one checked
			// row.
			if(this.efGrid1.EFChoiceCount == 0)
			{
				this.EFMsgInfo="操作前请先选择记录！";
			}
			else
			{
				EIInfo eii_in=new EIInfo();
				EIInfo eio_in;
				EIInfo.eiinfo_sys eio_sys = new EIInfo.eiinfo_sys();
	
				eii_in.SetBlockVal(this.efGrid1);

				int col = 1;
				eii_in.AddNewBlock();
				eii_in.SetColName(col++,"company_code");
				eii_in.SetColName(col++,"account_group");
				eii_in.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
				eii_in.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
				eio_in = EITuxedo.CallService("fiss14_del", eii_in);

				if( eio_in.sys_info.flag == 0) 
				{
					query_total();
					this.EFMsgInfo="删除成功！";
					this.efGrid1.AllowEditing = false;
			
					ef_args.buttonStatusHold=false;
					return;
				}
				this.EFMsgInfo = eio_in.sys_info.msg;
			}
			ef_args.buttonStatusHold=true;

		}
		/// <summary>
		/// Cancel discards an open cell edit (FinishEditing with true), reloads the saved data and
		/// locks the grid.
		/// </summary>
		private void FormFISS14_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			//Cancel end_edit
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);

			query_total();
			this.efGrid1.AllowEditing = false;
			ef_args.buttonStatusHold=false;

		}

		private void efGrid1_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
		}
		/// <summary>
		/// Puts the SQL text into row 1 of block 1 under sql_query and returns the reply of service
		/// ed_dyn_sql.
		/// </summary>
		public static EIInfo ExecQuery(string s_sql)
		{
			EIInfo eii = new EIInfo();
			eii.SetColName(1,1,"sql_query");
			eii.SetColVal(1,1,"sql_query",s_sql);
			return EITuxedo.CallService("ed_dyn_sql",eii);
		}
		/// <summary>
		/// Discards any open cell edit, then queries fiss14_inq by account set and group. With
		/// rows, it loads the grid and locks it. Without rows, it cuts the grid to its header row
		/// and shows the sqlcode.
		/// </summary>
		private void query_total()
		{
			this.EFMsgInfo="";
			if(this.efGrid1.Editor != null)
				this.efGrid1.FinishEditing(true);

			EIInfo eii_in = new EIInfo();
			EIInfo eio_output;
			int col = 1;
			eii_in.SetColName(col++,"company_code");
			eii_in.SetColName(col++,"account_group");
			eii_in.SetColVal(1,"company_code",ef_company_code.Text.ToString().Trim());
			eii_in.SetColVal(1,"account_group",ef_account_group.Text.ToString().Trim());
			eio_output = EITuxedo.CallService("fiss14_inq", eii_in);
			
			if(eio_output.blk_info[0].Row >0)
			{
				eio_output.GetBlockVal(this.efGrid1);
				this.EFMsgInfo="查询到" + eio_output.blk_info[0].row +"条记录!";
				this.efGrid1.AllowEditing = false;
			}
			else
			{
				this.efGrid1.EFRows = 1;
				this.EFMsgInfo="没有查询到记录！sqlcode=" + eio_output.sys_info.sqlcode;
			}
		}
		/// <summary>
		/// Walks data rows from 1 and sets null check cells to false. It stops at the first checked
		/// row with an empty or over-two-character code, a code check_data rejects, or an empty
		/// Chinese name. It returns 1 with a message naming the row, else 0. Unchecked rows are not
		/// checked.
		/// </summary>
		private int efGrid1_Check()
		{
			int i = 0;
			for(int rNum=1; rNum<this.efGrid1.Rows.Count; rNum++)
			{
				if(this.efGrid1[rNum,"check_option"] == null) this.efGrid1[rNum,"check_option"] = false;
				if((bool)this.efGrid1[rNum,"check_option"])
				{
					// Example: code "ABC" trims to length 3 and fails here; "A-" passes here but
					// fails check_data.
					if(System.Convert.ToString(this.efGrid1[rNum,"prod_code"]).Trim()=="" || System.Convert.ToString(this.efGrid1[rNum,"prod_code"]).Trim().Length >2)
					{
						this.EFMsgInfo="第" + rNum + "行，品名代码不为空,且长度不超过2位！";
						i = 1;
						break;
					}
					if(System.Convert.ToString(this.efGrid1[rNum,"prod_code"]).Trim()!="" && (this.check_data(System.Convert.ToString(this.efGrid1[rNum,"prod_code"]).Trim()))==0)
					{
						this.EFMsgInfo="第" + rNum + "行，品名代码只能由A～Z、a～z、0～9组成,且长度不超过2位！";
						i = 1;
						break;
					}
					if(System.Convert.ToString(this.efGrid1[rNum,"prod_cname"]).Trim()=="")
					{
						this.EFMsgInfo="第" + rNum + "行，品名中文名称不为空";
						i = 1;
						break;
					}
				}
			}
			if(i==0)
				return 0;
			else
				return 1;
		}
		/// <summary>
		/// 数据检查
		/// </summary>
		/// <param name="datamsg">待检数据</param>
		private int check_data(string datamsg)
		{
			// Returns 1 only if every character is an ASCII digit (48–57) or letter (65–90,
			// 97–122); the first other character sets 0 and ends the loop. An empty string also
			// gives 0, since the loop never runs.
			int i=0;
			char m;
			string j=datamsg;

			for(int k=0;k<j.Length;k++)
			{
				m=j[k];
				if(((m>=48&&m<=57) || (m>=65 && m<=90) || (m>=97 && m<=122)))
					i=1;
				else
				{
					i=0;
					break;
				}
			}
			return i;

		}

		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			//组别
			this.ef_company_code.Tag="1";
			this.ef_company_cname.Tag="1";
			// Changing the account set or group clears the query fields whose Tag is not "1", so
			// a group of the previous account set is not queried with the new one.
			Class_ini.clear(this.efGroupBox2);
			// Without an account set the group list cannot be loaded, so focus goes back to the
			// account-set box.
			if(this.ef_company_code.Text.ToString().Trim().Length==0)
			{
				this.EFMsgInfo="请先选择可操作帐套！";
				this.ef_company_code.Focus();
			}
			
			else
			{
				Class_ini.组别(this.ef_company_code.Text,c_formuserid,this.ef_account_group,this.ef_account_group_cname);
			}
		}

		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			//帐套
			this.ef_account_group.Tag="0";
			this.ef_account_group_cname.Tag="0";
			Class_ini.clear(this.efGroupBox2);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,this.ef_company_code,this.ef_company_cname);
		}

		private void ef_company_code_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

	}
}
