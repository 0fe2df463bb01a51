using System;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using TallaVia.EmeralDBDef.Definitions;
using TallaVia.Utils;
using TallaVia.Utils.AppParams;
using TallaVia.SimpleTools;

namespace TallaVia.DBTools
{
    /// <summary>
    /// Main class for DBTools library. Manages stuff related to database management operations (connection, drop, insert, update, delete, backup, query, etc...) 
    /// </summary>
    public class CDBEngine
    {
        public const int LANGUAGE_ENGLISH = 1;
        public const int LANGUAGE_ROMANIAN = 2;

        /// <summary>
        /// Defaults to English; CheckDB copies this value onto the provider so its messages use the
        /// same language.
        /// </summary>
        private int currentLanguage = CDBEngine.LANGUAGE_ENGLISH;

        private string connectionName = "";

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionName">This is the logical name of the connection. It is used to get access to the connection by calling CConnectionsPool.getConnection(connectionName).</param>
        public CDBEngine(string connectionName)
        {
            ConnectionName = connectionName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Current language used for error messages (use CDBEngine.LANGUAGE_* constants)
        /// </summary>
        public int Language
        {
            set { currentLanguage = value; }
            get { return currentLanguage; }
        }

        /// <summary>
        /// Connection name
        /// </summary>
        public string ConnectionName
        {
            get { return connectionName; }
            set { connectionName = value; }
        }

        /// <summary>
        /// Returns the associated IDbConnection
        /// </summary>
        public IDbConnection Connection
        {
            get
            {
                // Each access goes through the pool, which opens the pooled connection if it is
                // closed and throws CDBException when opening fails.
                return CConnectionsPool.getConnection(connectionName);
            }
        }

        /// <summary>
        /// Returns the associated DBObjectsProvider
        /// </summary>
        public CDBObjectsProvider Provider
        {
            get
            {
                return CConnectionsPool.getProvider(connectionName);
            }
        }


        #endregion

        #region Public functions


        /// <summary>
        /// Invokes the executeUpdateSQL function in the provider
        /// </summary>
        /// <param name="query">The SQL update query to be executed</param>
        /// <param name="prms">SQL parameters</param>
        /// <param name="transaction">In case you want to use a transaction for this update. If this is null, no transaction will be used.</param>
        /// <returns>Query result</returns>
        public int executeUpdateSQL(string query, CDBSQLParams prms, IDbTransaction transaction)
        {
            return Provider.executeUpdateSQL(Connection, query, prms, transaction);
        }

        /// <summary>
        /// Invokes the executeQuerySQL function in the provider
        /// </summary>
        /// <param name="query">The SQL query</param>
        /// <param name="prms">SQL parameters</param>
        /// <param name="transaction">In case you want to use a transaction for this query. If this is null, no transaction will be used.</param>
        /// <returns>Query result</returns>
        public CDBGenericTable executeQuerySQL(string query, CDBSQLParams prms, IDbTransaction transaction)
        {
            return Provider.executeQuerySQL(Connection, query, prms, transaction);
        }

        /// <summary>
        /// Executes the query using executeQuerySQL on the Provider and gets the first object returned by the query (row=0, column=0)
        /// </summary>
        /// <param name="query">SQL Query</param>
        /// <param name="prms">SQL parameters</param>
        /// <param name="transaction">If used with transaction, leave null if not</param>
        /// <param name="defaultValue">Default value in case the query returns nothing </param>
        /// <returns>The result of the query, or defaultValue if the query returns nothing</returns>
        public object getAggregateValueFromSQL(string query, CDBSQLParams prms, IDbTransaction transaction, object defaultValue)
        {
            CDBGenericTable table = Provider.executeQuerySQL(Connection, query, prms, transaction);

            // An empty result returns defaultValue, but a row whose first cell is DBNull returns
            // null, because CDBGenericTable stores DBNull as null.
            if (table.getRowsCount() > 0)
                return table.getObject(0, 0);
            else return defaultValue;
        }

        /// <summary>
        /// Checks the database using the defintion file specified by its path
        /// </summary>
        /// <param name="XMLDBDesignFilePath">The file path of the definition file</param>
        public void CheckDB(String XMLDBDesignFilePath)
        {
            // The file is opened for reading only, and closed whether CheckDB succeeds or throws.
            FileStream inputReader = null;
            try
            {
                // Get the definition file
                inputReader = new FileStream(XMLDBDesignFilePath, FileMode.Open, FileAccess.Read);

                // Use the main function to check the db design from the input stream
                CheckDB(inputReader);
            }
            finally
            {
                // Close the stream
                if (inputReader != null) inputReader.Close();
            }
        }

        /// <summary>
        /// Checks the database using the defintion file specified as a stream
        /// </summary>
        /// <param name="XMLDBDef">The stream from the definition file</param>
        public void CheckDB(FileStream XMLDBDef)
        {
            EDBDefDesign dbDesign;

            XmlSerializer serializer = new XmlSerializer(typeof(EDBDefDesign));
            // Both handlers throw, so any element or attribute that EDBDefDesign does not map
            // aborts deserialisation instead of being skipped.
            serializer.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(serializer_UnknownAttribute);
            dbDesign = (EDBDefDesign)serializer.Deserialize(XMLDBDef);

            CheckDB(dbDesign);
        }

        private void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            throw new Exception("XML error: Unknown Node:" + e.Name + "\t" + e.Text);
        }

        private void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            System.Xml.XmlAttribute attr = e.Attr;
            throw new Exception("XML error: Unknown attribute " + attr.Name + "='" + attr.Value + "'");
        }

        /// <summary>
        /// Checks the database using the defintion file specified as a CDesignObject
        /// </summary>
        /// <param name="dbDesign">An EDBDefDesign object</param>
        public void CheckDB(EDBDefDesign dbDesign)
        {
            // Reinit the provider with the language 
            CDBObjectsProvider provider = CConnectionsPool.getProvider(connectionName);
            // The provider is fetched before the connection may be rebuilt below; the same
            // provider instance is passed back into the pool, so this reference stays valid.
            provider.Language = Language;

            // Check if there are extra parameters for the connection string
            bool hasExtraParameters = CParamsStringUtils.getParamValue(CConnectionsPool.getConnectionString(ConnectionName), "TallaVia DBTools Extraparams").Length > 0;

            // The key is looked up in the stored connection string, which still carries the
            // "TallaVia" options that the pool strips before opening.
            if (hasExtraParameters)
            {
                // Get the generic extra-params
                CAppParameters extraParams = CAppUtils.getAppGroupParams(CConnectionsPool.getProvider(connectionName).ParamGroupName);

                if (extraParams != null)
                {
                    // Get the orignal connection string 
                    String sConnectionString = CConnectionsPool.getConnectionString(ConnectionName);

                    // Use the extra params to replace any needed extra param in the connection string
                    foreach (CAppParameter param in extraParams)
                    {
                        // Each parameter in the provider's group overwrites or adds the matching
                        // key in the connection string.
                        sConnectionString = CParamsStringUtils.setParamValue(sConnectionString, param.Name, param.Value);
                    }

                    // Remove the connection from the connection pool 
                    CDBObjectsProvider oldProvider = CConnectionsPool.getProvider(connectionName);
                    // The entry is removed first because addConnection ignores a name that already
                    // exists, so without it the rewritten string would never be used.
                    CConnectionsPool.removeConnection(ConnectionName);

                    // Add the connection again
                    CConnectionsPool.addConnection(ConnectionName, sConnectionString, oldProvider);
                }
            }

            // Search for the connection
            IDbConnection dbConnection = null;
            try
            {
                dbConnection = CConnectionsPool.getConnection(ConnectionName);
            }
            catch (Exception ex)
            {
                // Creating a missing database is allowed only when the connection string has this
                // option set to "true", ignoring case, and only for an OLE DB provider; every other
                // case rethrows as ERROR_NO_WORKING_CONNECTION.
                if (CParamsStringUtils.getParamValue(CConnectionsPool.getConnectionString(ConnectionName), "TallaVia DBTools Allow Create New Database").ToLower().Equals("true"))
                {
                    if (CConnectionsPool.getProvider(ConnectionName).Type == CDBObjectsProvider.TYPE_OLEDB)
                    {
                        CConnectionsPool.getProvider(ConnectionName).createDatabase(true);

                        try
                        {
                            dbConnection = CConnectionsPool.getConnection(ConnectionName);
                        }
                        catch (Exception ex2)
                        {
                            throw new CDBException(Language, CDBException.ERROR_NO_WORKING_CONNECTION, "", ex2);
                        }
                    }
                    else
                    {
                        throw new CDBException(Language, CDBException.ERROR_NO_WORKING_CONNECTION, "", ex);
                    }
                }
                else
                {
                    throw new CDBException(Language, CDBException.ERROR_NO_WORKING_CONNECTION, "", ex);
                }
            }

            // First, try to reinit the work space 
            try
            {
                // This runs even when the connection opened fine, and any failure is reported as
                // ERROR_NO_WORKING_CONNECTION.
                provider.checkWorkingConnection(connectionName);
            }
            catch (Exception ex)
            {
                throw new CDBException(Language, CDBException.ERROR_NO_WORKING_CONNECTION, "", ex);
            }

            // Check if we have any definitions in this file
            SortedList definitions = new SortedList();
            foreach (EDBDefDefinition definition in dbDesign.Definitions)
            {
                // Each prefix is listed once, however many versions of it the design holds.
                definitions[definition.Prefix] = definition.Prefix;
            }

            // An empty design is rejected before any table is touched.
            if (definitions.Count < 1)
            {
                throw new CDBException(Language, CDBException.ERROR_NO_DEFINITION_FOUND, "");
            }

            // Loop each database version
            foreach (string prefix in definitions.GetKeyList())
            {
                // Get the highest version definition for this database

                // First of all, search for the maximum number
                string maxVersion = "";
                // Versions are compared as decimals parsed with "." as separator, for example
                // "1.10" is 1.1 and ranks below "1.2". When parsing fails the number is 0.
                decimal maxVersionNumber = 0;
                foreach (EDBDefDefinition definition in dbDesign.Definitions)
                {
                    if (definition.Prefix.Equals(prefix))
                    {
                        string version = definition.Version;
                        // Extract the number from the version string
                        decimal number = 1.0M;
                        NumberTools.DecimalNumberValidator(version, out number, NumberTools.GetNFI("", ".", -1), false);
                        // The comparison is strict, so when two versions parse to the same number
                        // the first one listed wins. A definition that only reaches 0 or less
                        // never sets maxVersion, and maxDefinition then stays null.
                        if (maxVersionNumber < number)
                        {
                            maxVersionNumber = number;
                            maxVersion = version;
                        }
                    }
                }

                // Now, search for the version using the maximum number
                EDBDefDefinition maxDefinition = null;
                foreach (EDBDefDefinition definition in dbDesign.Definitions)
                {
                    // The definition is matched again by its exact version string, so the first
                    // definition whose text equals the winning one is used.
                    if (definition.Prefix.Equals(prefix) && maxVersion.Equals(definition.Version))
                    {
                        maxDefinition = definition;
                        break;
                    }
                }

                // Check for a status table
                if (provider.tableExists(connectionName, prefix + "_status"))
                {
                    // Check if definition has changed
                    string statusVersion = provider.checkVersion(prefix + "_status");
                    // An existing database must record exactly the newest version in the design.
                    // Any other value, older or newer, throws with the stored version; no upgrade
                    // path is taken.
                    if (statusVersion != maxDefinition.Version)
                    {
                        throw new CDBException(Language, CDBException.ERROR_UNKNOWN_DATABASE_VERSION, statusVersion);
                    }
                }
                else
                {
                    // Create a status table

                    // Create a table definition for it
                    EDBDefTable table = new EDBDefTable("status");
                    // The status table is created first, holding the design name, the prefix and
                    // the version as defaults, with one seeded row carrying the chosen version.
                    table.Fields.Add(new EDBDefField("design_name", EDBDefFieldType.VarChar, -1, -1, dbDesign.Name));
                    table.Fields.Add(new EDBDefField("prefix", EDBDefFieldType.VarChar, -1, -1, prefix));
                    table.Fields.Add(new EDBDefField("version", EDBDefFieldType.VarChar));

                    // Create default values for it
                    EDBDefInitialTable statusInitialTable = new EDBDefInitialTable();
                    EDBDefInitialRecord statusInitialRecord = new EDBDefInitialRecord();
                    statusInitialRecord.Fields.Add(new EDBDefInitialField("version", maxDefinition.Version));
                    statusInitialTable.Records.Add(statusInitialRecord);

                    try
                    {
                        // The tables are created one by one with no transaction, so a failure part
                        // way leaves the status table and some tables in place. The next CheckDB
                        // then finds the status table and skips creation.
                        provider.createTable(maxDefinition.Prefix, table, statusInitialTable);

                        // Create the tables in the specified definition
                        foreach (EDBDefTable tableDefinition in maxDefinition.Tables)
                        {
                            provider.createTable(maxDefinition.Prefix, tableDefinition);
                        }

                        // Add the initial values as specified in the definition, if any
                        if (maxDefinition.InitialValues != null)
                        {
                            foreach (EDBDefInitialTable intialTable in maxDefinition.InitialValues)
                            {
                                provider.addValuesInTable(maxDefinition, intialTable);
                            }
                        }
                    }
                    catch (CDBException ex)
                    {
                        // The error is wrapped again so it uses this engine's language, but the
                        // original message becomes the bracketed supplementary text.
                        throw new CDBException(Language, ex.ErrorCode, ex.Message, ex);
                    }
                    catch (Exception ex)
                    {
                        throw new CDBException(Language, CDBException.ERROR_UNKNOWN_ERROR, ex.Message, ex);
                    }
                }
            }
        }

        #endregion

        #region Public static functions

        /// <summary>
        /// This static method gets a new id, which is unique in the tableName table.
        /// It is impossible that this id will be already in the tableName table.
        /// </summary>
        /// <param name="tableName">The id should be unique in this table</param>
        /// <param name="lookAlsoIn">If this is not null the id should also be unique in this DataTable</param>
        public static String getNewID(String tableName, String localPrefix, DataTable lookAlsoIn, IDbConnection connection, CDBObjectsProvider provider, int databaseType)
        {
            // Only a MySQL databaseType generates an id; every other value returns an empty string.
            switch (databaseType)
            {
                case CDBObjectsProvider.TYPE_MYSQL:
                    {
                        Random random = new Random();
                        String newID = "";

                        bool isUnique = true;

                        DateTime date = DateTime.Now;

                        do
                        {
                            isUnique = true;

                            // An id is built as prefix_ticks_random. The ticks are taken once
                            // before the loop, so a retry changes only the random part.
                            newID = localPrefix + "_" + date.Ticks + "_" + random.Next();

                            //check the tableName
                            string cmdText = "Select id from " + tableName + " Where id=?id";

                            // Prepare the database command
                            using (IDbCommand dbCommand = provider.getDBCommand(cmdText, connection))
                            {
                                // Add the id parameter
                                provider.addParameterValue(dbCommand, "?id", System.Data.DbType.String, newID);

                                // Execute
                                using (IDataReader dr = dbCommand.ExecuteReader())
                                {
                                    if (dr.Read())
                                    {
                                        isUnique = false;
                                    }
                                    dr.Close();
                                }
                            }

                            // If its still unique in the first table, check the DataTable
                            if (isUnique)
                            {
                                if (lookAlsoIn != null)
                                {
                                    // The single quotes are doubled so an id holding a quote
                                    // cannot break the DataTable filter expression.
                                    DataRow[] rowsFound = lookAlsoIn.Select("id='" + newID.Replace("'", "''") + "'");

                                    if (rowsFound.Length > 0)
                                        isUnique = false;
                                }
                            }
                        } while (!isUnique);

                        return newID;
                    }
            }
            return "";
        }

        #endregion
    }
}
