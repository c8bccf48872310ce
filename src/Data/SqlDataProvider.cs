/*
 * SQL Server implementation of the cash book data provider, calling stored procedures through the
 * SqlHelper application block. The constructor reads the default data provider's settings once.
 * Each procedure name is built from the database owner, the object qualifier and the fixed
 * CashBook_ prefix. The reader methods return data readers for CBO mapping, adding a line returns
 * its new id, and update and delete return nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Framework.Providers;
using Microsoft.ApplicationBlocks.Data;

namespace DotNetNuke.Modules.CashBook.Data
{
    public class SqlDataProvider : DataProvider
    {
        #region Private Members

        private const string ProviderType = "data";
        /// <summary>
        /// Placed after the owner and qualifier so this module's procedure names stay apart from
        /// others.
        /// </summary>
        private const string ModuleQualifier = "CashBook_";

        /// <summary>
        /// Resolved when the instance is built, before the constructor body runs, so the
        /// constructor can read the default provider entry from it.
        /// </summary>
        private readonly ProviderConfiguration _providerConfiguration =
            ProviderConfiguration.GetProviderConfiguration(ProviderType);

        private readonly string _connectionString;
        private readonly string _providerPath;
        private readonly string _objectQualifier;
        private readonly string _databaseOwner;

        #endregion

        #region Constructors

        /// <summary>
        /// Settings are read once here and stay fixed for the life of the instance that
        /// DataProvider.Instance keeps.
        /// </summary>
        public SqlDataProvider()
        {
            // Read the configuration specific information for this provider
            Provider objProvider = ((Provider) (_providerConfiguration.Providers[_providerConfiguration.DefaultProvider]));

            // Read the attributes for this provider

            //Get Connection string from web.config
            _connectionString = Config.GetConnectionString();

            // When the framework's connection string lookup returns empty, the provider's
            // connectionString attribute is used instead.
            if (string.IsNullOrEmpty(_connectionString))
            {
                //Use connection string specified in provider
                _connectionString = objProvider.Attributes["connectionString"];
            }

            _providerPath = objProvider.Attributes["providerPath"];
            _objectQualifier = objProvider.Attributes["objectQualifier"];

            // Normalises the qualifier so it can be joined directly: "dnn" becomes "dnn_", "dnn_"
            // is kept, and an empty or missing value stays as it is and adds nothing to names.
            if (!string.IsNullOrEmpty(_objectQualifier) && !_objectQualifier.EndsWith("_", StringComparison.Ordinal))
            {
                _objectQualifier += "_";
            }

            _databaseOwner = objProvider.Attributes["databaseOwner"];

            // Same rule for the owner, using a dot: "dbo" becomes "dbo." and "dbo." is kept.
            if (!string.IsNullOrEmpty(_databaseOwner) && !_databaseOwner.EndsWith(".", StringComparison.Ordinal))
            {
                _databaseOwner += ".";
            }
        }

        #endregion

        #region Properties

        public string ConnectionString
        {
            get { return _connectionString; }
        }

        public string ProviderPath
        {
            get { return _providerPath; }
        }

        public string ObjectQualifier
        {
            get { return _objectQualifier; }
        }

        public string DatabaseOwner
        {
            get { return _databaseOwner; }
        }

        private string NamePrefix
        {
            // With owner "dbo." and qualifier "dnn_", GetCashBook resolves to
            // "dbo.dnn_CashBook_GetCashBook". With both empty it is just "CashBook_GetCashBook".
            get { return DatabaseOwner + ObjectQualifier + ModuleQualifier; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Passes the value through Null.GetNull so the framework's null marker for the field's
        /// type becomes DBNull.Value and other values are returned as given.
        /// </summary>
        private static object GetNull(object Field)
        {
            return Null.GetNull(Field, DBNull.Value);
        }

        #endregion

        #region Abstract Methods For the Module

        /// <summary>
        /// GetCashBook
        /// </summary>
        public override IDataReader GetCashBook(int ModuleId)
        {
            // Returns the reader unread; CashLineController hands it to CBO to map into CashLine
            // objects.
            return SqlHelper.ExecuteReader(ConnectionString, NamePrefix + "GetCashBook",
                                           new SqlParameter("@ModuleId", ModuleId));
        }

        /// <summary>
        /// GetCashLine
        /// </summary>
        public override IDataReader GetCashLine(int LineId)
        {
            return SqlHelper.ExecuteReader(ConnectionString, NamePrefix + "GetCashLine",
                                           new SqlParameter("@LineId", LineId));
        }

        /// <summary>
        /// TotalCashBook
        /// </summary>
        public override IDataReader TotalCashBook(int ModuleId)
        {
            // The reader's row is mapped by CBO into a Total object in
            // CashLineController.TotalCashBook.
            return SqlHelper.ExecuteReader(ConnectionString, NamePrefix + "TotalCashBook",
                                           new SqlParameter("@ModuleId", ModuleId));
        }

        /// <summary>
        /// UpdateCashLine
        /// </summary>
        public override void UpdateCashLine(Components.CashLine t)
        {
            // ExecuteScalar's result is discarded. The procedure receives every field of the line,
            // including ContentItemId and the audit fields, so it gets the object's full current
            // state, and SaveCashLine's second pass uses this to store a new line's ContentItemId.
            SqlHelper.ExecuteScalar(ConnectionString, CommandType.StoredProcedure, NamePrefix + "UpdateCashLine",
                new SqlParameter("@LineId", t.LineId),
                new SqlParameter("@TransDate", t.TransDate),
                new SqlParameter("@WhoFrom", t.WhoFrom),
                new SqlParameter("@WhoTo", t.WhoTo),
                new SqlParameter("@Reason", t.Reason),
                new SqlParameter("@WhoFor", t.WhoFor),
                new SqlParameter("@AmountIn", t.AmountIn),
                new SqlParameter("@AmountOut", t.AmountOut),
                new SqlParameter("@Posted", t.Posted),
                new SqlParameter("@ModuleId", t.ModuleId),
                new SqlParameter("@ContentItemId", t.ContentItemId),
                new SqlParameter("@CreatedByUserId", t.CreatedByUserId),
                new SqlParameter("@CreatedOnDate", t.CreatedOnDate),
                new SqlParameter("@LastModifiedByUserId", t.LastModifiedByUserId),
                new SqlParameter("@LastModifiedOnDate", t.LastModifiedOnDate));
        }

        /// <summary>
        /// DeleteCashLine
        /// </summary>
        public override void DeleteCashLine(int LineId)
        {
            // Only the row is removed here; CashLineController.DeleteCashLine deletes the content
            // item before calling this.
            SqlHelper.ExecuteNonQuery(ConnectionString, NamePrefix + "DeleteCashLine",
                                      new SqlParameter("@LineId", LineId));
        }

        /// <summary>
        /// AddCashLine
        /// </summary>
        public override int AddCashLine(Components.CashLine t)
        {
            // The scalar the procedure returns is converted to the new line id that SaveCashLine
            // stores on the object. Posted is always sent as "0" and no ContentItemId is passed,
            // so a new line starts unposted and is linked to its content item only by the update
            // SaveCashLine runs next.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString, CommandType.StoredProcedure,
                                                           NamePrefix + "AddCashLine",
                                                           new SqlParameter("@TransDate", t.TransDate),
                                                           new SqlParameter("@WhoFrom", t.WhoFrom),
                                                           new SqlParameter("@WhoTo", t.WhoTo),
                                                           new SqlParameter("@Reason", t.Reason),
                                                           new SqlParameter("@WhoFor", t.WhoFor),
                                                           new SqlParameter("@AmountOut", t.AmountOut),
                                                           new SqlParameter("@AmountIn", t.AmountIn),
                                                           new SqlParameter("@Posted", "0"),
                                                           new SqlParameter("@ModuleId", t.ModuleId),
                                                           new SqlParameter("@CreatedByUserId", t.CreatedByUserId),
                                                           new SqlParameter("@CreatedOnDate", t.CreatedOnDate)));
        }


        #endregion
    }
}
