using System;
using DotNetNuke.Entities.Modules;

namespace DotNetNuke.Modules.CashBook.Components
{
    public class FeatureController : IUpgradeable
    {
        /// <summary>
        /// Returns "Success" for every version string, so the upgrade log gets a result even though
        /// there are no upgrade steps.
        /// </summary>
        public string UpgradeModule(string Version)
        {
            try
            {
                // We have no upgrade code, but we need something here so that the log file
                // doesn't contain lots of items like:
                // "[INFO] Upgrading Module [DesktopModules/YourModuleFolder/YourFile.ascx] Version: 03.00.00 }"
                return "Success";
            }
            catch (Exception ex)
            {
                throw new NotImplementedException(ex.Message);
            }
        }
    }
}
