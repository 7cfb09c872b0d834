using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace FI
{
    /// <summary>
	/// FormFIAAT6 的摘要说明。
	/// </summary>
    public class FormFIAAT6 : EF.EFFormBase
	{
        private EF.EFGroupBox efGroupBox1;
        private EF.EFGrid efGrid1;
        private EF.EFLabel efLabel1;
        private EF.EFTextBox ef_project_no;
        private EF.EFLabel efLabel2;
        private EF.EFTextBox ef_project_name;
        private EF.EFTextBox ef_purc_order_no;
        private EF.EFTextBox ef_purc_order_desc;
        private EF.EFLabel efLabel3;
        private EF.EFLabel efLabel4;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        public FormFIAAT6()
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
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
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
            this.efLabel1 = new EF.EFLabel();
            this.ef_project_no = new EF.EFTextBox();
            this.efLabel2 = new EF.EFLabel();
            this.ef_project_name = new EF.EFTextBox();
            this.ef_purc_order_no = new EF.EFTextBox();
            this.ef_purc_order_desc = new EF.EFTextBox();
            this.efLabel3 = new EF.EFLabel();
            this.efLabel4 = new EF.EFLabel();
            this.efGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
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
            this.efGroupBox1.Location = new System.Drawing.Point(8, 72);
            this.efGroupBox1.Name = "efGroupBox1";
            this.efGroupBox1.Size = new System.Drawing.Size(504, 320);
            this.efGroupBox1.TabIndex = 6;
            this.efGroupBox1.Text = "数据显示区";
            // 
            // efGrid1
            // 
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = "6,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";DataType:System.Int32;TextAlign:RightCenter;}\t1{Width:57;AllowSorting:False;Name:\"check_option\";Caption:\"选择\";Visible:False;AllowDragging:False;DataType:System.Boolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:170;Name:\"project_no\";Caption:\"工程项目号\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t3{Width:287;Name:\"project_name\";Caption:\"工程项目名称\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t4{Name:\"purc_order_no\";Caption:\"合同号\";Visible:False;DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t5{Name:\"purc_order_desc\";Caption:\"合同描述\";Visible:False;DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t";
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 6;
            this.efGrid1.EFRows = 2;
            this.efGrid1.EFUserCols = 5;
            this.efGrid1.EFUserRows = 1;
            this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid1.Location = new System.Drawing.Point(8, 24);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 2;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(488, 288);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.efGrid1.TabIndex = 6;
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            // 
            // efLabel1
            // 
            this.efLabel1.BackColor = System.Drawing.Color.Transparent;
            this.efLabel1.Location = new System.Drawing.Point(40, 48);
            this.efLabel1.Name = "efLabel1";
            this.efLabel1.Size = new System.Drawing.Size(80, 16);
            this.efLabel1.TabIndex = 7;
            this.efLabel1.Text = "工程项目号：";
            // 
            // ef_project_no
            // 
            this.ef_project_no.EFEname = null;
            this.ef_project_no.EFLeaveExpression = ".*";
            this.ef_project_no.EFLen = 32767;
            this.ef_project_no.Location = new System.Drawing.Point(128, 40);
            this.ef_project_no.Name = "ef_project_no";
            this.ef_project_no.Size = new System.Drawing.Size(120, 21);
            this.ef_project_no.TabIndex = 8;
            this.ef_project_no.Text = "";
            this.ef_project_no.TextChanged += new System.EventHandler(this.ef_project_no_TextChanged);
            // 
            // efLabel2
            // 
            this.efLabel2.BackColor = System.Drawing.Color.Transparent;
            this.efLabel2.Location = new System.Drawing.Point(288, 48);
            this.efLabel2.Name = "efLabel2";
            this.efLabel2.Size = new System.Drawing.Size(72, 16);
            this.efLabel2.TabIndex = 9;
            this.efLabel2.Text = "工程名称：";
            // 
            // ef_project_name
            // 
            this.ef_project_name.EFEname = null;
            this.ef_project_name.EFLeaveExpression = ".*";
            this.ef_project_name.EFLen = 32767;
            this.ef_project_name.Location = new System.Drawing.Point(352, 43);
            this.ef_project_name.Name = "ef_project_name";
            this.ef_project_name.Size = new System.Drawing.Size(128, 21);
            this.ef_project_name.TabIndex = 10;
            this.ef_project_name.Text = "";
            this.ef_project_name.TextChanged += new System.EventHandler(this.ef_project_name_TextChanged);
            // 
            // ef_purc_order_no
            // 
            this.ef_purc_order_no.EFEname = null;
            this.ef_purc_order_no.EFLeaveExpression = ".*";
            this.ef_purc_order_no.EFLen = 32767;
            this.ef_purc_order_no.Location = new System.Drawing.Point(128, 40);
            this.ef_purc_order_no.Name = "ef_purc_order_no";
            this.ef_purc_order_no.Size = new System.Drawing.Size(120, 21);
            this.ef_purc_order_no.TabIndex = 9;
            this.ef_purc_order_no.Text = "";
            this.ef_purc_order_no.TextChanged += new System.EventHandler(this.ef_purc_order_no_TextChanged);
            // 
            // ef_purc_order_desc
            // 
            this.ef_purc_order_desc.EFEname = null;
            this.ef_purc_order_desc.EFLeaveExpression = ".*";
            this.ef_purc_order_desc.EFLen = 32767;
            this.ef_purc_order_desc.Location = new System.Drawing.Point(352, 43);
            this.ef_purc_order_desc.Name = "ef_purc_order_desc";
            this.ef_purc_order_desc.Size = new System.Drawing.Size(128, 21);
            this.ef_purc_order_desc.TabIndex = 11;
            this.ef_purc_order_desc.Text = "";
            this.ef_purc_order_desc.TextChanged += new System.EventHandler(this.ef_purc_order_desc_TextChanged);
            // 
            // efLabel3
            // 
            this.efLabel3.BackColor = System.Drawing.Color.Transparent;
            this.efLabel3.Location = new System.Drawing.Point(288, 48);
            this.efLabel3.Name = "efLabel3";
            this.efLabel3.Size = new System.Drawing.Size(72, 16);
            this.efLabel3.TabIndex = 12;
            this.efLabel3.Text = "合同描述：";
            // 
            // efLabel4
            // 
            this.efLabel4.BackColor = System.Drawing.Color.Transparent;
            this.efLabel4.Location = new System.Drawing.Point(64, 48);
            this.efLabel4.Name = "efLabel4";
            this.efLabel4.Size = new System.Drawing.Size(56, 16);
            this.efLabel4.TabIndex = 13;
            this.efLabel4.Text = "合同号：";
            // 
            // FormFIAAT6
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.efLabel4);
            this.Controls.Add(this.ef_purc_order_desc);
            this.Controls.Add(this.ef_project_name);
            this.Controls.Add(this.efLabel2);
            this.Controls.Add(this.ef_project_no);
            this.Controls.Add(this.efLabel1);
            this.Controls.Add(this.efGroupBox1);
            this.Controls.Add(this.ef_purc_order_no);
            this.Controls.Add(this.efLabel3);
            this.Name = "FormFIAAT6";
            this.Controls.SetChildIndex(this.efLabel3, 0);
            this.Controls.SetChildIndex(this.ef_purc_order_no, 0);
            this.Controls.SetChildIndex(this.efGroupBox1, 0);
            this.Controls.SetChildIndex(this.efLabel1, 0);
            this.Controls.SetChildIndex(this.ef_project_no, 0);
            this.Controls.SetChildIndex(this.efLabel2, 0);
            this.Controls.SetChildIndex(this.ef_project_name, 0);
            this.Controls.SetChildIndex(this.ef_purc_order_desc, 0);
            this.Controls.SetChildIndex(this.efLabel4, 0);
            this.Load += new System.EventHandler(this.FormFIAAT6_Load);
            this.efGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        public static EI.EIInfo ExecQuery(string s_sql)
        {
            EI.EIInfo ei_info_query = new EI.EIInfo();
            ei_info_query.SetColName(1, 1, "sql_query");
            ei_info_query.SetColVal(1, 1, "sql_query", s_sql);

            return EI.EITuxedo.CallService("ed_dyn_sql", ei_info_query);
        }

        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        private void fian09_name_inq()
        {
            string Projectno, Projectname;
            EI.EIInfo ei_info_query = new EI.EIInfo();
            Projectno = ef_purc_order_no.Text.Trim();
            Projectname = ef_purc_order_desc.Text.Trim();
            string sQl = "select purc_order_no,purc_order_desc from tfian09 t where   t.purc_order_no like    nvl('%"
                        + SqlText(Projectno) + "%',purc_order_no)" + " and t.purc_order_desc like  nvl('%" + SqlText(Projectname)
                        + "%',purc_order_desc) and t.company_code ='" + SqlText(EF.EF_Args.common_object_1.ToString())
                        + "' and t.account_group='" + SqlText(EF.EF_Args.common_object_2.ToString()) + "'";
            ei_info_query = ExecQuery(sQl);
            if (ei_info_query != null)
                ei_info_query.GetBlockVal(this.efGrid1);
        }


        private void fian09_no_inq()
        {
            string Projectno, Projectname;
            EI.EIInfo ei_info_query = new EI.EIInfo();
            Projectno = ef_project_no.Text.Trim();
            Projectname = ef_project_name.Text.Trim();
            string sQl = "select distinct project_no,project_name from tfian09 t where   t.project_no like    nvl('%"
                        + SqlText(Projectno) + "%',project_no)" + " and t.project_name like  nvl('%" + SqlText(Projectname)
                        + "%',project_name) and t.company_code ='" + SqlText(EF.EF_Args.common_object_1.ToString())
                        + "' and t.account_group='" + SqlText(EF.EF_Args.common_object_2.ToString()) + "'";
            ei_info_query = ExecQuery(sQl);
            if (ei_info_query != null)
                ei_info_query.GetBlockVal(this.efGrid1);
        }

        private void efGrid1_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.efGrid1.RowSel < this.efGrid1.Rows.Fixed || this.efGrid1.RowSel >= this.efGrid1.Rows.Count)
                return;
            if (EF.EF_Args.common_parameter_8 == "1")
            {
                EF.EF_Args.common_parameter_5 = Convert.ToString(this.efGrid1[this.efGrid1.RowSel, "project_no"]).Trim();
                EF.EF_Args.common_parameter_6 = Convert.ToString(this.efGrid1[this.efGrid1.RowSel, "project_name"]).Trim();
            }
            if (EF.EF_Args.common_parameter_8 == "2")
            {
                EF.EF_Args.common_parameter_5 = Convert.ToString(this.efGrid1[this.efGrid1.RowSel, "purc_order_no"]).Trim();
                EF.EF_Args.common_parameter_6 = Convert.ToString(this.efGrid1[this.efGrid1.RowSel, "purc_order_desc"]).Trim(); ;
            }
            this.Close();
        }

        private void FormFIAAT6_Load(object sender, System.EventArgs e)
        {
            EF.EF_Args.common_parameter_5 = "";
            if (EF.EF_Args.common_parameter_8 == "1")
            {
                this.efGrid1.Cols["project_no"].Visible = true;
                this.efGrid1.Cols["project_name"].Visible = true;
                this.efGrid1.Cols["purc_order_no"].Visible = false;
                this.efGrid1.Cols["purc_order_desc"].Visible = false;
                this.efLabel1.Visible = true;
                this.efLabel2.Visible = true;
                this.efLabel3.Visible = false;
                this.efLabel4.Visible = false;
                this.ef_project_no.Visible = true;
                this.ef_project_name.Visible = true;
                this.ef_purc_order_no.Visible = false;
                this.ef_purc_order_desc.Visible = false;
                fian09_no_inq();
            }
            if (EF.EF_Args.common_parameter_8 == "2")
            {
                this.efGrid1.Cols["project_no"].Visible = false;
                this.efGrid1.Cols["project_name"].Visible = false;
                this.efGrid1.Cols["purc_order_no"].Visible = true;
                this.efGrid1.Cols["purc_order_desc"].Visible = true;
                this.efLabel1.Visible = false;
                this.efLabel2.Visible = false;
                this.efLabel3.Visible = true;
                this.efLabel4.Visible = true;
                this.ef_project_no.Visible = false;
                this.ef_project_name.Visible = false;
                this.ef_purc_order_no.Visible = true;
                this.ef_purc_order_desc.Visible = true;
                fian09_name_inq();
            }
        }

        private void ef_project_no_TextChanged(object sender, EventArgs e)
        {
            fian09_no_inq();
        }

        private void ef_purc_order_no_TextChanged(object sender, EventArgs e)
        {
            fian09_name_inq();
        }

        private void ef_purc_order_desc_TextChanged(object sender, EventArgs e)
        {
            fian09_name_inq();
        }

        private void ef_project_name_TextChanged(object sender, EventArgs e)
        {
            fian09_no_inq();
        }
    }
}
