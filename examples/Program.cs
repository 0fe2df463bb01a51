using System;
using System.IO;
using System.Xml.Serialization;
using TallaVia.EmeralRep.Lite;
using TallaVia.FacturiEngine;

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
                    using (FileStream file = new FileStream(args[1], FileMode.Open))
                        df = (DateFacturi)new XmlSerializer(typeof(DateFacturi)).Deserialize(file);
                    FacturiEngine.FacturiEngine.ListeazaFacturav1(df, 0, 0, !print, true);
                    return 0;
                default:
                    Console.WriteLine("Examples report FILE [print] | factura FILE [print]");
                    return 1;
            }
        }
    }
}
