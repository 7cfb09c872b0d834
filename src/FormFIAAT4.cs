/*
 * Lets the user pick one code for each code type tied to an account title, then hands the picks
 * back through the shared EF_Args fields. Load reads the company from common_object_1, the account
 * group from common_object_2, the title from common_parameter_9 and the mode from
 * common_parameter_7 ("1" for id codes, "2" for re codes). It then fills efGrid1 with the title's
 * code types. A click on an efGrid1 row runs show_code, which either opens a child dialog or loads
 * a candidate list into efGrid2 or efGrid3. A double-click on a candidate copies it back into the
 * efGrid1 row saved in row1, and the confirm button joins all rows into space-separated strings in
 * EF_Args and closes the form.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using EF;
using EI;

namespace FI
{
	/// <summary>
	/// All database access goes through ExecQuery, which sends raw SQL text to a service, so every
	/// caller-supplied or grid-derived value spliced into a query string here is passed through
	/// QuoteSql first.
	/// </summary>
	public class FormFIAAT4 : EFFormBase
	{
        /// <summary>
        /// Id-code candidate list; it shares efGrid2's location and size, and the two are switched
        /// with Visible so only one shows at a time.
        /// </summary>
        private EFGrid efGrid3;
        /// <summary>
        /// Id-code candidate list, filled by show_code with rows aliased to id_code and
        /// id_code_desc.
        /// </summary>
        private EFGrid efGrid2;
        /// <summary>
        /// Main grid with one row per code type of the account title; its check_option,
        /// id_code/re_code and description cells carry the user's picks.
        /// </summary>
        private EFGrid efGrid1;
        private EFButton efButton1;
        private EFButton efButton2;
        /// <summary>
        /// efGrid1 row that show_code last opened; the efGrid2 and efGrid3 double-click handlers
        /// write the pick into this row, so show_code must run before them.
        /// </summary>
        int row1;
        /// <summary>
        /// These five values are static, so they are shared by every instance of this form. Load
        /// empties them, so a value from an earlier account does not filter the lookups of a later one.
        /// </summary>
        static string v_bank_id;
        static string v_bank_account_id;
        static string v_cost_center;
        static string v_account_attach_code;
        static string v_project_no;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public FormFIAAT4()
		{
            InitializeComponent();
    	}

		protected override void  Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void FormFIAAT4_Load(object sender, EventArgs e)
        {
            // Outputs 1 to 6 and 8 are reset before the early returns below, so those returns
            // still leave this form's outputs empty rather than holding values from an earlier
            // use.
            EF_Args.common_parameter_1 = "";
            EF_Args.common_parameter_2 = "";
            EF_Args.common_parameter_3 = "";
            EF_Args.common_parameter_4 = "";
            EF_Args.common_parameter_5 = "";
            EF_Args.common_parameter_6 = "";
            EF_Args.common_parameter_8 = "";
            v_bank_id = "";
            v_bank_account_id = "";
            v_cost_center = "";
            v_account_attach_code = "";
            v_project_no = "";

            string s_company_code;
            string s_account_group;
            string s_sql = "";
            string s_account_title_code;
            EIInfo inOutBlock = new EIInfo();
            // common_object_1 is read with ToString without a null check, so the caller must set
            // it before opening the form.
            s_company_code = EF_Args.common_object_1.ToString();
            // Without an account title or an account group the method returns here, and efGrid1 is
            // left with no loaded rows.
            if (EF_Args.common_parameter_9 != "")
                s_account_title_code = EF_Args.common_parameter_9.ToString().Trim();
            else
                return;
            if (EF_Args.common_object_2 != null)
                s_account_group = EF_Args.common_object_2.ToString();
            else
                return;

            if (EF_Args.common_parameter_7 != "")//判断是显示户号，还是参号EF_Args.common_parameter_7=1显示户号查询，2显示参号查询
            {
                // Id-code mode: the select list uses efGrid1's own column names (id_code_type,
                // id_code_type_desc, check_sign), and rows come back in deal_seq order.
                if (EF_Args.common_parameter_7 == "1")
                {
                    efGrid2.Visible = true;
                    efGrid3.Visible = false;
                    s_sql = "select id_code_type,id_code_type_desc,check_sign from tfiaa05 "
                          +"  where company_code =  '" + QuoteSql(s_company_code) + "' and account_group='" + QuoteSql(s_account_group) + "' "
                          +" and account_title_code = '" + QuoteSql(s_account_title_code)
                          +"' order by deal_seq asc";
                }
                // Re-code mode swaps which efGrid1 columns show, because the layout hides the
                // re_code columns by default, and it uses efGrid3 for candidates.
                if (EF_Args.common_parameter_7 == "2")
                {
                    this.efGrid1.Cols["re_code_type"].Visible = true;
                    this.efGrid1.Cols["re_code_type_desc"].Visible = true;
                    this.efGrid1.Cols["re_code"].Visible = true;
                    this.efGrid1.Cols["id_code_type"].Visible = false;
                    this.efGrid1.Cols["id_code_type_desc"].Visible = false;
                    this.efGrid1.Cols["id_code"].Visible = false;
                    efGrid3.Visible = true;
                    efGrid2.Visible = false;
                    s_sql = "select re_code_type,re_code_type_desc,check_sign from tfiaa08 "
                          +"  where company_code =  '" + QuoteSql(s_company_code) + "' and account_group='" + QuoteSql(s_account_group) + "' "
                          +" and account_title_code = '" + QuoteSql(s_account_title_code)
                          +"' order by deal_seq asc";
                }
                // If common_parameter_7 is neither "1" nor "2", s_sql is still the empty string
                // set above when this runs.
                inOutBlock = ExecQuery(s_sql);
                if (inOutBlock != null)
                {
                    // check_sign must run after GetBlockVal, because it writes "***" into the grid
                    // rows that this call has just filled.
                    inOutBlock.GetBlockVal(efGrid1);
                    check_sign(inOutBlock);
                }
                else
                    MessageBox.Show("此科目没有户号信息！", "信息", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds the controls. efGrid1 sits above, while efGrid2 and efGrid3 share the same spot
        /// at (8, 232), and efGrid3 starts hidden. Each grid has one fixed header row and 13 user
        /// rows. Clicks on efGrid1 and double-clicks on all three grids, both buttons and Load are
        /// wired to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFIAAT4));
            this.efGrid3 = new EF.EFGrid(this.components);
            this.efGrid2 = new EF.EFGrid(this.components);
            this.efGrid1 = new EF.EFGrid(this.components);
            this.efButton1 = new EF.EFButton();
            this.efButton2 = new EF.EFButton();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // efGrid3
            // 
            this.efGrid3.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid3.ColumnInfo = "5,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";AllowDraggi" +
                "ng:False;AllowResizing:False;AllowEditing:False;DataType:System.Int32;TextAlign" +
                ":RightCenter;}\t1{Width:50;AllowSorting:False;Name:\"check_option\";Caption:\"选择" +
                "\";Visible:False;AllowDragging:False;AllowEditing:False;DataType:System.Boolean" +
                ";TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t" +
                "2{Width:134;Name:\"re_code\";Caption:\"参号代码\";AllowEditing:False;DataType:System.St" +
                "ring;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t3{Width:306;Name:\"re_cod" +
                "e_desc\";Caption:\"参号内容\";AllowEditing:False;DataType:System.String;TextAlign:Le" +
                "ftCenter;TextAlignFixed:CenterCenter;}\t4{Name:\"account_title_code_grade\";Caption" +
                ":\"会计科目代码等级\";Visible:False;DataType:System.String;TextAlign:LeftCenter;TextAl" +
                "ignFixed:CenterCenter;}\t";
            this.efGrid3.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid3.EFAllowMenu = true;
            this.efGrid3.EFAllowMenuChoice = true;
            this.efGrid3.EFAllowMenuChoiceAll = true;
            this.efGrid3.EFAllowMenuNew = true;
            this.efGrid3.EFAllowMenuSaveAs = true;
            this.efGrid3.EFChoiceCount = 0;
            this.efGrid3.EFCols = 5;
            this.efGrid3.EFRows = 14;
            this.efGrid3.EFUserCols = 4;
            this.efGrid3.EFUserRows = 13;
            this.efGrid3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid3.Location = new System.Drawing.Point(8, 232);
            this.efGrid3.Name = "efGrid3";
            this.efGrid3.Rows.Count = 14;
            this.efGrid3.ShowCursor = true;
            this.efGrid3.Size = new System.Drawing.Size(488, 168);
            this.efGrid3.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tH" +
                "ighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highligh" +
                "t;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWork" +
                "space;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:" +
                "White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColo" +
                "r:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColo" +
                "r:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCo" +
                "lor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCo" +
                "lor:White;}\t");
            this.efGrid3.TabIndex = 175;
            this.efGrid3.Visible = false;
            this.efGrid3.DoubleClick += new System.EventHandler(this.efGrid3_DoubleClick);
            // 
            // efGrid2
            // 
            this.efGrid2.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid2.ColumnInfo = "5,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";AllowDraggi" +
                "ng:False;AllowResizing:False;AllowEditing:False;DataType:System.Int32;TextAlign" +
                ":RightCenter;}\t1{Width:50;AllowSorting:False;Name:\"check_option\";Caption:\"选择" +
                "\";Visible:False;AllowDragging:False;AllowEditing:False;DataType:System.Boolean" +
                ";TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:135;Name:\"id_cod" +
                "e\";Caption:\"户号代码\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter" +
                ";TextAlignFixed:CenterCenter;}\t3{Width:311;Name:\"id_code_desc\";Caption:\"户号内容\"" +
                ";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:C" +
                "enterCenter;}\t4{Name:\"account_title_code_grade\";Caption:\"会计科目代码等级\";Visible:Fa" +
                "lse;DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t";
            this.efGrid2.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid2.EFAllowMenu = true;
            this.efGrid2.EFAllowMenuChoice = true;
            this.efGrid2.EFAllowMenuChoiceAll = true;
            this.efGrid2.EFAllowMenuNew = true;
            this.efGrid2.EFAllowMenuSaveAs = true;
            this.efGrid2.EFChoiceCount = 0;
            this.efGrid2.EFCols = 5;
            this.efGrid2.EFRows = 14;
            this.efGrid2.EFUserCols = 4;
            this.efGrid2.EFUserRows = 13;
            this.efGrid2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid2.Location = new System.Drawing.Point(8, 232);
            this.efGrid2.Name = "efGrid2";
            this.efGrid2.Rows.Count = 14;
            this.efGrid2.ShowCursor = true;
            this.efGrid2.Size = new System.Drawing.Size(488, 168);
            this.efGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tH" +
                "ighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highligh" +
                "t;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWork" +
                "space;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:" +
                "White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColo" +
                "r:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColo" +
                "r:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCo" +
                "lor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCo" +
                "lor:White;}\t");
            this.efGrid2.TabIndex = 174;
            this.efGrid2.DoubleClick += new System.EventHandler(this.efGrid2_DoubleClick);
            // 
            // efGrid1
            // 
            this.efGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.efGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.efGrid1.ColumnInfo = "12,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";AllowDraggi" +
                "ng:False;AllowResizing:False;AllowEditing:False;DataType:System.Int32;TextAlign" +
                ":RightCenter;}\t1{Width:50;Name:\"check_option\";Caption:\"选择\";DataType:System.Boole" +
                "an;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:130;Name:\"id_co" +
                "de_type\";Caption:\"户号类型\";AllowEditing:False;DataType:System.String;TextAlign:Left" +
                "Center;TextAlignFixed:CenterCenter;}\t3{Width:136;Name:\"id_code_type_desc\";Caption" +
                ":\"户号类型描述\";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;TextAl" +
                "ignFixed:CenterCenter;}\t4{Width:56;Name:\"re_code_type\";Caption:\"参号类型\";Visible:Fal" +
                "se;DataType:System.String;TextAlign:LeftCenter;}\t5{Width:82;Name:\"re_code_type_d" +
                "esc\";Caption:\"参号类型描述\";Visible:False;DataType:System.Stri" +
                "ng;TextAlign:LeftCenter;}\t6{Width:130;Name:\"id_code\";Caption:" +
                "\"户号\";DataType:System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t7" +
                "{Width:61;Name:\"check_sign\";Caption:\"启用标志\";TextAlign:LeftCenter;TextAlignFixed:C" +
                "enterCenter;}\t8{Name:\"id_code_desc\";Caption:\"户号描述\";Visible:False;D" +
                "ataType:System.String;TextAlign:LeftCenter;}\t9{Name:\"account_title_code_grade\";Cap" +
                "tion:\"会计科目代码等级\";Visible:False;DataType:System.String;TextAlign:LeftCenter;TextA" +
                "lignFixed:CenterCenter;}\t10{Name:\"re_code\";Caption:\"参号\";Visible:False;DataType:S" +
                "ystem.String;TextAlign:LeftCenter;}\t11{Name:\"re_code_desc\";Caption:\"参号描述\";Visib" +
                "le:False;DataType:System.String;TextAlign:LeftCenter;}\t";
            this.efGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.efGrid1.EFAllowMenu = true;
            this.efGrid1.EFAllowMenuChoice = true;
            this.efGrid1.EFAllowMenuChoiceAll = true;
            this.efGrid1.EFAllowMenuNew = true;
            this.efGrid1.EFAllowMenuSaveAs = true;
            this.efGrid1.EFChoiceCount = 0;
            this.efGrid1.EFCols = 12;
            this.efGrid1.EFRows = 14;
            this.efGrid1.EFUserCols = 11;
            this.efGrid1.EFUserRows = 13;
            this.efGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.efGrid1.Location = new System.Drawing.Point(8, 48);
            this.efGrid1.Name = "efGrid1";
            this.efGrid1.Rows.Count = 14;
            this.efGrid1.ShowCursor = true;
            this.efGrid1.Size = new System.Drawing.Size(488, 168);
            this.efGrid1.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tH" +
                "ighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highligh" +
                "t;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWork" +
                "space;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:" +
                "White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColo" +
                "r:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColo" +
                "r:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCo" +
                "lor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCo" +
                "lor:White;}\t");
            this.efGrid1.TabIndex = 173;
            this.efGrid1.Click += new System.EventHandler(this.efGrid1_Click);
            this.efGrid1.DoubleClick += new System.EventHandler(this.efGrid1_DoubleClick);
            // 
            // efButton1
            // 
            this.efButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton1.EnabledEx = false;
            this.efButton1.FnNo = 0;
            this.efButton1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton1.Hint = "";
            this.efButton1.Image = ((System.Drawing.Image)(resources.GetObject("efButton1.Image")));
            this.efButton1.Location = new System.Drawing.Point(336, 408);
            this.efButton1.Name = "efButton1";
            this.efButton1.Size = new System.Drawing.Size(72, 24);
            this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton1.TabIndex = 176;
            this.efButton1.TabStop = false;
            this.efButton1.Text = "确认";
            this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
            // 
            // efButton2
            // 
            this.efButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton2.EnabledEx = false;
            this.efButton2.FnNo = 0;
            this.efButton2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton2.Hint = "";
            this.efButton2.Image = ((System.Drawing.Image)(resources.GetObject("efButton2.Image")));
            this.efButton2.Location = new System.Drawing.Point(416, 408);
            this.efButton2.Name = "efButton2";
            this.efButton2.Size = new System.Drawing.Size(72, 24);
            this.efButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton2.TabIndex = 177;
            this.efButton2.TabStop = false;
            this.efButton2.Text = "关闭";
            this.efButton2.Click += new System.EventHandler(this.efButton2_Click);
            // 
            // FormFIAAT4
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(504, 440);
            this.Controls.Add(this.efButton2);
            this.Controls.Add(this.efButton1);
            this.Controls.Add(this.efGrid3);
            this.Controls.Add(this.efGrid2);
            this.Controls.Add(this.efGrid1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFIAAT4";
            this.Text = "户号参号查询公共页面";
            this.Load += new System.EventHandler(this.FormFIAAT4_Load);
            this.Controls.SetChildIndex(this.efGrid1, 0);
            this.Controls.SetChildIndex(this.efGrid2, 0);
            this.Controls.SetChildIndex(this.efGrid3, 0);
            this.Controls.SetChildIndex(this.efButton1, 0);
            this.Controls.SetChildIndex(this.efButton2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.efGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Puts the SQL text into a one-column EIInfo, named sql_query at block 1 row 1, and calls
        /// the ed_dyn_sql service through EITuxedo. The block it returns is what callers load into
        /// a grid, and every caller treats a null return as "nothing to load".
        /// </summary>
        public static EIInfo ExecQuery(string s_sql)
        {
            EIInfo inOutBlock = new EIInfo();
            inOutBlock.SetColName(1, 1, "sql_query");
            inOutBlock.SetColVal(1, 1, "sql_query", s_sql);
            return EITuxedo.CallService("ed_dyn_sql", inOutBlock);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a '...' literal. For example, O'Neil
        /// becomes O''Neil. A null value is returned as null, and string concatenation then adds
        /// nothing, giving ''.
        /// </summary>
        private static string QuoteSql(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Scans every efGrid1 row and copies the chosen code of the known types into the static
        /// filters. "***" marks a type that is turned off, so it is skipped and the value stays as
        /// it was. Rows with a null type are also skipped.
        /// </summary>
        private void GetIdCode()
        {
            // Row 0 is the fixed header, so the scan starts at 1. It runs over all Rows.Count
            // rows, including unfilled ones, which the null check skips. If two rows share a type,
            // the later row's value is the one kept.
            for (int i = 1; i < efGrid1.Rows.Count; i++)
            {
                if (efGrid1[i, "id_code_type"] != null)
                {
                    // Upper-casing and trimming let a stored type such as "hyd " still match HYD.
                    switch (efGrid1[i, "id_code_type"].ToString().ToUpper().Trim())
                    {
                        case "HYD":
                            if (efGrid1[i, "id_code"] != null && efGrid1[i, "id_code"].ToString() != "***")
                                v_bank_id = efGrid1[i, "id_code"].ToString().Trim();
                            break;
                        case "HYZ":
                            if (efGrid1[i, "id_code"] != null && efGrid1[i, "id_code"].ToString() != "***")
                                v_bank_account_id = efGrid1[i, "id_code"].ToString().Trim();
                            break;
                        case "HZR":
                            if (efGrid1[i, "id_code"] != null && efGrid1[i, "id_code"].ToString() != "***")
                                v_cost_center = efGrid1[i, "id_code"].ToString().Trim();
                            break;
                        case "HGS":
                            if (efGrid1[i, "id_code"] != null && efGrid1[i, "id_code"].ToString() != "***")
                                v_account_attach_code = efGrid1[i, "id_code"].ToString().Trim();
                            break;
                        case "HGC":
                            if (efGrid1[i, "id_code"] != null && efGrid1[i, "id_code"].ToString() != "***")
                                v_project_no = efGrid1[i, "id_code"].ToString().Trim();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Assumes result row i landed in efGrid1 row i, which holds when GetBlockVal has just
        /// loaded this same block. Only rows flagged "N" are touched, and each is pre-marked "***"
        /// and checked so the user cannot pick a code for it.
        /// </summary>
        private void check_sign(EIInfo outBlock)
        {
            for (int i = 1; i <= outBlock.blk_info[0].Row; i++)
            {
                if (outBlock.GetColVal(i, "check_sign") == "N")
                {
                    // In id-code mode only id_code_type is filled, so only this branch fires; in
                    // re-code mode only the next one does.
                    if (efGrid1[i, "id_code_type"] != null)
                    {
                        efGrid1[i, "id_code"] = "***";
                        efGrid1[i, "id_code_desc"] = "***";
                        efGrid1[i, "check_option"] = true;
                    }
                    // CDJ re codes are never marked "***", even when flagged "N"; show_code gives
                    // them a fixed description instead.
                    if (efGrid1[i, "re_code_type"] != null && efGrid1[i, "re_code_type"].ToString().Trim() != "CDJ")
                    {
                        efGrid1[i, "re_code"] = "***";
                        efGrid1[i, "re_code_desc"] = "***";
                        efGrid1[i, "check_option"] = true;
                    }
                }
            }
        }

        /// <summary>
        /// A double-click runs the same lookup as a single click.
        /// </summary>
        private void efGrid1_DoubleClick(object sender, System.EventArgs e)
        {
            if (efGrid1.EFUserRows == 0)
                return;
            show_code();           
        }

        private void efGrid2_DoubleClick(object sender, System.EventArgs e)
        {
            if (efGrid2.EFUserRows == 0)
                return;
            // Only the first candidate row is checked, so an empty list, or one cleared after an
            // earlier pick, is ignored.
            if (efGrid2.GetDataDisplay(1, "id_code") == "" )
                return;
            // Copies the selected candidate into the row that show_code saved in row1, not into
            // efGrid1's current selection.
            efGrid1[row1, "check_option"] = true;
            efGrid1[row1, "id_code"] = efGrid2[efGrid2.RowSel, "id_code"];
            efGrid1[row1, "id_code_desc"] = efGrid2[efGrid2.RowSel, "id_code_desc"];
            // With EFUserRows at 0, the guard above returns on later double-clicks until new rows
            // are loaded into efGrid2.
            efGrid2.EFUserRows = 0;
        }

        private void efGrid3_DoubleClick(object sender, System.EventArgs e)
        {
            if (efGrid3.EFUserRows == 0)
                return;
            if (efGrid3.GetDataDisplay(1, "re_code") == "")
                return;
            efGrid1[row1, "check_option"] = true;
            efGrid1[row1, "re_code"] = efGrid3[efGrid3.RowSel, "re_code"];
            efGrid1[row1, "re_code_desc"] = efGrid3[efGrid3.RowSel, "re_code_desc"];
            // Same hand-back as efGrid2, but for re codes; it likewise zeroes EFUserRows so the
            // guard stops repeat picks.
            efGrid3.EFUserRows = 0;


        }

        /// <summary>
        /// Joins every user row of efGrid1 into four space-separated strings and stores them in the
        /// EF_Args outputs for the caller. Mode "1" fills outputs 1, 2, 5 and 6, and mode "2" fills
        /// 3, 4, 5 and 6.
        /// </summary>
        private void efButton1_Click(object sender, System.EventArgs e)
        {
            StringBuilder id_code_type=new StringBuilder();
            StringBuilder id_code_type_desc=new StringBuilder();
            StringBuilder id_code=new StringBuilder();
            StringBuilder id_code_desc=new StringBuilder();
            // Each row adds one token and a space to each builder, so positions line up across the
            // four strings. Convert.ToString turns a null type cell into "".
            for (int i = 1; i <= efGrid1.EFUserRows; i++)
            {
                if (EF_Args.common_parameter_7 == "1")
                {
                    id_code_type.Append(Convert.ToString(efGrid1[i, "id_code_type"]).Trim());
                    id_code_type.Append(" ");
                    id_code_type_desc.Append(Convert.ToString(efGrid1[i, "id_code_type_desc"]).Trim());
                    id_code_type_desc.Append(" ");
                    // An empty code still adds a space plus the separator. For example, codes "A",
                    // "", "B" build "A   B " and trim to "A   B", with three spaces marking the
                    // blank middle row.
                    if (efGrid1.GetDataDisplay(i, "id_code") != "")
                        id_code.Append(efGrid1[i, "id_code"].ToString().Trim());
                    else
                        id_code.Append(" ");
                    id_code.Append(" ");
                    if (efGrid1.GetDataDisplay(i, "id_code_desc") != "")
                        id_code_desc.Append(efGrid1[i, "id_code_desc"].ToString().Trim());
                    else
                        id_code_desc.Append(" ");
                    id_code_desc.Append(" ");
                }
                if (EF_Args.common_parameter_7 == "2")
                {
                    id_code_type.Append(Convert.ToString(efGrid1[i, "re_code_type"]).Trim());
                    id_code_type.Append(" ");
                    id_code_type_desc.Append(Convert.ToString(efGrid1[i, "re_code_type_desc"]).Trim());
                    id_code_type_desc.Append(" ");
                    if (efGrid1.GetDataDisplay(i, "re_code") != "")
                        id_code.Append(efGrid1[i, "re_code"].ToString().Trim());
                    else
                        id_code.Append(" ");
                    id_code.Append(" ");
                    if (efGrid1.GetDataDisplay(i, "re_code_desc") != "")
                        id_code_desc.Append(efGrid1[i, "re_code_desc"].ToString().Trim());
                    else
                        id_code_desc.Append(" ");
                    id_code_desc.Append(" ");
                    
                }
            }
            if (EF_Args.common_parameter_7 != "")
            {
                if (EF_Args.common_parameter_7 == "1")
                {
                    // Every loop pass appends at least a space, so Length is above zero whenever
                    // EFUserRows is at least 1. The " " fallback is reached only when there are no
                    // user rows.
                    if (id_code_type.Length > 0)
                    {
                        EF_Args.common_parameter_1 = id_code_type.ToString().Trim();
                        EF_Args.common_parameter_2 = id_code_type_desc.ToString().Trim();
                    }
                    else
                    {
                        EF_Args.common_parameter_1 = " ";
                        EF_Args.common_parameter_2 = " ";
                    }
                    if (id_code.Length > 0)
                    {
                        EF_Args.common_parameter_5 = id_code.ToString().Trim();
                        EF_Args.common_parameter_6 = id_code_desc.ToString().Trim();
                    }
                    else
                    {
                        EF_Args.common_parameter_5 = " ";
                        EF_Args.common_parameter_6 = " ";
                    }
                }
                if (EF_Args.common_parameter_7 == "2")
                {
                    if (id_code_type.Length > 0)
                    {
                        EF_Args.common_parameter_3 = id_code_type.ToString().Trim();
                        EF_Args.common_parameter_4 = id_code_type_desc.ToString().Trim();
                    }
                    else
                    {
                        EF_Args.common_parameter_3 = " ";
                        EF_Args.common_parameter_4 = " ";
                    }
                    if (id_code.Length > 0)
                    {
                        EF_Args.common_parameter_5 = id_code.ToString().Trim();
                        // This value is not trimmed, so unlike the mode "1" branch it keeps its
                        // trailing separator space.
                        EF_Args.common_parameter_6 = id_code_desc.ToString();
                    }
                    else
                    {
                        EF_Args.common_parameter_5 = " ";
                        EF_Args.common_parameter_6 = " ";
                    }
                }
            }
            // The caller reads the results from EF_Args after the form closes.
            Close();
        }

        /// <summary>
        /// Closes without writing any outputs, so the values reset in Load stay as they are.
        /// </summary>
        private void efButton2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A single click on any efGrid1 cell starts the lookup for that row.
        /// </summary>
        private void efGrid1_Click(object sender, EventArgs e)
        {
            if (efGrid1.EFUserRows == 0)
                return;
            show_code();
        }
       
        /// <summary>
        /// Uses the clicked column to choose between the id-code lookup (columns id_code_type,
        /// id_code_type_desc, id_code) and the re-code lookup. It then switches on the row's code
        /// type. Rows whose check_sign is not "Y" are marked "***" and checked. Other rows either
        /// get a modal child dialog whose answer comes back in common_parameter_5 and 6, or a
        /// candidate list loaded for a later double-click.
        /// </summary>
        private void show_code()
        {
            // A null check_sign marks an unfilled row, so clicks below the loaded data do nothing.
            if (efGrid1.EFUserRows == 0 || efGrid1[efGrid1.RowSel, "check_sign"] == null)
                return;
            // Saved here so the later double-click on efGrid2 or efGrid3 knows which row to fill.
            row1 = efGrid1.RowSel;
            string s_id_code_type, s_company_code, s_account_group, s_sql;
            string sql6;
            string s;
            EIInfo inOutBlock6 = new EIInfo();
            EIInfo inOutBlock = new EIInfo();
            if (efGrid1.Cols[efGrid1.Col].Name.ToLower() == "id_code_type" || efGrid1.Cols[efGrid1.Col].Name.ToLower() == "id_code_type_desc" || efGrid1.Cols[efGrid1.Col].Name.ToLower() == "id_code")
            {
                efGrid2.Visible = true;
                efGrid3.Visible = false;
                s_id_code_type = efGrid1[row1, "id_code_type"].ToString().Trim();
                s_company_code = EF_Args.common_object_1.ToString();
                s_account_group = EF_Args.common_object_2.ToString();
                switch (s_id_code_type.ToUpper().Trim())
                {
                    // HKH uses FormFIAAT5 with common_parameter_8 emptied. The row is filled only
                    // when common_parameter_5 is non-empty after the dialog closes.
                    case "HKH":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            EF_Args.common_parameter_8 = "";
                            FormFIAAT5 frm = new FormFIAAT5();
                            frm.ShowDialog(this);
                            if (EF_Args.common_parameter_5 != "")
                            {
                                efGrid1[row1, "id_code"] = EF_Args.common_parameter_5;
                                efGrid1[row1, "id_code_desc"] = EF_Args.common_parameter_6;
                                efGrid1[row1, "check_option"] = true;
                            }
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HGC":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            // common_parameter_8 tells FormFIAAT6 and FormFIAAT5 which kind of
                            // list to show: "1" for HGC, "2" for HHT, "ID" for HYG and empty for HKH.
                            EF_Args.common_parameter_8 = "1";
                            FormFIAAT6 frm = new FormFIAAT6();
                            frm.ShowDialog(this);
                            if (EF_Args.common_parameter_5 != "")
                            {
                                efGrid1[row1, "id_code"] = EF_Args.common_parameter_5;
                                efGrid1[row1, "id_code_desc"] = EF_Args.common_parameter_6;
                                efGrid1[row1, "check_option"] = true;
                            }
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    // For HHT, common_parameter_5 is written to both the code and the description
                    // cells.
                    case "HHT":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            EF_Args.common_parameter_8 = "2";
                            FormFIAAT6 frm = new FormFIAAT6();
                            frm.ShowDialog(this);
                            if (EF_Args.common_parameter_5 != "")
                            {
                                efGrid1[row1, "id_code"] = EF_Args.common_parameter_5;
                                efGrid1[row1, "id_code_desc"] = EF_Args.common_parameter_5;
                                efGrid1[row1, "check_option"] = true;
                            }
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HYG":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            EF_Args.common_parameter_8 = "ID";
                            FormFIAAT5 frm = new FormFIAAT5();
                            frm.ShowDialog(this);
                            if (EF_Args.common_parameter_5 != "")
                            {
                                efGrid1[row1, "id_code"] = EF_Args.common_parameter_5;
                                efGrid1[row1, "id_code_desc"] = EF_Args.common_parameter_6;
                                efGrid1[row1, "check_option"] = true;
                            }
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HCB":
                        GetIdCode();
                        // The first character of the HGS code picked in another row decides HCB.
                        // If it is "7", the row is marked "***" even when check_sign is "Y". An
                        // empty HGS value gives "" here and does not block the lookup.
                        string first_digit = string.IsNullOrEmpty(v_account_attach_code) ? "" : v_account_attach_code.Substring(0, 1);
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y" && first_digit != "7")
                        {
							// The cost-title list is filtered by company and by the account title
							// in common_parameter_9, and it leaves out rows with delete_flag '1'.
							sql6 = "select distinct t.cost_title id_code,t.cost_title_cname id_code_desc from tacact7 t where "
                                 + " t.company_code ='" + QuoteSql(s_company_code) +"' and t.account_title_code ='"+QuoteSql(EF_Args.common_parameter_9.Trim())+"'  and delete_flag!='1'"
								 + " order by cost_title asc";
                            inOutBlock6 = ExecQuery(sql6);
                            if (inOutBlock6 != null)
                                inOutBlock6.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HCF":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            sql6 = "select t.product_code id_code,t.product_code_cname id_code_desc from tacait1 t "
                                 + " where  t.company_code ='" + QuoteSql(s_company_code) + "' and account_group='" + QuoteSql(s_account_group) + "'"
                                 + " order by product_code";
                            inOutBlock6 = ExecQuery(sql6);
                            if (inOutBlock6 != null)
                                inOutBlock6.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HDT":                        
                        // GetIdCode runs before the check, so v_cost_center reflects any HZR pick
                        // already made in efGrid1.
                        GetIdCode();
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            // nvl('', cost_center): an empty string is NULL in Oracle, so with no
                            // cost center picked the test becomes cost_center = cost_center. That
                            // matches every row whose cost_center is not null.
                            sql6 = "select distinct t.wait_dvv_expn_code id_code,t.wait_dvv_expn_cname id_code_desc from tacamt3 t "
                                 + " where t.company_code ='" + QuoteSql(s_company_code) + "' and account_group='" + QuoteSql(s_account_group) + "'"
                                 + " and cost_center =nvl('" + QuoteSql(v_cost_center) + "',cost_center) order by wait_dvv_expn_code";
                            inOutBlock6 = ExecQuery(sql6);
                            if (inOutBlock6 != null)
                                inOutBlock6.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HYD":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            // HYD and HYZ filter each other: a picked account number narrows the
                            // banks listed here, and a picked bank narrows the accounts listed
                            // under HYZ. With no pick, the nvl test returns the column itself.
                            GetIdCode();
                            sql6 = "select distinct t.bank_id id_code,t.bank_name id_code_desc from tfiaa0j t where bank_account_id = "
                             + "nvl('" + QuoteSql(v_bank_account_id) + "',bank_account_id) and t.company_code ='" + QuoteSql(s_company_code) + "' and account_group='" + QuoteSql(s_account_group) + "'";
                            inOutBlock6 = ExecQuery(sql6);
                            if (inOutBlock6 != null)
                                inOutBlock6.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HYZ":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            GetIdCode();
                            sql6 = "select distinct t.bank_account_id id_code,t.bank_account_type id_code_desc from tfiaa0j t where bank_id="
                             + "nvl('" + QuoteSql(v_bank_id) + "',bank_id) and t.company_code ='" + QuoteSql(s_company_code) + "' and account_group='" + QuoteSql(s_account_group) + "'";
                            inOutBlock6 = ExecQuery(sql6);
                            if (inOutBlock6 != null)
                                inOutBlock6.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HWZ":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            // This list has no filter, so every row of tfiapd6 is loaded.
                            sql6 = "select mat_code id_code,mat_desc id_code_desc from tfiapd6";
                            inOutBlock6 = ExecQuery(sql6);
                            if (inOutBlock6 != null)
                                inOutBlock6.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HZR":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            GetIdCode();
                            sql6 = "select distinct cost_center id_code,cost_center_cname id_code_desc from tacacT6 where "
                             + "company_code ='" + QuoteSql(s_company_code) + "' and account_group='" + QuoteSql(s_account_group) + "'";
                            inOutBlock6 = ExecQuery(sql6);
                            if (inOutBlock6 != null)
                                inOutBlock6.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "HGS":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            GetIdCode();
                            // The attach-code list is narrowed by the cost center picked in an HZR
                            // row, if there is one. The code itself is used as both code and
                            // description.
                            sql6 = "select distinct account_attach_code id_code,account_attach_code id_code_desc from tacact6 where cost_center=nvl('"
                             + QuoteSql(v_cost_center) + "',cost_center) and company_code ='" + QuoteSql(s_company_code) + "' and account_group='" + QuoteSql(s_account_group) + "'";
                            inOutBlock6 = ExecQuery(sql6);
                            if (inOutBlock6 != null)
                                inOutBlock6.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    default:
                        // Types without a case of their own are looked up in tfiaa06 by company,
                        // code type and account group.
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            s_sql = "select id_code,id_code_desc from tfiaa06 where can_oper_company_code =  '" + QuoteSql(s_company_code) + "' "
                                  + " and id_code_type = '" + QuoteSql(s_id_code_type) + "' and can_oper_account_group='" + QuoteSql(s_account_group) + "' order by id_code";
                            inOutBlock = ExecQuery(s_sql);
                            if (inOutBlock != null)
                                inOutBlock.GetBlockVal(efGrid2);
                        }
                        else
                        {
                            efGrid1[row1, "id_code"] = "***";
                            efGrid1[row1, "id_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                }
            }
            // The re-code lookup loads efGrid3 and is filtered by company only; the account group
            // is not read here.
            if (efGrid1.Cols[efGrid1.Col].Name.ToLower() == "re_code_type" || efGrid1.Cols[efGrid1.Col].Name.ToLower() == "re_code_type_desc" || efGrid1.Cols[efGrid1.Col].Name.ToLower() == "re_code")
            {
                efGrid2.Visible = false;
                efGrid3.Visible = true;
                s = efGrid1[row1, "re_code_type"].ToString().Trim();
                s_company_code = EF_Args.common_object_1.ToString();
                // s is already trimmed, so upper-casing it is enough to match the cases.
                switch (s.ToUpper())
                {
                    case "CXL":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            // Only category codes that are exactly three characters long after
                            // trimming are listed.
                            s_sql = "select distinct category_code re_code,category_cname re_code_desc from tfiap02 where length(trim(category_code))=3 order by category_code";
                            inOutBlock = ExecQuery(s_sql);
                            if (inOutBlock != null)
                                inOutBlock.GetBlockVal(efGrid3);
                        }
                        else
                        {
                            efGrid1[row1, "re_code"] = "***";
                            efGrid1[row1, "re_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "CZW":
                        if (efGrid1[row1, "check_sign"].ToString().Trim() == "Y")
                        {
                            s_sql = "select distinct t.account_title_item re_code,t.account_title_item_desc re_code_desc from tacait2 t "
                                 + " order by t.account_title_item";
                            inOutBlock = ExecQuery(s_sql);
                            if (inOutBlock != null)
                                inOutBlock.GetBlockVal(efGrid3);
                        }
                        else
                        {
                            efGrid1[row1, "re_code"] = "***";
                            efGrid1[row1, "re_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                        }
                        break;
                    case "CDJ":
                        // CDJ has no list to pick from. The row only gets a fixed description, and
                        // check_sign is not consulted.
                        efGrid1[efGrid1.RowSel, "re_code_desc"] = "单据号";
                        break;
                    default:
                        // The default re-code lookup does not filter by account group. Note that
                        // there is no space before "and" in the string, so the text relies on the
                        // closing quote ending the literal.
                        if (efGrid1[row1, "check_sign"].ToString().Trim() != "Y")
                        {
                            efGrid1[row1, "re_code"] = "***";
                            efGrid1[row1, "re_code_desc"] = "***";
                            efGrid1[row1, "check_option"] = true;
                            break;
                        }
                        s_sql = "select re_code,re_code_desc from tfiaa09 where can_oper_company_code =  '" + QuoteSql(s_company_code) + "'"
                              + "and re_code_type = '" + QuoteSql(s) + "' order by re_code";
                        inOutBlock = ExecQuery(s_sql);
                        if (inOutBlock != null)
                            inOutBlock.GetBlockVal(efGrid3);
                        break;
                }
            }
        }
	}
}
