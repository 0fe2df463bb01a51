using System;
using System.Collections;
using System.Text;

namespace TallaVia.SimpleTools
{
    public class StringTools
    {        
        /// <summary>
        /// Extrage perechile de valori dintr-un string sursã cu parametri de genul parametru_1=valoare_1&parametru_2=valoare_2
        /// Separatorul perechilor (& in exemplu de mai sus) se numeºte "parametri separator"
        /// Separatorul cheii (operatorul =) se numeºte "keyValuesSeparator" (trebuie sã poatã fi specificate mai multe)
        /// Din împãrþirea stringului sursã dupã parametersSeparator rezultã fiecare cheiePereche.
        /// dupã fiecare cheiePereche putem aplica un split dupã fiecare semn din keyValuesSeparators
        /// string[] se split-eazã dupã fiecare caracter din listã. Iau tot eu în considerare doar elementul 0 (cheie) ºi 1 (valoare)
        /// sortedList
        /// </summary>
        public static SortedList getParametersValues(String sourceString, char[] parametersSeparator, char[] keyValuesSeparator)
        {
            // Keys are kept sorted, and a repeated key makes Add throw.
            SortedList parameterList = new SortedList();

            String[] splitParametersString = sourceString.Split(parametersSeparator);
            for (int i = 0; i < splitParametersString.Length; i++)
            {
                // Empty segments, such as those from doubled or trailing separators, are skipped.
                if (splitParametersString[i] != String.Empty)
                {
                    // Only parts 0 and 1 are used, so in "a=b=c" the value is "b"; pairs with an
                    // empty key or value are dropped.
                    String[] keyValueArray = splitParametersString[i].Split(keyValuesSeparator);
                    if (keyValueArray.Length > 1)
                        if (keyValueArray[0] != String.Empty && keyValueArray[1] != String.Empty)
                            parameterList.Add(keyValueArray[0], keyValueArray[1]);
                }
            }
            return parameterList;
        }

        /// <summary>
        /// Returns the UTF-8 bytes as lowercase hex, two characters per byte: "é" gives "c3a9".
        /// </summary>
        public static string EncodeStringToUTF8(string s)
        {
            String retCode = "";

            byte[] endodedData = System.Text.Encoding.GetEncoding(
                System.Text.Encoding.UTF8.CodePage).GetBytes(s);

            for (int i = 0; i < endodedData.Length; i++)
            {
                retCode += String.Format("{0:x2}", endodedData[i]);
            }
            return retCode;
        }

        /// <summary>
        /// Reverse of EncodeStringToUTF8: each pair of hex digits becomes one byte; a trailing odd
        /// character is ignored, and a non-hex pair makes Convert throw.
        /// </summary>
        public static string DecodeStringFromUTF8(string ecodedString)
        {
            int chars=ecodedString.Length/2;
            byte[] convertedBytes=new byte[chars];
            for(int c=0;c<chars;c++)
            {
                convertedBytes[c] = 
                    (byte)Convert.ToUInt32(ecodedString.Substring(c*2,2), 16);
            }
            return System.Text.Encoding.GetEncoding(
                System.Text.Encoding.UTF8.CodePage).GetString(convertedBytes);
        }

        public static string DecodeStringFromLatin1ToLatin2(string ecodedString)
        {
            // Takes the string's bytes in code page 1252 and reads them again as code page 1250,
            // so each character keeps its byte but may change its glyph.
            byte[] convertedBytes = System.Text.Encoding.GetEncoding(1252).GetBytes(ecodedString);
            return System.Text.Encoding.GetEncoding(1250).GetString(convertedBytes);
        }
        
        public static int Asc(char ch)
        {
            // Characters outside ASCII are encoded as '?', so they all return 63.
            return System.Text.Encoding.ASCII.GetBytes(new char[] { ch })[0];
        }

        /// <summary>
        /// Returns every index where the one-character string chars occurs; a longer chars never
        /// matches. With no match the result is {-1}, not an empty array.
        /// </summary>
        public static int[] IndexOfAll(String input, String chars)
        {
            System.Collections.Generic.List<int> intList = new System.Collections.Generic.List<int>();
            for (int currentChar = 0; currentChar < input.Length; currentChar++)
            {
                if (input.Substring(currentChar, 1) == chars)
                    intList.Add(currentChar);
            }
            if (intList.Count == 0)
                intList.Add(-1);
            return intList.ToArray();
        }
    }
}
