/*
 * Static entry points that keep cash book rows and the framework's content items in step. Reads go
 * through the shared data provider and are mapped by CBO into CashLine or Total objects. A new
 * line is inserted first so its id exists, then its content item is created, and a second save
 * pass writes the content item id back onto the row. Deleting removes the content item before the
 * row.
 */
using System.Collections.Generic;
using DotNetNuke.Common.Utilities;

namespace DotNetNuke.Modules.CashBook.Components
{
    public class CashLineController
    {
        public static CashLine GetCashLine(int LineId)
        {
            return CBO.FillObject<CashLine>(Data.DataProvider.Instance()
                                                    .GetCashLine(LineId));
        }

        public static List<CashLine> GetCashBook(int ModuleId)
        {
            return CBO.FillCollection<CashLine>(Data.DataProvider.Instance()
                                                           .GetCashBook(ModuleId));
        }

        public static Total TotalCashBook(int ModuleId)
        {
            return CBO.FillObject<Total>(Data.DataProvider.Instance()
                                                  .TotalCashBook(ModuleId));
        }

        public static void DeleteCashLine(int LineId)
        {
            Taxonomy.Content _contentController = new Taxonomy.Content();
            // The line is read back and its content item removed before the row is deleted, since
            // the row holds the ContentItemId used to find that item.
            _contentController.DeleteContentItem(GetCashLine(LineId));
            Data.DataProvider.Instance().DeleteCashLine(LineId);
        }

        public static int SaveCashLine(CashLine t, int tabId)
        {
            if (t.LineId < 1)
            {
                //We create the content item first so we can save it's id when the cashline is saved
                t.LineId = Data.DataProvider.Instance().AddCashLine(t);
                Taxonomy.Content _contentController = new Taxonomy.Content();
                Entities.Content.ContentItem objContent = _contentController.CreateContentItem(t, tabId);
                t.ContentItemId = objContent.ContentItemId;
                // Second pass: LineId is now the new id (e.g. 42, so not below 1), so this call
                // takes the update branch. That branch stores ContentItemId on the row and
                // refreshes the content item's text and terms.
                SaveCashLine(t, tabId);
            }
            else
            {
                Data.DataProvider.Instance().UpdateCashLine(t);
                Taxonomy.Content _contentController = new Taxonomy.Content();
                _contentController.UpdateContentItem(t, tabId);
            }
            return t.LineId;
        }


    }
}
