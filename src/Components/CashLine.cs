/*
 * Serializable data holder for one cash book line, extending the framework's content item so a
 * line also carries a content item id and audit fields. CBO mapping in CashLineController fills
 * the fields from data readers, and the SQL provider reads them back into stored procedure
 * parameters. The nullable date and amounts let a line have no date, or no amount on one side.
 */
using System;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Content.Taxonomy;

namespace DotNetNuke.Modules.CashBook.Components
{
    [Serializable]
    public partial class CashLine : Entities.Content.ContentItem
    {
        private int _lineId;
        private DateTime? _transDate;

        private string _whoFrom;
        private string _whoTo;
        private string _reason;
        private string _whoFor;
        /// <summary>
        /// Both amounts are double?, so a missing side stays null rather than zero.
        /// </summary>
        private double? _amountOut;
        private double? _amountIn;
        private bool _posted;
        private int _moduleId;

        public int LineId
        {
            get { return _lineId; }
            set { _lineId = value; }
        }

        public DateTime? TransDate
        {
            get { return _transDate; }
            set { _transDate = value; }
        }

        public string WhoFrom
        {
            get { return _whoFrom; }
            set { _whoFrom = value; }
        }

        public string WhoTo
        {
            get { return _whoTo; }
            set { _whoTo = value; }
        }

        public string Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        public string WhoFor
        {
            get { return _whoFor; }
            set { _whoFor = value; }
        }

        public double? AmountIn
        {
            get { return _amountIn; }
            set { _amountIn = value; }
        }

        public double? AmountOut
        {
            get { return _amountOut; }
            set { _amountOut = value; }
        }

        public bool Posted
        {
            get { return _posted; }
            set { _posted = value; }
        }

        public int ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }

        /// <summary>
        /// Built afresh on each read from a new Taxonomy controller. It has no setter, and
        /// Terms.ManageCashLineTerms reads it to attach terms to the line's content item.
        /// </summary>
        public TermCollection Terms
        {
            get
            {
                return new Taxonomy.Controller().GetCashLineTerms();
            }
        }
    }
}
