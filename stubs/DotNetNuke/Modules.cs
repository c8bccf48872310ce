// Stand-in for the DotNetNuke platform (not the real one): the module base classes, the module
// interfaces and the module actions, as far as the CashBook module calls them. The page that loads
// a control hands it its ids and portal settings.
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using DotNetNuke.Common;
using DotNetNuke.Entities.Modules.Actions;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Security;

namespace DotNetNuke.Entities.Modules
{
    public class PortalModuleBase : UserControl
    {
        private int _lastActionId;

        public int ModuleId { get; set; }
        public int TabId { get; set; }
        public int PortalId { get; set; }
        public int UserId { get; set; }
        public PortalSettings PortalSettings { get; set; }

        /// <summary>The control's resource file, without ".resx": App_LocalResources beside it.</summary>
        public string LocalResourceFile
        {
            get { return TemplateSourceDirectory + "/App_LocalResources/" + Path.GetFileName(AppRelativeVirtualPath); }
        }

        /// <summary>The current page opened on the control registered under the key "Edit".</summary>
        public string EditUrl()
        {
            return Globals.NavigateURL() + "?ctl=Edit";
        }

        public int GetNextActionID()
        {
            return ++_lastActionId;
        }
    }

    public class ModuleSettingsBase : PortalModuleBase
    {
        public virtual void LoadSettings()
        {
        }

        public virtual void UpdateSettings()
        {
        }
    }

    public class ModuleController
    {
    }

    public interface IActionable
    {
        ModuleActionCollection ModuleActions { get; }
    }

    /// <summary>The host calls UpgradeModule on a business controller that implements this.</summary>
    public interface IUpgradeable
    {
        string UpgradeModule(string Version);
    }
}

namespace DotNetNuke.Entities.Modules.Actions
{
    public class ModuleAction
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public bool Visible { get; set; }
    }

    public class ModuleActionCollection : List<ModuleAction>
    {
        public ModuleAction Add(int id, string title, string cmdName, string cmdArg, string icon, string url,
                                bool useActionEvent, SecurityAccessLevel secure, bool visible, bool newWindow)
        {
            var action = new ModuleAction { Title = title, Url = url, Visible = visible };
            Add(action);
            return action;
        }
    }
}

namespace DotNetNuke.Security
{
    public enum SecurityAccessLevel
    {
        Edit
    }
}

namespace DotNetNuke.Entities.Portals
{
    public class PortalSettings
    {
        public string LogoFile { get; set; }
    }
}
