/*
 * Holds the data for one invoice as public fields with no behaviour: header values, bank details,
 * up to twelve item rows spread across parallel numbered fields, totals, and groups of u- and
 * d-prefixed fields. Every text field starts as an empty string and every flag as false, so
 * callers can fill an instance piecemeal without null checks. Row N is the set of fields ending in
 * N across the explicatii, um, cantitatea, pu, valoarea and tva groups, plus subtotalN.
 */
namespace TallaVia.FacturiEngine
{
    public class DateFacturi
    {
        //totalurile
        public bool subtotal2;
        public bool subtotal3;
        public bool subtotal4;
        public bool subtotal5;
        public bool subtotal6;
        public bool subtotal7;
        public bool subtotal8;
        public bool subtotal9;
        public bool subtotal10;
        public bool subtotal11;
        public bool subtotal12;

		/// <summary>
		/// Only bank and account are kept for the f-prefixed group here, while DateFacturiLite
		/// carries a fuller f-prefixed set.
		/// </summary>
		public string fBanca = "";
		public string fCont = "";
		
		/// <summary>
		/// Invoice number, date and VAT rate are plain text, and nothing in this class parses or
		/// checks their format.
		/// </summary>
		public string nrFactura = "";
		public string dataFactura = "";
        public string cotaTVA = "";
		
		public string bDenumire = "";
		public string bORC = "";
		public string bCUI = "";
		public string bAdresa = "";
		public string bJudetul = "";
		public string bBanca = "";
		public string bCont = "";
        
        /// <summary>
        /// Twelve rows is a hard limit. A thirteenth row would need a new field in every numbered
        /// group, which is why DateFacturiLite uses arrays instead.
        /// </summary>
        public string explicatii1 = "";
        public string explicatii2 = "";
        public string explicatii3 = "";
        public string explicatii4 = "";
        public string explicatii5 = "";
        public string explicatii6 = "";
        public string explicatii7 = "";
        public string explicatii8 = "";
        public string explicatii9 = "";
        public string explicatii10 = "";
        public string explicatii11 = "";
        public string explicatii12 = "";

        public string um1 = "";
        public string um2 = "";
        public string um3 = "";
        public string um4 = "";
        public string um5 = "";
        public string um6 = "";

        public string um7 = "";
        public string um8 = "";
        public string um9 = "";
        public string um10 = "";
        public string um11 = "";
        public string um12 = "";

        public string cantitatea1 = "";
        public string cantitatea2 = "";
        public string cantitatea3 = "";
        public string cantitatea4 = "";
        public string cantitatea5 = "";
        public string cantitatea6 = "";

        public string cantitatea7 = "";
        public string cantitatea8 = "";
        public string cantitatea9 = "";
        public string cantitatea10 = "";
        public string cantitatea11 = "";
        public string cantitatea12 = "";

        public string pu1 = "";
        public string pu2 = "";
        public string pu3 = "";
        public string pu4 = "";
        public string pu5 = "";
        public string pu6 = "";

        public string pu7 = "";
        public string pu8 = "";
        public string pu9 = "";
        public string pu10 = "";
        public string pu11 = "";
        public string pu12 = "";
        
        /// <summary>
        /// Row values are stored as given and are not computed here from cantitatea and pu.
        /// </summary>
        public string valoarea1 = "";
        public string valoarea2 = "";
        public string valoarea3 = "";
        public string valoarea4 = "";
        public string valoarea5 = "";
        public string valoarea6 = "";

        public string valoarea7 = "";
        public string valoarea8 = "";
        public string valoarea9 = "";
        public string valoarea10 = "";
        public string valoarea11 = "";
        public string valoarea12 = "";
        
        public string tva1 = "";
        public string tva2 = "";
        public string tva3 = "";
        public string tva4 = "";
        public string tva5 = "";
        public string tva6 = "";
        public string tva7 = "";
        public string tva8 = "";
        public string tva9 = "";
        public string tva10 = "";
        public string tva11 = "";
        public string tva12 = "";
        
        /// <summary>
        /// Totals are independent strings and are not recalculated when the row fields change.
        /// </summary>
        public string totalValoare = "";
        public string totalTVA = "";
        public string total = "";
		
		/// <summary>
		/// Like the rest of the class, these fields default to empty strings and have no logic
		/// attached.
		/// </summary>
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

    }
}
