/*
 * Account-title picker dialog. On load it clears shared parameters 1–6, builds the top level of a
 * lazily expanded tree from TFIAA02 rows, and fills the grid from the same table. Both queries
 * filter on the company and account group in EF_Args.common_object_1/2, and the grid query also
 * matches the text-box substrings. Every query goes as SQL text through ExecQuery to the
 * ed_dyn_sql service. Double-clicking a grid row, a tree leaf, or any tree node when
 * common_parameter_8 is "Y" writes the code and name to common_parameter_3/4 and closes the form.
 * Callers read the choice from there.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FI
{
	public class FormFIAAT3 : EF.EFFormBase
	{
		private EF.EFGroupBox efGroupBox2;
		/// <summary>
		/// Grid row index (RowSel) captured at the last double-click.
		/// </summary>
		private int i5;
		private EF.EFTabControl efTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private EF.EFTree efTree1;
		private EF.EFGrid efGrid5;
		private EF.EFLabel efLabel1;
		private EF.EFTextBox ef_account_title_code;
		private EF.EFLabel efLabel2;
		private EF.EFTextBox ef_account_title_cname;
		/// <summary>
		/// Full result of the tree query from query_total. Tree expansion reuses it instead of
		/// querying again, so it must be loaded before any node is expanded.
		/// </summary>
		private EI.EIInfo inBlock;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormFIAAT3()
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
			this.efGroupBox2 = new EF.EFGroupBox(this.components);
			this.efTabControl1 = new EF.EFTabControl(this.components);
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.efTree1 = new EF.EFTree(this.components);
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.efGrid5 = new EF.EFGrid(this.components);
			this.efLabel1 = new EF.EFLabel();
			this.ef_account_title_code = new EF.EFTextBox();
			this.efLabel2 = new EF.EFLabel();
			this.ef_account_title_cname = new EF.EFTextBox();
			this.efGroupBox2.SuspendLayout();
			this.efTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.efGrid5)).BeginInit();
			this.SuspendLayout();
			// 
			// efGroupBox2
			// 
			this.efGroupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.efGroupBox2.Controls.Add(this.efTabControl1);
			this.efGroupBox2.DockPadding.Bottom = 2;
			this.efGroupBox2.DockPadding.Left = 2;
			this.efGroupBox2.DockPadding.Right = 2;
			this.efGroupBox2.DockPadding.Top = 22;
			this.efGroupBox2.Location = new System.Drawing.Point(8, 48);
			this.efGroupBox2.Name = "efGroupBox2";
			this.efGroupBox2.Size = new System.Drawing.Size(448, 272);
			this.efGroupBox2.TabIndex = 153;
			this.efGroupBox2.Text = "会计科目查询挑选";
			this.efGroupBox2.Click += new System.EventHandler(this.efGroupBox2_Click);
			// 
			// efTabControl1
			// 
			this.efTabControl1.Controls.Add(this.tabPage1);
			this.efTabControl1.Controls.Add(this.tabPage2);
			this.efTabControl1.Location = new System.Drawing.Point(8, 24);
			this.efTabControl1.Name = "efTabControl1";
			this.efTabControl1.SelectedIndex = 0;
			this.efTabControl1.Size = new System.Drawing.Size(432, 240);
			this.efTabControl1.TabIndex = 170;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage1.Controls.Add(this.efTree1);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(424, 211);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "科目树";
			// 
			// efTree1
			// 
			this.efTree1.BackColor = System.Drawing.Color.Gainsboro;
			this.efTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.efTree1.ImageIndex = -1;
			this.efTree1.Location = new System.Drawing.Point(8, 8);
			this.efTree1.Name = "efTree1";
			this.efTree1.SelectedImageIndex = -1;
			this.efTree1.Size = new System.Drawing.Size(408, 192);
			this.efTree1.TabIndex = 169;
			this.efTree1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.efTree1_BeforeExpand);
			this.efTree1.DoubleClick += new System.EventHandler(this.efTree1_DoubleClick);
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(227)), ((System.Byte)(244)));
			this.tabPage2.Controls.Add(this.efGrid5);
			this.tabPage2.Controls.Add(this.ef_account_title_code);
			this.tabPage2.Controls.Add(this.ef_account_title_cname);
			this.tabPage2.Controls.Add(this.efLabel2);
			this.tabPage2.Controls.Add(this.efLabel1);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(424, 211);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "科目表";
			// 
			// efGrid5
			// 
			this.efGrid5.BackColor = System.Drawing.SystemColors.Window;
			this.efGrid5.ColumnInfo = "7,1,0,0,0,125,Columns:0{Width:29;AllowSorting:False;Name:\"grid_head\";AllowDragging:False;" +
				"AllowResizing:False;AllowEditing:False;DataType:System.Int32;TextAlign:RightCenter;" +
				"}\t1{Width:50;Name:\"check_option\";Caption:\"选择\";Visible:False;AllowMerging:True;DataType:System.B" +
				"oolean;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t2{Width:118;Name:\"acco" +
				"unt_title_code\";Caption:\"会计科目代码\";AllowDragging:False;AllowEditing:False;DataType:System" +
				".String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t3{Width:249;Name:\"acco" +
				"unt_title_cname\";Caption:\"会计科目中文名称\";AllowDragging:False;AllowEditing:False;DataType:" +
				"System.String;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;}\t4{Width:87;Name" +
				":\"voucher_or_not_sign\";Caption:\"是否用于凭证\";DataType:System.Boolean;TextAlign:LeftCenter" +
				";TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;}\t5{Width:80;Name:\"foreign_or" +
				"_not\";Caption:\"是否用于外币\";DataType:System.Boolean;TextAlign:LeftCenter;TextAlignFixed" +
				":CenterCenter;ImageAlign:CenterCenter;}\t6{Width:99;Name:\"quantity_sign\";Caption:\"" +
				"是否带数量\";DataType:System.Boolean;TextAlign:LeftCenter;TextAlignFixed:CenterCenter;Im" +
				"ageAlign:CenterCenter;}\t";
			this.efGrid5.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.efGrid5.EFAllowMenu = true;
			this.efGrid5.EFAllowMenuChoice = true;
			this.efGrid5.EFAllowMenuChoiceAll = true;
			this.efGrid5.EFAllowMenuNew = true;
			this.efGrid5.EFAllowMenuSaveAs = true;
			this.efGrid5.EFChoiceCount = 0;
			this.efGrid5.EFCols = 7;
			this.efGrid5.EFRows = 14;
			this.efGrid5.EFUserCols = 6;
			this.efGrid5.EFUserRows = 13;
			this.efGrid5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.efGrid5.Location = new System.Drawing.Point(8, 24);
			this.efGrid5.Name = "efGrid5";
			this.efGrid5.Rows.Count = 14;
			this.efGrid5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.efGrid5.ShowCursor = true;
			this.efGrid5.Size = new System.Drawing.Size(408, 176);
			this.efGrid5.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHi" +
				"ghlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight" +
				";ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspa" +
				"ce;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:Whit" +
				"e;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:Cont" +
				"rolDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White" +
				";}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Contr" +
				"olDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}" +
				"\t");
			this.efGrid5.TabIndex = 168;
			this.efGrid5.DoubleClick += new System.EventHandler(this.efGrid5_DoubleClick);
			// 
			// efLabel1
			// 
			this.efLabel1.BackColor = System.Drawing.Color.Transparent;
			this.efLabel1.Location = new System.Drawing.Point(8, 8);
			this.efLabel1.Name = "efLabel1";
			this.efLabel1.Size = new System.Drawing.Size(56, 16);
			this.efLabel1.TabIndex = 171;
			this.efLabel1.Text = "会计科目";
			// 
			// ef_account_title_code
			// 
			this.ef_account_title_code.EFEname = null;
			this.ef_account_title_code.EFLeaveExpression = ".*";
			this.ef_account_title_code.EFLen = 32767;
			this.ef_account_title_code.Location = new System.Drawing.Point(64, 3);
			this.ef_account_title_code.Name = "ef_account_title_code";
			this.ef_account_title_code.Size = new System.Drawing.Size(128, 21);
			this.ef_account_title_code.TabIndex = 172;
			this.ef_account_title_code.Text = "";
			this.ef_account_title_code.TextChanged += new System.EventHandler(this.ef_account_title_code_TextChanged);
			// 
			// efLabel2
			// 
			this.efLabel2.BackColor = System.Drawing.Color.Transparent;
			this.efLabel2.Location = new System.Drawing.Point(216, 8);
			this.efLabel2.Name = "efLabel2";
			this.efLabel2.Size = new System.Drawing.Size(80, 16);
			this.efLabel2.TabIndex = 173;
			this.efLabel2.Text = "会计科目名称";
			// 
			// ef_account_title_cname
			// 
			this.ef_account_title_cname.EFEname = null;
			this.ef_account_title_cname.EFLeaveExpression = ".*";
			this.ef_account_title_cname.EFLen = 32767;
			this.ef_account_title_cname.Location = new System.Drawing.Point(296, 3);
			this.ef_account_title_cname.Name = "ef_account_title_cname";
			this.ef_account_title_cname.Size = new System.Drawing.Size(112, 21);
			this.ef_account_title_cname.TabIndex = 174;
			this.ef_account_title_cname.Text = "";
			this.ef_account_title_cname.TextChanged += new System.EventHandler(this.ef_account_title_code_cname_TextChanged);
			// 
			// FormFIAAT3
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(464, 328);
			this.Controls.Add(this.efGroupBox2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFIAAT3";
			this.Text = "会计科目公共查询页面";
			this.Load += new System.EventHandler(this.FormFIAAT3_Load);
			this.Controls.SetChildIndex(this.efGroupBox2, 0);
			this.efGroupBox2.ResumeLayout(false);
			this.efTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.efGrid5)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		//被调用
		private void queryAccountTitleCode()
		{
			string v_company_code ;
			string v_account_group = "";

			string v_account_name = "";
			string v_account_name_cname = "";

			EI.EIInfo outBlock = new EI.EIInfo();
			EI.EIInfo inBlock = new EI.EIInfo();

			// Single quotes are doubled because these values are spliced into quoted SQL literals.
			v_company_code = EF.EF_Args.common_object_1.ToString().Replace("'", "''");
			v_account_group = EF.EF_Args.common_object_2.ToString().Replace("'", "''");
			// An empty box yields a '%%' pattern, so that filter matches every non-null value.
			v_account_name = ef_account_title_code.Text.Trim().Replace("'", "''") ;
			v_account_name_cname = ef_account_title_cname.Text.Trim().Replace("'", "''") ;

			// 会计科目代码
			string[] query0 = 
				{
					"select account_title_code,account_title_cname,voucher_or_not_sign,foreign_or_not,quantity_sign from tfiaa02 where company_code =  '",
					v_company_code , 
					"'  and account_group='",v_account_group, 
					"'  and check_sign='Y'  and account_title_code like '%",v_account_name,"%' and account_title_cname like '%",v_account_name_cname,"%' order by account_title_code asc"
				};
			string SQ;																					
			SQ = String.Concat(query0);
			outBlock = ExecQuery(SQ);

			// On a null result the grid keeps its previous rows.
			if(outBlock!=null)outBlock.GetBlockVal(efGrid5);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		private void efTree1_DoubleClick(object sender, System.EventArgs e)
		{
			if (efTree1.SelectedNode == null) return;
			i5 = efGrid5.RowSel;
			char c = '/';
			String acc = efTree1.SelectedNode.Text;
			// Node text is "code/name" as built by query_total3. For example, "1001/Cash" gives
			// code "1001" and name "Cash"; only the text before a second slash reaches str[1].
			String[] str = acc.Split(c);
			String str1 = str[0];
			String str2 = str[1];
			// Highlights the grid row whose code matches the node; if several rows match, the last
			// one stays selected.
			for(int i=0;i < this.efGrid5.Rows.Count;i++)
				if(this.efGrid5[i,"account_title_code"].ToString().Trim().Equals(str1.Trim()))
				this.efGrid5.Select(i,1);

			EI.EIInfo inBlock = new EI.EIInfo();
			EI.EIInfo outBlock = new EI.EIInfo();
			string	vcase = "";
			vcase = EF.EF_Args.common_object_1.ToString();
			// GetNodeCount(false) counts direct children only. An unexpanded node still holding
			// its placeholder child therefore counts as a branch and cannot be picked.
			if(EF.EF_Args.common_parameter_8 !="Y")
			{
				if(efTree1.SelectedNode.GetNodeCount(false)==0)
				{
					EF.EF_Args.common_parameter_3 = str1;
					EF.EF_Args.common_parameter_4 = str2;
					this.Close();
				}			
			}
			else
			{
				EF.EF_Args.common_parameter_3 = str1;
				EF.EF_Args.common_parameter_4 = str2;
				this.Close();
			}
		}

		private void efGrid5_DoubleClick(object sender, System.EventArgs e)
		{
			// Guards against reading a row when the grid shows no data.
			if (efGrid5.EFUserRows == 0) return;
			i5 = efGrid5.RowSel;
			String str1;
			String str2;
			EI.EIInfo inBlock = new EI.EIInfo();
			str1=this.efGrid5[i5,"account_title_code"].ToString();
			str2=this.efGrid5[i5,"account_title_cname"].ToString();
			string	vcase = "";
			vcase = EF.EF_Args.common_object_1.ToString();
			EF.EF_Args.common_parameter_3 = str1;
			EF.EF_Args.common_parameter_4 = str2;

			this.Close();

		}
		//加载
		private void FormFIAAT3_Load(object sender, System.EventArgs e)
		{
			// Cleared first, so a dialog closed without a pick leaves parameters 3 and 4 empty.
			EF.EF_Args.common_parameter_1 = "";
					EF.EF_Args.common_parameter_2 = "";
					EF.EF_Args.common_parameter_3 = "";
					EF.EF_Args.common_parameter_4 = "";
					EF.EF_Args.common_parameter_5 = "";
					EF.EF_Args.common_parameter_6 = "";

					this.efTree1.Nodes.Clear();	
					// "ROOT" is the father code of top-level titles.
					query_total("ROOT");
					queryAccountTitleCode();
		
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
		}

		private void query_total(String v_account_title_father_code)
		{
			inBlock = new EI.EIInfo();
			string v_company_code = EF.EF_Args.common_object_1.ToString().Replace("'", "''");
			string v_account_group = EF.EF_Args.common_object_2.ToString().Replace("'", "''");
			// Loads every checked title for the company and group once; the whole tree is built in
			// memory from this result.
			string sqlStr1 = "select * from TFIAA02  where company_code =  '"+v_company_code+"' and account_group='"+v_account_group+"' and check_sign='Y' order by account_title_code";
			inBlock=ExecQuery(sqlStr1);
			query_total3(inBlock,efTree1,v_account_title_father_code);
		}

		private void query_total3(EI.EIInfo inBlock,EF.EFTree  efTree,String v_account_title_father_code)
		{
			int q;		
			q = 0;
			TreeNode[] tnc1=null;
			int j = 0;
			if(inBlock != null)
			{
				// First pass counts matching children so the node array can be sized exactly;
				// GetColVal rows are 1-based, hence i+1.
				for(int i=0;i < inBlock.blk_info[0].Row;i++)
					if(inBlock.GetColVal(i+1,"account_title_father_code").Trim().Equals(v_account_title_father_code.Trim()))
						q = q + 1;
				if(q == 0)
					return;
				else
					tnc1 = new TreeNode[q];
				for(int i=0;i < inBlock.blk_info[0].Row;i++)
				{
					if(inBlock.GetColVal(i+1,"account_title_father_code").Trim().Equals(v_account_title_father_code.Trim()))
					{
						tnc1[j] = new TreeNode(inBlock.GetColVal(i+1,"account_title_code").Trim()+"/"+inBlock.GetColVal(i+1,"account_title_cname").Trim());	
						// Placeholder child "1" makes the node show an expand box; BeforeExpand
						// replaces it with the real children.
						tnc1[j].Nodes.Add(new TreeNode("1"));						
						j++;
					}			
				}
			}

			if(tnc1 != null)
				efTree.Nodes.AddRange(tnc1);
		}

		/// <summary>
		/// Adds the direct children of the given code under tnc1[index1] without placeholders.
		/// query_total4 passes its own array and index, so they land on the node it just added.
		/// </summary>
		private void query_total2(EI.EIInfo inBlock,String v_account_title_father_code,int index1,ref TreeNode[] tnc1)
		{
			int q;		
			q = 0;
			TreeNode[] tnc=null;
			int j = 0;
			if(inBlock != null)
			{
				for(int i=0;i < inBlock.blk_info[0].Row;i++)
					if(inBlock.GetColVal(i+1,"account_title_father_code").Trim().Equals(v_account_title_father_code.Trim()))
						q = q + 1;
				if(q == 0)
					return;
				else
					tnc = new TreeNode[q];
				for(int i=0;i < inBlock.blk_info[0].Row;i++)
				{
                    if (inBlock.GetColVal(i+1, "account_title_father_code").Trim().Equals(v_account_title_father_code.Trim()))
					{
                        tnc[j] = new TreeNode(inBlock.GetColVal(i + 1, "account_title_code").Trim() + "/" + inBlock.GetColVal(i+1, "account_title_cname").Trim());
					    tnc1[index1].Nodes.Add(tnc[j]);
					}
				}
			}
		}

		/// <summary>
		/// Adds the children of a code under tnc1 and, through query_total2, their children as
		/// well. Each expansion therefore loads two levels, and the next level's nodes already show
		/// an expand box.
		/// </summary>
		private void query_total4(EI.EIInfo inBlock,String v_account_title_father_code,TreeNode tnc1)
		{
			int q;		
			q = 0;
			TreeNode[] tnc=null;
			int j = 0;
			EI.EIInfo inBlock1 = new EI.EIInfo();
			if(inBlock != null)
			{
				for(int i=0;i < inBlock.blk_info[0].Row;i++)
					if(inBlock.GetColVal(i+1,"account_title_father_code").Trim().Equals(v_account_title_father_code.Trim()))
						q = q + 1;
				if(q == 0)
					return;
				else
					tnc = new TreeNode[q];
				for(int i=0;i < inBlock.blk_info[0].Row;i++)
				{
					if(inBlock.GetColVal(i+1,"account_title_father_code").Trim().Equals(v_account_title_father_code.Trim()))
					{
						tnc[j] = new TreeNode(inBlock.GetColVal(i+1,"account_title_code").Trim()+"/"+inBlock.GetColVal(i+1,"account_title_cname").Trim());	
						tnc1.Nodes.Add(tnc[j]);

						query_total2(inBlock,inBlock.GetColVal(i+1,"account_title_code").Trim(),j,ref tnc);
						j++;
					}			
				}
			}
		}

		/// <summary>
		/// Packs the SQL into a one-row block under column sql_query and returns the service reply
		/// as is; callers check it for null.
		/// </summary>
		public static EI.EIInfo ExecQuery(String s_sql)
		{
			EI.EIInfo outBlock = new EI.EIInfo();
			outBlock.SetColName(1,1,"sql_query");
			outBlock.SetColVal(1,1,"sql_query",s_sql);
			return EI.EITuxedo.CallService("ed_dyn_sql", outBlock);
		}

		private void efGroupBox2_Click(object sender, System.EventArgs e)
		{

		}

		private void efTree1_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Clearing first removes the placeholder or an earlier load, so repeated expansion
			// does not duplicate nodes.
			e.Node.Nodes.Clear();
			char c = '/';
			String acc=e.Node.Text;
			String[] str = acc.Split(c);
			query_total4(inBlock,str[0],e.Node);
		}

		/// <summary>
		/// Each keystroke reruns the grid query with both boxes' current text.
		/// </summary>
		private void ef_account_title_code_TextChanged(object sender, System.EventArgs e)
		{
			queryAccountTitleCode();
		}

		/// <summary>
		/// Same refresh for the name box; both filters always apply together.
		/// </summary>
		private void ef_account_title_code_cname_TextChanged(object sender, System.EventArgs e)
		{
			queryAccountTitleCode();
		}

	}

}
