using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace FI
{
    partial class FormFISS07
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

  		//公式txtin
		private EI.EIInfo TinBlock = new EI.EIInfo();
		////數字格式
		NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;

		//設變數
		//因非Key In單,有關此試算表之變數
		//baseFISB09_Load
		private string c_three_ready_no = "";//三節結帳備讀書號碼
		private string c_formate_invoice_no = "";//表單編號
		private string c_three_ready_status = "";//發票狀態
		//searchBefore
		//searchFISS03
		private string c_order_type_code = "";//訂單別
		private string c_contract_no = "";//合約編號
		
		
		//searchThis		
		private string c_audit_flag = "";//傳票編號
		private string c_company_code = "";//公司代碼
		private string c_company_cname = "";//公司名稱
		private string c_formuserid = "";//片語代號

		private string c_receive_usage_code = "";//庫存用途代號
		private string c_receive_usage_desc = "";//庫存用途說明
		private string c_receive_usage_detl_code = "";//庫存用途明細代號
		private string c_receive_usage_detl_desc = "";//庫存用途明細說明	
		
		private string 	c_carry_user_name = "";//代送客戶名稱


        #region Component Designer generated code

        private EF.EFGroupBox efGroupBox1;
        private EF.EFLabel efLabel1;
        private EF.EFGroupBox efGroupBox2;
        private EF.EFLabel efLabel4;
        private EF.EFLabel efLabel5;
        private EF.EFLabel efLabel6;
        private EF.EFLabel efLabel7;
        private EF.EFLabel efLabel10;
        private EF.EFLabel efLabel13;
        private EF.EFLabel efLabel14;
        private EF.EFLabel efLabel15;
        private EF.EFLabel efLabel18;
        private EF.EFComboBox ef_settle_user_code;
        private EF.EFTextBox ef_hoist_expense;
        private EF.EFTextBox ef_settle_total_amt;
        private EF.EFTextBox ef_settle_tax_amt;
        private EF.EFTextBox ef_prod_class_desc;
        private EF.EFTextBox ef_settle_amt;
        private EF.EFTextBox ef_settle_wt;
        private EF.EFTextBox ef_sale_price;
        private EF.EFTextBox ef_settle_user_cname;
        private EF.EFLabel efLabel20;
        private EF.EFGroupBox efGroupBox3;
        private EF.EFLabel efLabel3;
        private EF.EFLabel efLabel23;
        private EF.EFLabel efLabel19;
        private EF.EFLabel efLabel21;
        private EF.EFLabel efLabel9;
        private EF.EFComboBox ef_rebate_kind;
        private EF.EFTextBox ef_prod_class_desc_1;
        private EF.EFLabelText lt_prod_cname;
        private EF.EFTextBox ef_rebate_reason_desc;
        private EF.EFTextBox ef_prod_class_code;
        private EF.EFLabel efLabel8;
        private EF.EFLabel efLabel11;
        private EF.EFLabel efLabel17;
        private EF.EFLabel efLabel25;
        private EF.EFLabel efLabel26;
        private EF.EFLabel efLabel27;
        private EF.EFLabel efLabel28;
        private EF.EFLabel efLabel29;
        private EF.EFLabel efLabel30;
        private EF.EFLabelText efLabelText1;
        private EF.EFLabel efLabel16;
        private EF.EFComboBox ef_settle_user_code_1;
        private EF.EFTextBox ef_settle_user_cname_1;
        private EF.EFLabel efLabel31;
        private EF.EFLabel efLabel32;
        private EF.EFTextBox ef_prod_cname_1;
        private EF.EFComboBox ef_prod_code_1;
        private EF.EFComboBox ef_product_code_1;
        private EF.EFTextBox ef_account_title_cname_dr_1;
        private EF.EFTextBox ef_account_title_code_dr_1;
        private EF.EFComboBox ef_order_no_1;
        private EF.EFComboBox ef_tax_rate_1;
        private EF.EFTextBox ef_settle_total_amt_1;
        private EF.EFTextBox ef_settle_tax_amt_1;
        private EF.EFTextBox ef_settle_amt_1;
        private EF.EFTextBox ef_settle_wt_1;
        private EF.EFTextBox ef_sale_price_1;
        private EF.EFComboBox ef_prod_code;
        private EF.EFTextBox ef_prod_cname;
        private EF.EFTextBox ef_account_title_cname_dr;
        private EF.EFTextBox ef_account_title_code_dr;
        private EF.EFComboBox ef_order_no;
        private EF.EFComboBox ef_product_code;
        private EF.EFTextBox ef_remark;
        private EF.EFLabel efLabel12;
        private EF.EFTabControl efTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private EF.EFLabel efLabel22;
        private EF.EFComboBox ef_wt_unit;
        private EF.EFComboBox ef_wt_unit_1;
        private EF.EFLabel efLabel33;
        private EF.EFComboBox ef_receive_usage_code;
        private EF.EFTextBox ef_receive_usage_desc;
        private EF.EFGroupBox efGroupBox4;
        private EF.EFLabel efLabel35;
        private EF.EFComboBox ef_three_ready_no_1;
        private EF.EFComboBox ef_three_ready_no;
        private EF.EFCheckBox ef_audit_flag;
        private EF.EFComboBox ef_group_code;
        private EF.EFLabel efLabel36;
        private EF.EFTextBox ef_group_cname;
        private EF.EFLabel efLabel37;
        private EF.EFLabel efLabel38;
        private EF.EFTextBox ef_company_cname;
        private EF.EFComboBox ef_company_code;
        private EF.EFTextBox ef_account_group_cname_abbr;
        private EF.EFComboBox ef_account_group;
        private EF.EFLabel efLabel39;
        private EF.EFTextBox ef_receive_usage_detl_code;
        private EF.EFTextBox ef_receive_usage_detl_desc;
        private EF.EFLabel efLabel24;
        private EF.EFLabel efLabel40;
        private EF.EFLabel efLabel41;
        private EF.EFTextBox ef_account_group_cname_abbr_1;
        private EF.EFComboBox ef_account_group_1;
        private EF.EFTextBox ef_company_cname_1;
        private EF.EFComboBox ef_company_code_1;
        private EF.EFTextBox ef_group_cname_1;
        private EF.EFComboBox ef_group_code_1;
        private EF.EFComboBox ef_prod_class_code_1;
        private EF.EFLabel efLabel42;
        private EF.EFComboBox ef_settle_method;
        private EF.EFTextBox ef_settle_method_name;
        private EF.EFLabel efLabel43;
        private EF.EFComboBox ef_settle_method_1;
        private EF.EFTextBox ef_settle_method_name_1;
        private EF.EFComboBox ef_tax_rate;
        private EF.EFLabel efLabel2;
        private EF.EFTextBox ef_spec;
        private EF.EFTextBox ef_sg_sign;
        private EF.EFLabel efLabel34;
        private EF.EFComboBox ef_settle_sort_code;
        private EF.EFLabel efLabel44;
        private EF.EFCheckBox efCheckBox1;
        private EF.EFComboBox ef_settle_user_code_2;
        private EF.EFTextBox ef_settle_user_cname_2;
        private EF.EFLabel efLabel45;
        private EF.EFLabel efLabel46;
        private EF.EFTextBox ef_receipt_code;
        private EF.EFLabelText efLabelText2;


        #endregion
    }
}
