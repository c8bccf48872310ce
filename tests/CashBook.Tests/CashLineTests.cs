/*
 * Tests CashLineController and the content item code in Components.Taxonomy against the database
 * and the in-memory content and term store. Each test takes a random module id, so rows left by
 * other tests or earlier runs do not change its lists, counts or totals. The static constructor
 * adds the "Office" term to the CashBook vocabulary once, and the term checks expect that term on
 * every line's content item.
 */
using System;
using System.Linq;
using DotNetNuke.Entities.Content;
using DotNetNuke.Entities.Content.Common;
using DotNetNuke.Entities.Content.Taxonomy;
using DotNetNuke.Modules.CashBook.Components;
using Xunit;

namespace DotNetNuke.Modules.CashBook.Tests
{
    /// <summary>The cash line jobs through CashLineController, on the MariaDB stand-in.</summary>
    public class CashLineTests
    {
        /// <summary>
        /// Passed to SaveCashLine and CreateContentItem; the checks below expect it to reach the
        /// content item's TabID.
        /// </summary>
        private const int TabId = 9;
        /// <summary>
        /// Term does not override equality, so Assert.Contains on a line's terms passes only when
        /// the item carries this very object, which the term store hands back as it was added.
        /// </summary>
        private static readonly Term Office = new Term { Name = "Office", VocabularyName = "CashBook" };
        /// <summary>
        /// Random is not thread-safe, so NewModuleId locks it.
        /// </summary>
        private static readonly Random Random = new Random();

        static CashLineTests()
        {
            Util.GetTermController().AddTerm(Office);
        }

        private static int NewModuleId()
        {
            lock (Random)
            {
                // Ids start at 1000, which keeps them clear of small fixed ids such as the example
                // site's module 1.
                return Random.Next(1000, int.MaxValue);
            }
        }

        private static CashLine NewLine(int moduleId, float amountIn, float amountOut)
        {
            // A fixed date lets the dates read back be compared exactly. The other dates and the
            // user ids differ (2 and 3, the modified date one day later), so each column must land
            // in its own field.
            var date = new DateTime(2026, 3, 4, 5, 6, 7);
            return new CashLine
            {
                TransDate = date, WhoFrom = "Bank", WhoTo = "Shop", Reason = "Paper", WhoFor = "Office",
                AmountIn = amountIn, AmountOut = amountOut, Posted = false, ModuleId = moduleId,
                CreatedByUserId = 2, CreatedOnDate = date, LastModifiedByUserId = 3, LastModifiedOnDate = date.AddDays(1)
            };
        }

        [Fact]
        public void CreateContentItemMakesTheLinesTypedKeyedItemWithTheControllersTerms()
        {
            // Expected results for LineId 42: the key "tid=42", and the content "42 BankShop",
            // which is the id, a space, then WhoFrom and WhoTo run together.
            var line = new CashLine { LineId = 42, ModuleId = 5, WhoFrom = "Bank", WhoTo = "Shop" };

            ContentItem item = new Components.Taxonomy.Content().CreateContentItem(line, TabId);

            // Single throws unless exactly one registered type has the item's type id.
            ContentType type = new ContentTypeController().GetContentTypes().Single(t => t.ContentTypeId == item.ContentTypeId);
            Assert.Equal("CashBookCashLine", type.ContentType);
            Assert.Equal("tid=42", item.ContentKey);
            Assert.Equal("42 BankShop", item.Content);
            Assert.Contains(Office, Util.GetTermController().GetTermsByContent(item.ContentItemId));
        }

        [Fact]
        public void SaveCashLineStoresANewLineWithItsContentItem()
        {
            int moduleId = NewModuleId();

            // SaveCashLine returns the id of the new row, which the reads below use.
            int lineId = CashLineController.SaveCashLine(NewLine(moduleId, 10, 0), TabId);

            CashLine stored = CashLineController.GetCashLine(lineId);
            ContentItem item = Util.GetContentController().GetContentItem(stored.ContentItemId);
            Assert.Equal("tid=" + lineId, item.ContentKey);
            Assert.Equal(moduleId, item.ModuleID);
            Assert.Equal(TabId, item.TabID);
            Assert.Equal("CashBookCashLine", new ContentTypeController().GetContentTypes().Single(t => t.ContentTypeId == item.ContentTypeId).ContentType);
            Assert.Contains(Office, Util.GetTermController().GetTermsByContent(item.ContentItemId));
            Assert.Equal(3, stored.LastModifiedByUserId);
        }

        [Fact]
        public void SaveCashLineUpdatesAStoredLineAndItsContentItem()
        {
            int moduleId = NewModuleId();
            int lineId = CashLineController.SaveCashLine(NewLine(moduleId, 10, 0), TabId);
            CashLine line = CashLineController.GetCashLine(lineId);
            line.WhoFrom = "Till";
            line.Reason = "Ink";

            // Saving a line that already has an id returns that same id and adds no new one.
            Assert.Equal(lineId, CashLineController.SaveCashLine(line, TabId));

            // Assert.Single shows that the update left one row for this module instead of adding a
            // second.
            CashLine stored = Assert.Single(CashLineController.GetCashBook(moduleId));
            Assert.Equal("Ink", stored.Reason);
            Assert.Equal(lineId + " Till Shop", Util.GetContentController().GetContentItem(stored.ContentItemId).Content);
        }

        [Fact]
        public void GetCashLineReadsEveryColumnBackAndNullForAnUnknownLine()
        {
            CashLine line = NewLine(NewModuleId(), 12.5f, 3.25f);
            int lineId = CashLineController.SaveCashLine(line, TabId);

            CashLine stored = CashLineController.GetCashLine(lineId);

            Assert.Equal(lineId, stored.LineId);
            Assert.Equal(line.TransDate, stored.TransDate);
            Assert.Equal(new[] { "Bank", "Shop", "Paper", "Office" }, new[] { stored.WhoFrom, stored.WhoTo, stored.Reason, stored.WhoFor });
            // 12.5 and 3.25 are exact in binary, so the float read back equals the double literal.
            Assert.Equal(12.5, stored.AmountIn);
            Assert.Equal(3.25, stored.AmountOut);
            Assert.False(stored.Posted);
            Assert.Equal(line.ModuleId, stored.ModuleId);
            // Compares against the object passed to SaveCashLine, so it expects the save to leave
            // the content item id on that object.
            Assert.Equal(line.ContentItemId, stored.ContentItemId);
            Assert.Equal(new[] { 2, 3 }, new[] { stored.CreatedByUserId, stored.LastModifiedByUserId });
            Assert.Equal(new[] { line.CreatedOnDate, line.LastModifiedOnDate }, new[] { stored.CreatedOnDate, stored.LastModifiedOnDate });
            // An id with no row gives null instead of throwing.
            Assert.Null(CashLineController.GetCashLine(-5));
        }

        [Fact]
        public void GetCashBookListsThatModulesLinesOnly()
        {
            int moduleId = NewModuleId();
            int first = CashLineController.SaveCashLine(NewLine(moduleId, 1, 0), TabId);
            int second = CashLineController.SaveCashLine(NewLine(moduleId, 2, 0), TabId);
            CashLineController.SaveCashLine(NewLine(NewModuleId(), 3, 0), TabId);

            // The module's lines are expected in the order they were saved, without the third line
            // from another module.
            Assert.Equal(new[] { first, second }, CashLineController.GetCashBook(moduleId).Select(l => l.LineId));
        }

        [Fact]
        public void TotalCashBookSumsTheModulesLinesAndGivesZerosForNone()
        {
            int moduleId = NewModuleId();
            CashLineController.SaveCashLine(NewLine(moduleId, 10, 2.5f), TabId);
            CashLineController.SaveCashLine(NewLine(moduleId, 0, 4), TabId);
            CashLineController.SaveCashLine(NewLine(NewModuleId(), 100, 0), TabId);

            Total total = CashLineController.TotalCashBook(moduleId);
            Total none = CashLineController.TotalCashBook(NewModuleId());

            // In: 10 + 0 = 10; out: 2.5 + 4 = 6.5; balance: 10 − 6.5 = 3.5. The 100 saved under
            // another module is left out. All of these values are exact in float.
            Assert.Equal(new[] { 10f, 6.5f, 3.5f }, new[] { total.TotalIn, total.TotalOut, total.Balance });
            // A module with no rows gives a Total of zeros, not null.
            Assert.Equal(new[] { 0f, 0f, 0f }, new[] { none.TotalIn, none.TotalOut, none.Balance });
        }

        [Fact]
        public void DeleteCashLineRemovesTheRowItsContentItemAndItsTerms()
        {
            int lineId = CashLineController.SaveCashLine(NewLine(NewModuleId(), 1, 0), TabId);
            int contentItemId = CashLineController.GetCashLine(lineId).ContentItemId;

            CashLineController.DeleteCashLine(lineId);

            Assert.Null(CashLineController.GetCashLine(lineId));
            // Deleting a line also deletes its content item and the terms attached to it.
            Assert.Null(Util.GetContentController().GetContentItem(contentItemId));
            Assert.Empty(Util.GetTermController().GetTermsByContent(contentItemId));
        }
    }
}
