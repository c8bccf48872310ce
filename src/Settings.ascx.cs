using System;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Exceptions;

namespace DotNetNuke.Modules.CashBook
{
    /// <summary>
    /// The Settings class manages Module Settings
    /// </summary>
    public class Settings : CashBookSettingsBase
    {
        #region ModuleSettingsBase Members

        /// <summary>
        /// LoadSettings loads the settings from the Database and displays them
        /// </summary>
        public override void LoadSettings()
        {
            try
            {
                // Runs only on first load, so a postback does not overwrite values the user has
                // edited.
                if (Page.IsPostBack == false)
                {
                    
                }
            }
            catch (Exception exc)
            {
                // Errors go to the DNN module exception handler instead of escaping the page.
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        /// <summary>
        /// UpdateSettings saves the modified settings to the Database
        /// </summary>
        public override void UpdateSettings()
        {
            try
            {
                var objModules = new ModuleController();

            }
            catch (Exception exc)
            {
                // Save errors go to the same module load handler as LoadSettings.
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        #endregion
    }
}
