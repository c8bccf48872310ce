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
                // Missing "tid", or a value that is not a whole number in Int32 range, gives -1.
                string s = Request.QueryString["tid"];
                int lineId;

                if (s != null && Int32.TryParse(s, out lineId))
                    return lineId;
                else
                    return -1;
            }
        }
    }
}
