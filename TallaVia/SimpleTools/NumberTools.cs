using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace TallaVia.SimpleTools
{
    public class NumberTools
    { 

         /// <summary>
         /// Invariant format with an empty group separator, the invariant decimal separator and the
         /// default digit count.
         /// </summary>
         public static NumberFormatInfo GetNFI()
         {
            return GetNFI("", "", -1);
         }

        /// <summary>
        /// returneazã un NFI generat pe baza parametrilor transmiºi
        /// </summary>
        public static NumberFormatInfo GetNFI(string groupSeparator, string decimalSeparator, int decimals)
        {
            // Cloned because InvariantInfo is read-only and cannot take new separators.
            NumberFormatInfo nfi = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            try
            {
                nfi.NumberGroupSeparator = groupSeparator;
                // An empty decimal separator is not allowed, so the invariant "." stays for it.
                if (decimalSeparator.Length > 0)
                    nfi.NumberDecimalSeparator = decimalSeparator;
                if (decimals != -1) 
                    nfi.NumberDecimalDigits = decimals;
            }
            catch (Exception){}
            return nfi;
        }

        /// <summary>
        /// converteºte un numãr într-un string cu separatoarele de mii ºi zecimale specificate
        /// </summary>
        public static String CurToStr(decimal number, NumberFormatInfo nfi)
        {
            return CurToStr(number, nfi, true);
        }

        /// <summary>
        /// converteºte un numãr într-un string cu separatoarele de mii ºi zecimale specificate
        /// </summary>
        public static String CurToStr(decimal number, NumberFormatInfo nfi, bool emptyForZero)
        {
            // "N" uses the nfi digit count, so 1234.5 with "." groups, "," decimals and 2 digits
            // gives "1.234,50".
            String rez = number.ToString("N", nfi);
            if (rez.Length == 0)
                rez = "0";
            // When emptyForZero is set, zero gives an empty string so empty cells stay blank.
            if (emptyForZero && number == 0)
                return "";
            else
                return rez;
        }

        /// <summary>
        /// returneazã true / false în functie de faptul dacã stringul primit ca parametru reprezintã sau nu un numãr
        /// da daca reprezintã numãrul primit ca parametru de ie½ire (out)
        /// </summary>
        public static bool IntNumberValidator(String strSource, out int number, NumberFormatInfo nfi)
        {
            return IntNumberValidator(strSource, out number, nfi, true);
        }

        /// <summary>
        /// returneazã true / false în functie de faptul dacã stringul primit ca parametru reprezintã sau nu un numãr
        /// da daca reprezintã numãrul primit ca parametru de ie½ire (out)
        /// </summary>
        public static bool IntNumberValidator(String strSource, out int number, NumberFormatInfo nfi, bool allowThousand)
        {
            number = 0;
            try
            {
                if (allowThousand)
                {
                    // With "," as the group separator every "." becomes ","; otherwise every ","
                    // becomes ".". Either way users may type the other grouping mark.
                    strSource = strSource.Replace(nfi.NumberGroupSeparator.Equals(",") ? "." : ",", nfi.NumberGroupSeparator.Equals(",") ? "," : ".");
                    // Decimal points are not allowed, so "12.5" fails rather than being truncated:
                    // a group mark must be followed by exactly three digits.
                    if (nfi.NumberGroupSeparator.Length > 0 && Regex.IsMatch(strSource, Regex.Escape(nfi.NumberGroupSeparator) + @"(?!\d{3}(\D|$))"))
                        return false;
                    number = int.Parse(strSource, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, nfi);
                }
                else
                {
                    number = int.Parse(strSource, NumberStyles.Integer, nfi);
                }
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// returneazã true / false în functie de faptul dacã stringul primit ca parametru reprezintã sau nu un numãr
        /// da daca reprezintã numãrul primit ca parametru de ie½ire (out)
        /// </summary>
        public static bool DecimalNumberValidator(String strSource, out decimal number, NumberFormatInfo nfi)
        {
            // This overload defaults to not allowing thousands separators, unlike
            // IntNumberValidator.
            return DecimalNumberValidator(strSource, out number, nfi, false);
        }

        /// <summary>
        /// returneazã true / false în functie de faptul dacã stringul primit ca parametru reprezintã sau nu un numãr
        /// da daca reprezintã numãrul primit ca parametru de ie½ire (out)
        /// </summary>
        public static bool DecimalNumberValidator(String strSource, out decimal number, NumberFormatInfo nfi, bool allowThousand)
        {
            number = 0;
            try
            {
                if (allowThousand)
                    number = decimal.Parse(strSource, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, nfi);
                else
                {
                    // With "," as decimal separator every "." becomes ","; otherwise "," becomes
                    // ".". So "3.5" and "3,5" both parse.
                    strSource = strSource.Replace(nfi.NumberDecimalSeparator.Equals(",") ? "." : ",", nfi.NumberDecimalSeparator.Equals(",") ? "," : ".");
                    // Float allows a sign, a decimal point and an exponent, but no group
                    // separators.
                    number = decimal.Parse(strSource, NumberStyles.Float, nfi);
                }
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Writes a number of up to 12 digits as joined Romanian words without spaces: 21 gives
        /// "douazecisiunu", 1000 gives "omiemii" is not produced but "omii".
        /// </summary>
        public static String IntToRomanianLetters(long number)
        {
            String strNumber = "" + number;
            String strReturn = "";
            String strTemp = "";
            byte digit;
            Boolean bPrelucrat = false;
            Boolean bSirNenul = false;
            Boolean bTrebuieProcesat = false;

            //Padding-ez toate numerele în stânga la 12 cifre
            strNumber = new String('0', 12 - strNumber.Length) + strNumber;

            bTrebuieProcesat = false;
            bSirNenul = false;

            for (int i = 0; i < 12; i++)
            {
                digit = byte.Parse(strNumber.Substring(i, 1));
                if (digit > 0)
                {
                    bTrebuieProcesat = true;
                    bSirNenul = true;
                }

                if (bTrebuieProcesat)
                {
                    // Positions 0, 3, 6 and 9 hold hundreds, 1, 4, 7 and 10 hold tens, and the
                    // rest hold units of each three-digit group.
                    if (i == 0 || i == 3 || i == 6 || i == 9) 
                        strTemp = Sute(digit);
                    else
                        if (i == 1 || i == 4 || i == 7 || i == 10) 
                        {
                            if (digit == 1)
                            {
                                // For teens the next digit picks the whole word, and bPrelucrat
                                // tells the units position to write nothing.
                                switch (byte.Parse(strNumber.Substring(i + 1, 1)))
                                {
                                       case 0: strTemp = "zece"; break;                                 
                                       case 1: strTemp = "unsprezece"; break;                                 
                                       case 2: strTemp = "doisprezece"; break;                                 
                                       case 3: strTemp = "treisprezece"; break;                                 
                                       case 4: strTemp = "paisprezece"; break;                                 
                                       case 5: strTemp = "cincisprezece"; break;                                 
                                       case 6: strTemp = "saisprezece"; break;                                 
                                       case 7: strTemp = "saptesprezece"; break;                                 
                                       case 8: strTemp = "optsprezece"; break;                                 
                                       case 9: strTemp = "nouasprezece"; break;                                 
                                 }
                                bPrelucrat = true;
                            }
                            else
                            {
                                strTemp = Zeci(digit);
                                // A nonzero tens word followed by a nonzero unit gets "si": 25
                                // becomes "douazecisicinci".
                                if (strTemp.Length > 0 && byte.Parse(strNumber.Substring(i + 1, 1)) > 0)
                                {//e ceva diferit de 0 ºi > de 1 în dreapta, atunci pun "ºi" între tren
                                    strTemp += "si";
                                    bPrelucrat = false;
                                }
                            }
                        }
                        else
                            if (i == 2 || i == 5 || i == 8 || i == 11)
                            {//Unitãþile
                                // Only the last unit uses the "unu"/"doi" forms; units before a
                                // scale word use "o"/"doua", as in "doua mii".
                                if(i==11)
                                    if (bPrelucrat)
                                    {
                                        bPrelucrat = false;
                                        strTemp = "";
                                    }
                                    else
                                        strTemp = Unitati(digit, true);
                                else
                                    if (bPrelucrat)
                                    {
                                        bPrelucrat = false;
                                        strTemp = "";
                                    }
                                    else
                                        strTemp = Unitati(digit, false);
                            }

                    // bSirNenul marks that a nonzero digit was seen since the last scale word, so
                    // empty groups such as in 1000000 get no "mii".
                    if (bSirNenul)
                    {
                        switch (i)
                        {
                            case 2: strTemp += "miliarde"; bSirNenul = false; break;
                            case 5: strTemp += "milioane"; bSirNenul = false; break;
                            case 8: strTemp += "mii"; bSirNenul = false; break;
                        }                 
                    }
                    strReturn += strTemp;
                }                
            }
            // An all-zero input produces no words, so "zero" is written explicitly.
            if (!bTrebuieProcesat)
                strReturn = "zero";
            return strReturn;
        }        

        private static String Sute(byte cifra)
        {
            switch (cifra)
            {
                case 0: return "";
                case 1: return "osuta";
                case 2: return "douasute";
                case 3: return "treisute";
                case 4: return "patrusute";
                case 5: return "cincisute";
                case 6: return "sasesute";
                case 7: return "saptesute";
                case 8: return "optsute";
                case 9: return "nouasute";
                default: return "";
            }
        }

        private static String Zeci(byte cifra)
        {
            switch (cifra)
            {
                case 0: return "";
                case 1: return "zece";
                case 2: return "douazeci";
                case 3: return "treizeci";
                case 4: return "patruzeci";
                case 5: return "cincizeci";
                case 6: return "saizeci";
                case 7: return "saptezeci";
                case 8: return "optzeci";
                case 9: return "nouazeci";
                default: return "";
            }
        }

        private static String Unitati(byte cifra, Boolean b)
        {
            switch (cifra)
            {
                case 0: return "";
                case 1: return b?"unu":"o";
                case 2: return b ? "doi" : "doua";
                case 3: return "trei";
                case 4: return "patru";
                case 5: return "cinci";
                case 6: return "sase";
                case 7: return "sapte";
                case 8: return "opt";
                case 9: return "noua";
                default: return "";
            }
        }
    }
}
