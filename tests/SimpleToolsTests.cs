/*
 * Checks the number formatting, parsing and Romanian number-word helpers, the parameter-string
 * splitter and the text encoding helpers against small expected values. Each test calls static
 * helpers directly and shares no state with the others.
 */
using System.Collections;
using System.Globalization;
using TallaVia.SimpleTools;
using Xunit;

namespace TallaVia.Tests
{
    public class SimpleToolsTests
    {
        [Fact]
        public void GetNFIAndCurToStrFormatAmounts()
        {
            // Without arguments GetNFI has no group separator and the invariant culture's decimal
            // digits.
            NumberFormatInfo plain = NumberTools.GetNFI();
            Assert.Equal("", plain.NumberGroupSeparator);
            Assert.Equal(NumberFormatInfo.InvariantInfo.NumberDecimalDigits, plain.NumberDecimalDigits);
            Assert.Equal(0, NumberTools.GetNFI(".", "", 0).NumberDecimalDigits);

            // The arguments are group separator, decimal separator and digit count, in that order:
            // here 1234567.5 prints as 1.234.567,50.
            NumberFormatInfo lei = NumberTools.GetNFI(".", ",", 2);
            Assert.Equal("1.234.567,50", NumberTools.CurToStr(1234567.5m, lei));
            // -3.14159 is rounded to the two digits of the format, giving -3,14.
            Assert.Equal("-3,14", NumberTools.CurToStr(-3.14159m, lei));
            // Zero prints as an empty string unless the third argument is false, which forces
            // 0,00.
            Assert.Equal("", NumberTools.CurToStr(0, lei));
            Assert.Equal("0,00", NumberTools.CurToStr(0, lei, false));
        }

        [Fact]
        public void NumberValidatorsSwapSeparatorsAndRejectOtherText()
        {
            NumberFormatInfo dotGroups = NumberTools.GetNFI(".", ",", 2);
            NumberFormatInfo commaGroups = NumberTools.GetNFI(",", ".", 2);
            int i;
            // Surrounding spaces are ignored, and the dot groups of 1.234 give 1234.
            Assert.True(NumberTools.IntNumberValidator(" 1.234 ", out i, dotGroups));
            Assert.Equal(1234, i);
            // Under comma groups the dot is the decimal separator, yet 1.234 is still accepted as
            // 1234 by default, while 12.5 is refused as a fraction.
            Assert.True(NumberTools.IntNumberValidator("1.234", out i, commaGroups));
            Assert.Equal(1234, i);
            Assert.False(NumberTools.IntNumberValidator("12.5", out i, commaGroups));
            // With the fourth argument false, the grouped text 1.234 is refused.
            Assert.False(NumberTools.IntNumberValidator("1.234", out i, dotGroups, false));
            Assert.False(NumberTools.IntNumberValidator("12.5", out i, NumberTools.GetNFI()));
            // A refused parse leaves the out value at 0.
            Assert.Equal(0, i);

            decimal d;
            // A lone dot under dot groups is read as the decimal point, giving 3.5.
            Assert.True(NumberTools.DecimalNumberValidator("3.5", out d, dotGroups));
            Assert.Equal(3.5m, d);
            Assert.True(NumberTools.DecimalNumberValidator("-3,5", out d, commaGroups));
            Assert.Equal(-3.5m, d);
            // Text holding both separators is refused unless the fourth argument is true, and then
            // 1.234,5 reads as 1234.5.
            Assert.False(NumberTools.DecimalNumberValidator("1.234,5", out d, dotGroups));
            Assert.True(NumberTools.DecimalNumberValidator("1.234,5", out d, dotGroups, true));
            Assert.Equal(1234.5m, d);
            // A refused decimal parse also leaves 0 in the out value.
            Assert.False(NumberTools.DecimalNumberValidator("trei", out d, dotGroups, true));
            Assert.Equal(0m, d);
        }

        [Fact]
        public void IntToRomanianLettersWritesJoinedWords()
        {
            // The words are joined without spaces: 21 is douazeci + si + unu, and 1234567 is built
            // from the millions, the thousands and the last three digits, in that order.
            Assert.Equal("zero", NumberTools.IntToRomanianLetters(0));
            Assert.Equal("doi", NumberTools.IntToRomanianLetters(2));
            Assert.Equal("zece", NumberTools.IntToRomanianLetters(10));
            Assert.Equal("cincisprezece", NumberTools.IntToRomanianLetters(15));
            Assert.Equal("douazeci", NumberTools.IntToRomanianLetters(20));
            Assert.Equal("douazecisiunu", NumberTools.IntToRomanianLetters(21));
            Assert.Equal("osutanouasprezece", NumberTools.IntToRomanianLetters(119));
            Assert.Equal("omiiunu", NumberTools.IntToRomanianLetters(1001));
            Assert.Equal("douamii", NumberTools.IntToRomanianLetters(2000));
            Assert.Equal("doisprezecemii", NumberTools.IntToRomanianLetters(12000));
            Assert.Equal("omilioane", NumberTools.IntToRomanianLetters(1000000));
            Assert.Equal("omilioanedouasutetreizecisipatrumiicincisutesaizecisisapte", NumberTools.IntToRomanianLetters(1234567));
            Assert.Equal("omiliarde", NumberTools.IntToRomanianLetters(1000000000));
        }

        [Fact]
        public void GetParametersValuesKeepsPairsWithKeyAndValue()
        {
            // Keys come back sorted, pairs missing a key, a separator or a value (the empty pair,
            // c= and d) are dropped, and a=1=x keeps only 1 as its value.
            SortedList values = StringTools.getParametersValues("b=2&&a=1=x&c=&d&", new char[] { '&' }, new char[] { '=', ':' });
            Assert.Equal(new object[] { "a", "b" }, new ArrayList(values.Keys).ToArray());
            Assert.Equal("1", values["a"]);
            // Any of the given separators splits a pair, so : works like =.
            Assert.Equal("2", StringTools.getParametersValues("b:2", new char[] { '&' }, new char[] { '=', ':' })["b"]);
            // A repeated key throws ArgumentException.
            Assert.Throws<System.ArgumentException>(() => StringTools.getParametersValues("a=1&a=2", new char[] { '&' }, new char[] { '=' }));
        }

        [Fact]
        public void EncodingsAndCharacterTools()
        {
            // The UTF-8 bytes come back as lowercase hex, two digits per byte: é is c3 a9.
            Assert.Equal("c3a9", StringTools.EncodeStringToUTF8("é"));
            Assert.Equal("Țară șes", StringTools.DecodeStringFromUTF8(StringTools.EncodeStringToUTF8("Țară șes")));
            // Characters shown under Latin-1 are mapped to their Latin-2 letters: º becomes ş and
            // þ becomes ţ.
            Assert.Equal("şi ţară", StringTools.DecodeStringFromLatin1ToLatin2("ºi þarã"));

            Assert.Equal(65, StringTools.Asc('A'));
            // A gives its ASCII code 65, while ă, which is outside ASCII, gives 63.
            Assert.Equal(63, StringTools.Asc('ă'));

            // Positions are zero-based; when no position is found the array holds only -1, and
            // that is also the expected result for the two-character search string an.
            Assert.Equal(new int[] { 1, 3, 5 }, StringTools.IndexOfAll("banana", "a"));
            Assert.Equal(new int[] { -1 }, StringTools.IndexOfAll("banana", "x"));
            Assert.Equal(new int[] { -1 }, StringTools.IndexOfAll("banana", "an"));
        }
    }
}
