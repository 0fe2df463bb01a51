/*
 * UI tests that open the real FacturiLite window through a subclass exposing its protected row
 * controls, then run its menu and button handlers through FormDriver. Each test instance has its
 * own temp folder and deletes setari.xml beside the test executable before and after the test, so
 * each window starts as a first run unless a test writes that file. Saving and loading answer the
 * file dialogs with .df paths in that folder. Closing a window is expected to write setari.xml for
 * the next start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TallaVia.FacturiEngine;
using Xunit;

namespace TallaVia.Tests
{
    /// <summary>
    /// The program's window, reached through a subclass for its protected row boxes.
    /// </summary>
    class TestFacturiLite : FacturiLite.FacturiLite
    {
        /// <summary>
        /// The row arrays are indexed from zero, one entry per invoice row (49 rows, indices 0 to
        /// 48).
        /// </summary>
        public TextBox[] Valoare { get { return txtValoare; } }
        public TextBox[] TVA { get { return txtTVA; } }
        public CheckBox[] Subtotal { get { return chkSubtotal; } }
        public RadioButton A4 { get { return rbA4; } }
        public RadioButton A5 { get { return rbA5; } }
        public TextBox TotalValoare { get { return txtTotalValoare; } }
        public TextBox TotalTVA { get { return txtTotalTVA; } }
        /// <summary>
        /// These controls are not protected, so they are fetched by field name through FormDriver.
        /// </summary>
        public TextBox Total { get { return FormDriver.Field<TextBox>(this, "txtTotal"); } }
        public DateTimePicker DataFactura { get { return FormDriver.Field<DateTimePicker>(this, "dtpDataFactura"); } }
        public DateTimePicker DataExpedierii { get { return FormDriver.Field<DateTimePicker>(this, "dtpDEXpediat"); } }

        /// <summary>
        /// Every plain text box of the window, rows included, keyed by name.
        /// </summary>
        public SortedDictionary<string, TextBox> TextBoxes()
        {
            SortedDictionary<string, TextBox> boxes = new SortedDictionary<string, TextBox>();
            Collect(this, boxes);
            return boxes;
        }

        static void Collect(Control parent, SortedDictionary<string, TextBox> boxes)
        {
            foreach (Control c in parent.Controls)
            {
                // The exact-type check leaves out TextBox subclasses, which keeps other box kinds
                // out of the dictionary.
                if (c.GetType() == typeof(TextBox))
                    boxes[c.Name] = (TextBox)c;
                // Recurses into every control, so boxes inside group boxes and panels are found
                // too.
                Collect(c, boxes);
            }
        }
    }

    public class FacturiLiteTests : IDisposable
    {
        /// <summary>
        /// This is the settings file the window reads on start, so deleting it forces a first run.
        /// </summary>
        static readonly string setariXml = Path.Combine(Application.StartupPath, "setari.xml");
        readonly string folder = Path.Combine(Path.GetTempPath(), "facturi-" + Guid.NewGuid().ToString("N"));

        public FacturiLiteTests()
        {
            Directory.CreateDirectory(folder);
            File.Delete(setariXml);
        }

        public void Dispose()
        {
            File.Delete(setariXml);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StartWithoutSettingsIsAFirstRunAndWithThemUsesThem()
        {
            using (TestFacturiLite form = new TestFacturiLite())
            {
                // Without setari.xml the window starts on A5 and picks a positive myID.
                Assert.True(form.A5.Checked);
                Assert.False(form.A4.Checked);
                Assert.True(form.setari.myID > 0);
            }

            // A hand-written settings file with tipPagina true must select A4, and its myID and
            // folder must be used unchanged.
            File.WriteAllText(setariXml, "<Setari><myID>42</myID><initialDirectory>" + folder + "</initialDirectory><tipPagina>true</tipPagina></Setari>");
            using (TestFacturiLite form = new TestFacturiLite())
            {
                Assert.True(form.A4.Checked);
                Assert.Equal(42, form.setari.myID);
                Assert.Equal(folder, form.setari.initialDirectory);
            }
        }

        [Fact]
        public void CalculeazaTotaluriSumsTheRowsThatAreNotSubtotals()
        {
            using (TestFacturiLite form = new TestFacturiLite())
            {
                // Rows 0 and 1 count: 100+50 = 150 and 19+9.50 = 28.50. Row 2 is a subtotal and is
                // skipped, and row 3's "text" counts as zero. The grand total is 150+28.50 =
                // 178.50, shown with a comma.
                form.Valoare[0].Text = "100"; form.TVA[0].Text = "19";
                form.Valoare[1].Text = "50"; form.TVA[1].Text = "9.50";
                form.Valoare[2].Text = "150"; form.TVA[2].Text = "28,50"; form.Subtotal[2].Checked = true;
                form.Valoare[3].Text = "text";

                FormDriver.Click(form, "mnuTotaluri_Click");

                Assert.Equal("150,00", form.TotalValoare.Text);
                Assert.Equal("28,50", form.TotalTVA.Text);
                Assert.Equal("178,50", form.Total.Text);
            }
        }

        [Fact]
        public void SalveazaWritesTheFormToADfFile()
        {
            string file = Path.Combine(folder, "factura.df");
            using (TestFacturiLite form = new TestFacturiLite())
            {
                form.Show();
                // The starting folder points elsewhere, so the final check proves that saving
                // records the chosen file's folder.
                form.setari.initialDirectory = Path.GetTempPath();
                form.TextBoxes()["txtFDenumire"].Text = "Furnizor SRL";
                form.TextBoxes()["txtExplicatie48"].Text = "ultimul rand";
                // Box index 3 and box txtExplicatie48 appear as subtotal4 and explicatii49,
                // because the file numbers rows from one.
                form.Subtotal[3].Checked = true;
                form.DataFactura.Value = new DateTime(2024, 3, 5);

                FormDriver.AnswerFileDialog("Salveaza datele din formulare", file);
                FormDriver.Click(form, "cmdSalveaza_Click");

                Assert.Equal(folder, form.setari.initialDirectory);
            }
            string xml = File.ReadAllText(file);
            Assert.Contains("<fDenumire>Furnizor SRL</fDenumire>", xml);
            Assert.Contains("<explicatii49>ultimul rand</explicatii49>", xml);
            Assert.Contains("<subtotal4>true</subtotal4>", xml);
            Assert.Contains("<subtotal5>false</subtotal5>", xml);
            // The date is stored as dd.MM.yyyy text.
            Assert.Contains("<dataFactura>05.03.2024</dataFactura>", xml);
        }

        [Fact]
        public void IncarcaBringsASavedFileBackIntoEveryFieldAndRefusesAnUnreadableOne()
        {
            string file = Path.Combine(folder, "factura.df");
            SortedDictionary<string, string> texts = new SortedDictionary<string, string>();
            using (TestFacturiLite form = new TestFacturiLite())
            {
                form.Show();
                form.setari.initialDirectory = Path.GetTempPath();
                foreach (KeyValuePair<string, TextBox> box in form.TextBoxes())
                    texts[box.Key] = box.Value.Text = box.Key + "!";
                form.Subtotal[5].Checked = true;
                form.Subtotal[48].Checked = true;
                form.DataFactura.Value = new DateTime(2024, 3, 5);
                form.DataExpedierii.Value = new DateTime(2024, 3, 7);
                FormDriver.AnswerFileDialog("Salveaza datele din formulare", file);
                FormDriver.Click(form, "cmdSalveaza_Click");
            }

            using (TestFacturiLite form = new TestFacturiLite())
            {
                form.Show();
                form.setari.initialDirectory = Path.GetTempPath();
                FormDriver.AnswerFileDialog("Incarca datele formularelor din ...", file);
                // A new window must get back every text box, only the two ticked subtotals, both
                // dates, and the loaded file's folder as initialDirectory.
                FormDriver.Click(form, "cmdIncarca_Click");

                foreach (KeyValuePair<string, TextBox> box in form.TextBoxes())
                    Assert.Equal(texts[box.Key], box.Value.Text);
                for (int i = 0; i < 49; i++)
                    Assert.Equal(i == 5 || i == 48, form.Subtotal[i].Checked);
                Assert.Equal(new DateTime(2024, 3, 5), form.DataFactura.Value.Date);
                Assert.Equal(new DateTime(2024, 3, 7), form.DataExpedierii.Value.Date);
                Assert.Equal(folder, form.setari.initialDirectory);

                string broken = Path.Combine(folder, "stricat.df");
                // A truncated file whose date is not a date must make the load handler show the
                // "Incarcarea datelor" box instead of letting the error escape.
                File.WriteAllText(broken, "<DateFacturiLite><dataFactura>nu e o data");
                bool errorShown = false;
                FormDriver.AnswerFileDialog("Incarca datele formularelor din ...", broken);
                FormDriver.WhenShown("Incarcarea datelor", delegate (Form box) { errorShown = true; box.Close(); });
                FormDriver.Click(form, "cmdIncarca_Click");
                Assert.True(errorShown);
            }
        }

        [Fact]
        public void ClosingWritesSetariThatTheNextStartReads()
        {
            long id;
            using (TestFacturiLite form = new TestFacturiLite())
            {
                form.Show();
                id = form.setari.myID;
                form.A4.Checked = true;
                form.setari.initialDirectory = folder;
                // Closing the window is expected to save setari, with A4 stored as tipPagina true.
                form.Close();
            }
            Assert.Contains("<tipPagina>true</tipPagina>", File.ReadAllText(setariXml));

            using (TestFacturiLite form = new TestFacturiLite())
            {
                // The next window reads that file back: A4 is selected, the folder is the same,
                // and the first run's myID is kept.
                Assert.True(form.A4.Checked);
                Assert.Equal(folder, form.setari.initialDirectory);
                Assert.Equal(id, form.setari.myID);
            }
        }

        [Fact]
        public void AjutorOpensTheHelpWindow()
        {
            using (TestFacturiLite form = new TestFacturiLite())
            {
                form.Show();
                FormDriver.Click(form, "mnuAjutor_Click");
                // The help window is expected to be owned by the main window, so it is taken as
                // its first owned form, visible and titled Ajutor.
                Form help = form.OwnedForms[0];
                Assert.Equal("Ajutor", help.Text);
                Assert.True(help.Visible);
                help.Close();
            }
        }
    }
}
