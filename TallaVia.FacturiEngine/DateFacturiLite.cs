/*
 * Holds invoice data like DateFacturi, but with rows kept in arrays of totalRows entries, and
 * serializes itself as flat XML by reflecting over its public fields. WriteXml emits one element
 * per string field, named after the field, and one element per array slot, named after the field
 * plus a 1-based index. ReadXml loads the input into a DOM and looks those same names up anywhere
 * in it, so element order does not matter. Missing elements become empty strings or false.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml.Schema;

namespace TallaVia.FacturiEngine
{
    public class DateFacturiLite : IXmlSerializable
    {
        /// <summary>
        /// Sets both the array lengths and how many numbered elements each array field writes and
        /// reads. For example, 49 gives explicatii1 through explicatii49.
        /// </summary>
        private const int totalRows = 49;

        public string fDenumire = "";
        public string fORC = "";
        public string fCUI = "";
        public string fCapital = "";
        public string fAdresa = "";
        public string fJudetul = "";
        public string fBanca = "";
        public string fCont = "";

        public string nrFactura = "";
        public string dataFactura = "";
        public string nrAviz = "";
        public string cotaTVA = "";

        public string bDenumire = "";
        public string bORC = "";
        public string bCUI = "";
        public string bAdresa = "";
        public string bJudetul = "";
        public string bBanca = "";
        public string bCont = "";

        /// <summary>
        /// Array slots start as null, unlike the scalar fields, but ReadXml replaces each array
        /// wholesale with entries that are never null.
        /// </summary>
        public string[] explicatii = new string[totalRows];
        public string[] um = new string[totalRows];
        public string[] cantitatea = new string[totalRows];
        public string[] pu = new string[totalRows];
        public string[] valoarea = new string[totalRows];
        public string[] tva = new string[totalRows];
        public bool[] subtotal = new bool[totalRows];

        public string totalValoare = "";
        public string totalTVA = "";
        public string total = "";

        public string uNumele = "";
        public string uPrenumele = "";
        public string uCI = "";
        public string uCNP = "";
        public string dNumele = "";
        public string dCISeria = "";
        public string dCINr = "";
        public string dCIEliberat = "";
        public string dAuto = "";
        public string dAutoNr = "";
        public string dDataExpedierii = "";
        public string dOra = "";

        public void ReadXml(XmlReader reader)
        {
            XmlDocument dom = new XmlDocument();
            // With no resolver, external references such as DTDs or external entities are not
            // fetched during Load.
            dom.XmlResolver = null;
            dom.Load(reader);

            // GetFields() returns only public fields, so the private totalRows constant is not
            // serialized.
            FieldInfo[] fields = typeof(DateFacturiLite).GetFields();

            foreach (FieldInfo field in fields)
            {
                // The branch is chosen by the runtime type of the current value. A field set to
                // null matches no branch and keeps its value.
                object fieldValue = field.GetValue(this);

                if (fieldValue is string)
                {
                    field.SetValue(this, getStringElementValue(dom, field.Name));
                }
                else if (fieldValue is string[] )
                {
                    string[] elements = new string[totalRows];

                    for (int i = 0; i < totalRows; i++)
                    {
                        // For field pu, i = 0 looks up pu1 and i = 48 looks up pu49.
                        elements[i] = getStringElementValue(dom, field.Name + (i + 1));
                    }

                    field.SetValue(this, elements);
                }
                else if (fieldValue is bool[])
                {
                    bool[] elements = new bool[totalRows];

                    for (int i = 0; i < totalRows; i++)
                    {
                        elements[i] = getBoolElementValue(dom, field.Name + (i + 1));
                    }

                    field.SetValue(this, elements);
                }
            }
        }

        private string getStringElementValue(XmlDocument xml, string Name)
        {
            // Matches the tag name at any depth and takes the first hit. A repeated name therefore
            // keeps only its first value, and an absent one yields an empty string.
            XmlNodeList list = xml.GetElementsByTagName(Name);

            if (list.Count > 0)
            {
                return list[0].InnerText;
            }

            return "";
        }

        private bool getBoolElementValue(XmlDocument xml, string Name)
        {
            XmlNodeList list = xml.GetElementsByTagName(Name);

            // Only the exact text true counts as true; True, 1 or a missing element all give
            // false.
            return (list.Count > 0 && list[0].InnerText == "true");
        }

        public void WriteXml(XmlWriter writer)
        {
            FieldInfo[] fields = typeof(DateFacturiLite).GetFields();

            foreach (FieldInfo field in fields)
            {
                object fieldValue = field.GetValue(this);

                if (fieldValue is string)
                {
                    writer.WriteElementString(field.Name, fieldValue + "");
                }
                else if (fieldValue is string[])
                {
                    string[] array = (string[])fieldValue;

                    // Always writes totalRows elements per array, which are the same names ReadXml
                    // later asks for.
                    for (int i = 0; i < totalRows; i++)
                    {
                        writer.WriteElementString(field.Name + (i + 1), array[i]);
                    }
                }
                else if (fieldValue is bool[])
                {
                    bool[] array = (bool[])fieldValue;

                    for (int i = 0; i < totalRows; i++)
                    {
                        // Lowercase true/false matches the exact comparison in
                        // getBoolElementValue, so the flags round-trip.
                        writer.WriteElementString(field.Name + (i + 1), (array[i] == true ? "true" : "false"));
                    }
                }
            }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            // No schema is supplied for this custom serialization.
            return null;
        }
    }
}
