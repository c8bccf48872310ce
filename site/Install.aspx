<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="System.Xml.Linq" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<%-- The example host's install step (a stand-in for the platform's, not the platform): reads the
     module's manifest, creates the business controller that it names and calls UpgradeModule
     with the manifest's version. The start command prints the answer. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        XDocument manifest = XDocument.Load(Server.MapPath("~/DesktopModules/CashBook/CashBook.dnn"));
        XElement package = manifest.Descendants("package").First();
        string version = (string)package.Attribute("version");
        Type controllerType = Type.GetType((string)manifest.Descendants("businessControllerClass").First(), true);
        var controller = (IUpgradeable)Activator.CreateInstance(controllerType);

        Response.ContentType = "text/plain";
        Response.Write((string)package.Attribute("name") + " " + version + ": UpgradeModule " + controller.UpgradeModule(version));
    }
</script>
