/*
 * A query-and-upload form for invoice records, built on the EF framework. F2 sends the chosen
 * company, account group, organisation and status to the "fiss06_inq" service and fills the grid.
 * Before F3 runs, a text file is read, and its invoice number and date are written onto grid rows
 * with a matching proforma number. F3 then sends the grid to "fiss06_upd" and repeats the F2
 * query. The three dropdowns cascade: company first, then account group, then organisation, and
 * each handler sets Tags and calls Class_ini.clear on the query box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Text;

using EF;
using EI;

namespace FI
{
	public class FormFISS06 : EFForm
	{
		private EFGroupBox efGroupBox1;
		private EFGrid efGrid1;
		/// <summary>
		/// Read from Class_ini when the form loads; the company dropdown passes it to Class_ini
		/// when it builds its list.
		/// </summary>
		private string c_company_code;
		private EFGroupBox efGroupBox2;
		private EFTextBox ef_account_group_cname;
		private EFComboBox ef_account_group;
		private EFTextBox ef_company_cname;
		private EFComboBox ef_company_code;
		private EFLabel efLabel37;
		private EFTextBox ef_group_cname;
		private EFComboBox ef_group_code;
		private EFLabel efLabel36;
		private EFLabel efLabel10;
		private EF.EFGroupBoxEx efGroupBoxEx1;
		private EF.EFRadioButton efRadioButton1;
		private EF.EFRadioButton efRadioButton2;
		private string c_company_cname;
	
		private System.ComponentModel.IContainer components = null;

		public FormFISS06()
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
			this.efGrid1 = new EF.EFGrid(this.components);
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efGroupBoxEx1 = new EF.EFGroupBoxEx(this.components);
			this.efRadioButton1 = new EF.EFRadioButton(this.components);
			this.efRadioButton2 = new EF.EFRadioButton(this.components);
			this.ef_account_group_cname = new EF.EFTextBox();
			this.ef_account_group = new EF.EFComboBox(this.components);
			this.ef_company_cname = new EF.EFTextBox();
			this.ef_company_code = new EF.EFComboBox(this.components);
			this.efLabel37 = new EF.EFLabel();
			this.ef_group_cname = new EF.EFTextBox();
			this.ef_group_code = new EF.EFComboBox(this.components);
			this.efLabel36 = new EF.EFLabel();
			this.efLabel10 = new EF.EFLabel();
			this.efGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
			this.efGroupBox2.SuspendLayout();
			this.efGroupBoxEx1.SuspendLayout();
			this.SuspendLayout();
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
			this.efGroupBox1.Location = new System.Drawing.Point(28, 159);
			this.efGroupBox1.Name = "efGroupBox1";
			this.efGroupBox1.Size = new System.Drawing.Size(968, 486);
			this.efGroupBox1.TabIndex = 5;
			this.efGroupBox1.TabStop = false;
			this.efGroupBox1.Text = "正式发票：";
			// 
			// efGrid1
			// 
			this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid1.ColumnInfo = @"11,1,0,0,0,125,Columns:0{Width:29;}	1{Width:57;Name:""check_option"";Caption:""选择"";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}	2{Width:147;Name:""formate_invoice_no"";Caption:""形式发票号"";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	3{Width:81;Name:""group_code"";Caption:""机构"";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	4{Name:""settle_amt"";Caption:""发票不含税金额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	5{Name:""settle_tax_amt"";Caption:""发票税额"";DataType:System.Decimal;Format:""###,##0.00"";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	6{Name:""settle_wt"";Caption:""发票重量"";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	7{Width:155;Name:""invoice_no"";Caption:""发票号"";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	8{Width:153;Name:""paper_drew_date"";Caption:""开票日期"";DataType:System.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	9{Name:""REC_REVISOR_CNAME"";Caption:""修改人"";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	10{Name:""REC_REVISE_TIME"";Caption:""修改时间"";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}	";
			this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid1.EFAllowMenu = true;
			this.efGrid1.EFAllowMenuChoice = true;
			this.efGrid1.EFAllowMenuChoiceAll = true;
			this.efGrid1.EFAllowMenuNew = true;
			this.efGrid1.EFAllowMenuSaveAs = true;
			this.efGrid1.EFChoiceCount = 0;
			this.efGrid1.EFCols = 11;
			this.efGrid1.EFRows = 1;
			this.efGrid1.EFUserCols = 10;
			this.efGrid1.EFUserRows = 0;
			this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid1.Location = new System.Drawing.Point(9, 24);
			this.efGrid1.Name = "efGrid1";
			this.efGrid1.Rows.Count = 1;
			this.efGrid1.ShowCursor = true;
			this.efGrid1.Size = new System.Drawing.Size(954, 459);
			this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tFocus{BackColor:Magenta;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.efGrid1.TabIndex = 0;
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efGroupBoxEx1);
			this.efGroupBox2.Controls.Add(this.ef_account_group_cname);
			this.efGroupBox2.Controls.Add(this.ef_account_group);
			this.efGroupBox2.Controls.Add(this.ef_company_cname);
			this.efGroupBox2.Controls.Add(this.ef_company_code);
			this.efGroupBox2.Controls.Add(this.efLabel37);
			this.efGroupBox2.Controls.Add(this.ef_group_cname);
			this.efGroupBox2.Controls.Add(this.ef_group_code);
			this.efGroupBox2.Controls.Add(this.efLabel36);
			this.efGroupBox2.Controls.Add(this.efLabel10);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.ForeColor = System.Drawing.Color.Black;
			this.efGroupBox2.Location = new System.Drawing.Point(30, 48);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(966, 112);
			this.efGroupBox2.TabIndex = 6;
			this.efGroupBox2.TabStop = false;
			this.efGroupBox2.Text = "查询条件：";
			// 
			// efGroupBoxEx1
			// 
			this.efGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton1);
			this.efGroupBoxEx1.Controls.Add(this.efRadioButton2);
			this.efGroupBoxEx1.Location = new System.Drawing.Point(800, 24);
			this.efGroupBoxEx1.Name = "efGroupBoxEx1";
			this.efGroupBoxEx1.Size = new System.Drawing.Size(112, 80);
			this.efGroupBoxEx1.TabIndex = 124;
			this.efGroupBoxEx1.TabStop = false;
			this.efGroupBoxEx1.Text = "发票状态：";
			// 
			// efRadioButton1
			// 
			this.efRadioButton1.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton1.Checked = true;
			this.efRadioButton1.Location = new System.Drawing.Point(24, 24);
			this.efRadioButton1.Name = "efRadioButton1";
			this.efRadioButton1.TabIndex = 0;
			this.efRadioButton1.TabStop = true;
			this.efRadioButton1.Text = "未上传";
			// 
			// efRadioButton2
			// 
			this.efRadioButton2.BackColor = System.Drawing.Color.Transparent;
			this.efRadioButton2.Location = new System.Drawing.Point(24, 48);
			this.efRadioButton2.Name = "efRadioButton2";
			this.efRadioButton2.TabIndex = 125;
			this.efRadioButton2.Text = "已上传";
			// 
			// ef_account_group_cname
			// 
			this.ef_account_group_cname.EFEname = null;
			this.ef_account_group_cname.EFLeaveExpression = ".*";
			this.ef_account_group_cname.EFLen = 32767;
			this.ef_account_group_cname.Location = new System.Drawing.Point(232, 48);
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
			this.ef_account_group.Location = new System.Drawing.Point(136, 48);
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
			this.ef_company_cname.Location = new System.Drawing.Point(232, 72);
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
			this.ef_company_code.Location = new System.Drawing.Point(136, 72);
			this.ef_company_code.Name = "ef_company_code";
			this.ef_company_code.Size = new System.Drawing.Size(96, 20);
			this.ef_company_code.TabIndex = 119;
			this.ef_company_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_company_code_EFDropDownEvent);
			// 
			// efLabel37
			// 
			this.efLabel37.BackColor = System.Drawing.Color.Transparent;
			this.efLabel37.Location = new System.Drawing.Point(64, 80);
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
			this.ef_group_cname.Location = new System.Drawing.Point(232, 24);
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
			this.ef_group_code.Location = new System.Drawing.Point(136, 24);
			this.ef_group_code.Name = "ef_group_code";
			this.ef_group_code.Size = new System.Drawing.Size(96, 20);
			this.ef_group_code.TabIndex = 116;
			this.ef_group_code.EFDropDownEvent += new EF.EFDropDownEventHandler(this.ef_group_code_EFDropDownEvent);
			// 
			// efLabel36
			// 
			this.efLabel36.BackColor = System.Drawing.Color.Transparent;
			this.efLabel36.Location = new System.Drawing.Point(72, 32);
			this.efLabel36.Name = "efLabel36";
			this.efLabel36.Size = new System.Drawing.Size(72, 23);
			this.efLabel36.TabIndex = 115;
			this.efLabel36.Text = "组织机构：";
			// 
			// efLabel10
			// 
			this.efLabel10.BackColor = System.Drawing.Color.Transparent;
			this.efLabel10.Location = new System.Drawing.Point(72, 56);
			this.efLabel10.Name = "efLabel10";
			this.efLabel10.Size = new System.Drawing.Size(72, 23);
			this.efLabel10.TabIndex = 121;
			this.efLabel10.Text = "主办单位：";
			// 
			// FormFISS06
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.efGroupBox2);
			this.Controls.Add(this.efGroupBox1);
			this.Name = "FormFISS06";
			this.Text = "发票信息上传";
			this.Load += new System.EventHandler(this.FormFISS06_Load);
			this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS06_EF_PRE_DO_F3);
			this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS06_EF_CANCEL_DO_F3);
			this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS06_EF_DO_F2);
			this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS06_EF_DO_F3);
			this.Controls.SetChildIndex(this.efGroupBox1, 0);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
			this.efGroupBox2.ResumeLayout(false);
			this.efGroupBoxEx1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void FormFISS06_Load(object sender, System.EventArgs e)
		{
			c_company_code=Class_ini.帐套代码();
			c_company_cname=Class_ini.帐套名称();
			// Only a message is shown when the code is blank; the form stays open and usable.
			if(c_company_code.Trim().Equals("")||c_company_code.Trim().Equals(""))
				EFMsgInfo="该工号["+EF_Args.formUserId+"]还没有对应的帐套";
		}


		private void FormFISS06_EF_DO_F2(object sender, EF_Args e)
		{
			EIInfo inInfo=new EIInfo();
			if(this.ef_company_code.Text.Trim().Equals(""))
			{
				EFMsgInfo="请先选择帐套";
				this.ef_company_code.Focus();
			}
			else
			{
				inInfo.SetColName(1,1,"company_code");inInfo.SetColVal(1,"company_code",this.ef_company_code.Text.Trim());
				inInfo.SetColName(1,2,"account_group");inInfo.SetColVal(1,"account_group",this.ef_account_group.Text.Trim());
				inInfo.SetColName(1,3,"group_code");inInfo.SetColVal(1,"group_code",this.ef_group_code.Text.Trim());
				// Status "1" is sent when the first radio button is checked, and "2" in every
				// other case.
				inInfo.SetColName(1,4,"paper_status");		
				if(efRadioButton1.Checked)
					inInfo.SetColVal(1,"paper_status","1");
				else
					inInfo.SetColVal(1,"paper_status","2");
				EIInfo outInfo=EITuxedo.CallService("fiss06_inq",inInfo);
				if(outInfo.blk_info[0].row>0)
				{
					if(efRadioButton1.Checked)
					{
						// For status "1" the organisation and reviser columns are hidden; for
						// status "2" they are shown again.
						efGrid1.Cols["group_code"].Visible=false;
						efGrid1.Cols["REC_REVISOR_CNAME"].Visible=false;
						efGrid1.Cols["REC_REVISE_TIME"].Visible=false;

					}
					else
					{
						efGrid1.Cols["group_code"].Visible=true;
						efGrid1.Cols["REC_REVISOR_CNAME"].Visible=true;
						efGrid1.Cols["REC_REVISE_TIME"].Visible=true;
					}
					outInfo.GetBlockVal(efGrid1);
					efGrid1.AutoSizeCols();
					EFMsgInfo="查询到"+outInfo.blk_info[0].row+"发票信息！";
				}
				else
				{
					// With no result, the grid is cut back to its single row 0, so EFUserRows
					// becomes 0 and the F3 checks block an upload.
					efGrid1.EFRows=1;
					EFMsgInfo="未查询到需要回传的发票信息！";
				}
			}
		}

		private void FormFISS06_EF_PRE_DO_F3(object sender, EF_Args e)
		{
			// The same two checks are repeated in the F3 handler.
			if(efGrid1.EFUserRows==0)
			{
				EFMsgInfo="请先查询需要回传的发票信息";
				ef_args.buttonStatusHold=false;
			}
			else if(this.efRadioButton2.Checked)
			{
				EFMsgInfo="发票已经上传，不能再次上传！";
				ef_args.buttonStatusHold=false;
			}
			else
			{
				string s,inv_no,formate_invoice_no,paper_drew_date;
				int row;
				
				OpenFileDialog openFileDlg1=new OpenFileDialog();
				openFileDlg1.Filter ="文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
				// If the dialog is cancelled, nothing is read and the grid is left as it was.
				if(openFileDlg1.ShowDialog()==DialogResult.Cancel) return;
				StreamReader sr=new StreamReader(openFileDlg1.FileName,Encoding.Default );

				while((s=sr.ReadLine())!=null)
				{
					// Each line starting with "//" is taken as a header, and the line after it is
					// parsed as the record.
					if(s.StartsWith("//"))//指令行
					{
						s=sr.ReadLine();	//指令体
						// Doubled separators are merged before splitting, so "a~~b" gives two
						// items, not three with an empty one between.
						s=s.Replace("~~","~");
						string[] arrItem = s.Split('~');
						int invno_rows=Convert.ToInt16(arrItem[5]);
						// The invoice number joins fields 3 and 4, field 6 is the date, and field
						// 8 is matched against the proforma number.
						inv_no=arrItem[3]+arrItem[4];
						formate_invoice_no=arrItem[8].Trim();
						paper_drew_date=arrItem[6];
						// Every matching row is updated, not just the first, and row 0 is skipped.
						for(row=1;row<=efGrid1.EFRows-1;row++)
						{
							if(efGrid1.GetDataDisplay(row,"formate_invoice_no").ToString().Trim()==formate_invoice_no.Trim())
							{
								efGrid1[row,"check_option"]=true;
								efGrid1[row,"invoice_no"]=inv_no;
								efGrid1[row,"paper_drew_date"]=paper_drew_date;
								efGrid1[row,"REC_REVISOR_CNAME"]=EF.EF_Args.formUserName;
								// Stamped as 14 digits; for example, 5 March 2024 at 09:07:02
								// gives "20240305090702".
								efGrid1[row,"REC_REVISE_TIME"]=DateTime.Now.ToString("yyyyMMddHHmmss");

							}
						}
					}
				}
				sr.Close();
			}
		}

		private void FormFISS06_EF_DO_F3(object sender, EF_Args e)
		{
			EIInfo inInfo=new EIInfo();
			if(efGrid1.EFUserRows==0)
			{
				EFMsgInfo="请先查询需要回传的发票信息";
				ef_args.buttonStatusHold=false;
			}
			else if(this.efRadioButton2.Checked)
			{
				EFMsgInfo="发票已经上传，不能再次上传！";
				ef_args.buttonStatusHold=false;
			}
			else
			{
				// Block 1 carries the grid rows and block 2 carries the company code for the
				// service.
				inInfo.SetBlockVal(efGrid1);
				inInfo.AddNewBlock();
				inInfo.SetColName(2,1,"company_code");inInfo.SetColVal(1,"company_code",this.ef_company_code.Text.Trim());
				EIInfo outInfo=EITuxedo.CallService("fiss06_upd",inInfo);
				if(outInfo.sys_info.flag!=0)
				{
					// The failure text is the service message followed directly by the SQL code.
					EFMsgInfo=outInfo.sys_info.msg+outInfo.sys_info.sqlcode;
					ef_args.buttonStatusHold=true;
					return;
				}
				else
				{
					// The query runs again first so the grid shows the new status; the completion
					// message is set afterwards so that the query's own message does not replace
					// it.
					FormFISS06_EF_DO_F2(sender,e);
					EFMsgInfo="上传完成!";
				}
			}
		}


		private void FormFISS06_EF_CANCEL_DO_F3(object sender, EF_Args e)
		{
			// Only the check marks are cleared; invoice numbers and dates already filled in from
			// the file stay in the grid.
			for(int row=1;row<=efGrid1.EFRows-1;row++)
				efGrid1[row,"check_option"]=false;
			EFMsgInfo="上传取消！";

		}

		private void ef_group_code_EFDropDownEvent(object sender, EventArgs e)
		{
			// An organisation can be listed only after both a company and an account group have
			// been chosen.
			if(this.ef_company_code.Text.ToString().Trim().Length==0)
			{ 
				EFMsgInfo="请先选择可操作帐套！";
				this.ef_company_code.Focus() ;
			}
			else if(this.ef_account_group.Text.ToString().Trim().Length==0)
			{ 
				EFMsgInfo="请先选择主办单位！";
				this.ef_account_group.Focus() ;
			}
			else
			{
				//组织机构
				this.ef_company_code.Tag="1";this.ef_company_cname.Tag="1";
				this.ef_account_group.Tag="1";this.ef_account_group_cname.Tag="1";
				// Changing any selector clears the query fields whose Tag is not "1", so an
				// organisation of the previous selection is not used with the new one.
				Class_ini.clear(this.efGroupBox2);
				EFMsgInfo=Class_ini.可操作机构(this.ef_company_code.Text.Trim(),this.ef_account_group.Text.Trim(),EF.EF_Args.formUserId,ef_group_code,this.ef_group_cname);	
			}
		}

		private void ef_account_group_EFDropDownEvent(object sender, EventArgs e)
		{
			//账务组织
			this.ef_company_code.Tag="1";this.ef_company_cname.Tag="1";
			// The organisation fields get Tag "0" and the company fields "1" before the box is
			// cleared.
			this.ef_group_code.Tag="0";this.ef_group_cname.Tag="0";
			Class_ini.clear(this.efGroupBox2);
			
			if(this.ef_company_code.Text.ToString().Trim().Length==0)
			{ 
				EFMsgInfo="请先选择可操作帐套！";
				this.ef_company_code.Focus() ;
			}
			else
				Class_ini.组别(this.ef_company_code.Text,EF.EF_Args.formUserId,ef_account_group,ef_account_group_cname);
		}

		private void ef_company_code_EFDropDownEvent(object sender, EventArgs e)
		{
			//可操作帐套
			this.ef_group_code.Tag="0";this.ef_group_cname.Tag="0";			
			// Both lower levels get Tag "0" before the box is cleared and the company list is
			// rebuilt.
			this.ef_account_group.Tag="0";this.ef_account_group_cname.Tag="0";
			Class_ini.clear(this.efGroupBox2);
			Class_ini.可操作帐套(c_company_code,EF.EF_Args.formUserId,ef_company_code,ef_company_cname);	
		}
		/// <summary>
		/// Builds the string from the characters before the first '\0'; for example,
		/// {'a','b','\0','c'} gives "ab".
		/// </summary>
		private string charTostring(char[] charArray)
		{
			string s= "";
			int index = 0;
			//字符串长度
			while(charArray[index] != '\0')
				s += charArray[index++];
			return s;
		}

	}
}
