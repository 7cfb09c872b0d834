/*
 * A form for building a list of customers under a chosen host unit. The user picks the unit, moves
 * checked customers from efGrid1 into efGrid2, then saves or deletes efGrid2 rows through remote
 * service calls. F2 runs Query, which fills efGrid1 from reply block 1 and efGrid2 from block 2.
 * The combo's drop-down handler stores the chosen unit code in the hidden efTextBox1, which Query
 * and the pre-F3 handler read. ErrorCheck hands its verdict to its caller through checkflag.
 */
namespace FI
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Data;
  using EF;
  using EI;

  public class FormFISS21 : EFForm
  {
    private EF.EFGroupBox efGroupBox1;
    private EF.EFGroupBox efGroupBox2;
    private EF.EFGroupBox efGroupBox3;
    private EF.EFGrid efGrid1;
    private EF.EFGrid efGrid2;
    private EF.EFComboBox efComboBoxaccount_name;
    private EF.EFLabel efLabel2;
    private EF.EFLabel efLabel3;
    private EF.EFLabel efLabel1;
    private EF.EFTextBox efTextBoxuser_simple_code;
    private EF.EFLabel efLabel4;
    /// <summary>
    /// Hidden box holding the account_group code of the entry chosen in the combo. Only the
    /// drop-down handler sets it.
    /// </summary>
    private EF.EFTextBox efTextBox1;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Result of the last ErrorCheck call, read right after it by Query and the F3 handler.
    /// </summary>
    private bool checkflag = false;

    public FormFISS21()
    {
      InitializeComponent();
      InitStatus(1);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.efGroupBox1 = new EF.EFGroupBox(components);
      this.efTextBoxuser_simple_code = new EF.EFTextBox();
      this.efLabel1 = new EF.EFLabel();
      this.efGroupBox2 = new EF.EFGroupBox(components);
      this.efTextBox1 = new EF.EFTextBox();
      this.efComboBoxaccount_name = new EF.EFComboBox(components);
      this.efLabel2 = new EF.EFLabel();
      this.efGroupBox3 = new EF.EFGroupBox(components);
      this.efLabel4 = new EF.EFLabel();
      this.efLabel3 = new EF.EFLabel();
      this.efGrid2 = new EF.EFGrid(components);
      this.efGrid1 = new EF.EFGrid(components);
      this.efGroupBox1.SuspendLayout();
      this.efGroupBox2.SuspendLayout();
      this.efGroupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
      this.SuspendLayout();
      // 
      // efGroupBox1
      // 
      this.efGroupBox1.BackColor = System.Drawing.SystemColors.Control;
      this.efGroupBox1.Controls.Add(this.efTextBoxuser_simple_code);
      this.efGroupBox1.Controls.Add(this.efLabel1);
      this.efGroupBox1.DockPadding.Bottom = 2;
      this.efGroupBox1.DockPadding.Left = 2;
      this.efGroupBox1.DockPadding.Right = 2;
      this.efGroupBox1.DockPadding.Top = 22;
      this.efGroupBox1.Location = new System.Drawing.Point(8, 56);
      this.efGroupBox1.Name = "efGroupBox1";
      this.efGroupBox1.Size = new System.Drawing.Size(1008, 80);
      this.efGroupBox1.TabIndex = 5;
      this.efGroupBox1.Text = "查询条件区";
      // 
      // efTextBoxuser_simple_code
      // 
      this.efTextBoxuser_simple_code.EFEname = null;
      this.efTextBoxuser_simple_code.EFLeaveExpression = ".*";
      this.efTextBoxuser_simple_code.EFLen = 32767;
      this.efTextBoxuser_simple_code.Location = new System.Drawing.Point(96, 40);
      this.efTextBoxuser_simple_code.Name = "efTextBoxuser_simple_code";
      this.efTextBoxuser_simple_code.Size = new System.Drawing.Size(136, 21);
      this.efTextBoxuser_simple_code.TabIndex = 1;
      this.efTextBoxuser_simple_code.Text = "";
      // 
      // efLabel1
      // 
      this.efLabel1.BackColor = System.Drawing.Color.Transparent;
      this.efLabel1.Location = new System.Drawing.Point(16, 40);
      this.efLabel1.Name = "efLabel1";
      this.efLabel1.Size = new System.Drawing.Size(80, 24);
      this.efLabel1.TabIndex = 0;
      this.efLabel1.Text = "用户简码";
      this.efLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // efGroupBox2
      // 
      this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
      this.efGroupBox2.Controls.Add(this.efTextBox1);
      this.efGroupBox2.Controls.Add(this.efComboBoxaccount_name);
      this.efGroupBox2.Controls.Add(this.efLabel2);
      this.efGroupBox2.DockPadding.Bottom = 2;
      this.efGroupBox2.DockPadding.Left = 2;
      this.efGroupBox2.DockPadding.Right = 2;
      this.efGroupBox2.DockPadding.Top = 22;
      this.efGroupBox2.Location = new System.Drawing.Point(8, 144);
      this.efGroupBox2.Name = "efGroupBox2";
      this.efGroupBox2.Size = new System.Drawing.Size(1008, 80);
      this.efGroupBox2.TabIndex = 6;
      this.efGroupBox2.Text = "数据输入区";
      // 
      // efTextBox1
      // 
      this.efTextBox1.EFEname = null;
      this.efTextBox1.EFLeaveExpression = ".*";
      this.efTextBox1.EFLen = 32767;
      this.efTextBox1.Location = new System.Drawing.Point(448, 40);
      this.efTextBox1.Name = "efTextBox1";
      this.efTextBox1.TabIndex = 2;
      this.efTextBox1.Text = "";
      this.efTextBox1.Visible = false;
      // 
      // efComboBoxaccount_name
      // 
      this.efComboBoxaccount_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.efComboBoxaccount_name.EFCname = "";
      this.efComboBoxaccount_name.EFDropDown = true;
      this.efComboBoxaccount_name.Location = new System.Drawing.Point(96, 40);
      this.efComboBoxaccount_name.Name = "efComboBoxaccount_name";
      this.efComboBoxaccount_name.Size = new System.Drawing.Size(344, 20);
      this.efComboBoxaccount_name.TabIndex = 1;
      this.efComboBoxaccount_name.EFDropDownEvent += new EF.EFDropDownEventHandler(this.efComboBoxaccount_name_EFDropDownEvent);
      // 
      // efLabel2
      // 
      this.efLabel2.BackColor = System.Drawing.Color.Transparent;
      this.efLabel2.Location = new System.Drawing.Point(16, 40);
      this.efLabel2.Name = "efLabel2";
      this.efLabel2.Size = new System.Drawing.Size(80, 24);
      this.efLabel2.TabIndex = 0;
      this.efLabel2.Text = "主办单位";
      this.efLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // efGroupBox3
      // 
      this.efGroupBox3.BackColor = System.Drawing.SystemColors.Control;
      this.efGroupBox3.Controls.Add(this.efLabel4);
      this.efGroupBox3.Controls.Add(this.efLabel3);
      this.efGroupBox3.Controls.Add(this.efGrid2);
      this.efGroupBox3.Controls.Add(this.efGrid1);
      this.efGroupBox3.DockPadding.Bottom = 2;
      this.efGroupBox3.DockPadding.Left = 2;
      this.efGroupBox3.DockPadding.Right = 2;
      this.efGroupBox3.DockPadding.Top = 22;
      this.efGroupBox3.Location = new System.Drawing.Point(8, 232);
      this.efGroupBox3.Name = "efGroupBox3";
      this.efGroupBox3.Size = new System.Drawing.Size(1008, 416);
      this.efGroupBox3.TabIndex = 7;
      this.efGroupBox3.Text = "多记录区";
      // 
      // efLabel4
      // 
      this.efLabel4.BackColor = System.Drawing.Color.Transparent;
      this.efLabel4.Location = new System.Drawing.Point(560, 40);
      this.efLabel4.Name = "efLabel4";
      this.efLabel4.Size = new System.Drawing.Size(288, 23);
      this.efLabel4.TabIndex = 1;
      this.efLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // efLabel3
      // 
      this.efLabel3.BackColor = System.Drawing.Color.Transparent;
      this.efLabel3.Location = new System.Drawing.Point(96, 40);
      this.efLabel3.Name = "efLabel3";
      this.efLabel3.Size = new System.Drawing.Size(128, 23);
      this.efLabel3.TabIndex = 0;
      this.efLabel3.Text = "公司销售客户资料";
      this.efLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // efGrid2
      // 
      this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
      this.efGrid2.ColumnInfo = "10,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sys" +
        "tem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_optio" +
        "n\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCen" +
        "ter;ImageAlign:CenterCenter;}\t2{Width:80;Name:\"user_code\";Caption:\"客户代码\";TextAli" +
        "gnFixed:CenterCenter;}\t3{Name:\"user_cname\";Caption:\"客户名称\";}\t4{Width:80;Name:\"acc" +
        "ount_group\";Caption:\"主办单位\";}\t5{Width:160;Name:\"group_cname\";Caption:\"主办单位名称" +
        "\";TextAlignFixed:CenterCenter;}\t6{Name:\"cust_rank_code\";Caption:\"客户评价代码\";Visible" +
        ":False;TextAlignFixed:CenterCenter;}\t7{Width:120;Name:\"cust_rank_desc\";Caption:\"客户评" +
        "价\";TextAlignFixed:CenterCenter;ComboList:\"...\";}\t8{Width:120;Name:\"rec_revisor_cn" +
        "ame\";Caption:\"操作人\";TextAlignFixed:CenterCenter;}\t9{Width:120;Name:\"rec_revise_tim" +
        "e\";Caption:\"操作时间\";TextAlignFixed:CenterCenter;}\t";
      this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
      this.efGrid2.EFAllowMenu = true;
      this.efGrid2.EFAllowMenuChoice = true;
      this.efGrid2.EFAllowMenuChoiceAll = true;
      this.efGrid2.EFAllowMenuNew = false;
      this.efGrid2.EFAllowMenuSaveAs = true;
      this.efGrid2.EFChoiceCount = 0;
      this.efGrid2.EFCols = 10;
      this.efGrid2.EFRows = 1;
      this.efGrid2.EFUserCols = 9;
      this.efGrid2.EFUserRows = 0;
      this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
      this.efGrid2.Location = new System.Drawing.Point(400, 80);
      this.efGrid2.Name = "efGrid2";
      this.efGrid2.Rows.Count = 1;
      this.efGrid2.ShowCursor = true;
      this.efGrid2.Size = new System.Drawing.Size(600, 328);
      this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\t" +
        "Highlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highli" +
        "ght;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:App" +
        "Workspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;Fore" +
        "Color:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{B" +
        "ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;" +
        "ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
        "al4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDark" +
        "Dark;ForeColor:White;}\t");
      this.efGrid2.TabIndex = 4;
      // 
      // efGrid1
      // 
      this.efGrid1.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
      this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
      this.efGrid1.ColumnInfo = "4,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:Sys" +
        "tem.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_optio" +
        "n\";Caption:\"选择\";AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCen" +
        "ter;ImageAlign:CenterCenter;}\t2{Width:80;Name:\"user_code\";Caption:\"客户代码\";TextAli" +
        "gn:LeftCenter;TextAlignFixed:CenterCenter;}\t3{Width:180;Name:\"user_cname\";Caption:\"客" +
        "户名称\";TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t";
      this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
      this.efGrid1.EFAllowMenu = true;
      this.efGrid1.EFAllowMenuChoice = true;
      this.efGrid1.EFAllowMenuChoiceAll = true;
      this.efGrid1.EFAllowMenuNew = false;
      this.efGrid1.EFAllowMenuSaveAs = true;
      this.efGrid1.EFChoiceCount = 0;
      this.efGrid1.EFCols = 4;
      this.efGrid1.EFRows = 1;
      this.efGrid1.EFUserCols = 3;
      this.efGrid1.EFUserRows = 0;
      this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.efGrid1.Location = new System.Drawing.Point(8, 80);
      this.efGrid1.Name = "efGrid1";
      this.efGrid1.Rows.Count = 1;
      this.efGrid1.ShowCursor = true;
      this.efGrid1.Size = new System.Drawing.Size(384, 328);
      this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\t" +
        "Highlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highli" +
        "ght;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:App" +
        "Workspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;Fore" +
        "Color:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{B" +
        "ackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;" +
        "ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
        "al4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDark" +
        "Dark;ForeColor:White;}\t");
      this.efGrid1.TabIndex = 3;
      // 
      // FormFISS21
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.ClientSize = new System.Drawing.Size(1024, 768);
      this.Controls.Add(this.efGroupBox3);
      this.Controls.Add(this.efGroupBox2);
      this.Controls.Add(this.efGroupBox1);
      this.Name = "FormFISS21";
      this.EF_PRE_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS21_EF_PRE_DO_F3);
      this.EF_CANCEL_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS21_EF_CANCEL_DO_F3);
      this.EF_DO_F5 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS21_EF_DO_F5);
      this.EF_DO_F2 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS21_EF_DO_F2);
      this.EF_DO_F3 += new EF.EFButtonBar.EFDoFnEventHandler(this.FormFISS21_EF_DO_F3);
      this.Controls.SetChildIndex(this.efGroupBox1, 0);
      this.Controls.SetChildIndex(this.efGroupBox2, 0);
      this.Controls.SetChildIndex(this.efGroupBox3, 0);
      this.efGroupBox1.ResumeLayout(false);
      this.efGroupBox2.ResumeLayout(false);
      this.efGroupBox3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Mode 1 empties both grids and locks every listed column. Mode 3 keeps the rows and opens
    /// only cust_rank_desc in efGrid2 for editing. Any other flag does nothing.
    /// </summary>
    void InitStatus(int flag)
    {
      switch (flag)
      {
        case 1:
          efTextBoxuser_simple_code.ReadOnly= false;
          efComboBoxaccount_name.Enabled =true;
          this.efGrid1.Cols["user_code"].AllowEditing =false;
          this.efGrid1.Cols["user_cname"].AllowEditing =false;
          // A count of 1 leaves only the header row, and the empty checks elsewhere compare
          // against 1.
          this.efGrid1.Rows.Count =1;
          this.efGrid2.Cols["user_code"].AllowEditing =false;
          this.efGrid2.Cols["account_group"].AllowEditing =false;
          this.efGrid2.Cols["group_cname"].AllowEditing =false;
          this.efGrid2.Cols["cust_rank_desc"].AllowEditing =false;
          this.efGrid2.Cols["rec_revisor_cname"].AllowEditing =false;
          this.efGrid2.Cols["rec_revise_time"].AllowEditing =false;
          this.efGrid2.Rows.Count =1;
          efTextBoxuser_simple_code.Select();
          efTextBoxuser_simple_code.Focus(); 
          break;
        case 3:
          efTextBoxuser_simple_code.ReadOnly= false;
          efComboBoxaccount_name.Enabled =true;
          this.efGrid1.Cols["user_code"].AllowEditing =false;
          this.efGrid1.Cols["user_cname"].AllowEditing =false;
          this.efGrid2.Cols["user_code"].AllowEditing =false;
          this.efGrid2.Cols["account_group"].AllowEditing =false;
          this.efGrid2.Cols["group_cname"].AllowEditing =false;
          this.efGrid2.Cols["cust_rank_desc"].AllowEditing =true;
          this.efGrid2.Cols["rec_revisor_cname"].AllowEditing =false;
          this.efGrid2.Cols["rec_revise_time"].AllowEditing =false;
          // The combo ends this mode disabled, so its text and efTextBox1 keep the values already
          // copied into the new rows.
          efComboBoxaccount_name.Enabled =false;
          efComboBoxaccount_name.Select();
          efComboBoxaccount_name.Focus(); 
          break;
      }
    }

    void Query()
    {
      // Both grids are emptied before validation, so they stay empty if the check fails.
      InitStatus(1);
      EIInfo ei = new EIInfo();
      EFMsgInfo="查询开始...";
      ErrorCheck("F2E");
      if(!checkflag)
           ef_args.buttonStatusHold = true; 
      else
      {       
        // The request row carries the trimmed simple code and the hidden unit code, which was
        // already trimmed when the drop-down set it.
        ei.SetColName(1,"user_simple_code");
        ei.SetColVal(1,"user_simple_code",efTextBoxuser_simple_code.Text.Trim());
        ei.SetColName(2,"account_code");
        ei.SetColVal(1,"account_code",efTextBox1.Text.ToString());
        EIInfo that = null;
        that=EITuxedo.CallService("fiss21_inq",ei);
      
        if(that.sys_info.sqlcode != 0)
          EFMsgInfo="查询出错:"+that.sys_info.msg;
        else
        {
          EFMsgInfo="查询成功！";
          // The reply's block 1 feeds efGrid1 and block 2 feeds efGrid2.
          that.BlockNow = 1;
          that.GetBlockVal(efGrid1);
          that.BlockNow = 2;
          that.GetBlockVal(efGrid2);
        }
      }
    }

    /// <summary>
    /// Sets checkflag and, on failure, EFMsgInfo. F2E requires combo text. F3E requires efGrid2 to
    /// have a data row and at least one checked row. An unknown step leaves checkflag unchanged.
    /// </summary>
    void ErrorCheck(string step)
    {
      switch(step)
      {
        case "F2E":
          if(efComboBoxaccount_name.Text.ToString()== "")
          {
            EFMsgInfo="机构代码不能为空！";
            checkflag = false;
            return;
          }
          checkflag = true;
          break;
        case "F3E":
          if(this.efGrid2.Rows.Count == 1)
          {
            EFMsgInfo = "必须有记录才允许新增！";
            checkflag =false;
            return;
          }
          if(this.efGrid2.EFChoiceCount == 0)
          {
            EFMsgInfo = "必须选择要新增的记录！";
            checkflag = false;
            return;
          }
          checkflag = true;
          break;
      }
    }

    private void FormFISS21_EF_DO_F2(object sender, EF.EF_Args e)
    {
      //实现F2 函数
      Query();
    }

    /// <summary>
    /// Switches to mode 3 before validating, so an empty or unchecked efGrid1 returns with only a
    /// message and the form stays in mode 3.
    /// </summary>
    private void FormFISS21_EF_PRE_DO_F3(object sender, EF.EF_Args e)
    {
      InitStatus(3);
      if(this.efGrid1.Rows.Count == 1 )
      {
        EFMsgInfo = "必须有记录才允许操作！";
        return;
      }
      if(this.efGrid1.EFChoiceCount == 0)
      {
        EFMsgInfo = "必须在操作之前选择记录，才允许操作！";
        return;
      }
      EIInfo that = new EIInfo();
      that.SetBlockVal(efGrid1);
      // Each block row becomes a checked efGrid2 row. For example, with a header plus 2 data rows,
      // Rows.Count goes from 3 to 4, num is 4, and the data lands at index 3.
      for(int i = 1;i <= that.blk_info[0].Row;i++)
      {
        string user_code = that.GetColVal(1,i,"user_code").ToString();
        string user_cname = that.GetColVal(1,i,"user_cname").ToString();
        string account_group_name = efComboBoxaccount_name.Text.ToString();
        string account_group = efTextBox1.Text.ToString();
        this.efGrid2.Rows.Count = this.efGrid2.Rows.Count + 1;
        int num = this.efGrid2.Rows.Count; 
        this.efGrid2[num-1,"check_option"] = true;
        this.efGrid2.SetData(num-1,"user_code",user_code);
        this.efGrid2.SetData(num-1,"user_cname",user_cname);
        this.efGrid2.SetData(num-1,"account_group",account_group);
        this.efGrid2.SetData(num-1,"group_cname",account_group_name);
      }
      //将选中的记录行删除
      while(this.efGrid1.EFChoiceCount != 0)
      {
        // Removing a row shifts the rows after it, so the outer loop rescans until the choice
        // count reaches zero.
        for(int i = 1;i < this.efGrid1.Rows.Count;i++)
          if((bool)this.efGrid1[i,"check_option"])
            this.efGrid1.Rows.Remove(i);
      }
      EFMsgInfo = "新增开始...";
    }

    /// <summary>
    /// Sends all of efGrid2 to fiss21_ins. On success, Query reloads both grids from stored data
    /// and returns the form to mode 1.
    /// </summary>
    private void FormFISS21_EF_DO_F3(object sender, EF.EF_Args e)
    {
      //实现F3函数
      ErrorCheck("F3E");
      if(!checkflag)
         ef_args.buttonStatusHold = true; 
      else
      {
        EIInfo eiinput= new EIInfo();
        eiinput.SetBlockVal(efGrid2);
        EIInfo eioutput = EITuxedo.CallService("fiss21_ins",eiinput);
        if(eioutput.sys_info.sqlcode == 0)
        {
          EFMsgInfo = "提示：新增成功...";
          Query();
        }
        else
          {
          ef_args.buttonStatusHold = true;
          EFMsgInfo = "提示：操作失败"+eioutput.sys_info.msg+"，sqlcode = "+eioutput.sys_info.sqlcode;
            return;
          }
      }
    }

    /// <summary>
    /// Re-querying discards rows moved between the grids on the client side only.
    /// </summary>
    private void FormFISS21_EF_CANCEL_DO_F3(object sender, EF.EF_Args e)
    {
      //实现F3 函数的反函数，实现F3失败的弥补工作
      Query();
    }

    /// <summary>
    /// Needs a data row and a checked row in efGrid2 before sending the grid to fiss21_del.
    /// </summary>
    private void FormFISS21_EF_DO_F5(object sender, EF.EF_Args e)
    {
      if(this.efGrid2.Rows.Count == 1)
      {
        EFMsgInfo = "必须有记录才允许操作！";
        return;
      }
      if(this.efGrid2.EFChoiceCount == 0)
      {
        EFMsgInfo = "必须选择要删除的记录！";
        return;
      }
      EIInfo that_in= new EIInfo();
      that_in.SetBlockVal(efGrid2);
      EIInfo that_out =null;
      that_out = EITuxedo.CallService("fiss21_del",that_in);
      // The grids are reloaded whether or not the delete succeeded, before its message is shown.
      Query();
      if(that_out.sys_info.flag == 0)
        EFMsgInfo = "提示：删除成功...";
      else
        EFMsgInfo = "提示：操作失败"+that_out.sys_info.msg+"，sqlcode = "+that_out.sys_info.sqlcode;
    }

    /// <summary>
    /// Calls fiss_accnt_inq with an empty request. It then shows the returned rows as choices and
    /// leaves the combo with only the chosen name as its single item.
    /// </summary>
    private void efComboBoxaccount_name_EFDropDownEvent(object sender, System.EventArgs e)
    {
      EIInfo that_in= new EIInfo();
      EIInfo that_out =null;
      that_out = EITuxedo.CallService("fiss_accnt_inq",that_in);
      // With no rows returned, the combo and the hidden code keep their current values.
      if(that_out.blk_info[0].Row > 0)
      {
        int rename = that_out.GetDropDownChoice(EFFunction.EFGetRectangle(efComboBoxaccount_name),10,"account_group","account_group_cname");
        // A result of -1 means nothing was chosen, which clears both the unit name and its code.
        if(rename != -1)
        {
          efComboBoxaccount_name.Items.Clear();
          efComboBoxaccount_name.Items.Add(that_out.GetColVal(rename,"account_group_cname"));
          efComboBoxaccount_name.Text=that_out.GetColVal(rename,"account_group_cname");
          this.efTextBox1.Text =  that_out.GetColVal(rename,"account_group").ToString().Trim();
        }
        else
        {
          efComboBoxaccount_name.Items.Clear();
          efComboBoxaccount_name.Text="";
          this.efTextBox1.Text = "";
        }
      }
    }
  }
}
