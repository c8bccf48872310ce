<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="System.Xml.Linq" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules.Actions" %>
<%@ Import Namespace="DotNetNuke.Entities.Portals" %>
<%-- The example host's page (a stand-in for the platform's page, not the platform): loads the
     module's control that the query's ctl names, found by its key in the module's manifest (View
     when there is none), hands it the ids and portal settings of web.config, shows its module
     actions as links and, for a settings control, loads and updates its settings. --%>
<script runat="server">
    private PortalModuleBase _module;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        XDocument manifest = XDocument.Load(Server.MapPath("~/DesktopModules/CashBook/CashBook.dnn"));
        string key = Request.QueryString["ctl"] ?? "";
        XElement control = manifest.Descendants("moduleControl").First(c => (string)c.Element("controlKey") == key);
        NameValueCollection settings = ConfigurationManager.AppSettings;

        _module = (PortalModuleBase)LoadControl("~/" + (string)control.Element("controlSrc"));
        _module.ID = "ModuleControl";
        _module.ModuleId = int.Parse(settings["ModuleId"]);
        _module.TabId = int.Parse(settings["TabId"]);
        _module.PortalId = int.Parse(settings["PortalId"]);
        _module.UserId = int.Parse(settings["UserId"]);
        _module.PortalSettings = new PortalSettings { LogoFile = settings["LogoFile"] };
        ModulePane.Controls.Add(_module);

        var actionable = _module as IActionable;
        if (actionable != null)
        {
            foreach (ModuleAction action in actionable.ModuleActions.Where(a => a.Visible))
            {
                ModuleActions.Controls.Add(new HyperLink { Text = action.Title, NavigateUrl = action.Url });
            }
        }
        UpdateSettingsButton.Visible = _module is ModuleSettingsBase;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && _module is ModuleSettingsBase)
        {
            ((ModuleSettingsBase)_module).LoadSettings();
        }
    }

    protected void UpdateSettingsButton_Click(object sender, EventArgs e)
    {
        ((ModuleSettingsBase)_module).UpdateSettings();
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>CashBook</title>
</head>
<body>
    <form id="Form" runat="server">
        <div><asp:PlaceHolder ID="ModuleActions" runat="server" /></div>
        <asp:PlaceHolder ID="ModulePane" runat="server" />
        <asp:Button ID="UpdateSettingsButton" runat="server" Text="Update" OnClick="UpdateSettingsButton_Click" />
    </form>
</body>
</html>
