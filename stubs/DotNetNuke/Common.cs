// Stand-in for the DotNetNuke platform (not the real one): its common helpers, the data provider
// configuration read from the site's (or the tests') configuration file, users, localization and
// the module error display.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Xml;
using System.Xml.Linq;
using DotNetNuke.Entities.Content;

namespace DotNetNuke.Common
{
    public static class Globals
    {
        /// <summary>The current page's URL without its query.</summary>
        public static string NavigateURL()
        {
            // In this stub the result is just the request path, with no tab or control in it,
            // unlike DotNetNuke, which builds the current page's full URL.
            return HttpContext.Current.Request.Path;
        }
    }
}

namespace DotNetNuke.Common.Utilities
{
    /// <summary>Fills an object per row through the object's Fill, and closes the reader.</summary>
    public static class CBO
    {
        public static T FillObject<T>(IDataReader dr) where T : ContentItem, new()
        {
            using (dr)
            {
                if (!dr.Read())
                {
                    return null;
                }
                var item = new T();
                item.Fill(dr);
                return item;
            }
        }

        public static List<T> FillCollection<T>(IDataReader dr) where T : ContentItem, new()
        {
            var items = new List<T>();
            using (dr)
            {
                while (dr.Read())
                {
                    var item = new T();
                    item.Fill(dr);
                    items.Add(item);
                }
            }
            return items;
        }
    }

    public static class DataCache
    {
        private static readonly Hashtable Cache = Hashtable.Synchronized(new Hashtable());

        public static void SetCache(string cacheKey, object objObject)
        {
            // Entries are kept in one process-wide table and never expire in this stub, unlike
            // DotNetNuke, which stores them through its caching provider.
            Cache[cacheKey] = objObject;
        }
    }

    /// <summary>Turns database nulls into each type's null value, and those values back.</summary>
    public static class Null
    {
        public const int NullInteger = -1;
        public const float NullSingle = float.MinValue;

        public static string NullString
        {
            get { return ""; }
        }

        public static int SetNullInteger(object objValue)
        {
            return objValue == DBNull.Value ? NullInteger : Convert.ToInt32(objValue);
        }

        public static float SetNullSingle(object objValue)
        {
            return objValue == DBNull.Value ? NullSingle : Convert.ToSingle(objValue);
        }

        public static DateTime SetNullDateTime(object objValue)
        {
            return objValue == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objValue);
        }

        public static string SetNullString(object objValue)
        {
            return objValue == DBNull.Value ? NullString : Convert.ToString(objValue);
        }

        public static bool SetNullBoolean(object objValue)
        {
            return objValue != DBNull.Value && Convert.ToBoolean(objValue);
        }

        public static object GetNull(object objField, object objDBNull)
        {
            bool isNull = objField == null || objField.Equals(NullInteger) || objField.Equals(NullSingle)
                          || objField.Equals(DateTime.MinValue) || objField.Equals(NullString);
            return isNull ? objDBNull : objField;
        }
    }

    public static class Config
    {
        /// <summary>The configuration file's connection string "SiteSqlServer", null where it has none.</summary>
        public static string GetConnectionString()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["SiteSqlServer"];
            return setting == null ? null : setting.ConnectionString;
        }
    }
}

namespace DotNetNuke.Framework.Providers
{
    public class Provider
    {
        public Provider(XmlAttributeCollection attributes)
        {
            Attributes = new NameValueCollection();
            foreach (XmlAttribute attribute in attributes)
            {
                Attributes.Add(attribute.Name, attribute.Value);
            }
        }

        public NameValueCollection Attributes { get; private set; }
    }

    public class ProviderConfiguration
    {
        public ProviderConfiguration()
        {
            Providers = new Hashtable();
        }

        public string DefaultProvider { get; set; }
        public Hashtable Providers { get; private set; }

        /// <summary>The section dotnetnuke/<paramref name="strProvider"/> of the configuration file.</summary>
        public static ProviderConfiguration GetProviderConfiguration(string strProvider)
        {
            return (ProviderConfiguration)ConfigurationManager.GetSection("dotnetnuke/" + strProvider);
        }
    }

    /// <summary>Reads &lt;data defaultProvider="..."&gt;&lt;providers&gt;&lt;add name="..." .../&gt;.</summary>
    public class ProviderConfigurationHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var configuration = new ProviderConfiguration { DefaultProvider = section.Attributes["defaultProvider"].Value };
            foreach (XmlNode node in section.SelectNodes("providers/add"))
            {
                configuration.Providers[node.Attributes["name"].Value] = new Provider(node.Attributes);
            }
            return configuration;
        }
    }
}

namespace DotNetNuke.Entities.Users
{
    public class UserInfo
    {
        public string Username { get; set; }
    }

    public static class UserController
    {
        /// <summary>The user named by the configuration file's setting "User.&lt;userId&gt;", else null.</summary>
        public static UserInfo GetUserById(int portalId, int userId)
        {
            // This stub ignores portalId and reads no user records, unlike DotNetNuke, which loads
            // the user from the database.
            string username = ConfigurationManager.AppSettings["User." + userId];
            return username == null ? null : new UserInfo { Username = username };
        }
    }
}

namespace DotNetNuke.Services.Localization
{
    public static class Localization
    {
        /// <summary>The value of <paramref name="key"/> in the resource file (a path without ".resx").</summary>
        public static string GetString(string key, string resourceFile)
        {
            // This stub reads only the culture-neutral .resx, with no caching or fallback to
            // shared resources, unlike DotNetNuke, which picks the file for the current culture.
            XDocument resources = XDocument.Load(HostingEnvironment.MapPath(resourceFile + ".resx"));
            return resources.Root.Elements("data")
                            .Where(d => (string)d.Attribute("name") == key)
                            .Select(d => (string)d.Element("value"))
                            .FirstOrDefault();
        }
    }
}

namespace DotNetNuke.Services.Exceptions
{
    public static class Exceptions
    {
        /// <summary>Shows the error in the module's place instead of failing the page.</summary>
        public static void ProcessModuleLoadException(Control ctrl, Exception exc)
        {
            // This stub only shows the message, unlike DotNetNuke, which also logs the exception.
            ctrl.Controls.Add(new LiteralControl("<div class=\"NormalRed\">" + HttpUtility.HtmlEncode(exc.Message) + "</div>"));
        }
    }
}

namespace DotNetNuke.UI.UserControls
{
    /// <summary>The platform's field label; its markup is the site's ~/controls/LabelControl.ascx.</summary>
    public class LabelControl : UserControl
    {
        public string Text { get; set; }
    }
}
