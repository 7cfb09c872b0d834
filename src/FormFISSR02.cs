/*
 * The form shows a report loaded once, in its Load handler. It sends the EIInfo held in
 * EF_Args.common_object_1 to the "fissr02_inq" service. When sys_info.flag is 0 and block 0 holds
 * rows, it writes block "TFISS02" to FISSR02.xml in the current directory, reads that into a
 * DataSet and binds it to a FISSR02 report in the viewer. Otherwise, or when no rows come back,
 * the red status label shows sqlmes and sqlcode. The exit button closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EF;
using EI;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace FI
{
	/// <summary>
	/// FormFISSR02 的摘要说明。
	/// </summary>
	public class FormFISSR02 : EF.EFFormBase
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private EF.EFLabel EFMsgInfo;
		private EF.EFButton efButton2;
		private EF.EFButton efButton1;
		private System.ComponentModel.IContainer components = null;

		public FormFISSR02()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFISSR02));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.EFMsgInfo = new EF.EFLabel();
            this.efButton2 = new EF.EFButton();
            this.efButton1 = new EF.EFButton();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(16, 48);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ReportSource = null;
            this.crystalReportViewer1.Size = new System.Drawing.Size(987, 576);
            this.crystalReportViewer1.TabIndex = 7;
            // 
            // EFMsgInfo
            // 
            this.EFMsgInfo.BackColor = System.Drawing.Color.Transparent;
            this.EFMsgInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.EFMsgInfo.ForeColor = System.Drawing.Color.Red;
            this.EFMsgInfo.Location = new System.Drawing.Point(16, 728);
            this.EFMsgInfo.Name = "EFMsgInfo";
            this.EFMsgInfo.Size = new System.Drawing.Size(976, 24);
            this.EFMsgInfo.TabIndex = 16;
            // 
            // efButton2
            // 
            this.efButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.efButton2.EnabledEx = false;
            this.efButton2.FnNo = 0;
            this.efButton2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.efButton2.Hint = "";
            this.efButton2.Image = ((System.Drawing.Image)(resources.GetObject("efButton2.Image")));
            this.efButton2.Location = new System.Drawing.Point(560, 664);
            this.efButton2.Name = "efButton2";
            this.efButton2.Size = new System.Drawing.Size(120, 32);
            this.efButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton2.TabIndex = 15;
            this.efButton2.TabStop = false;
            this.efButton2.Text = "退   出";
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
            this.efButton1.Location = new System.Drawing.Point(320, 664);
            this.efButton1.Name = "efButton1";
            this.efButton1.Size = new System.Drawing.Size(120, 32);
            this.efButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.efButton1.TabIndex = 14;
            this.efButton1.TabStop = false;
            this.efButton1.Text = "查  询";
            this.efButton1.Visible = false;
            this.efButton1.Click += new System.EventHandler(this.efButton1_Click);
            // 
            // FormFISSR02
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.EFMsgInfo);
            this.Controls.Add(this.efButton2);
            this.Controls.Add(this.efButton1);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "FormFISSR02";
            this.Text = "发票明细清单";
            this.Load += new System.EventHandler(this.FormFISSR02_Load);
            this.Controls.SetChildIndex(this.crystalReportViewer1, 0);
            this.Controls.SetChildIndex(this.efButton1, 0);
            this.Controls.SetChildIndex(this.efButton2, 0);
            this.Controls.SetChildIndex(this.EFMsgInfo, 0);
            this.ResumeLayout(false);

        }
		#endregion
		private void efButton1_Click(object sender, System.EventArgs e)
		{
			
		}

		private void efButton2_Click(object sender, System.EventArgs e)
		{
			this.Close();	
		}

		private void FormFISSR02_Load(object sender, System.EventArgs e)
		{
			EIInfo inInfo = new EIInfo();
			// The service input comes only from EF_Args.common_object_1; anything other than an
			// EIInfo there makes the cast throw.
			inInfo = (EIInfo)(EF_Args.common_object_1);
			EIInfo outInfo;
			outInfo = EITuxedo.CallService("fissr02_inq",inInfo);

			outInfo.GetSys();

			if( outInfo.sys_info.flag == 0 )
			{
				string filePath = System.Environment.CurrentDirectory+"\\FISSR02.xml";
				DataSet ds = new DataSet();
				FISSR02 cr = new FISSR02();

				// A zero row count returns early, so no XML file is written and no report is
				// bound.
				if( outInfo.blk_info[0].Row <= 0)
				{
					this.EFMsgInfo.Text = "没有查询到符合条件的记录！ "+outInfo.sys_info.sqlmes+"sqlcode = "+outInfo.sys_info.sqlcode.ToString()+" ";
					return;
				}
				// The file is a staging step between the service reply and the DataSet, so the
				// write has to come before ReadXml.
				outInfo.WriteXmlFile( "TFISS02" , "TFISS02" , "" ,1 , filePath );
				ds.ReadXml(filePath);
				cr.SetDataSource(ds);
				this.crystalReportViewer1.ReportSource = cr;
				this.EFMsgInfo.Text = "查询成功！";
			}
			else
			{
				crystalReportViewer1.ReportSource = " " ;
				this.EFMsgInfo.Text = "查询失败! "+outInfo.sys_info.sqlmes+"sqlcode = "+outInfo.sys_info.sqlcode.ToString()+" ";
			}		
		}
	}
}
