/*
 * Runs the module's pages in the example site through Browser and checks them against what
 * CashLineController reads from the same database for module 1. SiteModule, as an xUnit class
 * fixture, deletes that module's rows before SiteTests runs. The tests then add rows in no fixed
 * order, so each one tags its entries with a fresh reason or compares against the rows as read at
 * that moment. Most tests start at Default.aspx and move between its views by clicking buttons by
 * their captions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DotNetNuke.Modules.CashBook.Components;
using iTextSharp.text.pdf;
using Xunit;

namespace DotNetNuke.Modules.CashBook.Tests
{
    /// <summary>Empties the example site's module before its tests. Its rows only: the site keeps their content items.</summary>
    public class SiteModule
    {
        public SiteModule()
        {
            // Runs once, before the tests of the class that takes this fixture. It deletes through
            // the data provider directly instead of CashLineController.
            foreach (CashLine line in CashLineController.GetCashBook(SiteTests.ModuleId))
            {
                Data.DataProvider.Instance().DeleteCashLine(line.LineId);
            }
        }
    }

    /// <summary>The module's jobs in the example site that site/start.sh starts, posted to as a browser does.</summary>
    public class SiteTests : IClassFixture<SiteModule>
    {
        /// <summary>The ModuleId of site/web.config.</summary>
        public const int ModuleId = 1;

        private static string NewReason()
        {
            // Twelve hex digits of a new Guid give each entry a reason that a test can find among
            // the rows others left.
            return "Reason" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static Browser Enter(Browser page, string reason, string amountIn, string amountOut)
        {
            // Opens the entry form, then submits it with the six boxes filled in; the date box
            // keeps the value the form gave it. Click updates the same Browser object, so callers
            // that drop the return value still hold the submitted page.
            return page.Click("Create New Entry").Click("Submit", "whofromtextbox", "Bank", "whototextbox", "Shop",
                "reasontextbox", reason, "whofortextbox", "Office", "amtintextbox", amountIn, "amtouttextbox", amountOut);
        }

        private static void AssertFirstView(Browser page)
        {
            Assert.Equal(HttpStatusCode.OK, page.Response.StatusCode);
            // Shows looks for the id in the markup, so these checks expect the panels not to be
            // rendered at all, not merely hidden.
            Assert.True(page.Shows("heading1") && page.Shows("entrybutton") && page.Shows("listbutton"));
            Assert.False(page.Shows("ENTRYPANEL"));
            Assert.False(page.Shows("ListPanel"));
        }

        private static List<string> ListedLineIds(Browser page)
        {
            // A row's line id is taken from a first cell that holds only digits.
            return Regex.Matches(page.Html, "<tr>\\s*<td>(\\d+)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        [Fact]
        public void FirstLoadShowsTheHeadingInstructionsAndButtonsOnly()
        {
            Browser page = new Browser().Open("Default.aspx");

            AssertFirstView(page);
            Assert.Equal("CashBook", page.Text("heading1"));
            Assert.NotEmpty(page.Text("Instruct"));
            Assert.NotEmpty(page.Text("Instruct1"));
        }

        [Fact]
        public void CreateNewEntryOpensTheFormWithTodaysDate()
        {
            Browser page = new Browser().Open("Default.aspx").Click("Create New Entry");

            Assert.True(page.Shows("ENTRYPANEL"));
            Assert.False(page.Shows("ListPanel"));
            // Compares using the test process's clock and culture, so it holds only when the site
            // renders dates in the same culture.
            Assert.Equal(DateTime.Now.ToShortDateString(), page.Value("transdatetextbox"));
        }

        [Fact]
        public void SubmitOfTwoNewEntriesReturnsToTheFirstViewAndListShowsBoth()
        {
            string first = NewReason(), second = NewReason();
            Browser page = new Browser().Open("Default.aspx");

            AssertFirstView(Enter(page, first, "5", "0"));
            AssertFirstView(Enter(page, second, "0", "2"));

            // The return value is not needed: page itself now holds the list.
            page.Click("List");
            Assert.Contains(first, page.Html);
            Assert.Contains(second, page.Html);
        }

        [Fact]
        public void ListShowsTheModulesLinesAndTheirTotals()
        {
            Browser page = Enter(new Browser().Open("Default.aspx"), NewReason(), "7.5", "1.25");

            page.Click("List");

            List<CashLine> lines = CashLineController.GetCashBook(ModuleId);
            // Expects every row of the module on the first list page, in the order GetCashBook
            // gives.
            Assert.Equal(lines.Select(l => l.LineId.ToString()), ListedLineIds(page));
            // Each float amount is converted to decimal and summed there, then converted back
            // once, which avoids rounding in a float running total.
            float totalIn = (float)lines.Sum(l => (decimal)l.AmountIn), totalOut = (float)lines.Sum(l => (decimal)l.AmountOut);
            // "N" uses the current culture's grouping and two decimals: 1234.5 gives "1,234.50"
            // under en-US.
            Assert.Equal(totalIn.ToString("N", NumberFormatInfo.CurrentInfo), page.Text("TotalInlbl"));
            Assert.Equal(totalOut.ToString("N", NumberFormatInfo.CurrentInfo), page.Text("TotalOutlbl"));
            Assert.Equal((totalIn - totalOut).ToString("N", NumberFormatInfo.CurrentInfo), page.Text("Balancelbl"));
        }

        [Fact]
        public void OneRowPerPageShowsOneLineAndThePagerMovesToTheNext()
        {
            Browser page = new Browser().Open("Default.aspx");
            Enter(page, NewReason(), "1", "0");
            Enter(page, NewReason(), "2", "0");
            List<string> all = ListedLineIds(page.Click("List"));

            // Typing 1 into the row count box and clicking Show sets one row per page; Next then
            // moves to the second row.
            string first = Assert.Single(ListedLineIds(page.Click("Show", "numrowstxtbox", "1")));
            string next = Assert.Single(ListedLineIds(page.Click("Next")));

            // The two single-row pages must show the first two ids of the full list, in order.
            Assert.Equal(all.Take(2), new[] { first, next });
        }

        [Fact]
        public void CancelReturnsToTheFirstViewAndSavesNothing()
        {
            int count = CashLineController.GetCashBook(ModuleId).Count;

            // A reason is typed before Cancel, so a saved row would raise the count.
            Browser page = new Browser().Open("Default.aspx").Click("Create New Entry").Click("Cancel", "reasontextbox", NewReason());

            AssertFirstView(page);
            Assert.Equal(count, CashLineController.GetCashBook(ModuleId).Count);
        }

        [Fact]
        public void SubmitOnTheLinesPageChangesThatLine()
        {
            string reason = NewReason();
            Enter(new Browser().Open("Default.aspx"), reason, "1", "0");
            CashLine line = CashLineController.GetCashBook(ModuleId).Single(l => l.Reason == reason);
            int count = CashLineController.GetCashBook(ModuleId).Count;

            // Opening the page with tid set to the line id makes the submit change that line, so
            // the count stays the same.
            Enter(new Browser().Open("Default.aspx?tid=" + line.LineId), "Changed " + reason, "3", "0");

            CashLine changed = CashLineController.GetCashLine(line.LineId);
            Assert.Equal("Changed " + reason, changed.Reason);
            // 3 is exact in float, so the stored amount compares equal.
            Assert.Equal(3, changed.AmountIn);
            Assert.Equal(count, CashLineController.GetCashBook(ModuleId).Count);
        }

        [Fact]
        public void PrintSendsThePdfOfTheListAlone()
        {
            string reason = NewReason();
            Browser page = Enter(new Browser().Open("Default.aspx"), reason, "12.5", "3.25").Click("List").Click("Print");

            Assert.Equal("application/pdf", page.Response.Content.Headers.ContentType.MediaType);
            Assert.StartsWith("attachment;", page.Response.Content.Headers.GetValues("Content-Disposition").Single());
            byte[] pdf = page.Response.Content.ReadAsByteArrayAsync().Result;
            // A complete PDF ends with the %%EOF marker, and the "/Subtype/Image" check expects an
            // image to be embedded.
            Assert.EndsWith("%%EOF", Encoding.ASCII.GetString(pdf).TrimEnd());
            Assert.Contains("/Subtype/Image", Encoding.ASCII.GetString(pdf));
            var reader = new PdfReader(pdf);
            // Page content streams hold their text as string operands in parentheses, so the
            // checks look for "(text)".
            string text = string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(p => Encoding.ASCII.GetString(reader.GetPageContent(p))));
            Assert.Contains("(CashBook Detail Report)", text);
            // Every line of module 1 must appear, including lines that other tests added.
            Assert.All(CashLineController.GetCashBook(ModuleId), line => Assert.Contains("(" + line.Reason + ")", text));
            // The 12.5 entered is expected to print with two decimals, as "12.50".
            Assert.Contains("(12.50)", text);
            Assert.Contains("(3.25)", text);
        }

        [Fact]
        public void TheInstallStepCallsUpgradeModuleWithTheManifestsVersion()
        {
            Browser install = new Browser().Open("Install.aspx");

            // The whole response body must be exactly this line once trimmed.
            Assert.Equal("CashBook 01.00.00: UpgradeModule Success", install.Html.Trim());
        }

        [Fact]
        public void TheModuleActionLinkOpensTheEditControl()
        {
            Browser page = new Browser().Open("Default.aspx");
            // The href comes HTML-encoded (for example & written as &amp;), so it is decoded
            // before it is opened.
            string url = Regex.Match(page.Html, "<a href=\"([^\"]*)\">Edit Content</a>").Groups[1].Value;

            page.Open(WebUtility.HtmlDecode(url));

            Assert.True(page.Shows("para1") && page.Shows("para2"));
        }

        [Fact]
        public void SettingsUpdateComesBackWithoutError()
        {
            Browser page = new Browser().Open("Default.aspx?ctl=Settings").Click("Update");

            Assert.Equal(HttpStatusCode.OK, page.Response.StatusCode);
            // NormalRed is the class that this test takes as the sign of an error message on the
            // page.
            Assert.DoesNotContain("NormalRed", page.Html);
            Assert.True(page.Shows("UpdateSettingsButton"));
        }
    }
}
