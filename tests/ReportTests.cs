/*
 * Drives the invoice window, the design-file previewer and the invoice engine through their real
 * dialogs, then checks the result by looking for dark pixels at millimetre positions on the
 * rendered page or for text in the printed PDF. FilledForm builds the same invoice for the three
 * form tests. PrintDriver captures either the first preview page or the PDF that a print job
 * writes, and Inked samples that picture. The last tests call the unit converter and the line
 * element directly, and check that a design file with an unrecognised element is refused.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using TallaVia.EmeralRep.Lite;
using TallaVia.EmeralRep.ReportDesign;
using TallaVia.FacturiEngine;
using Xunit;

namespace TallaVia.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Resolved from the test output folder: four parent steps reach the folder holding
        /// design.xml and factura.xml, so a different output depth breaks every test that reads
        /// them.
        /// </summary>
        static readonly string examples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples");

        /// <summary>
        /// The window filled with an invoice: supplier, rows 1 and 2, a subtotal on row 3, a row 12
        /// (so the rows are 4 mm high), the last row and the totals.
        /// </summary>
        static TestFacturiLite FilledForm(bool a4)
        {
            TestFacturiLite form = new TestFacturiLite();
            // The caller owns the returned form and disposes it with using, which also closes the
            // shown window.
            form.Show();
            (a4 ? form.A4 : form.A5).Checked = true;
            form.TextBoxes()["txtFDenumire"].Text = "Furnizor Exemplu SRL";
            form.TextBoxes()["txtExplicatie0"].Text = "Servicii";
            // The decimal comma in 9,50 is the form's own number format; row 1 is 100 + 19 and row
            // 2 is 50 + 9,50, so the invoice totals 178,50.
            form.Valoare[0].Text = "100"; form.TVA[0].Text = "19";
            form.Valoare[1].Text = "50"; form.TVA[1].Text = "9,50";
            // Row 3 is marked as a subtotal and its VAT field holds 28,50, the sum 19 + 9,50 of
            // the two rows above it.
            form.TVA[2].Text = "28,50"; form.Subtotal[2].Checked = true;
            // Field suffixes are zero-based: txtExplicatie11 is row 12 and txtExplicatie48 is row
            // 49, the last row of the A4 layout.
            form.TextBoxes()["txtExplicatie11"].Text = "Randul 12";
            form.TextBoxes()["txtExplicatie48"].Text = "Randul 49";
            // The private totals handler is invoked through reflection, as a menu click would do,
            // so the totals are filled before any report is drawn.
            FormDriver.Click(form, "mnuTotaluri_Click");
            return form;
        }

        [Fact]
        public void PreviewOfTheA4ChoiceIsThe49RowInvoiceOnAnA4PortraitPage()
        {
            using (TestFacturiLite form = FilledForm(true))
            {
                Bitmap page = PrintDriver.PreviewPage(() => FormDriver.Click(form, "cmdPreview_Click"));
                // The captured page has one pixel per 1/100 inch, so an A4 portrait page is about
                // 827 by 1169 pixels.
                Assert.True(page.Width < page.Height);
                // A probe 10 mm wide and 1 mm high covers about 39 by 4 pixels, enough to hit a
                // thin rule despite rounding.
                Assert.True(PrintDriver.Inked(page, 50, 6.5f, 10, 1));          // top of the box
                Assert.True(PrintDriver.Inked(page, 50, 288.5f, 10, 1));        // its bottom, 282 mm down
                // Rows 12 and 49 are 37 rows apart; at 4 mm a row that is 148 mm, and the probes
                // at 110 and 259 mm are 149 mm apart, within their 3 mm height.
                Assert.True(PrintDriver.Inked(page, 16, 110, 30, 3));           // row 12
                Assert.True(PrintDriver.Inked(page, 16, 259, 30, 3));           // row 49
                Assert.True(PrintDriver.Inked(page, 180, 73.5f, 15, 1));        // the subtotal's rule
                Assert.True(PrintDriver.Inked(page, 160, 283, 40, 5));          // total in lei
            }
        }

        [Fact]
        public void PreviewOfTheA5ChoiceIsThe12RowInvoice()
        {
            using (TestFacturiLite form = FilledForm(false))
            {
                Bitmap page = PrintDriver.PreviewPage(() => FormDriver.Click(form, "cmdPreview_Click"));
                // Mono's preview keeps the page portrait; the printed page is landscape.
                Assert.True(PrintDriver.Inked(page, 50, 141.5f, 10, 1));        // bottom of the box, 135 mm down
                // Blank paper where the A4 box ends shows that the A5 layout was drawn, not the A4
                // one.
                Assert.False(PrintDriver.Inked(page, 50, 288.5f, 10, 1));
                // Row 12 and the subtotal rule sit 1 mm higher than on the A4 page.
                Assert.True(PrintDriver.Inked(page, 16, 109, 30, 3));           // row 12
                Assert.True(PrintDriver.Inked(page, 180, 72.5f, 15, 1));        // the subtotal's rule
                Assert.True(PrintDriver.Inked(page, 160, 136, 40, 5));          // total in lei
            }
        }

        [Fact]
        public void ListeazaPrintsTheInvoiceOnThePrinter()
        {
            using (TestFacturiLite form = FilledForm(true))
            {
                // PrintedPdf presses OK in the print dialog, then polls every 100 ms, up to 300
                // times, for a new file in the PDF folder that pdfinfo can read.
                string pdf = PrintDriver.PrintedPdf(() => FormDriver.Click(form, "cmdListeaza_Click"));
                // With - as its output, pdftotext writes the text to standard output, which Run
                // returns.
                string text = PrintDriver.Run("pdftotext", "\"" + pdf + "\" -");
                Assert.Contains("FACTURA", text);
                Assert.Contains("Furnizor Exemplu SRL", text);
                // 178,50 is 100 + 19 + 50 + 9,50; the subtotal row's 28,50 is not counted a second
                // time.
                Assert.Contains("178,50 lei", text);
                // pdftoppm renders at 100 dots per inch, so the preview's millimetre probes apply
                // unchanged to the printed page.
                Bitmap page = PrintDriver.PdfPage(pdf);
                Assert.True(PrintDriver.Inked(page, 50, 6.5f, 10, 1));
                Assert.True(PrintDriver.Inked(page, 160, 283, 40, 5));          // total in lei, where the preview has it
            }
        }

        [Fact]
        public void PreviewXMLDrawsEveryElementKindOfADesignFile()
        {
            // PreviewXML opens its own preview dialog; the timer inside PreviewPage renders its
            // first page again and closes it, so this call returns.
            Bitmap page = PrintDriver.PreviewPage(() => new EmeralRepLite().PreviewXML(Path.Combine(examples, "design.xml")));
            Assert.True(PrintDriver.Inked(page, 16.5f, 16.5f, 1, 1));            // point
            Assert.True(PrintDriver.Inked(page, 15, 53, 2, 2));                 // line, from bottom left
            Assert.True(PrintDriver.Inked(page, 193, 34, 2, 2));                //   to top right
            Assert.True(PrintDriver.Inked(page, 14.5f, 80, 1, 1));              // rectangle
            Assert.True(PrintDriver.Inked(page, 114.5f, 84, 1.5f, 2));          // ellipse
            Assert.False(PrintDriver.Inked(page, 150, 84, 1, 2));               //   hollow
            Assert.True(PrintDriver.Inked(page, 95, 115, 20, 6));               // label
            Assert.True(PrintDriver.Inked(page, 98, 143, 14, 14));              // rotated label
            Assert.True(PrintDriver.Inked(page, 110.5f, 149, 2, 6));            //   as large as unrotated text
        }

        [Fact]
        public void PrintXMLPrintsTheDesignFile()
        {
            // Only three of the preview's probes are repeated, enough to show the printed page has
            // the rectangle, the ellipse and the label at the preview's positions.
            string pdf = PrintDriver.PrintedPdf(() => new EmeralRepLite().PrintXML(Path.Combine(examples, "design.xml")));
            Bitmap page = PrintDriver.PdfPage(pdf);
            Assert.True(PrintDriver.Inked(page, 14.5f, 80, 1, 1));
            Assert.True(PrintDriver.Inked(page, 114.5f, 84, 1.5f, 2));
            Assert.True(PrintDriver.Inked(page, 95, 115, 20, 6));               // label
        }

        [Fact]
        public void ListeazaFacturav1FillsThePrePrintedFormWithOriginMarks()
        {
            DateFacturi df;
            // The invoice data is read from factura.xml with XmlSerializer, so the file's element
            // names must match the DateFacturi type.
            using (FileStream file = new FileStream(Path.Combine(examples, "factura.xml"), FileMode.Open))
                df = (DateFacturi)new XmlSerializer(typeof(DateFacturi)).Deserialize(file);
            Bitmap page = PrintDriver.PreviewPage(() => FacturiEngine.FacturiEngine.ListeazaFacturav1(df, 0, 0, true, true));
            Assert.True(PrintDriver.Inked(page, 0, 82.5f, 1.5f, 1.5f));          // origin mark 80 mm down
            Assert.True(PrintDriver.Inked(page, 90, 28.5f, 30, 5.5f));          // invoice number
            Assert.True(PrintDriver.Inked(page, 180, 73.5f, 15, 1));            // the subtotal's rule
            // The second call differs only in its last argument, and with false the origin mark at
            // 82.5 mm must be blank.
            page = PrintDriver.PreviewPage(() => FacturiEngine.FacturiEngine.ListeazaFacturav1(df, 0, 0, true, false));
            Assert.False(PrintDriver.Inked(page, 0, 82.5f, 1.5f, 1.5f));
        }

        [Fact]
        public void ConvertUnitGoesThroughCentimetresAndKeepsUnknownUnitsAsCentimetres()
        {
            // Display units are 1/100 inch, so 25.4 mm is 100; the last argument of Assert.Equal
            // is the number of decimal places compared.
            Assert.Equal(100f, ERepTools.ConvertUnit(25.4f, ERepUnit.Mm, ERepUnit.Display), 3);
            // 1 cm is 100 / 2.54 = 39.37 display units, returned as the whole number 39.
            Assert.Equal(39, ERepTools.ConvertToDisplay(1, ERepUnit.Cm));
            Assert.Equal(72f, ERepTools.ConvertUnit(1, ERepUnit.Inch, ERepUnit.Point), 3);
            // Pixel is handled as centimetres, so 5 pixels gives 50 mm.
            Assert.Equal(50f, ERepTools.ConvertUnit(5, ERepUnit.Pixel, ERepUnit.Mm), 3);
        }

        [Fact]
        public void ERepLineKeepsItsDirectionAndNormalisesItsBox()
        {
            // The box takes the smaller coordinate as its left or top and the difference as its
            // size: y values 10 and 4 give Top 4 and Height 6.
            ERepLine back = new ERepLine("l", 10, 10, 0, 0);
            Assert.True(back.Direction);
            Assert.Equal(0, back.Dimensions.Left);
            Assert.Equal(10, back.Dimensions.Width);

            ERepLine rising = new ERepLine("l", 0, 10, 10, 4);
            Assert.False(rising.Direction);
            Assert.Equal(4, rising.Dimensions.Top);
            Assert.Equal(6, rising.Dimensions.Height);
        }

        [Fact]
        public void PreviewXMLRefusesADesignWithAnUnknownElement()
        {
            string file = Path.GetTempFileName();
            // Renaming ERepEllipse to ERepCircle leaves the rest of the file unchanged, so only
            // the unknown element can cause the exception.
            File.WriteAllText(file, File.ReadAllText(Path.Combine(examples, "design.xml")).Replace("ERepEllipse", "ERepCircle"));
            Assert.Throws<InvalidOperationException>(() => new EmeralRepLite().PreviewXML(file));
            File.Delete(file);
        }
    }
}
