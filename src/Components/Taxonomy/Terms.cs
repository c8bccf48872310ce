using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Content;
using DotNetNuke.Entities.Content.Common;
using DotNetNuke.Entities.Content.Taxonomy;

namespace DotNetNuke.Modules.CashBook.Components.Taxonomy
{
    public class Terms
    {
        /// <summary>
        /// Removes existing terms and adds the new set
        /// </summary>
        public void ManageCashLineTerms(CashLine objCashLine, ContentItem objContent)
        {
            // Clearing first makes this a full replace, so saving again never adds the same term
            // twice.
            RemoveCashLineTerms(objContent);
            foreach (Term objTerm in objCashLine.Terms)
            {
                Util.GetTermController().AddTermToContent(objTerm, objContent);
            }
        }

        /// <summary>
        /// Removes all terms from a content item
        /// </summary>
        public void RemoveCashLineTerms(ContentItem objContent)
        {
            // Removes every term on the item, not only those added by this module.
            Util.GetTermController().RemoveTermsFromContent(objContent);
        }

    }
}
