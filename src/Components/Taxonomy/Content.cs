/*
 * Keeps a framework content item alongside each cash line so the line can carry taxonomy terms.
 * Creating looks up the CashBookCashLine content type, adding it on first use. It then adds an
 * item keyed by "tid=" plus the line id, the same query key CashBookModuleBase.LineId reads, and
 * attaches the line's terms. Updating and deleting find the item by the line's ContentItemId and
 * return without doing anything when there is none. An update changes only the item's text, tab
 * and terms.
 */
using System;
using System.Linq;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Content;
using DotNetNuke.Entities.Content.Common;
using DotNetNuke.Entities.Content.Taxonomy;

namespace DotNetNuke.Modules.CashBook.Components.Taxonomy
{
    public class Content
    {

        private const string ContentTypeName = "CashBookCashLine";

        public ContentItem CreateContentItem(CashLine objCashLine, int tabId)
        {
            var _typeController = new ContentTypeController();
            IQueryable<ContentType> _contentTypes = _typeController.GetContentTypes();

            int _contentTypeId;
            IQueryable<ContentType> _result = from t in _contentTypes where t.ContentType == ContentTypeName select t;

            if (_result.Count() > 0)
            {
                // Single throws if more than one content type carries this name, so a duplicate
                // type makes the save fail.
                ContentType _contentType = _result.Single();
                _contentTypeId = _contentType == null ? CreateContentType() : _contentType.ContentTypeId;
            }
            else
            {
                _contentTypeId = CreateContentType();
            }

            var objContent = new ContentItem();
            objContent.Content = objCashLine.LineId + " " + objCashLine.WhoFrom + objCashLine.WhoTo;
            objContent.ContentTypeId = _contentTypeId;
            objContent.Indexed = false;
            objContent.ContentKey = "tid=" + objCashLine.LineId;
            objContent.ModuleID = objCashLine.ModuleId;
            objContent.TabID = tabId;
            // AddContentItem returns the new id, which SaveCashLine copies onto the cash line
            // before its second pass stores it.
            objContent.ContentItemId = Util.GetContentController().AddContentItem(objContent);

            var terms = new Terms();
            terms.ManageCashLineTerms(objCashLine, objContent);

            return objContent;
        }

        /// <summary>
        /// Updates the Content Item 
        /// </summary>
        public void UpdateContentItem(CashLine objCashLine, int tabId)
        {
            ContentItem objContent = Util.GetContentController().GetContentItem(objCashLine.ContentItemId);

            if (objContent == null)
            {
                return;
            }

            objContent.Content = objCashLine.LineId + " " + objCashLine.WhoFrom + " " + objCashLine.WhoTo;
            objContent.TabID = tabId;
            Util.GetContentController().UpdateContentItem(objContent);

            var terms = new Terms();
            terms.ManageCashLineTerms(objCashLine, objContent);
        }

        /// <summary>
        /// Delete the Content Item 
        /// </summary>
        public void DeleteContentItem(CashLine objCashLine)
        {
            // A line that never got a content item carries the framework's null integer, so there
            // is nothing to remove.
            if (objCashLine.ContentItemId <= Null.NullInteger)
            {
                return;
            }

            ContentItem objContentItem = Util.GetContentController().GetContentItem(objCashLine.ContentItemId);
            if (objContentItem == null)
            {
                return;
            }

            var terms = new Terms();
            // Terms come off first, while the content item still exists.
            terms.RemoveCashLineTerms(objCashLine);

            Util.GetContentController().DeleteContentItem(objContentItem);
        }

        #region Private Methods

        /// <summary>
        /// Registers the content type by name and returns the id the framework assigns. It is
        /// called when the lookup finds no match.
        /// </summary>
        private static int CreateContentType()
        {
            var _typeController = new ContentTypeController();
            var _contentType = new ContentType { ContentType = ContentTypeName };
            return _typeController.AddContentType(_contentType);
        }

        #endregion
    }
}
