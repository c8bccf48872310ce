using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.IO;


// Specific for PDF Print
using iTextSharp.text;
using iTextSharp.text.pdf;
// Specific for PDF


using DotNetNuke;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Entities.Modules.Actions;
using DotNetNuke.Common;
using DotNetNuke.Security;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Localization;
using DotNetNuke.Modules.CashBook.Components;

namespace DotNetNuke.Modules.CashBook
{
    /// -----------------------------------------------------------------------------
    /// Project	: CashBook
    /// Class	: View
    /// -----------------------------------------------------------------------------
    /// <summary>
    /// The View class displays the content
    /// </summary>
    /// <remarks>
    /// Default View user control for the CashBook module.
    /// </remarks>
    /// <history>
    /// </history>
    /// -----------------------------------------------------------------------------
    public partial class View : CashBookModuleBase, IActionable
    {

        #region Event Handlers

        /// <summary>
        /// The Load handler is attached here, before the Load event fires; wiring it later in the
        /// life cycle would miss the first load.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// This event is called when the module is loaded
        /// </summary>
        /// <param name="e"></param>
        private void Page_Load(System.Object sender, EventArgs e)
        {
            // Every postback shows the list first. Click handlers run after Load and can hide it
            // again, as entrybutton_Click does, while ENTRYPANEL keeps its visibility from view
            // state.
            try
            {
                // On first page load
                if (!Page.IsPostBack)
                {
                    // Hide the List groups
                    ENTRYPANEL.Visible = false;
                    ListPanel.Visible = false;
                }
                else
                {
                    // Show the List group
                    ListPanel.Visible = true;
                }
            }
            catch (Exception exc)
            {
                // DNN reports the failure inside the module instead of failing the whole page.
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        /// <summary>
        /// The event is called when someone clicks Create New CashBook Entry button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void entrybutton_Click(object sender, System.EventArgs e)
        {
            // Hide the List
            ListPanel.Visible = false;
            ENTRYPANEL.Visible = true;

            // The date uses the current culture's short format, the same culture DateTime.Parse
            // uses on submit, so the default value parses back.
            transdatetextbox.Text = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// The event is called when someone clicks List
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void listbutton_Click(object sender, System.EventArgs e)
        {
            ENTRYPANEL.Visible = false;
            ListPanel.Visible = true;


            // When no totals row comes back, the three labels keep whatever text they had.
            Total cbtotal = CashLineController.TotalCashBook(ModuleId);
            if (cbtotal != null)
            {
                TotalInlbl.Text = cbtotal.TotalIn.ToString("N", NumberFormatInfo.CurrentInfo);
                TotalOutlbl.Text = cbtotal.TotalOut.ToString("N", NumberFormatInfo.CurrentInfo);
                Balancelbl.Text = cbtotal.Balance.ToString("N", NumberFormatInfo.CurrentInfo);
            }
            // The list is rebound from the data store on every call, so it reflects saves made
            // since the last view.
            CashBookList.DataSource = CashLineController.GetCashBook(ModuleId);
            CashBookList.DataBind();
        }


        /// <summary>
        /// The event is called when Num Rows per page has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void numrows_OnTextChanged(object sender, System.EventArgs e)
        {
            int rows;
            // Text that is not a positive integer leaves the page size unchanged; the list is
            // still rebound.
            if (Int32.TryParse(numrowstxtbox.Text, out rows) && rows > 0)
                CashBookPager.PageSize = rows;
            listbutton_Click(sender, e);
        }

        /// <summary>
        /// The event is called when someone clicks Submit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void submitbutton_Click(object sender, System.EventArgs e)
        {
            CashLine item;
            // Stops here when any validator on the page has failed, before any text is parsed.
            if (!Page.IsValid)
                return;
            // if its update
            if (LineId > 0)
            {
                // A positive LineId means an existing line is edited; otherwise a new one is
                // inserted.
                item = CashLineController.GetCashLine(LineId);

                item.TransDate   = DateTime.Parse(transdatetextbox.Text);
                item.WhoFrom     = whofromtextbox.Text.Trim();
                item.WhoTo       = whototextbox.Text.Trim();
                item.Reason      = reasontextbox.Text.Trim();
                item.WhoFor      = whofortextbox.Text.Trim();
                // A blank amount is stored as zero. Convert.ToSingle parses with the current
                // culture, so the decimal separator follows it.
                item.AmountIn    = (amtintextbox.Text.Trim() != String.Empty) ? Convert.ToSingle(amtintextbox.Text.Trim()) : Convert.ToSingle("0.00");
                item.AmountOut   = (amtouttextbox.Text.Trim() != String.Empty) ? Convert.ToSingle(amtouttextbox.Text.Trim()) : Convert.ToSingle("0.00");
                // Every save, including an edit, resets Posted to false.
                item.Posted      = false;
                item.ModuleId    = ModuleId;
                item.LastModifiedByUserId = UserId;
                item.LastModifiedOnDate = DateTime.Now;
            }
            // if its insert
            else
            {
                // The creation fields are set only on insert, so an update keeps the original
                // creator and date.
                item = new CashLine();
                item.TransDate   = DateTime.Parse(transdatetextbox.Text.Trim());
                item.WhoFrom     = whofromtextbox.Text.Trim();
                item.WhoTo       = whototextbox.Text.Trim();
                item.Reason      = reasontextbox.Text.Trim();
                item.WhoFor      = whofortextbox.Text.Trim();
                item.AmountIn    = (amtintextbox.Text.Trim() != String.Empty) ? Convert.ToSingle(amtintextbox.Text.Trim()) : Convert.ToSingle("0.00");
                item.AmountOut   = (amtouttextbox.Text.Trim() != String.Empty) ? Convert.ToSingle(amtouttextbox.Text.Trim()) : Convert.ToSingle("0.00"); 
                item.Posted      = false;
                item.ModuleId    = ModuleId;
                item.CreatedByUserId = UserId;
                item.CreatedOnDate = DateTime.Now;
                item.LastModifiedByUserId = UserId; 
                item.LastModifiedOnDate = DateTime.Now;
            }
            // Redirecting after the save means a browser refresh does not post the form again.
            CashLineController.SaveCashLine(item, TabId);

            // After Saving return to view.ascx
            Response.Redirect(Globals.NavigateURL());
        }


        /// <summary>
        /// The event is called when someone clicks Cancel - will return to view.ascx
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cancelbutton_Click(object sender, EventArgs e)
        {
            Response.Redirect(Globals.NavigateURL());
        }

        /// <summary>
        /// Prints to PDF the content of the List
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void prtButton_OnClick(object sender, EventArgs e)
        {
            // page_size as its printed on a portrait sheet
            Document document = new Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 50);
            MemoryStream ms = new MemoryStream();
            // set the output to the MemoryStream
            PdfWriter.GetInstance(document, ms);
            // open to write
            document.Open();

            // Setting fonts for the report
            Font headfont = FontFactory.GetFont("Arial", 18, Font.BOLD);
            Font subfont = FontFactory.GetFont("Arial", 14, Font.BOLD);
            Font tbheadfont = FontFactory.GetFont("Arial", 8, Font.BOLD);
            Font tbsubheadfont = FontFactory.GetFont("Arial", 8, Font.ITALIC);
            Font bodyfont = FontFactory.GetFont("Arial", 8, Font.NORMAL);
            Font footfont = FontFactory.GetFont("Arial", 7, Font.ITALIC);

            document.Add(new Paragraph("CashBook Detail Report", headfont));

            /// INSERT logo on first page only
            iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(Server.MapPath("/Portals/" + PortalId.ToString() + "/" + PortalSettings.LogoFile));
            // The position is in points from the bottom-left corner. On A4, which is 595 by 842,
            // this puts the 240-wide logo near the top right, spanning x 280 to 520. It is added
            // once, so it shows on the first page only.
            logo.SetAbsolutePosition(280, 770);
            logo.ScaleAbsoluteWidth(240);
            document.Add(logo);

            // set the PdfPTable from the dataset
            PdfPTable table = new PdfPTable(8);
            
            // Add Title of Report
            PdfPCell celltitle = new PdfPCell(new Phrase("CashBook", subfont));
            // The title spans all 8 columns, so it fills a row by itself.
            celltitle.Colspan = 8;
            // With 50-point margins on A4, the usable width is 595 - 100 = 495, so the locked 490
            // fits.
            table.TotalWidth = 490f;
            table.LockedWidth = true;
            // These are relative widths, one per column, so there must stay 8 of them. They sum to
            // 9, so of 490 points the reason column gets 2.8/9, about 152, and each amount column
            // gets 0.9/9, about 49.
            float[] widths = new float[] { 0.4f, 1f, 1f, 1f, 2.8f, 1f, 0.9f, 0.9f };
            table.SetWidths(widths);
            // The title row and the column-header row repeat at the top of every page.
            table.HeaderRows = 2;
            celltitle.HorizontalAlignment = Element.ALIGN_CENTER;
            table.SpacingBefore = 30.0f;
            table.SpacingAfter = 10.0f;
            table.AddCell(celltitle);

            // Add Header Details -- Table Header of Line Items
            table.AddCell(new Phrase("Num", tbheadfont));
            table.AddCell(new Phrase("Transaction Date", tbheadfont));
            table.AddCell(new Phrase("From", tbheadfont));
            table.AddCell(new Phrase("To", tbheadfont));
            table.AddCell(new Phrase("Reason for payment", tbheadfont));
            table.AddCell(new Phrase("Department", tbheadfont));
            table.AddCell(new Phrase("Amount In", tbheadfont));
            table.AddCell(new Phrase("Paid Out", tbheadfont));

            // let's set the dataset as the data source.
            try
            {
                // Cells fill the table left to right, eight per row, so each record must add
                // exactly eight cells in header order.
                using (IDataReader dr = Data.DataProvider.Instance().GetCashBook(ModuleId))
                {
                    while (dr.Read())
                    {
                        table.AddCell(new Phrase(dr[0].ToString(), bodyfont));
                        // The date goes through a parse and back, so it prints in the current
                        // culture's short format whatever the reader returns.
                        table.AddCell(new Phrase(DateTime.Parse(dr[1].ToString()).ToShortDateString(), bodyfont));
                        table.AddCell(new Phrase(dr[2].ToString(), bodyfont));
                        table.AddCell(new Phrase(dr[3].ToString(), bodyfont));
                        table.AddCell(new Phrase(dr[4].ToString(), bodyfont));
                        table.AddCell(new Phrase(dr[5].ToString(), bodyfont));

                        // Column 7 goes under Amount In and column 6 under Paid Out. The last two
                        // characters are cut, so "125.5000" prints as "125.50". A value shorter
                        // than two characters would throw.
                        PdfPCell cellAmountIn = new PdfPCell(new Phrase(dr[7].ToString().Remove(dr[7].ToString().Length - 2), bodyfont));
                        cellAmountIn.HorizontalAlignment = Element.ALIGN_RIGHT;
                        table.AddCell(cellAmountIn);

                        PdfPCell cellAmountOut = new PdfPCell(new Phrase(dr[6].ToString().Remove(dr[6].ToString().Length - 2), bodyfont));
                        cellAmountOut.HorizontalAlignment = Element.ALIGN_RIGHT;
                        table.AddCell(cellAmountOut);
                    }
                }
            }
            catch (Exception ex)
            {
                Exceptions.ProcessModuleLoadException(this, ex);
                return;
            }
            document.Add(table);
            Paragraph footline = new Paragraph("CashBook, a DNN Module from Example School, Sample City, Philippines - Copyright 2012", footfont);
            document.Add(footline);
            // Close finishes the PDF before the bytes are read. MemoryStream.ToArray still works
            // after the writer has closed the stream.
            document.Close();

            // Clearing drops any page markup already buffered, so only the PDF bytes are sent. End
            // stops the rest of the page from rendering.
            Response.Clear();
            Response.ContentType = "application/pdf";
            // The download name carries today's short date in the current culture.
            Response.AddHeader("Content-Disposition", string.Format("attachment;filename=CashBook-{0}.pdf", DateTime.Now.ToShortDateString()));
            Response.BinaryWrite(ms.ToArray());
            Response.End();
        }

        #endregion

        #region Optional Interfaces
        /// <summary>
        /// The IActionable interface provides the module with a dropdown list under the module actions
        /// There is no need to modify this code as it use the module settings to display edit action
        /// If the admin does not want the edit action, then it can be disabled through module settings - no coding involved
        /// </summary>
        public ModuleActionCollection ModuleActions
        {
            get
            {
                ModuleActionCollection Actions = new ModuleActionCollection();
                // A single Edit action pointing to the module's edit URL, shown only to users with
                // edit access.
                Actions.Add(GetNextActionID(), Localization.GetString("EditModule", LocalResourceFile), "", "", "", EditUrl(), false, SecurityAccessLevel.Edit, true, false);
                return Actions;
            }
        }

        #endregion

    }
}
