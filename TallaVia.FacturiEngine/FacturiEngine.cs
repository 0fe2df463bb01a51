/*
 * Builds invoices as EmeralRep report designs, made of lines, points and text labels placed at
 * fixed millimetre coordinates, and sends each design to the preview or the printer.
 * ListeazaFacturaLitev2 draws the whole boxed form from the array-based DateFacturiLite, on A4
 * portrait or A5 landscape. ListeazaFacturav1 draws no frame or captions: it places only the
 * values of the numbered fields of DateFacturi on an A5 page, shifted by caller-given margins.
 * Both methods pick the row height and fonts from whether item rows 9 to 12 hold text, then lay
 * the item rows downward one row height at a time. At rows flagged as subtotals, both pass the
 * previous subtotal row to calculeazaSubtotal, so the rows must be visited in ascending order. The
 * helpers turn cell strings into decimals, with 0 when parsing fails, and format them through
 * NumberTools.CurToStr.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

using TallaVia.SimpleTools;
using TallaVia.EmeralRep;
using TallaVia.EmeralRep.ReportDesign;
using TallaVia.EmeralRep.Lite;

namespace TallaVia.FacturiEngine
{
	/// <summary>
	/// Has only static members and keeps no fields, so each call builds its own design, fonts and
	/// string formats and nothing carries over from one invoice to the next.
	/// </summary>
	public class FacturiEngine
	{
		/// <summary>
		/// Builds and outputs a boxed invoice. tipPagina true gives an A4 portrait page with 49
		/// item rows; false gives an A5 landscape page with 12 item rows. Every df array is indexed
		/// up to 48 or 11, and indexes 8 to 11 are always read, so the arrays must be that long and
		/// hold non-null strings.
		/// </summary>
		public static void ListeazaFacturaLitev2(DateFacturiLite df, bool tipPagina, bool preview, NumberFormatInfo nfi)
		{
			// mL and mS go into the same first and third setMargins slots that ListeazaFacturav1
			// fills with its left and top offsets, so this form always sits 7 mm in from both
			// edges.
			float mL = 7, mS = 7;

			// Every element is added to this one section with absolute coordinates, so overlapping
			// boxes are not detected; each position below must be kept in step with the frame
			// lines by hand.
			ERepDesign design = new ERepDesign("FacturaLite v1");
			ERepSection mainSection = new ERepSection("mainSection");
			design.Sections.Add(mainSection);

			// The A4 page is printed portrait and the A5 page landscape, so each layout keeps a
			// page width of about 210 mm for the 195.5 mm wide box.
			design.Page.Size = tipPagina?ERepPageSize.A4:ERepPageSize.A5;
			design.Page.Landscape = !tipPagina;

			// In portrait A4 the table grows downward by 147 mm. Every element below the item rows
			// adds offsY, so the footer moves down together with the table's lower lines.
			float offsY = tipPagina?147:0;

			// From here on every coordinate, width and height is read as millimetres from the page
			// margins.
			design.Unit = ERepUnit.Mm;
			design.Page.setMargins(mL, 0, mS, 0);

			// The 11, 10 and 9 point pairs are the three sizes that the item rows switch between
			// by row count; 14 bold is used only for the title and 8 point for the small captions.
			Font f_arTimes11n = new Font("Times New Roman", 11);
			Font f_arTimes11b = new Font("Times New Roman", 11, FontStyle.Bold);

			Font f_arTimes10n = new Font("Times New Roman", 10);
			Font f_arTimes10b = new Font("Times New Roman", 10, FontStyle.Bold);

			Font f_arTimes14b = new Font("Times New Roman", 14, FontStyle.Bold);

			Font f_arTimes9n = new Font("Times New Roman", 9);
			Font f_arTimes8n = new Font("Times New Roman", 8);

			// Courier is fixed-width, so right-aligned amounts in successive rows keep their
			// digits in columns.
			Font f_arCourier11n = new Font("Courier", 11);
			Font f_arCourier10n = new Font("Courier", 10);
			Font f_arCourier9n = new Font("Courier", 9);

			// Centred horizontally and aligned to the bottom of its box; NoWrap keeps the text on
			// one line and NoClip lets it run past the box instead of being cut.
			StringFormat sf_soSUD = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			sf_soSUD.Alignment = StringAlignment.Center;
			sf_soSUD.LineAlignment = StringAlignment.Far;

			// Centred both ways and, without NoWrap, able to break inside its box, which lets
			// captions such as the long description heading take more than one line.
			StringFormat sf_coCENTRU = new StringFormat(StringFormatFlags.NoClip);
			sf_coCENTRU.Alignment = StringAlignment.Center;
			sf_coCENTRU.LineAlignment = StringAlignment.Center;

			// Top-left and wrapping, so a value given a 7 mm box, such as an address, can fill two
			// 3.5 mm lines before the next caption.
			StringFormat sf_nsNV = new StringFormat(StringFormatFlags.NoClip);
			sf_nsNV.Alignment = StringAlignment.Near;
			sf_nsNV.LineAlignment = StringAlignment.Near;

			// Left-aligned on the bottom edge and kept to one line; the footer values use it so
			// their text sits on the same baseline as the caption beside them.
			StringFormat sf_nsSUD = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			sf_nsSUD.Alignment = StringAlignment.Near;
			sf_nsSUD.LineAlignment = StringAlignment.Far;

			// Right-aligned on the bottom edge, used for every amount so that decimals line up at
			// the right border of their column.
			StringFormat sf_fsSUD = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			sf_fsSUD.Alignment = StringAlignment.Far;
			sf_fsSUD.LineAlignment = StringAlignment.Far;


			// header - outer-box
			mainSection.Elements.Add(new ERepLine("liniesus", 0, 0, 195.5F, 0));
			// The right, bottom and left edges end at 135 + offsY: 135 mm on A5 and 282 mm on A4.
			mainSection.Elements.Add(new ERepLine("liniedreapta", 195.5F, 0, 195.5F, 135F+offsY));
			// The bottom edge runs from right to left and the left edge goes back up to the
			// origin, which closes the frame started by the top and right lines.
			mainSection.Elements.Add(new ERepLine("liniejos", 195.5F, 135F+offsY, 0, 135F+offsY));
			mainSection.Elements.Add(new ERepLine("liniestanga", 0, 135F+offsY, 0, 0));

			// header - inner-boxes
			mainSection.Elements.Add(new ERepLine("liniaorz1", 68, 26, 128, 26));
			// With the verticals at 68 and 128, liniaorz1 and liniaorz2 close the small box from
			// 26 to 43 mm that holds the invoice number, date and delivery note.
			mainSection.Elements.Add(new ERepLine("liniaorz2", 68, 43, 128, 43));
			// At 47 mm the table begins; the column verticals all start from this line.
			mainSection.Elements.Add(new ERepLine("liniaorz3", 0, 47, 195.5F, 47));

			// 55.5 mm ends the column headings and 58.2 mm ends the row of column numbers, so the
			// item rows start just below 58.2.
			mainSection.Elements.Add(new ERepLine("liniaorz4", 0, 55.5F, 195.5F, 55.5F));
			mainSection.Elements.Add(new ERepLine("liniaorz5", 0, 58.2F, 195.5F, 58.2F));

			// table - inner-boxes
			mainSection.Elements.Add(new ERepLine("liniaorz6", 0, 108.3F+offsY, 195.5F, 108.3F+offsY));
			// liniaorz6 closes the item area; liniaorz7 spans only the two value columns, below
			// the totals, and liniaorz8 starts at 108.7 to close the excise cell from the total to
			// pay.
			mainSection.Elements.Add(new ERepLine("liniaorz7", 136.5F, 114.3F+offsY, 195.5F, 114.3F+offsY));
			mainSection.Elements.Add(new ERepLine("liniaorz8", 108.7F, 120+offsY, 195.5F, 120+offsY));

			// The first three column lines stop at the item area's bottom so that the footer text
			// can cross them, while 108.5 and 136.2 run to the frame bottom and 166 stops at 120 +
			// offsY.
			mainSection.Elements.Add(new ERepLine("liniaver", 7.5F, 47, 7.5F, 108.3F+offsY));
			// This vertical exists only in the footer and divides the signature block on the left
			// from the transport details.
			mainSection.Elements.Add(new ERepLine("liniaver", 32.1F, 108.3F+offsY, 32.1F, 135F+offsY));

			mainSection.Elements.Add(new ERepLine("liniaver", 68, 26, 68, 43));

			mainSection.Elements.Add(new ERepLine("liniaver", 84.1F, 47, 84.1F, 108.3F+offsY));
			mainSection.Elements.Add(new ERepLine("liniaver", 92, 47, 92, 108.3F+offsY));

			// 108.5 mm separates the transport details from the totals block and runs through it
			// to the bottom of the frame.
			mainSection.Elements.Add(new ERepLine("liniaver", 108.5F, 47, 108.5F, 135F+offsY));

			mainSection.Elements.Add(new ERepLine("liniaver", 128, 26, 128, 43));

			// 136.2 mm is the left edge of the value column and continues down through the totals.
			mainSection.Elements.Add(new ERepLine("liniaver", 136.2F, 47, 136.2F, 135F+offsY));

			// 166 mm is the left edge of the VAT column; it stops at 120 + offsY so the total to
			// pay below can span both value columns.
			mainSection.Elements.Add(new ERepLine("liniaver", 166F, 47, 166F, 120F+offsY));

			// header
			float nl = 6.5F, ds = 3.5F;

			// Supplier captions stack at nl + ds·k. Steps 1 and 6 are skipped because the name and
			// address boxes are 7 mm high and take two lines; for example "Sediul:" is at 6.5 +
			// 17.5 = 24, its value box ends at 31, and "Județul:" starts at 6.5 + 24.5 = 31.
			mainSection.Elements.Add(new ERepLabel(4, nl, 60, ds, "Furnizor:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(4, nl + ds*2, 60, ds*1, "Nr. ord. reg. com./an:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(4, nl + ds*3, 60, ds*1, "C.I.F.:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(4, nl + ds*4, 60, ds, "Capital social:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(4, nl + ds*5, 60, ds, "Sediul:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(4, nl + ds*7, 60, ds, "Județul:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(4, nl + ds*8, 60, ds*1, "Cod IBAN:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(4, nl + ds*9, 60, ds*1, "Banca:", f_arTimes9n, sf_nsNV));

			// Each value's x is set just past its own caption's text, so a changed caption wording
			// or font size needs a new x here.
			mainSection.Elements.Add(new ERepLabel(16.5F, nl, 50, 7, df.fDenumire, f_arTimes10b, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(32.5F, nl+ds*2, 35, ds, df.fORC, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(13.5F, nl+ds*3, 50, ds, df.fCUI, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(22.7F, nl+ds*4, 43, ds, df.fCapital, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(13.5F, nl+ds*5, 53, 7, df.fAdresa, f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(14.3F, nl+ds*7, 52, ds, df.fJudetul, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(19.5F, nl+ds*8, 52, ds, df.fCont, f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(13.5F, nl+ds*9, 53, ds, df.fBanca, f_arTimes10n, sf_nsNV));




			// nl and ds get the same values again before the buyer block. That block has no
			// capital line, so from "Sediul:" onward its steps are one lower than the supplier's:
			// 4, 6, 7 and 8 instead of 5, 7, 8 and 9.
			nl = 6.5F;
			ds = 3.5F;

			mainSection.Elements.Add(new ERepLabel(132, nl, 60, ds, "Cumpărător:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(132, nl + ds*2, 60, ds*1, "Nr. ord. reg. com./an:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(132, nl + ds*3, 60, ds*1, "C.I.F.:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(132, nl + ds*4, 60, ds, "Sediul:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(132, nl + ds*6, 60, ds, "Județul:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(132, nl + ds*7, 60, ds*1, "Cod IBAN:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(132, nl + ds*8, 60, ds*1, "Banca:", f_arTimes9n, sf_nsNV));

			// The buyer values use the same line steps as the buyer captions; the two 7 mm boxes
			// again fill the gaps at steps 1 and 5.
			mainSection.Elements.Add(new ERepLabel(148.5F, nl, 50, 7, df.bDenumire, f_arTimes10b, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(160.5F, nl+ds*2, 35, ds, df.bORC, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(141.5F, nl+ds*3, 50, ds, df.bCUI, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(141.5F, nl+ds*4, 53, 7, df.bAdresa, f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(142.3F, nl+ds*6, 52, ds, df.bJudetul, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(147.5F, nl+ds*7, 52, ds, df.bCont, f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(141.5F, nl+ds*8, 53, ds, df.bBanca, f_arTimes10n, sf_nsNV));

			// header - text
			mainSection.Elements.Add(new ERepLabel(68, 10, 60, 10, "FACTURA", f_arTimes14b, sf_soSUD));

			// These captions fit between x 68 and 128 inside the box drawn by liniaorz1, liniaorz2
			// and the verticals at 68 and 128.
			mainSection.Elements.Add(new ERepLabel(69.5F, 26, 20, 5, "Nr. facturii:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(69.5F, 30, 35, 5, "Data (ziua, luna, anul):", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(69.5F, 34.5F, 40, 5, "Nr. aviz însoțire a mărfii:", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(75, 37.6F, 40, 5, "(dacă este cazul)", f_arTimes9n, sf_nsNV));

			// The values follow their captions on the same y; the delivery note box is 10 mm high
			// and may wrap into two lines.
			mainSection.Elements.Add(new ERepLabel(85, 26, 41, 5, df.nrFactura, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(99.5F, 30, 27, 5, df.dataFactura, f_arTimes10n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(101.5F, 34.5F, 27, 10, df.nrAviz, f_arTimes10n, sf_nsNV));

			// footer | mijloc
			mainSection.Elements.Add(new ERepLabel(4, 42, 18, 5, "Cota T.V.A.", f_arTimes9n, sf_nsNV));
			// The rate is printed with "%" appended to the string as given, at 41.8 mm, just above
			// the table's top line at 47.
			mainSection.Elements.Add(new ERepLabel(22, 41.8F, 11, 5, df.cotaTVA + "%", f_arTimes10n, sf_nsNV));

			// stabileste numarul de randuri
			int sd_max = 8;
			// sd_max rises to the highest of indexes 8 to 11 whose description or VAT text is
			// non-empty. For example, text only in explicatii[9] gives sd_max = 10. Rows past 11
			// are never examined, so on A4 the row height depends only on these four rows.
			if(df.explicatii[8].Length > 0 || df.tva[8].Length > 0)
				sd_max = 9;
			if(df.explicatii[9].Length > 0 || df.tva[9].Length > 0)
				sd_max = 10;
			if(df.explicatii[10].Length > 0 || df.tva[10].Length > 0)
				sd_max = 11;
			if(df.explicatii[11].Length > 0 || df.tva[11].Length > 0)
				sd_max = 12;

			// sd_max up to 8 gives 6 mm rows, 9 or 10 gives 5 mm and 11 or 12 gives 4 mm. On A5
			// this keeps all 12 slots above 108.3: 12 × 4 = 48 from a start at 58 ends at 106.
			float inaltimeRand = sd_max <= 8?6:(sd_max <= 10?5:4);
			// The first row starts 1 mm higher, at 58, only on A5 with 5 or 4 mm rows. For
			// example, 10 rows × 5 mm from 58 end at 108, still above 108.3. With A4 and 4 mm
			// rows, 59 + 49 × 4 = 255, just above 108.3 + 147 = 255.3.
			float liniaRand = inaltimeRand < 5.1F ? (tipPagina?59:58):59;
		
			// nr counts numbered items and increases only on rows with a unit.
			int nr = 1;
			// fontText is the proportional font used for descriptions and units. fontNumere is the
			// fixed-width font used for numbers, so that right-aligned digits line up. Both shrink
			// together with the row height.
			Font fontText = sd_max <= 8?f_arTimes11n:(sd_max <= 10?f_arTimes10n:f_arTimes9n);
			Font fontNumere = sd_max <= 8?f_arCourier11n:(sd_max <= 10?f_arCourier10n:f_arCourier9n);

			// coordinate si dimensiuni celule / antet tabel	//numeric
			float celula_0X = 0, celula_0L = 7.5F;				//nr
			// Each cell starts just right of its column line and ends close to the next one. For
			// example, 8 + 76 = 84 meets the line at 84.1, and 136 + 30 = 166 meets the line at
			// 166.
			float celula_1X = 8, celula_1L = 76;				//"Denumirea produselor sau a serviciilor";
			float celula_2X = 84.5F, celula_2L = 8;				//"U.M.";
			float celula_3X = 92, celula_3L = 16;				//"Cantitatea";
			float celula_4X = 108, celula_4L = 28;				//"Prețul unitar";
			float celula_5X = 136, celula_5L = 30;				//"Valoarea";
			float celula_6X = 166, celula_6L = 29;				//"Valoarea"; 
			
			// The -1 start lets the first subtotal include index 0, because calculeazaSubtotal
			// adds only indexes strictly above its lower bound.
			int ultimulSubtotal = -1;
			
			// The headings fit between the lines at 47 and 55.5. The multi-line headings are three
			// 3 mm labels at offsets 0, 2.9 and 5.5 instead of one wrapping label.
			float linia = 47.3F;
			mainSection.Elements.Add(new ERepLabel(celula_0X, linia, celula_0L, 8, "Nr. crt.", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_1X, linia, celula_1L, 8, "Denumirea produselor sau a serviciilor", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_2X, linia, celula_2L, 8, "U.M.", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_3X, linia, celula_3L, 8, "Cantitatea", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_4X, linia, celula_4L, 3, "Prețul unitar", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_4X, linia+2.9F, celula_4L, 3, "(fără T.V.A.)", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_4X, linia+5.5F, celula_4L, 3, "- lei -", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_5X, linia+1.4F, celula_5L, 3, "Valoarea", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_5X, linia+4.2F, celula_5L, 3, "- lei -", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_6X, linia, celula_6L, 3, "Valoarea", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_6X, linia+2.9F, celula_6L, 3, "T.V.A.", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_6X, linia+5.5F, celula_6L, 3, "- lei -", f_arTimes8n, sf_coCENTRU));

			// The column-number row is plain text. "5(3x4)" is only a caption: column 5 prints
			// df.valoarea as supplied and is not computed here.
			linia = 55.5F;
			mainSection.Elements.Add(new ERepLabel(celula_0X, linia, celula_0L, 3, "0", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_1X, linia, celula_1L, 3, "1", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_2X, linia, celula_2L, 3, "2", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_3X, linia, celula_3L, 3, "3", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_4X, linia, celula_4L, 3, "4", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_5X, linia, celula_5L, 3, "5(3x4)", f_arTimes8n, sf_coCENTRU));
			mainSection.Elements.Add(new ERepLabel(celula_6X, linia, celula_6L, 3, "6", f_arTimes8n, sf_coCENTRU));
			
			// produse
			for(int i = 0; i < (tipPagina?49:12); i++)
			{
				// One row is drawn per slot (49 or 12), blank or not. Only rows with a unit get a
				// number, so a row holding only a description, such as an overflow line, has no
				// number. For example, units on rows 0, 1 and 3 give numbers 1, 2 and 3, with row
				// 2 unnumbered.
				if(df.um[i].Length > 0)
					mainSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));
				// The description is top-aligned and may wrap. Because of NoClip, extra lines run
				// down over the next row instead of being cut.
				mainSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii[i], fontText, sf_nsNV));
				mainSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um[i], fontText, sf_soSUD));
				// The quantity is printed exactly as given; price, value and VAT go through
				// formateazaLei, so they are parsed and reformatted with nfi.
				mainSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea[i], fontNumere, sf_fsSUD));
				mainSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, formateazaLei(df.pu[i], nfi), fontNumere, sf_fsSUD));
				mainSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, formateazaLei(df.valoarea[i], nfi), fontNumere, sf_fsSUD));
				
				// On a subtotal row, column 6 holds the row's own VAT string in parentheses
				// followed by the sum of the VAT values of the rows since the previous subtotal.
				// For example, with VAT 10, 20 and 30 on rows 0 to 2 and a subtotal on row 3, the
				// row shows "(" + tva[3] + ") " and then 60 formatted.
				if(df.subtotal[i])
				{
					// Sums indexes strictly between ultimulSubtotal and i, so neither the row
					// itself nor the previous subtotal row is counted; ultimulSubtotal must be
					// updated after this call for the next subtotal to start after this row.
					decimal suma = calculeazaSubtotal(ultimulSubtotal, i, df);
					ultimulSubtotal = i;
					// A short rule along the top edge of the VAT cell, starting 5 mm in, marks the
					// subtotal above its figure.
					mainSection.Elements.Add(new ERepLine("subtotal" + i, celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
					// The row's own tva text goes in raw, without formateazaLei; only the sum is
					// formatted, with emptyForZero false, so a zero sum is still printed.
					mainSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva[i] + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
				}
				else
					mainSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, formateazaLei(df.tva[i], nfi), fontNumere, sf_fsSUD));
				// liniaRand is a float because the A5 start of 58 and the heights are mixed with
				// the A4 offset; the next row starts one row height lower.
				liniaRand += inaltimeRand;
			}

			// footer | sus
			mainSection.Elements.Add(new ERepLabel(1, 108.1F+offsY, 33, 6, "Semnătura și stampila furnizorului", f_arTimes9n, sf_nsNV));
			// The signature block sits left of the 32.1 vertical, under the item area; every y
			// here and below adds offsY so it follows the frame bottom.
			mainSection.Elements.Add(new ERepLabel(1, 120+offsY, 26, 4, "NUME", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(1, 123+offsY, 26, 4, "PRENUME", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(1, 127+offsY, 26, 4, "C.I.", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(1, 130.5F+offsY, 26, 4,"C.N.P.", f_arTimes8n, sf_nsNV));

			// Each value is about 1 mm above its caption's top and bottom-aligned in a 5 mm box,
			// so its baseline lands on the caption's line, to the right of the caption.
			mainSection.Elements.Add(new ERepLabel(10, 119+offsY, 24, 5, df.uNumele, f_arTimes10n, sf_nsSUD)); 
			mainSection.Elements.Add(new ERepLabel(14.5F, 122+offsY, 20, 5, df.uPrenumele, f_arTimes10n, sf_nsSUD));
			mainSection.Elements.Add(new ERepLabel(6, 126+offsY, 24, 5, df.uCI, f_arTimes10n, sf_nsSUD));
			mainSection.Elements.Add(new ERepLabel(9, 129.5F+offsY, 25, 5, df.uCNP, f_arTimes9n, sf_nsSUD));

			// footer | jos
			mainSection.Elements.Add(new ERepLabel(33, 108.1F+offsY, 70, 4, "Date privind expediția:", f_arTimes9n, sf_nsNV));
			// The transport captions sit in the column between the verticals at 32.1 and 108.5;
			// the "nr." and "ora" captions share lines with the captions to their left.
			mainSection.Elements.Add(new ERepLabel(33, 112+offsY, 30, 4, "Numele delegatului", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(33, 115+offsY, 30, 4, "C.I. seria", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(51, 115+offsY, 20, 4, "nr.", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(67, 115+offsY, 20, 4, "eliberată", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(33, 119+offsY, 70, 4, "Mijlocul de transport", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(79, 119+offsY, 70, 4, "nr.", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(33, 123+offsY, 70, 4, "Expedierea s-a efectuat în prezența noastră la", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(33, 127+offsY, 30, 4, "data de", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(76, 127+offsY, 30, 4, "ora", f_arTimes8n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(33, 131+offsY, 76, 4, "Semnăturile....................................................................................", f_arTimes8n, sf_nsNV));

			// The transport values use the same bottom-aligned baseline trick as the signature
			// values, each x chosen to follow its caption's text.
			mainSection.Elements.Add(new ERepLabel(55.5F, 111+offsY, 55, 5, df.dNumele, f_arTimes10n, sf_nsSUD));
			mainSection.Elements.Add(new ERepLabel(44, 114+offsY, 7, 5, df.dCISeria, f_arTimes10n, sf_nsSUD));
			mainSection.Elements.Add(new ERepLabel(55, 114+offsY, 20, 5, df.dCINr, f_arTimes10n, sf_nsSUD));
			mainSection.Elements.Add(new ERepLabel(77, 114+offsY, 35, 5, df.dCIEliberat, f_arTimes10n, sf_nsSUD));
			mainSection.Elements.Add(new ERepLabel(57.5F, 118+offsY, 20, 5, df.dAuto, f_arTimes10n, sf_nsSUD));
			mainSection.Elements.Add(new ERepLabel(83, 118+offsY, 26, 5, df.dAutoNr, f_arTimes10n, sf_nsSUD));
			mainSection.Elements.Add(new ERepLabel(41.5F, 126+offsY, 33, 5, df.dDataExpedierii, f_arTimes10n, sf_nsSUD)); 
			mainSection.Elements.Add(new ERepLabel(81, 126+offsY, 28, 5, df.dOra, f_arTimes10n, sf_nsSUD));

			// The totals use the cell x and widths of columns 5 and 6 and land between the lines
			// at 108.3 and 114.3 + offsY; the 11 point Courier does not change with the row count.
			mainSection.Elements.Add(new ERepLabel(celula_5X, 109+offsY, celula_5L, 5, formateazaLei(df.totalValoare, nfi), f_arCourier11n, sf_fsSUD));
			mainSection.Elements.Add(new ERepLabel(celula_6X, 109+offsY, celula_6L, 5, formateazaLei(df.totalTVA, nfi), f_arCourier11n, sf_fsSUD));
			// The total to pay spans both value columns (30 + 29 mm), right-aligned, with " lei"
			// added after formatting.
			mainSection.Elements.Add(new ERepLabel(celula_5X, 129+offsY, celula_5L+celula_6L, 5, formateazaLei(df.total, nfi)+" lei", f_arCourier11n, sf_fsSUD));

			// These captions have narrow boxes, 13 and 20 mm, and a wrapping format, so they break
			// into several lines within their 11 mm height.
			mainSection.Elements.Add(new ERepLabel(109, 108.1F+offsY, 13, 11, "Total din care: accize", f_arTimes9n, sf_nsNV));
			mainSection.Elements.Add(new ERepLabel(109, 121+offsY, 20, 11, "Semnătura de primire", f_arTimes9n, sf_nsNV));

			// The X sits centred in the VAT column's cell between liniaorz7 and liniaorz8, the
			// excise box.
			mainSection.Elements.Add(new ERepLabel(166.5F, 114.5F+offsY, 29, 5.5F, "X", f_arTimes11n, sf_coCENTRU));

			// This caption shares the box with the total to pay printed at 129 + offsY; the
			// caption is top-aligned and the amount bottom-aligned, so they do not overlap.
			mainSection.Elements.Add(new ERepLabel(136.5F, 121+offsY, 20, 11, "Total de plată (col.5+col.6)", f_arTimes9n, sf_nsNV));

			// output
			EmeralRepLite rcl = new EmeralRepLite();
			// The design is complete only at this point; preview shows it on screen and Print
			// sends it to the printer, with no return value to signal which one ran.
			if(preview)
				rcl.Preview(design);
			else
				rcl.Print(design);
		}
		
		/// <summary>
		/// Prints the values of a DateFacturi onto an A5 page at the caller's margins, with no
		/// frame or captions, item fields one to twelve taken from separate numbered members.
		/// Unlike the array method it does not reformat prices, values, VAT or totals, and prints
		/// them as given; nfi is used only for subtotal sums. arataOriginea adds small point marks
		/// at the content origin for lining up the margins.
		/// </summary>
		public static void ListeazaFacturav1(DateFacturi df, float margineStanga, float margineSus, bool preview, 
		                                     bool arataOriginea)
		{
			// formatare numar monetar
			NumberFormatInfo nfi = NumberTools.GetNFI(".", ",", 2);

			// The same one-section design as the boxed form, but every element here is a value or
			// a marker.
			ERepDesign design = new ERepDesign("Factura v1");
			ERepSection reportSection = new ERepSection("mainSection");
			design.Sections.Add(reportSection);

			// Only the page size is set; orientation stays at ERepDesign's default.
			design.Page.Size = ERepPageSize.A5;
			design.Unit = ERepUnit.Mm; 

			// The caller's margins get fixed extra offsets: 0.5 mm on the left and decY + 2 = 3 mm
			// at the top. With both margins at 0, content still starts 0.5 mm and 3 mm in.
			float decY = 1;
			// decY is added to the top margin and subtracted from the origin marks, so the marks
			// stay at the form's true corner.
			design.Page.setMargins(margineStanga+0.5F, 0, margineSus+decY+2, 0);

			// Three text sizes and three fixed-width sizes, picked by row count as in the boxed
			// form.
			Font f_arTimes11n = new Font("Times New Roman", 11);
			Font f_arTimes10n = new Font("Times New Roman", 10);
			Font f_arTimes9n = new Font("Times New Roman", 9);
			
			Font f_arCourier11n = new Font("Courier", 11);
			Font f_arCourier10n = new Font("Courier", 10);
			Font f_arCourier9n = new Font("Courier", 9);

			// All three formats keep text on one line and bottom-aligned, so every value sits on
			// the baseline of its form field; they differ only in horizontal alignment.
			StringFormat sf_soSUD = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			sf_soSUD.Alignment = StringAlignment.Center;
			sf_soSUD.LineAlignment = StringAlignment.Far;

			StringFormat sf_nsSUD = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			sf_nsSUD.Alignment = StringAlignment.Near;
			sf_nsSUD.LineAlignment = StringAlignment.Far;
			
			StringFormat sf_fsSUD = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			sf_fsSUD.Alignment = StringAlignment.Far;
			sf_fsSUD.LineAlignment = StringAlignment.Far;

			// Three points along x and three along y meet at the content origin, shifted up by
			// decY; the point at y 5 - decY marks a short step below it.
			if(arataOriginea)
			{
				reportSection.Elements.Add(new ERepPoint(0, 0-decY));
				reportSection.Elements.Add(new ERepPoint(1, 0-decY));
				reportSection.Elements.Add(new ERepPoint(2, 0-decY));
			
				reportSection.Elements.Add(new ERepPoint(0, 0-decY));
				reportSection.Elements.Add(new ERepPoint(0, 1-decY));
				reportSection.Elements.Add(new ERepPoint(0, 2-decY));

				reportSection.Elements.Add(new ERepPoint(0, 5-decY));
				
				// A second short vertical mark at 80 to 82 mm, without the decY shift, for
				// checking the vertical scale further down the page.
				reportSection.Elements.Add(new ERepPoint(0, 80));
				reportSection.Elements.Add(new ERepPoint(0, 81));
				reportSection.Elements.Add(new ERepPoint(0, 82));
			}

			
		
			// When a supplier bank is given, two lines are drawn across the areas at 35.5 and 39
			// mm, and the account and bank are printed as one line at the very top of the content.
			if(df.fBanca.Trim().Length > 0)
			{
				reportSection.Elements.Add(new ERepLine("taiebanca", 18, 35.5F, 65, 35.5F));
				reportSection.Elements.Add(new ERepLine("taiecont", 13.5F, 39, 48, 39));
				reportSection.Elements.Add(new ERepLabel(5.5F, 0, 110, 5, "Cont: " + df.fCont + "  Banca: " + df.fBanca, f_arTimes10n, sf_nsSUD));
			}

			// Header values are centred in their boxes; the VAT rate is printed as given, without
			// the "%" the array method adds.
			reportSection.Elements.Add(new ERepLabel(82, 25.5F, 44, 5, df.nrFactura, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(97, 29.5F, 30, 5, df.dataFactura, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(18, 41, 11, 5, df.cotaTVA, f_arTimes10n, sf_soSUD));
		
			// The buyer name box is 8 mm high, but the non-wrapping format keeps the name on one
			// line.
			reportSection.Elements.Add(new ERepLabel(147.5F, 7, 46, 8, df.bDenumire, f_arTimes10n, sf_soSUD));
			
			reportSection.Elements.Add(new ERepLabel(162F, 18, 30, 5, df.bORC, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(145F, 21.5F, 45, 5, df.bCUI, f_arTimes10n, sf_soSUD));
		
			reportSection.Elements.Add(new ERepLabel(141F, 26, 54, 5, df.bAdresa, f_arTimes9n, sf_soSUD));
			
			reportSection.Elements.Add(new ERepLabel(142F, 30, 52, 5, df.bJudetul, f_arTimes10n, sf_soSUD));

			reportSection.Elements.Add(new ERepLabel(145.5F, 33.5F, 50, 5, df.bCont, f_arTimes9n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(141F, 37, 54, 5, df.bBanca, f_arTimes10n, sf_soSUD));

			// Same rule as in the array method, with 1-based fields: items 9 to 12 here correspond
			// to indexes 8 to 11 there.
			int sd_max = 8;
			if(df.explicatii9.Length > 0 || df.tva9.Length > 0)
				sd_max = 9;
			if(df.explicatii10.Length > 0 || df.tva10.Length > 0)
				sd_max = 10;
			if(df.explicatii11.Length > 0 || df.tva11.Length > 0)
				sd_max = 11;
			if(df.explicatii12.Length > 0 || df.tva12.Length > 0)
				sd_max = 12;

			// Integer mm rows: 6 for up to 8 items, 5 for 9 or 10, 4 for 11 or 12.
			int inaltimeRand = (sd_max <= 8)?6:(sd_max <= 10)?5:4;
			// Only 5 mm rows start at 58; 6 and 4 mm rows start at 59. For example, 10 × 5 from 58
			// ends at 108, and 12 × 4 from 59 ends at 107.
			int liniaRand = (inaltimeRand == 5)?58:59;
		
			int nr = 1;
			
			Font fontText = (sd_max <= 8)?f_arTimes11n:(sd_max <= 10)?f_arTimes10n:f_arTimes9n;
			Font fontNumere = (sd_max <= 8)?f_arCourier11n:(sd_max <= 10)?f_arCourier10n:f_arCourier9n;

			// coordinate si dimensiuni celule
			float celula_0X = 0, celula_0L = 7.5F;
			// The columns are 1 mm to the right of the boxed form's from column 2 on, with a 71 mm
			// description, to match the layout these values are printed onto.
			float celula_1X = 8, celula_1L = 71;
			float celula_2X = 85, celula_2L = 8;
			float celula_3X = 92, celula_3L = 16;
			float celula_4X = 109, celula_4L = 28;
			float celula_5X = 137, celula_5L = 30;
			float celula_6X = 167, celula_6L = 29;

			// Starting at 0 works with 1-based items: the first subtotal sums from item 1 up to
			// the row before it.
			int ultimulSubtotal = 0;
			
			// produsul 1
			if(df.um1.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			// Item 1 has no subtotal branch, because a subtotal here would have no earlier items
			// to sum.
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii1, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um1, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea1, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu1, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea1, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva1, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 2
			if(df.um2.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii2, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um2, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea2, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu2, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea2, fontNumere, sf_fsSUD));

			// For example, subtotal2 calls calculeazaSubtotal(0, 2) and gets tva1 alone. If
			// subtotal5 follows, it sums tva3 and tva4 only, because items 2 and 5 are the
			// exclusive bounds.
			if(df.subtotal2)
			{
				// The call must come before ultimulSubtotal is updated, since the update sets the
				// lower bound for the next subtotal.
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 2, df);
				ultimulSubtotal = 2;
				reportSection.Elements.Add(new ERepLine("subtotal2", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva2 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva2, fontNumere, sf_fsSUD));
			// Every item block ends by moving down one row height; the twelve blocks are identical
			// except for their field numbers.
			liniaRand+=inaltimeRand;
			// produsul 3
			if(df.um3.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii3, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um3, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea3, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu3, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea3, fontNumere, sf_fsSUD));

			if(df.subtotal3)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 3, df);
				ultimulSubtotal = 3;
				reportSection.Elements.Add(new ERepLine("subtotal3", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva3 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva3, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 4
			if(df.um4.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii4, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um4, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea4, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu4, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea4, fontNumere, sf_fsSUD));

			if(df.subtotal4)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 4, df);
				ultimulSubtotal = 4;
				reportSection.Elements.Add(new ERepLine("subtotal4", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva4 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva4, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 5
			if(df.um5.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii5, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um5, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea5, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu5, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea5, fontNumere, sf_fsSUD));
			
			if(df.subtotal5)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 5, df);
				ultimulSubtotal = 5;
				reportSection.Elements.Add(new ERepLine("subtotal5", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva5 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva5, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 6
			if(df.um6.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii6, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um6, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea6, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu6, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea6, fontNumere, sf_fsSUD));

			if(df.subtotal6)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 6, df);
				ultimulSubtotal = 6;
				reportSection.Elements.Add(new ERepLine("subtotal6", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva6 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva6, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 7
			if(df.um7.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii7, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um7, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea7, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu7, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea7, fontNumere, sf_fsSUD));

			if(df.subtotal7)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 7, df);
				ultimulSubtotal = 7;
				reportSection.Elements.Add(new ERepLine("subtotal7", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva7 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva7, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 8
			if(df.um8.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii8, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um8, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea8, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu8, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea8, fontNumere, sf_fsSUD));

			if(df.subtotal8)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 8, df);
				ultimulSubtotal = 8;
				reportSection.Elements.Add(new ERepLine("subtotal8", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva8 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva8, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 9
			if(df.um9.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii9, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um9, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea9, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu9, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea9, fontNumere, sf_fsSUD));

			if(df.subtotal9)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 9, df);
				ultimulSubtotal = 9;
				reportSection.Elements.Add(new ERepLine("subtotal9", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva9 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva9, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 10
			if(df.um10.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii10, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um10, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea10, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu10, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea10, fontNumere, sf_fsSUD));

			if(df.subtotal10)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 10, df);
				ultimulSubtotal = 10;
				reportSection.Elements.Add(new ERepLine("subtotal10", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva10 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva10, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 11
			if(df.um11.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii11, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um11, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea11, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu11, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea11, fontNumere, sf_fsSUD));
			
			if(df.subtotal11)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 11, df);
				ultimulSubtotal = 11;
				reportSection.Elements.Add(new ERepLine("subtotal11", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva11 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva11, fontNumere, sf_fsSUD));
			liniaRand+=inaltimeRand;
			// produsul 12
			if(df.um12.Length > 0)
				reportSection.Elements.Add(new ERepLabel(celula_0X, liniaRand, celula_0L, inaltimeRand, (nr++) + "", fontNumere, sf_fsSUD));	
			reportSection.Elements.Add(new ERepLabel(celula_1X, liniaRand, celula_1L, inaltimeRand, df.explicatii12, fontText, sf_nsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_2X, liniaRand, celula_2L, inaltimeRand, df.um12, fontText, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(celula_3X, liniaRand, celula_3L, inaltimeRand, df.cantitatea12, fontNumere, sf_fsSUD)); 
			reportSection.Elements.Add(new ERepLabel(celula_4X, liniaRand, celula_4L, inaltimeRand, df.pu12, fontNumere, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, liniaRand, celula_5L, inaltimeRand, df.valoarea12, fontNumere, sf_fsSUD));

			// The last item's subtotal sums up to item 11. No row advance follows, since nothing
			// is placed below by liniaRand.
			if(df.subtotal12)
			{
				decimal suma = calculeazaSubtotal(ultimulSubtotal, 12, df);
				ultimulSubtotal = 12;
				reportSection.Elements.Add(new ERepLine("subtotal12", celula_6X+5, liniaRand, celula_6X+celula_6L, liniaRand));
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, "(" + df.tva12 + ") " + formateazaDecimalForPrinting(suma, nfi, false), fontNumere, sf_fsSUD));
			}
			else
				reportSection.Elements.Add(new ERepLabel(celula_6X, liniaRand, celula_6L, inaltimeRand, df.tva12, fontNumere, sf_fsSUD));

			// det. transportului
			reportSection.Elements.Add(new ERepLabel(8, 119, 24, 5, df.uNumele, f_arTimes10n, sf_soSUD));
			// The signature values are centred on fixed y positions that do not depend on the row
			// count.
			reportSection.Elements.Add(new ERepLabel(12, 122, 20, 5, df.uPrenumele, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(8, 126, 24, 5, df.uCI, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(7, 129.5F, 25, 5, df.uCNP, f_arTimes9n, sf_soSUD));

			// The transport details use the same x and y as the boxed form's A5 layout, with small
			// shifts, and are centred instead of left-aligned.
			reportSection.Elements.Add(new ERepLabel(57, 110, 51, 5, df.dNumele, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(49.5F, 114, 7, 5, df.dCISeria, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(59, 114, 20, 5, df.dCINr, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(93, 114, 15, 5, df.dCIEliberat, f_arTimes9n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(58, 118, 20, 5, df.dAuto, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(82, 118, 26, 5, df.dAutoNr, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(43, 126, 33, 5, df.dDataExpedierii, f_arTimes10n, sf_soSUD));
			reportSection.Elements.Add(new ERepLabel(81, 126, 28, 5, df.dOra, f_arTimes10n, sf_soSUD));

			// The totals are printed as supplied, with no parsing or nfi formatting; " lei" is
			// appended to the total to pay.
			reportSection.Elements.Add(new ERepLabel(celula_5X, 109, celula_5L, 5, df.totalValoare, f_arCourier11n, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_6X, 109, celula_6L, 5, df.totalTVA, f_arCourier11n, sf_fsSUD));
			reportSection.Elements.Add(new ERepLabel(celula_5X, 129, celula_5L+celula_6L, 5, df.total + " lei", f_arCourier11n, sf_fsSUD));

			// output
			EmeralRepLite rcl = new EmeralRepLite();
			// As in the array method, the finished design goes either to the on-screen preview or
			// straight to the printer.
			if(preview)
				rcl.Preview(design);
			else
				rcl.Print(design);

		}
	
		#region functii auxiliare
	
		/// <summary>
		/// Adds the parsed VAT of every index strictly between deLa and panaLa. Because the index
		/// is read only inside the condition, no index at or above panaLa is read, so a short array
		/// is fine as long as it reaches panaLa - 1. For example, (-1, 3) sums tva[0] to tva[2],
		/// and (3, 6) sums tva[4] and tva[5].
		/// </summary>
		private static decimal calculeazaSubtotal(int deLa, int panaLa, DateFacturiLite df)
		{
			decimal suma = 0;
			for(int i = 0; i < 49; i++)
				if(deLa < i && panaLa > i)
					suma += evalueazaDecimal(df.tva[i]);
			return suma;
		}
		
		/// <summary>
		/// The same exclusive range over the numbered fields tva1 to tva11. tva12 is never summed,
		/// since panaLa is at most 12, and a field that does not parse adds 0.
		/// </summary>
		private static decimal calculeazaSubtotal(int deLa, int panaLa, DateFacturi df)
		{
			decimal suma = 0;
			if(deLa < 1 && panaLa > 1)
				suma += evalueazaDecimal(df.tva1);
			if(deLa < 2 && panaLa > 2)
				suma += evalueazaDecimal(df.tva2);
			if(deLa < 3 && panaLa > 3)
				suma += evalueazaDecimal(df.tva3);
			if(deLa < 4 && panaLa > 4)
				suma += evalueazaDecimal(df.tva4);
			if(deLa < 5 && panaLa > 5)
				suma += evalueazaDecimal(df.tva5);
			if(deLa < 6 && panaLa > 6)
				suma += evalueazaDecimal(df.tva6);
			if(deLa < 7 && panaLa > 7)
				suma += evalueazaDecimal(df.tva7);
			if(deLa < 8 && panaLa > 8)
				suma += evalueazaDecimal(df.tva8);
			if(deLa < 9 && panaLa > 9)
				suma += evalueazaDecimal(df.tva9);
			if(deLa < 10 && panaLa > 10)
				suma += evalueazaDecimal(df.tva10);
			if(deLa < 11 && panaLa > 11)
				suma += evalueazaDecimal(df.tva11);
			return suma;
		}
		
		/// <summary>
		/// Formats a decimal through NumberTools.CurToStr with the given format; emptyForZero is
		/// passed on unchanged.
		/// </summary>
		public static string formateazaDecimal(decimal nr, NumberFormatInfo nfi, bool emptyForZero)
		{
			return NumberTools.CurToStr(nr, nfi, emptyForZero);
		}
		
		/// <summary>
		/// Same call as formateazaDecimal; the invoice code uses this one for everything it prints.
		/// </summary>
		public static string formateazaDecimalForPrinting(decimal nr, NumberFormatInfo nfi, bool emptyForZero)
		{
			return NumberTools.CurToStr(nr, nfi, emptyForZero);
		}
		
		/// <summary>
		/// Parses with a NumberFormatInfo built here, not with the caller's nfi, so input strings
		/// must follow that fixed format whatever nfi is used for output.
		/// </summary>
		public static decimal evalueazaDecimal(string nr)
		{
			NumberFormatInfo nfi = NumberTools.GetNFI("", ",", 2);
			decimal rez;
			// Any string the validator rejects yields 0, so in subtotals a bad cell counts as zero
			// instead of stopping the print.
			if(!NumberTools.DecimalNumberValidator(nr, out rez, nfi, false))
				rez = 0;
			return rez;
		}
		
		/// <summary>
		/// Reads a cell string, reformats it for printing with nfi and returns the text; nr must
		/// not be null, because its Length is read.
		/// </summary>
		public static string formateazaLei(string nr, NumberFormatInfo nfi)
		{
			// emptyForZero is true only when the input string is empty, so a blank cell can print
			// empty while a typed "0" is still printed as zero.
			return formateazaDecimalForPrinting(evalueazaDecimal(nr), nfi, (nr.Length > 0 ? false : true));
		}
		#endregion
	}
}
