/*
 * Unit tests for the invoice helpers: lenient decimal parsing, money formatting with a custom
 * NumberFormatInfo, day.month.year date parsing and the XML form of DateFacturiLite, which stores
 * its row arrays as elements numbered from one.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TallaVia.FacturiEngine;
using TallaVia.SimpleTools;
using Xunit;

namespace TallaVia.Tests
{
    public class FacturiEngineTests
    {
        [Fact]
        public void EvalueazaDecimalTakesBothSeparatorsAndCountsTheRestAsZero()
        {
            Assert.Equal(12.5m, FacturiEngine.FacturiEngine.evalueazaDecimal("12.5"));
            Assert.Equal(12.5m, FacturiEngine.FacturiEngine.evalueazaDecimal("12,5"));
            // The empty string and non-numeric text such as "doi" both evaluate to zero instead of
            // throwing.
            Assert.Equal(0m, FacturiEngine.FacturiEngine.evalueazaDecimal(""));
            Assert.Equal(0m, FacturiEngine.FacturiEngine.evalueazaDecimal("doi"));
        }

        [Fact]
        public void FormateazaLeiLeavesEmptyBlankAndPrintsZero()
        {
            // The format uses "." to group thousands and "," for decimals, with two digits, so
            // 1234.5 becomes "1.234,50". An empty input stays empty rather than becoming "0,00".
            System.Globalization.NumberFormatInfo nfi = NumberTools.GetNFI(".", ",", 2);
            Assert.Equal("", FacturiEngine.FacturiEngine.formateazaLei("", nfi));
            Assert.Equal("0,00", FacturiEngine.FacturiEngine.formateazaLei("0", nfi));
            Assert.Equal("1.234,50", FacturiEngine.FacturiEngine.formateazaLei("1234.5", nfi));
        }

        [Fact]
        public void ParseDDLLAAAAReadsDayMonthYear()
        {
            Assert.Equal(new DateTime(2020, 3, 5), DateTools.ParseDDLLAAAA("05.03.2020"));
            // February has no 31st, so the parse is expected to throw ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => DateTools.ParseDDLLAAAA("31.02.2020"));
        }

        [Fact]
        public void DateFacturiLiteXmlHoldsAll49RowsAndReadsMissingElementsAsEmpty()
        {
            DateFacturiLite df = new DateFacturiLite();
            for (int i = 0; i < 49; i++)
            {
                df.explicatii[i] = "rand" + i; df.um[i] = ""; df.cantitatea[i] = ""; df.pu[i] = "";
                df.valoarea[i] = ""; df.tva[i] = "";
                // Only the last of the 49 rows is a subtotal, so the XML must carry both a false
                // and a true value.
                df.subtotal[i] = i == 48;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(DateFacturiLite));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, df);
            string xml = writer.ToString();

            // Array index i is written as element i+1: index 0 as explicatii1, index 48 as
            // explicatii49, and nothing past the 49th.
            Assert.Contains("<explicatii1>rand0</explicatii1>", xml);
            Assert.Contains("<explicatii49>rand48</explicatii49>", xml);
            Assert.DoesNotContain("<explicatii50>", xml);
            Assert.Contains("<subtotal1>false</subtotal1>", xml);
            Assert.Contains("<subtotal49>true</subtotal49>", xml);

            // The edited XML drops explicatii7 and capitalises one boolean. The missing element
            // reads back as an empty string, the untouched nrFactura as an empty string, and
            // "True" is expected to load as false.
            DateFacturiLite back = (DateFacturiLite)serializer.Deserialize(new StringReader(xml.Replace("<explicatii7>rand6</explicatii7>", "").Replace("<subtotal49>true<", "<subtotal49>True<")));
            Assert.Equal("rand48", back.explicatii[48]);
            Assert.Equal("", back.explicatii[6]);
            Assert.Equal("", back.nrFactura);
            Assert.False(back.subtotal[48]);
        }
    }
}
