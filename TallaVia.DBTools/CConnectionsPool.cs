using System;
using System.Collections;
using System.Data;
using TallaVia.SimpleTools;
using TallaVia.Utils;

namespace TallaVia.DBTools
{
    /// <summary>
    /// Singleton, sets up a connection pool.
    /// </summary>
    public class CConnectionsPool
    {
        #region Contructors

        public CConnectionsPool() { }

        public CConnectionsPool(String connectionName, String connectionString, CDBObjectsProvider provider)
        {
            addConnection(connectionName, connectionString, provider);
        }

        #endregion

        #region Singleton

        //Sorted lists with the pooled connections, their connection strings and providers
        private static SortedList connectionStrings = new SortedList();
        private static SortedList connectionsPool = new SortedList();
        private static SortedList associatedProviders = new SortedList();


        /// <summary>
        /// Adds a connection to the pool
        /// </summary>
        /// <param name="connectionName">The logical name of the connection</param>
        /// <param name="connectionString">The connection string</param>
        /// <param name="provider">The provider</param>
        public static void addConnection(String connectionName, String connectionString, CDBObjectsProvider provider)
        {
            // A name already in the pool is ignored without any signal, so changing its connection
            // string needs removeConnection first.
            if (connectionsPool.ContainsKey(connectionName) == false)
            {
                connectionStrings.Add(connectionName, connectionString);
                // The pooled connection is built from the string without its "TallaVia" options,
                // while connectionStrings keeps the full string so those options can still be read
                // later.
                connectionsPool.Add(connectionName, provider.getDBConnection(CParamsStringUtils.getCleanParamsString(connectionString, "TallaVia")));

                // The provider is tied to this name; sharing one provider across two names leaves
                // it holding only the later name.
                provider.ConnectionName=connectionName;

                associatedProviders.Add(connectionName, provider);
            }
        }

        /// <summary>
        /// Gets the connection
        /// </summary>
        /// <param name="connectionName">The logical name of the connection</param>
        /// <returns>The connection as IDbConnection</returns>
        public static IDbConnection getConnection(String connectionName)
        {
            try
            {
                return getConnection(connectionName, true);
            }
            catch (CDBException ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
        }

        /// <summary>
        /// Gets the connection
        /// </summary>
        /// <param name="connectionName">The logical name of the connection</param>
        /// <param name="openConnection">True to open the connection, false to leave it closed</param>
        /// <returns>The connection as IDbConnection</returns>
        public static IDbConnection getConnection(String connectionName, bool openConnection)
        {
            try
            {
                // The connection is opened lazily on first use, and an already open one is
                // returned as is. An unknown name throws a NullReferenceException, which is then
                // wrapped in English.
                if (((IDbConnection)connectionsPool[connectionName]).State == ConnectionState.Open == false && openConnection)
                {
                    ((IDbConnection)connectionsPool[connectionName]).Open();
                }
            }
            catch (Exception ex)
            {
                throw new CDBException(getProvider(connectionName) == null ? CDBEngine.LANGUAGE_ENGLISH : getProvider(connectionName).Language, CDBException.ERROR_NO_WORKING_CONNECTION, "", ex);
            }
            return (IDbConnection)connectionsPool[connectionName];
        }

        /// <summary>
        /// Gets the connection string
        /// </summary>
        /// <param name="connectionName">The logical name of the connection</param>
        /// <returns>The connection string</returns>
        public static String getConnectionString(String connectionName)
        {
            return (String)connectionStrings[connectionName];
        }

        /// <summary>
        /// Gets the provider
        /// </summary>
        /// <param name="connectionName">The logical name of the connection</param>
        /// <returns>The provider as CDBObjectsProvider</returns>
        public static CDBObjectsProvider getProvider(String connectionName)
        {
            return (CDBObjectsProvider)associatedProviders[connectionName];
        }

        /// <summary>
        /// Removes the connection
        /// </summary>
        /// <param name="connectionName">The logical name of the connection</param>
        public static void removeConnection(String connectionName)
        {
            // All three lists are cleared together so that they keep the same set of names. The
            // connection is closed before it leaves the pool.
            if (connectionsPool[connectionName] != null) ((IDbConnection)connectionsPool[connectionName]).Close();
            connectionStrings.Remove(connectionName);
            connectionsPool.Remove(connectionName);
            associatedProviders.Remove(connectionName);
        }

        #endregion
    }
}
