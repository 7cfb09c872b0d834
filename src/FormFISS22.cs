/*
 * Maintains a table that pairs product codes with receive-usage detail codes, scoped to one
 * account set (ef_company_code) and one group (ef_account_group) chosen in the query box. F2 sends
 * those two values to the "fiss22_inq" service and loads the rows into efGrid1. F3, F4 and F5 add,
 * change and delete rows. Each PRE handler turns on editing, and each DO handler sends the grid
 * block plus a header block with the two values to "fiss22_ins", "fiss22_upd" or "fiss22_del".
 * After a successful call the grid is queried again. The CANCEL handlers reload the grid and lock
 * it. Cell buttons in the grid open lookups run through the "ed_dyn_sql" service.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using EF;

namespace FI
{
		/// <summary>
		/// A function-key form whose handlers all read the two query combos, so those combos must
		/// be filled before any service call means anything.
		/// </summary>
		public class FormFISS22 : EF.EFForm
		{
		private EF.EFGroupBox efGroupBox2;
		private EF.EFTextBox ef_account_group_cname;
		private EF.EFTextBox ef_company_cname;
		private EF.EFComboBox ef_account_group;
		private EF.EFComboBox ef_company_code;
		private EF.EFLabel efLabel2;
		private EF.EFLabel efLabel1;
		private EF.EFGroupBox efGroupBox1;
		private EF.EFGrid efGrid1;
		private System.ComponentModel.Container components = null;

		private string c_company_code;                                       //帐套代码
		private string c_company_cname;                                      //帐套名称
		/// <summary>
		/// Passed to the group lookup so that the group list is limited to this user.
		/// </summary>
		private string c_formuserid;                                         //工号
		/// <summary>
		/// Holds the last service flag; 0 means success, and any other value leaves sys_info.msg as
		/// the text to show.
		/// </summary>
		private int info_flag;                                               //返回代号

		//===============================================================
		public FormFISS22()
			{
				InitializeComponent();
			}
		//===============================================================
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel2 = new EF.EFLabel();
			this.efLabel1 = new EF.EFLabel();
			this.efGroupBox1 = new EF.EFGroupBox(this.components);
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox2.SuspendLayout();
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.SuspendLayout();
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
			this.ef_account_group.Location = new System.Drawing.Point(72, 72);
			this.ef_account_group.Name = "ef_account_group";
			this.ef_account_group.Size = new System.Drawing.Size(121, 20);
			this.ef_account_group.TabIndex = 10;
			this.ef_account_group.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_account_group_EFDropDownEvent);
			// 
			// ef_company_code
			// 
			this.ef_company_code.EFCname = "";
			this.ef_company_code.EFDropDown = true;
			this.ef_company_code.Location = new System.Drawing.Point(72, 40);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(121, 20);
			this.ef_company_code.TabIndex = 9;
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
			// efGroupBox1
			// 
			this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox1.Controls.Add(this.efGrid1);
			this.efGroupBox1.DockPadding.Bottom = 2;
			this.efGroupBox1.DockPadding.Left = 2;
			this.efGroupBox1.DockPadding.Right = 2;
			this.efGroupBox1.DockPadding.Top = 22;
			this.efGroupBox1.ForeColor = System.Drawing.Color.DarkRed;
			this.efGroupBox1.Location = new System.Drawing.Point(16, 152);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(992, 496);
			this.efGroupBox1.TabIndex = 15;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "抛帐规则信息区";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = "8,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32" +
				";TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_option\";Capt" +
				"ion:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:Center" +
				"Center;ImageAlign:CenterCenter;}\t2{Width:117;Name:\"prod_code\";Caption:\"品种代码" +
				"\";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;Comb" +
				"oList:\"|...\";}\t3{Name:\"prod_code_1\";Visible:False;}\t4{Width:191;Name:\"prod_cnam" +
				"e\";Caption:\"品种名称\";DataType:System.String;TextAlign:CenterCenter;TextAlignFi" +
				"xed:CenterCenter;}\t5{Width:121;Name:\"receive_usage_detl_code\";Caption:\"收款用途细类" +
				"代码\";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;" +
				"ComboList:\"...\";}\t6{Name:\"RECEIVE_USAGE_DETL_CODE_1\";Visible:False;}\t7{Width:210;Na" +
				"me:\"RECEIVE_USAGE_DETL_DESC\";Caption:\"收款用途细类描述\";DataType:System.String;TextA" +
				"lign:LeftCenter;TextAlignFixed:CenterCenter;}\t";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 8;
			this.efGrid1.EFRows = 1;
			this.efGrid1.EFUserCols = 7;
			this.efGrid1.EFUserRows = 0;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(8, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 1;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(976, 464);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;" +
				"}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Mage" +
				"nta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Be" +
				"ige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGran" +
				"dTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;Fo" +
				"reColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2" +
				"{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDar" +
				"k;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubt" +
				"otal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			this.efGrid1.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.efGrid1_CellButtonClick);
			// 
			// FormFISS22
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox1);
			this.Controls.Add(this.efGroupBox2);
			this.Name = "FormFISS22";
			this.Text = "品名与收款用途对照表";
			this.Load += new System.EventHandler(this.FormFISS22_Load);
			this.EF_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_DO_F4);
			this.EF_PRE_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_PRE_DO_F4);
			this.EF_CANCEL_DO_F4 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_CANCEL_DO_F4);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_CANCEL_DO_F3);
			this.EF_CANCEL_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_CANCEL_DO_F5);
			this.EF_PRE_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_PRE_DO_F5);
			this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_DO_F5);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS22_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.efGroupBox2.ResumeLayout(false);
			this.efGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		//-----------------------------------------------------------------------------------------------
		private void FormFISS22_Load(object sender, System.EventArgs e)
		{
			// The account set read here is later passed to 可操作帐套 when the company dropdown opens.
			c_company_code = Class_ini.帐套代码();
			c_company_cname = Class_ini.帐套名称();
			c_formuserid = EF_Args.formUserId;
			if (c_company_code.Trim().Equals("") || c_company_code.Trim().Equals("") )
				EFMsgInfo = "该工号[" + EF_Args.formUserId + "]还没有对应的帐套";

		}
		//--------------------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_DO_F2(object sender, EF.EF_Args e)
		{
			// Both combos are required because query_total sends them as the only keys to the
			// inquiry.
			if (ef_company_code.Text.ToString().Trim() == "")
				EFMsgInfo = "请选择账套！";
			else if (ef_account_group.Text.ToString().Trim() == "")
				EFMsgInfo = "请选择组别！";
			else
				query_total();
		}
		//----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_PRE_DO_F3(object sender, EF.EF_Args e)
		{
			// Appends one blank row and pre-checks it. With EFRows at 1 (header only), it becomes
			// 2 and row 1 is checked, so the row is included when F3 runs the selection check.
			efGrid1.AllowEditing=true;
			efGrid1.EFRows = efGrid1.EFRows + 1;
			efGrid1[efGrid1.EFRows - 1, "check_option"] = true;
		}
		//-----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_DO_F3(object sender, EF.EF_Args e)
		{
			// Clears any earlier message so that an old result never shows beside this one.
			EFMsgInfo = "";

			if (ef_company_code.Text.ToString().Trim() == "")
				EFMsgInfo = "请选择账套！";
			else if (ef_account_group.Text.ToString().Trim() == "")
				EFMsgInfo = "请选择组别！";
			else 
			{
				// With nothing selected, no request is built and the buttons are left as the
				// framework sets them.
				if (efGrid1.EFChoiceCount == 0)
					EFMsgInfo = "操作前请先选择记录！";
				else  
				{
					// efGrid1_Check returns 0 only when every checked row has both a product code
					// and a usage code.
					if (efGrid1_Check() == 0)
					{
						EI.EIInfo T = new EI.EIInfo();
						// The request carries two blocks. The first holds the grid rows, and the
						// one added next holds the keys; c numbers its columns 1 and 2, and the
						// values go into row 1.
						T.SetBlockVal(efGrid1);
						int c = 1;      
						T.AddNewBlock();
						T.SetColName(c++, "company_code");
						T.SetColName(c++, "account_group");  
						T.SetColVal(1, "company_code", ef_company_code.Text.ToString().Trim());
						T.SetColVal(1, "account_group", ef_account_group.Text.ToString().Trim());
						EI.EIInfo sendInfo = EI.EITuxedo.CallService("fiss22_ins", T);
						info_flag = sendInfo.sys_info.flag; 
						// On success the grid is reloaded so it shows the stored rows, including
						// any values the service assigned.
						if (info_flag == 0)
						{
							query_total();
							EFMsgInfo = "新增成功！";
						}
						else
						{
							EFMsgInfo = sendInfo.sys_info.msg;
							// On failure the buttons stay in add mode, so the user can correct the
							// rows and press F3 again without losing them.
							ef_args.buttonStatusHold = true;					//按钮冻结
							return;
						}
						
						// Reached only on success. It releases the buttons and locks the grid,
						// even when the re-query returned no rows and so left editing on.
						ef_args.buttonStatusHold = false;
						efGrid1.AllowEditing=false;
						return;
					}
					else
						ef_args.buttonStatusHold = true;					//按钮冻结
				}
			}
		}
		//-----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
		{
			// Dropping add mode reloads from the service, which removes the appended row and any
			// unsaved edits.
			ef_args.buttonStatusHold = false;
			efGrid1.AllowEditing=false;
			query_total();
		}
		
		//-----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_PRE_DO_F4(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing=true;
		}
		//-----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_DO_F4(object sender, EF.EF_Args e)
		{
			// Same flow as F3 but sent to "fiss22_upd"; unlike F3 it does not check that the two
			// combos are filled first.
			EFMsgInfo = "";
			if (efGrid1.EFChoiceCount == 0)
				EFMsgInfo = "操作前请先选择记录！";
			else  
			{
				if (efGrid1_Check() == 0)
				{
					EI.EIInfo T = new EI.EIInfo();
					T.SetBlockVal(efGrid1);
					int c = 1;      
					T.AddNewBlock();
					T.SetColName(c++, "company_code");
					T.SetColName(c++, "account_group");  
					T.SetColVal(1, "company_code", ef_company_code.Text.ToString().Trim());
					T.SetColVal(1, "account_group", ef_account_group.Text.ToString().Trim());
					EI.EIInfo sendInfo = EI.EITuxedo.CallService("fiss22_upd", T);
					info_flag = sendInfo.sys_info.flag; 
					if (info_flag == 0)
					{
						query_total();
						EFMsgInfo = "修改成功！";
					}	 
					else
					{
						// A failed update keeps the buttons held so the edits stay on screen for
						// another try.
						EFMsgInfo = sendInfo.sys_info.msg;
						ef_args.buttonStatusHold = true;					//按钮冻结
						return;
					}	
						
					efGrid1.AllowEditing=false;												  
					ef_args.buttonStatusHold = false;														
					return;
				}
				else
					ef_args.buttonStatusHold = true;					//按钮冻结
			}
		}
		//-----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_CANCEL_DO_F4(object sender, EF.EF_Args e)
		{
			// Closes any open cell editor before the grid is overwritten by the reload.
			if(efGrid1.Editor != null) efGrid1.FinishEditing(true);
			query_total();
			efGrid1.AllowEditing=false;   
			ef_args.buttonStatusHold = false;	
		}

		//-----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_PRE_DO_F5(object sender, EF.EF_Args e)
		{
			efGrid1.AllowEditing=true;
		}
		//-----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_DO_F5(object sender, EF.EF_Args e)
		{
			// Delete sends the chosen rows without running efGrid1_Check, so rows with empty codes
			// can still be sent.
			EFMsgInfo = "";
			if (efGrid1.EFChoiceCount == 0)
				EFMsgInfo = "操作前请先选择记录！";
			else  
			{
				EI.EIInfo T = new EI.EIInfo();
				EI.EIInfo rspInfo = new EI.EIInfo();
				EI.EIInfo.eiinfo_sys rspsysInfo = new EI.EIInfo.eiinfo_sys();
				T.SetBlockVal(efGrid1);
				int c = 1;      
				T.AddNewBlock();
				T.SetColName(c++, "company_code");
				T.SetColName(c++, "account_group");  
				T.SetColVal(1, "company_code", ef_company_code.Text.ToString().Trim());
				T.SetColVal(1, "account_group", ef_account_group.Text.ToString().Trim());
				// The reply goes to rspInfo; flag 0 means the rows were deleted.
				rspInfo = EI.EITuxedo.CallService("fiss22_del", T);
				if (rspInfo.sys_info.flag == 0)
				{
					query_total();
					EFMsgInfo = "删除成功！";
				}
				else
				{
					EFMsgInfo = rspInfo.sys_info.msg;
					// Keeps the buttons held after a failed delete so the selection is not lost.
					ef_args.buttonStatusHold = true;					//按钮冻结
					return;
				}
						
				efGrid1.AllowEditing=false;												  
				ef_args.buttonStatusHold = false;														
				return;
			}
		}
		//-----------------------------------------------------------------------------------------------------------
		private void FormFISS22_EF_CANCEL_DO_F5(object sender, EF.EF_Args e)
		{
			// Same reset as cancelling F4: close the editor, reload, lock the grid, release the
			// buttons.
			if(efGrid1.Editor != null) efGrid1.FinishEditing(true);
			query_total();
			efGrid1.AllowEditing=false;     
			ef_args.buttonStatusHold = false;	
		}
		//--------------------------------------------------------------------------------------
		private void efGrid1_CellButtonClick(object sender, RowColEventArgs e)
		{
			// The product lookup needs both combos, because its query filters the existing
			// mappings on them.
			if (efGrid1.Cols[e.Col].Name == "prod_code")
			{
				EI.EIInfo outInfo = new EI.EIInfo();
				string asql1,asql2,asql3,asql4,asql5,asql6,asql7,asql8;
				int intChoice;
				if(ef_company_code.Text.ToString().Trim().Equals(""))
				{
					EFMsgInfo="请先选择帐套！";
					ef_company_code.Focus();
					return;
				}

				if(ef_account_group.Text.ToString().Trim().Equals(""))
				{
					EFMsgInfo="请先选择组别！";
					ef_account_group.Focus();
					return;
				}
										
				// Unions two sources. One is code-table entries of class QM02 whose code starts
				// with a digit. The other is distinct products already in tfiss09 for this account
				// set and group whose second character is not blank. UNION removes duplicate
				// pairs, and the result is ordered by prod_code.
				asql1 = "select code as prod_code,code_desc_1_content as prod_cname from tep0002 ";
				asql2 = "where code_class = 'QM02' ";
				asql3 = "and substr(code,1,1)  between '0' and '9' union ";
				asql4 = "select distinct prod_code,prod_cname from tfiss09 ";
				// Single quotes in the combo text are doubled so the value stays inside its SQL
				// string literal.
				asql5 = "where company_code =  '" + ef_company_code.Text.ToString().Trim().Replace("'", "''") + "' ";
				asql6 = "and account_group =  '" + ef_account_group.Text.ToString().Trim().Replace("'", "''") + "' ";
				asql7 = "and trim(substr(prod_code,2,1)) is not null  order by prod_code";
				asql8 = asql1 + asql2 + asql3 + asql4 + asql5 + asql6 + asql7;

				// The dynamic-SQL service takes the whole statement in a single cell named
				// sql_query.
				outInfo.SetColName(1, 1, "sql_query");
				outInfo.SetColVal(1, 1, "sql_query", asql8);
				EI.EIInfo rspInfo = EI.EITuxedo.CallService("ed_dyn_sql", outInfo);
				// Row on the first block gives the number of rows returned; zero clears the cell
				// pair and shows a message.
				if(rspInfo.blk_info[0].Row > 0)
				{	
					System.Drawing.Rectangle rect = EFFunction.EFGetRectangle(efGrid1, e.Row, e.Col);
					// Returns the picked row index, or -1 when the list is closed without a
					// choice.
					intChoice = rspInfo.GetDropDownChoice(rect, 10, new object[] {"PROD_CODE","PROD_CNAME"});
					if (intChoice != -1)
					{
						efGrid1[e.Row, "prod_code"] = rspInfo.GetColVal(intChoice, "prod_code");
						efGrid1[e.Row, "prod_cname"] = rspInfo.GetColVal(intChoice, "prod_cname");			
					}
					else
					{
						// Clearing both cells keeps the code and name columns from disagreeing
						// after an abandoned pick.
						efGrid1[e.Row, "prod_code"] = "";
						efGrid1[e.Row, "prod_cname"] = "";	
					}
				}	
				else
				{
					efGrid1[e.Row, "prod_code"] = "";
					efGrid1[e.Row, "prod_cname"] = "";	
					EFMsgInfo = "没有找到产品品种信息！";
				}
			}

			// This check is separate from the product one. Its query has no filter, so it lists
			// every usage detail code regardless of the combos.
			if (efGrid1.Cols[e.Col].Name == "receive_usage_detl_code")
			{
			    
				EI.EIInfo outInfo = new EI.EIInfo();
				string asql;    
				int intChoice;
				
				asql = "select distinct receive_usage_detl_code,receive_usage_detl_desc from tfisa0f order by receive_usage_detl_code";
				outInfo.SetColName(1, 1, "sql_query");
				outInfo.SetColVal(1, 1, "sql_query", asql);
				EI.EIInfo rspInfo = EI.EITuxedo.CallService("ed_dyn_sql", outInfo);
				if(rspInfo.blk_info[0].Row > 0)
				{	
					System.Drawing.Rectangle rect = EFFunction.EFGetRectangle(efGrid1, e.Row, e.Col);
					intChoice = rspInfo.GetDropDownChoice(rect, 10, new object[] {"RECEIVE_USAGE_DETL_CODE","RECEIVE_USAGE_DETL_DESC"});
					if (intChoice != -1)
					{
						efGrid1[e.Row, "receive_usage_detl_code"] = rspInfo.GetColVal(intChoice, "receive_usage_detl_code");
						efGrid1[e.Row, "receive_usage_detl_desc"] = rspInfo.GetColVal(intChoice, "receive_usage_detl_desc");			
					}
					else
					{
						efGrid1[e.Row, "receive_usage_detl_code"] = "";
						efGrid1[e.Row, "receive_usage_detl_desc"] = "";	
					}
				}	
				else
				{
					efGrid1[e.Row, "receive_usage_detl_code"] = "";
					efGrid1[e.Row, "receive_usage_detl_desc"] = "";	
					EFMsgInfo = "没有找到收款用途细类信息！";
				}
			}
		}
		//-----------------------------------------------------------------------------------------------------------
		private void ef_company_code_EFDropDownEvent(object sender, System.EventArgs e)
		{
			// The group tags are set before the query box is cleared and the company list is
			// rebuilt.
			ef_account_group.Tag = "0" ;
			ef_account_group_cname.Tag = "0";
			Class_ini.clear(efGroupBox2);
			// Fills the company combo and its name box with the account sets allowed for
			// c_company_code and the current user.
			Class_ini.可操作帐套(c_company_code,EF_Args.formUserId, ef_company_code, ef_company_cname);

		}
		//-----------------------------------------------------------------------------------------------------------
		private void ef_account_group_EFDropDownEvent(object sender, System.EventArgs e)
		{
			ef_company_code.Tag = "1";
			ef_company_cname.Tag = "1";
			Class_ini.clear(efGroupBox2);
			// The group list depends on the company, so an empty company stops here and moves
			// focus to it.
			if (ef_company_code.Text.ToString().Trim().Length == 0)
			{
				EFMsgInfo = "请先选择可操作帐套！";
				ef_company_code.Focus();
			}
			else
				Class_ini.组别(ef_company_code.Text,c_formuserid,ef_account_group,ef_account_group_cname);
		}	

		//-----------------------------------------------------------------------------------------------------------------
		private void query_total()
		{
			EFMsgInfo="";
			// Closes any open editor first, so that an in-progress cell is not left over the
			// reloaded rows.
			if( efGrid1.Editor != null )
				efGrid1.FinishEditing(true);      
			     
			//----------------------------------拼返回区的信息-------------------------------
			EI.EIInfo sendInfo = new EI.EIInfo();    
			int c = 1;      
			sendInfo.SetColName(c++, "company_code"); 
			sendInfo.SetColName(c++, "account_group"); 		
			sendInfo.SetColVal(1, "company_code", ef_company_code.Text.ToString().Trim());
			sendInfo.SetColVal(1, "account_group", ef_account_group.Text.ToString().Trim());
			EI.EIInfo rspInfo = EI.EITuxedo.CallService("fiss22_inq", sendInfo);
			// Empties the user rows before loading; on an empty reply the grid stays empty, with
			// the message carrying sqlcode.
			efGrid1.EFUserRows = 0;	
			if (rspInfo.blk_info[0].Row > 0)
			{
				rspInfo.GetBlockVal(efGrid1);
				// Widens the columns to fit the loaded values, then locks editing for this
				// non-empty result.
				efGrid1.AutoSizeCols();
				EFMsgInfo = "查询到" + rspInfo.blk_info[0].row + "条记录!";
				efGrid1.AllowEditing=false;
			}	
			else
				EFMsgInfo = "没有查询到记录！sqlcode=" +  rspInfo.sys_info.sqlcode;
		}
		//-----------------------------------------------------------------------------------------------------------
		private int efGrid1_Check()
		{
			int n = 0;
			// Starts at 1 to skip the header row. A null check cell is turned into false so that
			// Convert gets a definite value.
			for (int i = 1; i < efGrid1.Rows.Count; i++)
			{
				if (efGrid1[i, "check_option"] == null)
					efGrid1[i, "check_option"] = false;
				if (Convert.ToBoolean(efGrid1[i, "check_option"]) == true)
				{
					// Stops at the first failing checked row and names it by grid row index: if
					// row 3 lacks a product code, the message cites row 3 and rows after it are
					// not checked.
					if (Convert.ToString(efGrid1[i, "prod_code"]).Trim() == "")
					{
						EFMsgInfo = "第" + i + "行，品名" + "不为空";
						n = 1;
						break;
					}
					if (Convert.ToString(efGrid1[i, "receive_usage_detl_code"]).Trim() == "")
					{
						EFMsgInfo = "第" + i + "行，收款用途细类代码" + "不为空";
						n = 1;
						break;
					}			
				}
			}
			// Returns 1 after any failure and 0 when every checked row passed.
			if (n == 0)
				return 0;
			else
				return 1;
		}


	}
}
