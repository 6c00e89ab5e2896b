/*
 * Tests small helpers: HSL-to-RGB conversion, picking a maximum, number padding, line equality,
 * and a radiator symbol's text.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using MiroFen.Geometry;
using MiroFen.Revit.Extentions.Calculate.Heating;
using MiroFen.Revit.SmartDetails.Extensions;
using MiroFen.Revit.SmartSheets.Classes;
using MiroFen.Utilities.ColorUtilities;
using Xunit;

namespace MiroFen.Tests
{
    public class SmallPartsTests
    {
        /// <summary>
        /// Hue is a fraction of a full turn, so 0, 1/3 and 2/3 give red, green and blue. Lightness
        /// 0.25 at full saturation gives 0.5 × 255 = 127.5, which rounds to 128. Zero saturation
        /// gives grey, 0.5 × 255 → 128 for all channels. Alpha is 255 in every row.
        /// </summary>
        [Theory]
        [InlineData(0.0, 1.0, 0.5, 255, 0, 0)]
        [InlineData(1.0 / 3, 1.0, 0.5, 0, 255, 0)]
        [InlineData(2.0 / 3, 1.0, 0.25, 0, 0, 128)]
        [InlineData(0.5, 0.0, 0.5, 128, 128, 128)]
        public void ColorFromHsl(double h, double s, double l, byte r, byte g, byte b)
        {
            var color = ColorRGB.FromHSL(h, s, l);
            Assert.Equal((r, g, b, (byte)255), (color.R, color.G, color.B, color.A));
        }

        [Fact]
        public void GetMaxKeepsTheFirstOfEqualItems()
        {
            var items = new[] { ("a", 1), ("b", 3), ("c", 3), ("d", 2) };
            // b and c share the maximum 3, and the earlier one, b, is returned.
            Assert.Equal("b", items.GetMax(x => x.Item2).Item1);
        }

        /// <summary>
        /// Pads a number toward its original digit count, with at most two zeros. For length 5,
        /// number 7 needs four zeros but gets "00". Numbers already as long as or longer than the
        /// original length get "".
        /// </summary>
        [Theory]
        [InlineData(2, 7, "0")]
        [InlineData(5, 7, "00")]
        [InlineData(2, 12, "")]
        [InlineData(1, 123, "")]
        public void StringEndNumberPadsUpToTwoZeros(int originalLength, int number, string pad)
        {
            Assert.Equal(pad, new StringEndNumber { OriginalNumberLength = originalLength }.GetStringToPad(number));
        }

        [Fact]
        public void LineComparerMatchesLinesByTheirEnds()
        {
            XYZ a = new XYZ(0, 0, 0), b = new XYZ(1, 2, 3);
            // Two lines with the same start and end compare equal, so the set keeps one of them.
            var lines = new HashSet<Line>(new LineComparer()) { Line.CreateBound(a, b), Line.CreateBound(a, b) };
            Assert.Single(lines);
            // Reversing the ends makes a different key, so the reversed line is added.
            Assert.True(lines.Add(Line.CreateBound(b, a)));
        }

        [Fact]
        public void RadiatorSymbolInfoNamesItsSymbol()
        {
            var symbol = new Document().Add(new FamilySymbol());
            // The text joins the symbol id, power and length as key=value pairs separated by
            // semicolons.
            Assert.Equal("symbolId=" + symbol.Id + ";Power=1500;Length=2",
                new RadiatorSymbolInfo(symbol, 1500, 2).ToString());
        }
    }
}
