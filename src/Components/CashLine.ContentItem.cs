/*
 * Maps one cashbook line database row onto a content item and exposes its audit details. Fill runs
 * the base content item fill and then copies each named column through the Null helpers, which
 * turn database nulls into the framework's null value for each type. CreatedByUser and
 * LastUpdatedByUser turn the stored user ids into usernames by looking them up in PortalId each
 * time they are read. KeyID is routed to LineId, so the content item framework identifies this
 * line by its line id.
 */
using System;
using System.Data;

using DotNetNuke;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Content;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Entities.Users;

// Lists:
// Date and Time

namespace DotNetNuke.Modules.CashBook.Components
{
    /// -----------------------------------------------------------------------------
    /// Project		 : CashBook
    /// Class		 : CashLine
    /// -----------------------------------------------------------------------------
    /// <summary>
    /// The CashLine class defines the cashbook line business object
    /// </summary>
    /// <remarks>
    /// </remarks>
    /// <history>
    /// </history>
    /// -----------------------------------------------------------------------------

    public partial class CashLine : ContentItem
    {
        #region "Private Members"

        #endregion

        #region "Public Methods"


        #endregion

        #region "Private Methods"

        #endregion

        #region "Private Properties"

        #endregion

        #region "Public Properties"

        public int CreatedByUserId { get; set; }

        public int LastModifiedByUserId { get; set; }

        public DateTime CreatedOnDate { get; set; }

        public DateTime LastModifiedOnDate { get; set; }

        /// <summary>
        /// Portal used for both username lookups below; Fill does not read it from the row, so it
        /// keeps whatever value it was given.
        /// </summary>
        public int PortalId { get; set; }

        public string CreatedByUser
        {
            get
            {
                // An id of 0 counts as no user, so no lookup runs and the framework's null string
                // is returned.
                if (CreatedByUserId == 0)
                {
                    return Common.Utilities.Null.NullString;
                }
                else
                {
                    // Every read of this property queries the user store again, and the Username
                    // of the returned user is passed back directly.
                    return UserController.GetUserById(PortalId, CreatedByUserId).Username;
                }
            }
        }

        public string LastUpdatedByUser
        {
            get
            {
                // Same rule as CreatedByUser: 0 means no modifier, so no lookup is made.
                if (LastModifiedByUserId == 0)
                {
                    return Common.Utilities.Null.NullString;
                }
                else
                {
                    return UserController.GetUserById(PortalId, LastModifiedByUserId).Username;
                }
            }
        }

        #endregion

        #region ContentItem Core Override Methods

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// This Overrides the base method to Fill the CashLine Content Item
        /// </summary>
        /// <param name="dr">The Data Reader to use</param>
        /// <history>
        /// </history>
        /// -----------------------------------------------------------------------------
        public override void Fill(IDataReader dr)
        {
            //add all the CashLine attributes
            base.FillInternal(dr);
            // Columns are read by name, so the result set must contain every column listed here; a
            // missing column makes the reader throw.
            LineId        =  Common.Utilities.Null.SetNullInteger(dr["LineId"]);
            TransDate     =  Common.Utilities.Null.SetNullDateTime(dr["TransDate"]);
            WhoFrom       =  Common.Utilities.Null.SetNullString(dr["WhoFrom"]);
            WhoTo         =  Common.Utilities.Null.SetNullString(dr["WhoTo"]);
            Reason        =  Common.Utilities.Null.SetNullString(dr["Reason"]);
            WhoFor        =  Common.Utilities.Null.SetNullString(dr["WhoFor"]);
            // Both amounts are stored as single-precision floats.
            AmountOut     =  Common.Utilities.Null.SetNullSingle(dr["AmountOut"]);
            AmountIn      =  Common.Utilities.Null.SetNullSingle(dr["AmountIn"]);
            Posted        =  Common.Utilities.Null.SetNullBoolean(dr["Posted"]);
            // ContentItemId and ModuleId are assigned after FillInternal, so the values from this
            // row replace any that the base fill set.
            ContentItemId =  Common.Utilities.Null.SetNullInteger(dr["ContentItemId"]);
            ModuleId      =  Common.Utilities.Null.SetNullInteger(dr["ModuleId"]);
            // Audit columns are filled here so that the username properties and the dates reflect
            // the stored row.
            CreatedByUserId =  Common.Utilities.Null.SetNullInteger(dr["CreatedByUserId"]);
            CreatedOnDate = Common.Utilities.Null.SetNullDateTime(dr["CreatedOnDate"]);
            LastModifiedByUserId =  Common.Utilities.Null.SetNullInteger(dr["LastModifiedByUserId"]);
            LastModifiedOnDate = Common.Utilities.Null.SetNullDateTime(dr["LastModifiedOnDate"]);
        }

        #region ContentItem Public Members

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// ContentItem Interface - Gets/Sets the KeyID for this CashLine
        /// </summary>
        /// <history>
        /// </history>
        /// -----------------------------------------------------------------------------
        public override int KeyID
        {
            get
            {
                // Reads and writes go straight to LineId, so setting KeyID also changes the line's
                // id.
                return LineId;
            }
            set
            {
                LineId = value;
            }
        }

        #endregion
        #endregion
    }
}
