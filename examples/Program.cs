/*
 * Runs one library demo chosen by the first command-line argument: a report design previewed or
 * printed, an invoice drawn from a serialized DateFacturi file, a MySQL round trip through
 * CDBEngine, or a CSComboBox on a form. The second argument is a file path or a connection string.
 * When the command is missing or unknown, Main prints a usage line and returns 1; each demo
 * returns 0. The db demo registers a named pool connection before building the engine on that
 * name, and Produse maps the rows of ex_produse to typed properties.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using TallaVia.DBTools;
using TallaVia.EmeralRep.Lite;
using TallaVia.FacturiEngine;
using TallaVia.WindowsFormsTools;

namespace TallaVia.Examples
{
    /// <summary>
    /// Calls the libraries as another program would: Examples COMMAND ARGUMENTS.
    /// </summary>
    class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            // print is true only when a third argument exists and is exactly "print". Otherwise
            // reports are previewed and factura passes true as the fourth argument of
            // ListeazaFacturav1.
            bool print = args.Length > 2 && args[2] == "print";
            switch (command)
            {
                case "report":
                    // A design XML file, previewed or printed by the report engine.
                    if (print)
                        new EmeralRepLite().PrintXML(args[1]);
                    else
                        new EmeralRepLite().PreviewXML(args[1]);
                    return 0;
                case "factura":
                    // A DateFacturi XML file, filled in on the pre-printed A5 form with the origin marks.
                    DateFacturi df;
                    // The file's root element must match DateFacturi, or XmlSerializer.Deserialize
                    // throws. The using block closes the stream after reading.
                    using (FileStream file = new FileStream(args[1], FileMode.Open))
                        df = (DateFacturi)new XmlSerializer(typeof(DateFacturi)).Deserialize(file);
                    FacturiEngine.FacturiEngine.ListeazaFacturav1(df, 0, 0, !print, true);
                    return 0;
                case "db":
                    Db(args[1]);
                    return 0;
                case "combo":
                    // A CSComboBox filled with text/value pairs, the value 2 selected.
                    Form form = new Form();
                    form.Text = "CSComboBox";
                    CSComboBox combo = new CSComboBox();
                    combo.Add("Alba", 1);
                    combo.Add("Arad", 2);
                    combo.Add("Argeș", 3);
                    form.Controls.Add(combo);
                    // Selection is deferred to the form's Load event, after the combo has been
                    // added to the form. Value 2 is the one added with Arad.
                    form.Load += delegate { combo.SelectByValue(2); };
                    Application.Run(form);
                    return 0;
                default:
                    Console.WriteLine("Examples report FILE [print] | factura FILE [print] | db CONNECTION_STRING | combo");
                    return 1;
            }
        }

        /// <summary>
        /// Checks (or creates) the database of db.xml, adds a product and lists the products.
        /// </summary>
        static void Db(string connectionString)
        {
            // CDBEngine is built from the pool name alone. The MySQL provider supplies commands
            // that take ?name parameters.
            CConnectionsPool.addConnection("exemplu", connectionString, new CDBMySQLObjectsProvider());
            CDBEngine engine = new CDBEngine("exemplu");
            // db.xml is read from the executable's folder, not from the working directory.
            engine.CheckDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db.xml"));
            Console.WriteLine("CheckDB: ok");

            CDBSQLParams prms = new CDBSQLParams();
            // The time suffix gives each run's product a different name, at one-second resolution.
            prms.addParam("?denumire", DbType.String, "Produs " + DateTime.Now.ToString("HH:mm:ss"));
            prms.addParam("?cantitate", DbType.Int32, 3);
            prms.addParam("?pret", DbType.Double, 12.5);
            // The ?names in the SQL match the ones added to prms; no transaction is used.
            engine.executeUpdateSQL("Insert Into ex_produse(denumire, cantitate, pret) Values (?denumire, ?cantitate, ?pret)", prms, null);

            Produse produse = new Produse(engine);
            // The loop runs while next() returns true. Each pass prints the current row through
            // the typed getters below.
            while (produse.next())
                Console.WriteLine(produse.ID + "\t" + produse.Denumire + "\t" + produse.Cantitate + "\t" + produse.Pret + "\t" + (produse.Activ ? "activ" : "inactiv"));

            // The tests expect the result to begin with the prefix and an underscore, and to
            // differ on each call.
            Console.WriteLine("getNewID: " + CDBEngine.getNewID("ex_produse", "ex", null, engine.Connection, engine.Provider, CDBObjectsProvider.TYPE_MYSQL));
            Console.WriteLine("produse: " + engine.getAggregateValueFromSQL("Select count(*) From ex_produse", new CDBSQLParams(), null, 0));
        }
    }

    /// <summary>
    /// The rows of ex_produse.
    /// </summary>
    class Produse : CDBGenericResultSet
    {
        public Produse(CDBEngine engine) : base(engine) { }

        protected override string getSelectSQL()
        {
            // currentColumns comes from the base class. Order By id fixes the order in which the
            // demo prints the rows.
            return "Select " + currentColumns + " From ex_produse Order By id";
        }

        public string Denumire { get { return tableContent.getString(currentRow, "denumire", ""); } }
        public int Cantitate { get { return tableContent.getInt(currentRow, "cantitate"); } }
        public double Pret { get { return tableContent.getDouble(currentRow, "pret"); } }
        public bool Activ { get { return tableContent.getBoolean(currentRow, "activ"); } }
    }
}
