// Stand-in for the DotNetNuke platform (not the real one): content items, content types and
// taxonomy terms, kept in memory for the running process instead of the platform's tables.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Content.Taxonomy;

namespace DotNetNuke.Entities.Content
{
    public class ContentItem
    {
        public int ContentItemId { get; set; } = Null.NullInteger;
        public string Content { get; set; }
        public int ContentTypeId { get; set; } = Null.NullInteger;
        public bool Indexed { get; set; }
        public string ContentKey { get; set; }
        public int ModuleID { get; set; } = Null.NullInteger;
        public int TabID { get; set; } = Null.NullInteger;

        public virtual int KeyID
        {
            get { return ContentItemId; }
            set { ContentItemId = value; }
        }

        public virtual void Fill(IDataReader dr)
        {
            FillInternal(dr);
        }

        /// <summary>Fills the content item's own fields from those columns that the row holds.</summary>
        protected void FillInternal(IDataReader dr)
        {
            // Unlike the platform's ContentItem, which reads each of its columns by name and fails
            // on a row that lacks one, this stub matches column names in any case, skips unknown
            // columns and leaves missing ones at their defaults.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                object value = dr.GetValue(i);
                switch (dr.GetName(i).ToLowerInvariant())
                {
                    case "contentitemid": ContentItemId = Null.SetNullInteger(value); break;
                    case "content": Content = Null.SetNullString(value); break;
                    case "contenttypeid": ContentTypeId = Null.SetNullInteger(value); break;
                    case "indexed": Indexed = Null.SetNullBoolean(value); break;
                    case "contentkey": ContentKey = Null.SetNullString(value); break;
                    case "moduleid": ModuleID = Null.SetNullInteger(value); break;
                    case "tabid": TabID = Null.SetNullInteger(value); break;
                }
            }
        }
    }

    /// <summary>Declares ContentType here, as a class may not hold a member of its own name.</summary>
    public class ContentTypeName
    {
        public string ContentType { get; set; }
    }

    public class ContentType : ContentTypeName
    {
        public int ContentTypeId { get; set; }
    }

    public class ContentTypeController
    {
        private static readonly List<ContentType> Types = new List<ContentType>();

        public IQueryable<ContentType> GetContentTypes()
        {
            lock (Types)
            {
                return Types.ToList().AsQueryable();
            }
        }

        public int AddContentType(ContentType contentType)
        {
            lock (Types)
            {
                contentType.ContentTypeId = Types.Count + 1;
                Types.Add(contentType);
                return contentType.ContentTypeId;
            }
        }
    }

    public class ContentController
    {
        private static readonly Dictionary<int, ContentItem> Items = new Dictionary<int, ContentItem>();
        private static int _lastId;

        public int AddContentItem(ContentItem contentItem)
        {
            lock (Items)
            {
                // Ids count up from 1 for each process here, where the platform takes the id its
                // database assigns.
                contentItem.ContentItemId = ++_lastId;
                Items[contentItem.ContentItemId] = contentItem;
                return contentItem.ContentItemId;
            }
        }

        public ContentItem GetContentItem(int contentItemId)
        {
            lock (Items)
            {
                ContentItem contentItem;
                return Items.TryGetValue(contentItemId, out contentItem) ? contentItem : null;
            }
        }

        public void UpdateContentItem(ContentItem contentItem)
        {
            lock (Items)
            {
                Items[contentItem.ContentItemId] = contentItem;
            }
        }

        public void DeleteContentItem(ContentItem contentItem)
        {
            lock (Items)
            {
                Items.Remove(contentItem.ContentItemId);
            }
        }
    }
}

namespace DotNetNuke.Entities.Content.Common
{
    public static class Util
    {
        public static ContentController GetContentController()
        {
            return new ContentController();
        }

        public static TermController GetTermController()
        {
            return new TermController();
        }
    }
}

namespace DotNetNuke.Entities.Content.Taxonomy
{
    public class Term
    {
        public int TermId { get; set; }
        public string Name { get; set; }
        public string VocabularyName { get; set; }
    }

    public class TermCollection : List<Term>
    {
    }

    /// <summary>The host's terms, each in a vocabulary, and the terms attached to each content item.</summary>
    public class TermController
    {
        private static readonly List<Term> Terms = new List<Term>();
        private static readonly Dictionary<int, List<Term>> ContentTerms = new Dictionary<int, List<Term>>();

        public int AddTerm(Term term)
        {
            lock (Terms)
            {
                term.TermId = Terms.Count + 1;
                Terms.Add(term);
                return term.TermId;
            }
        }

        public IQueryable<Term> GetTermsByVocabulary(string vocabularyName)
        {
            lock (Terms)
            {
                return Terms.Where(t => t.VocabularyName == vocabularyName).ToList().AsQueryable();
            }
        }

        public IQueryable<Term> GetTermsByContent(int contentItemId)
        {
            lock (Terms)
            {
                List<Term> terms;
                return (ContentTerms.TryGetValue(contentItemId, out terms) ? terms.ToList() : new List<Term>()).AsQueryable();
            }
        }

        public void AddTermToContent(Term term, ContentItem contentItem)
        {
            lock (Terms)
            {
                if (!ContentTerms.ContainsKey(contentItem.ContentItemId))
                {
                    ContentTerms[contentItem.ContentItemId] = new List<Term>();
                }
                ContentTerms[contentItem.ContentItemId].Add(term);
            }
        }

        public void RemoveTermsFromContent(ContentItem contentItem)
        {
            lock (Terms)
            {
                ContentTerms.Remove(contentItem.ContentItemId);
            }
        }
    }
}
