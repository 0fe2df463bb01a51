/*
 * Integration tests that drive DBTools against a live MariaDB server. Each design is written to a
 * temp XML file, CheckDB builds tables from it, and the tests then update and query those tables
 * through CDBEngine, reading results with CDBGenericTable and a CDBGenericResultSet subclass. Most
 * tests start with FreshEngine, which drops the prefix's tables through a raw MySqlConnector
 * command and re-registers the pool entry, so rows left by earlier runs cannot affect a result.
 * The two designs share one table and differ in columns and initial rows. The last test checks
 * CDBException texts with no database at all.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using MySqlConnector;
using TallaVia.DBTools;
using TallaVia.EmeralDBDef.Definitions;
using TallaVia.Utils;
using Xunit;

namespace TallaVia.Tests
{
    /// <summary>
    /// A caller's result set over the products of a test prefix.
    /// </summary>
    class ProduseTest : CDBGenericResultSet
    {
        /// <summary>
        /// Static, so a test must set it before the result set builds its query; getSelectSQL reads
        /// it each time.
        /// </summary>
        public static string prefix;

        public ProduseTest(CDBEngine engine) : base(engine) { }

        protected override string getSelectSQL()
        {
            return "Select " + currentColumns + " From " + prefix + "_produse Order By id";
        }

        public string Denumire { get { return tableContent.getString(currentRow, "denumire", ""); } }
    }

    /// <summary>
    /// Runs against the MariaDB that setup.sh starts, found through TALLAVIA_DB; each test has
    /// its own table prefix and connection name.
    /// </summary>
    public class DBToolsTests
    {
        /// <summary>
        /// When TALLAVIA_DB is set, it replaces the local fallback string. Several tests edit the
        /// password or server part of this string to force a failed connection.
        /// </summary>
        static readonly string connectionString = Environment.GetEnvironmentVariable("TALLAVIA_DB")
            ?? "Server=127.0.0.1;Database=tallavia_test;User ID=tallavia;Password=tallavia";

        static string Design(string prefix, string definitions)
        {
            // A new GUID in each file name keeps designs from separate calls apart.
            string file = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N") + ".xml");
            // Every PREFIX becomes the test's own prefix, so each test works on separate tables.
            // An empty definitions string gives a root element with no definition, which provokes
            // ERROR_NO_DEFINITION_FOUND.
            File.WriteAllText(file, "<EmeralDBDefDesign name=\"Teste\">" + definitions.Replace("PREFIX", prefix) + "</EmeralDBDefDesign>");
            return file;
        }

        /// <summary>
        /// Version 1.0 has only the id and a denumire column of 50 characters.
        /// </summary>
        const string version1 = @"<definition version=""1.0"" prefix=""PREFIX"">
              <table name=""produse""><field name=""id"" type=""ID"" /><field name=""denumire"" type=""VarChar"" size=""50"" /></table>
            </definition>";
        /// <summary>
        /// Version 1.2 adds integer, double and boolean columns, a ChildTable field and two initial
        /// rows. The second row uses an explicit null, an empty numeric value and activ 0, edge
        /// cases that the creation test reads back.
        /// </summary>
        const string version12 = @"<definition version=""1.2"" prefix=""PREFIX"">
              <table name=""produse"">
                <field name=""id"" type=""ID"" /><field name=""denumire"" type=""VarChar"" size=""50"" />
                <field name=""cantitate"" type=""Int"" /><field name=""pret"" type=""Double"" /><field name=""activ"" type=""Boolean"" default=""1"" />
                <field name=""categorie"" type=""ChildTable"" />
              </table>
              <initialValues><table name=""produse"">
                <record><field name=""denumire"" value=""Caiet d'elev"" /><field name=""cantitate"" value=""10"" /><field name=""pret"" value=""4.5"" /></record>
                <record><field name=""denumire"" null=""true"" /><field name=""cantitate"" value="""" /><field name=""activ"" value=""0"" /></record>
              </table></initialValues>
            </definition>";

        /// <summary>
        /// Drops the prefix's tables and registers a connection of that name with the provider.
        /// </summary>
        static CDBEngine FreshEngine(string prefix, string connection)
        {
            using (MySqlConnection raw = new MySqlConnection(connectionString))
            {
                raw.Open();
                // Dropping the tables through a raw connection bypasses the pool, so a status row
                // from an earlier run cannot make CheckDB see an existing version.
                new MySqlCommand("Drop Table If Exists " + prefix + "_status, " + prefix + "_produse", raw).ExecuteNonQuery();
            }
            // Removing the entry first lets a test register the same name again with another
            // connection string, as the refusal test does twice.
            CConnectionsPool.removeConnection(prefix);
            CConnectionsPool.addConnection(prefix, connection, new CDBMySQLObjectsProvider());
            return new CDBEngine(prefix);
        }

        static CDBException CheckDBError(CDBEngine engine, string design)
        {
            // Returns the thrown exception so that callers can inspect its ErrorCode and Message.
            return Assert.Throws<CDBException>(() => engine.CheckDB(design));
        }

        [Fact]
        public void CheckDBCreatesTheNewestVersionWithItsRowsAndAcceptsItAgain()
        {
            CDBEngine engine = FreshEngine("tcreate", connectionString);
            string design = Design("tcreate", version1 + version12);
            // With both definitions in one file and no tables yet, CheckDB is expected to build
            // version 1.2 directly, as the status query below shows.
            engine.CheckDB(design);

            Assert.Equal("1.2", engine.getAggregateValueFromSQL("Select version From tcreate_status", null, null, ""));
            CDBGenericTable rows = engine.executeQuerySQL("Select denumire, cantitate, pret, activ From tcreate_produse Order By id", null, null);
            Assert.Equal(2, rows.getRowsCount());
            Assert.Equal("Caiet d'elev", rows.getString(0, "denumire", "?"));
            Assert.True(rows.getBoolean(0, "activ"));
            // The null denumire reads back as the fallback "?", the empty cantitate as 0 and activ
            // 0 as false. The first row's activ comes from the column default of 1.
            Assert.Equal("?", rows.getString(1, "denumire", "?"));
            Assert.Equal(0, rows.getInt(1, "cantitate"));
            Assert.False(rows.getBoolean(1, "activ"));

            // A second CheckDB at the same version must not add a status row. count(*) arrives as
            // a long, hence 1L.
            engine.CheckDB(design);
            Assert.Equal(1L, engine.getAggregateValueFromSQL("Select count(*) From tcreate_status", null, null, 0));

            // Round-trips an EDBDefField through XmlSerializer and expects Decimals, built as 0,
            // to survive the trip as 0.
            StringWriter field = new StringWriter();
            new XmlSerializer(typeof(EDBDefField)).Serialize(field, new EDBDefField("pret", EDBDefFieldType.Double, 10, 0));
            Assert.Equal(0, ((EDBDefField)new XmlSerializer(typeof(EDBDefField)).Deserialize(new StringReader(field.ToString()))).Decimals);
        }

        [Fact]
        public void CheckDBRefusesAnotherVersionAnEmptyDesignAnUnknownElementAndNoConnection()
        {
            CDBEngine engine = FreshEngine("trefuse", connectionString);
            engine.CheckDB(Design("trefuse", version1));

            // The database holds 1.0 while the design's newest version is 1.2. The test expects a
            // refusal that names the stored version, not an upgrade.
            CDBException error = CheckDBError(engine, Design("trefuse", version1 + version12));
            Assert.Equal(CDBException.ERROR_UNKNOWN_DATABASE_VERSION, error.ErrorCode);
            Assert.Equal("Unknown database version! (1.0)", error.Message);

            // An empty design must fail with its own code, not as a version or connection error.
            Assert.Equal(CDBException.ERROR_NO_DEFINITION_FOUND, CheckDBError(engine, Design("trefuse", "")).ErrorCode);
            // An unknown tabel element is expected to surface as an InvalidOperationException, not
            // wrapped in a CDBException.
            Assert.Throws<InvalidOperationException>(() => engine.CheckDB(Design("trefuse", version1.Replace("<table ", "<tabel ").Replace("</table>", "</tabel>"))));

            // A wrong password and a closed port (1) must both map to ERROR_NO_WORKING_CONNECTION.
            engine = FreshEngine("trefuse", connectionString.Replace("Password=tallavia", "Password=gresit"));
            Assert.Equal(CDBException.ERROR_NO_WORKING_CONNECTION, CheckDBError(engine, Design("trefuse", version1)).ErrorCode);
            engine = FreshEngine("trefuse", connectionString.Replace("Server=127.0.0.1", "Server=127.0.0.1;Port=1"));
            Assert.Equal(CDBException.ERROR_NO_WORKING_CONNECTION, CheckDBError(engine, Design("trefuse", version1)).ErrorCode);
        }

        [Fact]
        public void ExtraParamsFromPsXmlCompleteTheConnectionString()
        {
            // Stores a DB/Password app parameter, which the Extraparams option is expected to
            // merge into the connection string. The finally block removes it so that other tests
            // do not see it.
            CAppUtils.saveAppParam("DB", "Password", "tallavia");
            try
            {
                // The string carries a wrong password plus the TallaVia option, so CheckDB
                // succeeds only if the stored parameter replaces that password.
                CDBEngine engine = FreshEngine("textra", connectionString.Replace("Password=tallavia", "Password=gresit") + ";TallaVia DBTools Extraparams=yes");
                engine.CheckDB(Design("textra", version1));
                Assert.Contains("Password=tallavia", CConnectionsPool.getConnectionString("textra"));
            }
            finally
            {
                CAppUtils.removeAppParam("DB", "Password");
            }
        }

        [Fact]
        public void ConnectionsPoolOpensTheStringWithoutItsTallaViaOptions()
        {
            // The pool returns the string exactly as added, but the connection it hands out must
            // not contain the TallaVia option.
            string full = connectionString + ";TallaVia DBTools Extraparams=yes";
            CConnectionsPool.addConnection("tpool", full, new CDBMySQLObjectsProvider());
            Assert.Equal(full, CConnectionsPool.getConnectionString("tpool"));
            Assert.DoesNotContain("TallaVia", CConnectionsPool.getConnection("tpool").ConnectionString);
            Assert.Equal(CDBObjectsProvider.TYPE_MYSQL, CConnectionsPool.getProvider("tpool").Type);
        }

        [Fact]
        public void ParameterisedUpdatesQueriesAggregatesAndNewIDs()
        {
            CDBEngine engine = FreshEngine("tsql", connectionString);
            engine.CheckDB(Design("tsql", version12));

            CDBSQLParams prms = new CDBSQLParams();
            // The embedded quote travels as a parameter value and reaches the table unchanged, as
            // the select below checks.
            prms.addParam("?denumire", DbType.String, "Pix ' albastru");
            prms.addParam("?pret", DbType.Double, 2.25);
            Assert.Equal(1, engine.executeUpdateSQL("Insert Into tsql_produse(denumire, pret) Values (?denumire, ?pret)", prms, null));

            CDBSQLParams where = new CDBSQLParams();
            where.addParam("?pret", DbType.Double, 2.25);
            CDBGenericTable found = engine.executeQuerySQL("Select denumire From tsql_produse Where pret=?pret", where, null);
            Assert.Equal("Pix ' albastru", found.getString(0, 0, ""));
            // IndexOfField returns -1 for a name that was never added to the collection.
            Assert.Equal(-1, where.IndexOfField("?denumire"));

            // The first initial row has pret 4.5 and the insert adds 2.25, giving 6.75. The second
            // initial row sets no pret, and sum skips it.
            Assert.Equal(6.75, engine.getAggregateValueFromSQL("Select sum(pret) From tsql_produse", null, null, 0));
            // Rows hold 4.5, no price and 2.25; none is below 2.25, so the default "nimic" comes
            // back.
            Assert.Equal("nimic", engine.getAggregateValueFromSQL("Select denumire From tsql_produse Where pret<?pret", where, null, "nimic"));

            // getNewID is expected to return a value starting with "tsql_" that differs on each
            // call for MySQL, and an empty string for the PostgreSQL type.
            string id = CDBEngine.getNewID("tsql_produse", "tsql", null, engine.Connection, engine.Provider, CDBObjectsProvider.TYPE_MYSQL);
            Assert.StartsWith("tsql_", id);
            Assert.NotEqual(id, CDBEngine.getNewID("tsql_produse", "tsql", null, engine.Connection, engine.Provider, CDBObjectsProvider.TYPE_MYSQL));
            Assert.Equal("", CDBEngine.getNewID("tsql_produse", "tsql", null, engine.Connection, engine.Provider, CDBObjectsProvider.TYPE_POSTGRESQL));
        }

        [Fact]
        public void TypedReadsOfAQueryAndACallersResultSet()
        {
            CDBEngine engine = FreshEngine("tread", connectionString);
            engine.CheckDB(Design("tread", version12));

            CDBSQLParams prms = new CDBSQLParams();
            // Selecting the DateTime parameter as a column lets getDateTime be checked without a
            // date column in the table.
            prms.addParam("?data", DbType.DateTime, new DateTime(2024, 3, 5, 10, 30, 0));
            CDBGenericTable table = engine.executeQuerySQL("Select id, denumire, cantitate, pret, activ, ?data As data From tread_produse Order By id", prms, null);
            Assert.Equal("Caiet d'elev", table.getString(0, "denumire", ""));
            Assert.Equal(10, table.getInt(0, "cantitate"));
            Assert.Equal(4.5, table.getDouble(0, "pret"));
            Assert.True(table.getBoolean(0, "activ"));
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), table.getDateTime(0, "data"));
            // getDateTime on a text column is expected to return its fixed fallback rather than
            // throw.
            Assert.Equal(new DateTime(1970, 1, 1), table.getDateTime(0, "denumire"));
            // getValuesList joins a column's values with commas, so the second row's null denumire
            // leaves an empty item after the comma.
            Assert.Equal("1,2", table.getValuesList("id"));
            Assert.Equal("Caiet d'elev,", table.getValuesList("denumire"));
            // An unknown column name throws ArgumentException; it does not return the default.
            Assert.Throws<ArgumentException>(() => table.getString(1, "denumirea", ""));

            // A DataTable with a real bool column checks that getBoolean also reads booleans, not
            // only the numeric TINYINT(1) values that the MySQL provider returns.
            DataTable booleans = new DataTable();
            booleans.Columns.Add("activ", typeof(bool));
            booleans.Rows.Add(true);
            Assert.True(new CDBGenericTable(booleans.CreateDataReader()).getBoolean(0, "activ"));

            DataTableReader closed = booleans.CreateDataReader();
            closed.Close();
            // Building from a closed reader is expected to show a box titled "Debug Mesage" before
            // throwing. WhenShown closes that box so the test is not blocked.
            FormDriver.WhenShown("Debug Mesage", delegate (System.Windows.Forms.Form box) { box.Close(); });
            Assert.Throws<InvalidOperationException>(() => new CDBGenericTable(closed));

            ProduseTest.prefix = "tread";
            ProduseTest produse = new ProduseTest(engine);
            // Both initial rows are loaded. next moves to the row with ID 1, and searchID(2) moves
            // to the last row, after which next finds nothing. No row has ID 3.
            Assert.Equal(2, produse.getCount());
            Assert.True(produse.next());
            Assert.Equal(1, produse.ID);
            Assert.Equal("Caiet d'elev", produse.Denumire);
            Assert.True(produse.searchID(2));
            Assert.False(produse.next());
            Assert.False(produse.searchID(3));
        }

        [Fact]
        public void ExceptionMessagesInEnglishAndRomanian()
        {
            // Each language maps an error code to a fixed text, with the details appended in
            // parentheses. ERROR_NO_DEFINITION_FOUND drops its details, empty details add nothing,
            // and an unknown language (3) leaves only " (x)".
            Assert.Equal("Cannot find any working database connection. (detalii)", new CDBException(CDBEngine.LANGUAGE_ENGLISH, CDBException.ERROR_NO_WORKING_CONNECTION, "detalii").Message);
            Assert.Equal("Nu pot găsi nici o conexiune funcțională la baza de date. (detalii)", new CDBException(CDBEngine.LANGUAGE_ROMANIAN, CDBException.ERROR_NO_WORKING_CONNECTION, "detalii").Message);
            Assert.Equal("No definition found into xml file!", new CDBException(CDBEngine.LANGUAGE_ENGLISH, CDBException.ERROR_NO_DEFINITION_FOUND, "ignorat").Message);
            Assert.Equal("Cannot create database! (detalii)", new CDBException(CDBEngine.LANGUAGE_ENGLISH, CDBException.ERROR_CANNOT_CREATE_DATABASE, "detalii").Message);
            Assert.Equal("Nu pot crea tabelul!", new CDBException(CDBEngine.LANGUAGE_ROMANIAN, CDBException.ERROR_CANNOT_CREATE_TABLE, "").Message);
            Assert.Equal("Eroare necunoscută! (x)", new CDBException(CDBEngine.LANGUAGE_ROMANIAN, CDBException.ERROR_UNKNOWN_ERROR, "x").Message);
            Assert.Equal(" (x)", new CDBException(3, CDBException.ERROR_UNKNOWN_ERROR, "x").Message);
        }
    }
}
