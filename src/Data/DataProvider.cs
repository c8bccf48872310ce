/*
 * Abstract data access contract for the cash book, with one lazily created shared instance.
 * Instance loads the SQL implementation by type name through reflection, keeps it in a static
 * field and also puts it in the data cache under its full type name. The abstract members return
 * raw data readers or values that CashLineController maps into objects. GetConnection separately
 * opens a SQL connection from the default data provider configuration.
 */
using System.Data;
using DotNetNuke.Framework.Providers;
using System.Configuration;
using DotNetNuke.Common.Utilities;

namespace DotNetNuke.Modules.CashBook.Data
{
    /// <summary>
    /// DataProvider
    /// </summary>
    public abstract class DataProvider
    {
        #region Private Members

        /// <summary>
        /// private instance of DataProvider
        /// </summary>
        private static DataProvider provider;

        #endregion

        #region Shared/Static Methods

        public static DataProvider Instance()
        {
            if (provider == null)
            {
                // The type lookup ignores case and throws if the type cannot be loaded from the
                // CashBook assembly.
                var reflectedType = System.Type.GetType("DotNetNuke.Modules.CashBook.Data.SqlDataprovider,CashBook", true, true);
                provider = (DataProvider)System.Activator.CreateInstance(reflectedType);

                //Set the Data Cache
                DataCache.SetCache(reflectedType.FullName, provider);
            }
            return provider;
        }

        public static IDbConnection GetConnection()
        {
            var configuration = ProviderConfiguration.GetProviderConfiguration("data");
            var defaultProvider = (Provider)configuration.Providers[configuration.DefaultProvider];
            string connectionString;
            // A named setting is used only when the name attribute is set and AppSettings has a
            // non-empty value for it. Otherwise the provider's own connectionString attribute is
            // used.
            if (!string.IsNullOrEmpty(defaultProvider.Attributes["connectionStringName"]) && !string.IsNullOrEmpty(ConfigurationManager.AppSettings[defaultProvider.Attributes["connectionStringName"]]))
            {
                connectionString = ConfigurationManager.AppSettings[defaultProvider.Attributes["connectionStringName"]];
            }
            else
            {
                connectionString = defaultProvider.Attributes["connectionString"];
            }
            IDbConnection connection = new System.Data.SqlClient.SqlConnection();
            connection.ConnectionString = connectionString;
            // The connection is returned already open, so the caller owns it and must close or
            // dispose it.
            connection.Open();
            return connection;
        }

        #endregion

        #region Abstract Methods

        /// <param name="ModuleId">The Module ID</param>
        public abstract IDataReader GetCashBook(int ModuleId);

        public abstract IDataReader GetCashLine(int LineId);

        public abstract IDataReader TotalCashBook(int ModuleId);
        public abstract int AddCashLine(Components.CashLine t);
        public abstract void UpdateCashLine(Components.CashLine t);
        public abstract void DeleteCashLine(int LineId);

        #endregion
    }
}
