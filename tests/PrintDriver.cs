using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TallaVia.Tests
{
    /// <summary>
    /// Catches what a report shows: the first page of an open preview, rendered again through a
    /// PreviewPrintController, or the PDF that the printer stand-in writes to $HOME/PDF.
    /// </summary>
    static class PrintDriver
    {
        static readonly string pdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        public static Bitmap PreviewPage(Action showPreview)
        {
            Bitmap page = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                PrintPreviewDialog dialog = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                if (dialog == null || !dialog.Visible)
                    return;
                timer.Stop();
                timer.Dispose();
                PreviewPrintController controller = new PreviewPrintController();
                dialog.Document.PrintController = controller;
                dialog.Document.Print();
                page = (Bitmap)controller.GetPreviewPageInfo()[0].Image;
                dialog.Close();
            };
            timer.Start();
            showPreview();
            return page;
        }

        /// <summary>
        /// Answers the print dialog with OK and waits for the PDF of the job.
        /// </summary>
        public static string PrintedPdf(Action print)
        {
            Directory.CreateDirectory(pdfFolder);
            string[] before = Directory.GetFiles(pdfFolder);
            FormDriver.WhenShown("Print", delegate (Form dialog)
            {
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            print();
            for (int i = 0; i < 300; i++)
            {
                string[] added = Directory.GetFiles(pdfFolder).Except(before).ToArray();
                if (added.Length > 0 && Run("pdfinfo", "\"" + added[0] + "\"").Contains("Pages:"))
                    return added[0];
                System.Threading.Thread.Sleep(100);
            }
            throw new TimeoutException("no PDF in " + pdfFolder);
        }

        public static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// The PDF's first page as a picture at 100 dots per inch, the scale of a preview page.
        /// </summary>
        public static Bitmap PdfPage(string pdf)
        {
            string png = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Run("pdftoppm", "-r 100 -singlefile -png \"" + pdf + "\" " + png);
            return new Bitmap(png + ".png");
        }

        /// <summary>
        /// Whether any pixel inside the area, given in mm from the page's top left corner, is dark.
        /// The page is rendered at one pixel per 1/100 inch.
        /// </summary>
        public static bool Inked(Bitmap page, float leftMm, float topMm, float widthMm, float heightMm)
        {
            const float pixelsPerMm = 100f / 25.4f;
            for (int x = (int)(leftMm * pixelsPerMm); x <= (int)((leftMm + widthMm) * pixelsPerMm); x++)
                for (int y = (int)(topMm * pixelsPerMm); y <= (int)((topMm + heightMm) * pixelsPerMm); y++)
                    if (x < page.Width && y < page.Height && page.GetPixel(x, y).GetBrightness() < 0.5f)
                        return true;
            return false;
        }
    }
}
