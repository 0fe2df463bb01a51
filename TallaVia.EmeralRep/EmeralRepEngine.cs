/*
 * Prints or previews one report design through System.Drawing printing. Doit builds a
 * PrintDocument from the design's name, copies, orientation, paper size and margins. It then
 * either asks for a printer or opens a maximized preview, and both raise PrintPage. OnPrintPage
 * draws every point, line, rectangle, ellipse and label of the first section, converting design
 * units with ERepTools and shifting by a margin offset. It never sets HasMorePages, so a single
 * page is produced.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using TallaVia.EmeralRep.ReportDesign;

namespace TallaVia.EmeralRep
{
	public enum ReportType
	{
		Lite,
	}

	/// <summary>
	/// .NET based report Generator engine Primarily canvas based.
	/// </summary>
	internal class EmeralRepEngine
	{
		private ReportType reportType;
		private ERepDesign reportDesign = new ERepDesign();
		private Boolean preview = true;

		public EmeralRepEngine(ERepDesign reportDesign, Boolean preview, ReportType reportType)
		{
			this.reportDesign = reportDesign;
			this.preview = preview;
			this.reportType = reportType;
		}

		public void Doit()
		{
			PrintDocument pd = new PrintDocument();

			pd.DocumentName = reportDesign.Name;
			pd.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
			// A Copies value outside the short range is truncated by the cast, not rejected.
			pd.PrinterSettings.Copies = (short) reportDesign.Copies;
			pd.DefaultPageSettings.Landscape = reportDesign.Page.Landscape;

			PrintDialog printDlg = new PrintDialog();
			printDlg.Document = pd;
			printDlg.UseEXDialog = true;
			
			// Only printing asks for a printer, and cancelling disposes both objects and returns.
			// Preview shows no dialog and uses the default printer settings.
			if (!preview && printDlg.ShowDialog() != DialogResult.OK)
			{
				printDlg.Dispose();
				pd.Dispose();
				return;
			}
			printDlg.Dispose();

			// Paper is matched by comparing the PaperKind name with the name of Page.Size,
			// ignoring case, so a size named A4 selects PaperKind.A4. The last match wins, and
			// with no match the printer's default paper stays.
			foreach(PaperSize ps in pd.PrinterSettings.PaperSizes)
			{
				if (ps.Kind.ToString().Equals(reportDesign.Page.Size.ToString(), System.StringComparison.InvariantCultureIgnoreCase))
					pd.DefaultPageSettings.PaperSize = ps;
			}
			// These margins become the MarginBounds that OnPrintPage reads, so they drive the
			// offset added to every element.
			pd.DefaultPageSettings.Margins.Left = ERepTools.ConvertToDisplay(reportDesign.Page.LeftMargin, reportDesign.Unit); 
			pd.DefaultPageSettings.Margins.Right = ERepTools.ConvertToDisplay(reportDesign.Page.RightMargin, reportDesign.Unit);
			pd.DefaultPageSettings.Margins.Top = ERepTools.ConvertToDisplay(reportDesign.Page.TopMargin, reportDesign.Unit);
			pd.DefaultPageSettings.Margins.Bottom = ERepTools.ConvertToDisplay(reportDesign.Page.BottomMargin, reportDesign.Unit);

			if (preview)
			{
				PrintPreviewDialog previewDialog = new PrintPreviewDialog();
			
				previewDialog.Document = pd;
				previewDialog.WindowState = FormWindowState.Maximized;
			
				// Building the preview raises PrintPage, so OnPrintPage runs inside this blocking
				// call.
				previewDialog.ShowDialog();				
				previewDialog.Dispose();
			}
			else
			{
				pd.Print();
			}
			pd.Dispose();
		}

		private void OnPrintPage(object obj, PrintPageEventArgs ppea)
		{
			Graphics gr = ppea.Graphics;
			gr.SmoothingMode = SmoothingMode.AntiAlias;

			int offsetX = 0;
			int offsetY = 0;
			
			// The graphics origin sits at the printable area, not at the paper edge. Half the
			// unprintable border is subtracted so layout coordinates count from the margin. For
			// example, a 100 left margin with a page 850 wide and a visible area 810 wide gives an
			// offset of 100 - 20 = 80. In preview the border is clamped at zero because the
			// visible area can be larger than the page. A printer page whose visible area comes
			// back empty (Mono does so) is taken as having no unprintable border.
			RectangleF visible = gr.VisibleClipBounds.IsEmpty ? ppea.PageBounds : gr.VisibleClipBounds;
			// On such a page Mono places and sizes text as if the page unit were the point, 100/72
			// times too large, while lines follow the page unit. Points scaled to 1/100 inch keep
			// the lines where they are and bring the text to the same scale.
			if (gr.VisibleClipBounds.IsEmpty)
			{
				gr.PageUnit = GraphicsUnit.Point;
				gr.ScaleTransform(.72f, .72f);
			}
			if (preview)
			{
				offsetX = (int) (ppea.MarginBounds.Left - Math.Max(0f, ppea.PageBounds.Width - gr.VisibleClipBounds.Width) / 2f);
				offsetY = (int) (ppea.MarginBounds.Top - Math.Max(0f, ppea.PageBounds.Height - gr.VisibleClipBounds.Height) / 2f);
			}
			else
			{
				offsetX = (int) (ppea.MarginBounds.Left - (ppea.PageBounds.Width - visible.Width) / 2f);
				offsetY = (int) (ppea.MarginBounds.Top - (ppea.PageBounds.Height - visible.Height) / 2f);
			}
			
			// Only the first section is drawn, in list order, so later elements paint over earlier
			// ones.
			ERepElements elements = reportDesign.Sections[0].Elements;
			
			foreach(ERepElement element in elements)
			{
				// The exact type is compared, so an instance of a subclass of these element types
				// matches no branch and is not drawn.
				if (element.GetType() == typeof(ERepPoint))
				{
					ERepPoint point = (ERepPoint) element;

					Bitmap bm = new Bitmap(1, 1);
					bm.SetPixel(0, 0, Color.Black);
					// The point is a one-pixel black image placed at the converted top-left of its
					// Dimensions.
					gr.DrawImageUnscaled(bm, ERepTools.ConvertToDisplay(point.Dimensions.Left, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(point.Dimensions.Top, reportDesign.Unit) + offsetY);
					bm.Dispose();
				}
				else if (element.GetType() == typeof(ERepLine))
				{
					ERepLine line = (ERepLine) element;

					// PenWidth is used as given, without unit conversion.
					Pen p = new Pen(Color.Black, line.PenWidth);
					// Both diagonals span the same box. With Left 0, Top 0, Width 10, Height 5,
					// true draws (0,5) to (10,0) before conversion, and false draws (0,5) to
					// (10,0)'s mirror, from (0,5) to (10,0) reversed, that is (0,0) to (10,5) for
					// true and (0,5) to (10,0) for false.
					if (line.Direction)
						gr.DrawLine(p, new Point(ERepTools.ConvertToDisplay(line.Dimensions.Left, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(line.Dimensions.Top, reportDesign.Unit) + offsetY), 
							new Point(ERepTools.ConvertToDisplay(line.Dimensions.Left + line.Dimensions.Width, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(line.Dimensions.Top + line.Dimensions.Height, reportDesign.Unit) + offsetY));
					else
						gr.DrawLine(p, new Point(ERepTools.ConvertToDisplay(line.Dimensions.Left, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(line.Dimensions.Top + line.Dimensions.Height, reportDesign.Unit) + offsetY), 
							new Point(ERepTools.ConvertToDisplay(line.Dimensions.Left + line.Dimensions.Width, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(line.Dimensions.Top, reportDesign.Unit) + offsetY));
					p.Dispose();
				}
				else if (element.GetType() == typeof(ERepRectangle))
				{
					ERepRectangle rectangle = (ERepRectangle) element;

					Pen p = new Pen(Color.Black, rectangle.PenWidth);
					// Width and Height are converted as sizes, and only the corner gets the
					// offset.
					gr.DrawRectangle(p, new Rectangle(ERepTools.ConvertToDisplay(rectangle.Dimensions.Left, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(rectangle.Dimensions.Top, reportDesign.Unit) + offsetY, ERepTools.ConvertToDisplay(rectangle.Dimensions.Width, reportDesign.Unit), ERepTools.ConvertToDisplay(rectangle.Dimensions.Height, reportDesign.Unit)));
					p.Dispose();
				}
				else if (element.GetType() == typeof(ERepEllipse))
				{
					ERepEllipse ellipse = (ERepEllipse) element;

					// Ellipses always use a one-unit pen.
					Pen p = new Pen(Color.Black, 1);
					gr.DrawEllipse(p, new RectangleF(ERepTools.ConvertToDisplay(ellipse.Dimensions.Left, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(ellipse.Dimensions.Top, reportDesign.Unit) + offsetY, ERepTools.ConvertToDisplay(ellipse.Dimensions.Width, reportDesign.Unit), ERepTools.ConvertToDisplay(ellipse.Dimensions.Height, reportDesign.Unit)));
					p.Dispose();
				}
				else if (element.GetType() == typeof(ERepLabel))
				{
					ERepLabel label = (ERepLabel) element;
					StringFormat sf = new StringFormat();
					Font font = label.Font.getFont();
					sf.Alignment = label.HorizontalAlignment;
					sf.LineAlignment = label.VerticalAlignment;
					// Each flag is ORed into the defaults, and a false option adds nothing.
					sf.FormatFlags = sf.FormatFlags | (label.NoClip ? StringFormatFlags.NoClip : 0);
					sf.FormatFlags = sf.FormatFlags | (label.NoWrap ? StringFormatFlags.NoWrap : 0);
					sf.FormatFlags = sf.FormatFlags | (label.DirectionVertical ? StringFormatFlags.DirectionVertical : 0);
			
					// Angles within 0.01 of zero are drawn directly into the layout box. Any other
					// angle goes through a path, because DrawString cannot rotate.
					if (Math.Abs(label.Angle) < .01)
						gr.DrawString(label.Text, font, Brushes.Black, new RectangleF(ERepTools.ConvertToDisplay(label.Dimensions.Left, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(label.Dimensions.Top, reportDesign.Unit) + offsetY, ERepTools.ConvertToDisplay(label.Dimensions.Width, reportDesign.Unit), ERepTools.ConvertToDisplay(label.Dimensions.Height, reportDesign.Unit)), sf);
					else
					{
						// The path takes its em size in the layout's world unit, so the point size is
						// converted to it, as DrawString does.
						using (GraphicsPath textPath = new GraphicsPath())
						using (Matrix rotateMatrix = new Matrix())
						{
							textPath.AddString(label.Text, font.FontFamily, (int) font.Style, ERepTools.ConvertUnit(font.SizeInPoints, ERepUnit.Point, ERepUnit.Display), new RectangleF(ERepTools.ConvertToDisplay(label.Dimensions.Left, reportDesign.Unit) + offsetX, ERepTools.ConvertToDisplay(label.Dimensions.Top, reportDesign.Unit) + offsetY, ERepTools.ConvertToDisplay(label.Dimensions.Width, reportDesign.Unit), ERepTools.ConvertToDisplay(label.Dimensions.Height, reportDesign.Unit)), sf);
							// The path is rotated by Angle degrees about the centre of the label's
							// converted box, with the offset included.
							rotateMatrix.RotateAt(label.Angle, new PointF(ERepTools.ConvertToDisplay(label.Dimensions.Left, reportDesign.Unit) + offsetX + ERepTools.ConvertToDisplay(label.Dimensions.Width, reportDesign.Unit) / 2, ERepTools.ConvertToDisplay(label.Dimensions.Top, reportDesign.Unit) + offsetY + ERepTools.ConvertToDisplay(label.Dimensions.Height, reportDesign.Unit) / 2));
							textPath.Transform(rotateMatrix);
							gr.FillPath(Brushes.Black, textPath);
						}
					}
					// The format and the font from getFont are disposed once per label, after
					// drawing.
					sf.Dispose();
					font.Dispose();
				}
			}
		}
	}
}
