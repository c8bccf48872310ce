using System.Data;

using DotNetNuke;
using DotNetNuke.Entities.Content;
using DotNetNuke.Services.Exceptions;

// Custom
using DotNetNuke.Modules.CashBook.Components;
using DotNetNuke.Common.Utilities;

namespace DotNetNuke.Modules.CashBook.Components
{
    /// <summary>
    /// Totals for one cash book: money in, money out and the balance, loaded from a data reader
    /// row.
    /// </summary>
    public class Total : ContentItem
    {
        #region "Public Properties"

        /// <summary>
        /// Fill reads each total from the column of the same name. A database null goes through
        /// Null.SetNullSingle, because casting DBNull to float would throw.
        /// </summary>
        public float TotalIn { get; set; }
        public float TotalOut { get; set; }
        public float Balance { get; set; }

        #endregion

        #region "Public Methods"

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// This Overrides the base method to Fill the Total Content Item
        /// </summary>
        /// <param name="dr">The Data Reader to use</param>
        /// <history>
        /// </history>
        /// -----------------------------------------------------------------------------
        public override void Fill(IDataReader dr)
        {
            //add all the Total attributes
            TotalIn = Common.Utilities.Null.SetNullSingle(dr["TotalIn"]);
            TotalOut = Common.Utilities.Null.SetNullSingle(dr["TotalOut"]);
            Balance = Common.Utilities.Null.SetNullSingle(dr["Balance"]);
        }
        #endregion
    }
}
