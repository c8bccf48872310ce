using DotNetNuke.Entities.Content.Common;
using DotNetNuke.Entities.Content.Taxonomy;

namespace DotNetNuke.Modules.CashBook.Components.Taxonomy
{
    public class Controller
    {
        /// <summary>
        /// Cash lines take the terms of this one vocabulary, as they share one content type in Content.
        /// </summary>
        private const string VocabularyName = "CashBook";

        /// <summary>
        /// Reads the vocabulary's terms from the host on every call.
        /// </summary>
        public TermCollection GetCashLineTerms()
        {
            var terms = new TermCollection();
            terms.AddRange(Util.GetTermController().GetTermsByVocabulary(VocabularyName));
            return terms;
        }
    }
}
