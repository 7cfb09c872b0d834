using System.Windows.Forms;
using EF;

using System.Net.Mail;

namespace FI
{
    public partial class FormFISS07 : EFForm
    {
        /// <summary>
        /// Builds the settlement screen; every ef_ field is created by InitializeComponent, so none
        /// may be used before it runs.
        /// </summary>
        public FormFISS07()
        {
            InitializeComponent();
        }
        /* 表單開始Struct End*/

        /* 表單架構的Function Start */
        
        /* 表單架構的Function End */

        /* control事件(event) start */
        /* control事件(event) end */
		
		/* 公用事件(Function) start */
		/* 公用事件(Function) end  */	      

		/* 欄位檢查(Valid) start */

		/* 欄位檢查(Valid) end */

		/* 其他(Other) start */
        /* 其他(Other) end */

        /* 畫面關閉時 start */

        # region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Managed parts are released only on an explicit Dispose; the finalizer path skips
            // them.
            if (disposing && (components != null))
            {

                components.Dispose();

            }

            // Always runs last so the base form frees its own handles after the components.
            base.Dispose(disposing);

        }

        # endregion
        /* 畫面關閉時 end */
    }




}
