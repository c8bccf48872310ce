using System;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Portals;

namespace DotNetNuke.Modules.CashBook
{
    /// <summary>
    /// CashBookModuleBase is defined as the BasePortalModule
    /// for the desktop module "CashBook" which
    /// inherits from PortalModuleBase
    /// </summary>
    public class CashBookModuleBase : PortalModuleBase
    {
        /// <summary>
        /// public method LineId
        /// to obtain the querystring from the aspx control
        /// and return a valid _lineId if the request.querystring
        /// is not null
        /// </summary>
        public int LineId
        {
            get
            {
                // Missing "tid" gives -1. A value that is not a whole number, or is out of Int32
                // range, makes Convert.ToInt32 throw instead of returning -1.
                string s = Request.QueryString["tid"];

                if (s != null)
                    return Convert.ToInt32(s);
                else
                    return -1;
            }
        }
    }
}
