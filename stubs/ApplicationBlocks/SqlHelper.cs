// Stand-in for Microsoft.ApplicationBlocks.Data (not the real one): SqlHelper's three calls that
// SqlDataProvider makes, run as stored procedures on the MariaDB server that the connection
// string names, through MySqlConnector. The SqlParameters handed in give the names and values.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;

namespace Microsoft.ApplicationBlocks.Data
{
    public static class SqlHelper
    {
        /// <summary>The reader closes its connection when it is closed.</summary>
        public static IDataReader ExecuteReader(string connectionString, string spName, params object[] parameterValues)
        {
            MySqlConnection connection = Open(connectionString);
            try
            {
                return Command(connection, CommandType.StoredProcedure, spName, parameterValues)
                    .ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = Open(connectionString))
            {
                return Command(connection, commandType, commandText, commandParameters).ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
        {
            using (MySqlConnection connection = Open(connectionString))
            {
                return Command(connection, CommandType.StoredProcedure, spName, parameterValues).ExecuteNonQuery();
            }
        }

        private static MySqlConnection Open(string connectionString)
        {
            var connection = new MySqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static MySqlCommand Command(MySqlConnection connection, CommandType commandType, string commandText, IEnumerable<object> parameters)
        {
            var command = new MySqlCommand(commandText, connection) { CommandType = commandType };
            foreach (SqlParameter parameter in parameters)
            {
                command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
            }
            return command;
        }
    }
}
