using System;
using System.Web.UI.WebControls;

namespace DotNetNuke.Modules.CashBook
{
    /// <summary>
    /// Derives from CashBookModuleBase, so the "tid" query value is available here through LineId.
    /// </summary>
    public class Edit : CashBookModuleBase
    {
        protected Label para1;
        protected Label para2;

        #region Web Form Designer generated code

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // Page_Load is attached before base.OnInit runs, so the handler is in place before
            // Load fires.
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Load += Page_Load;
        }

        #endregion

        private void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
