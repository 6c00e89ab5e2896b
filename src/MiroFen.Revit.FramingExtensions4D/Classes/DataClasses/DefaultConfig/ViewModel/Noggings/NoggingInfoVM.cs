using MiroFen.Revit.FramingExtensions4D.Forms.RP;

namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One row of noggings; rows after the first are numbered "II", "III", ...
    /// </summary>
    public class NoggingInfoVM : RuleParameterExtendedProviderBase
    {
        private static readonly string[] Numerals = { "I", "IV", "V", "IX", "X", "XL", "L", "XC", "C" };
        private static readonly int[] Values = { 1, 4, 5, 9, 10, 40, 50, 90, 100 };

        /// <summary>
        /// The row's place, 0 for the first.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// " II" for index 1, " III" for index 2, ...; nothing for the first row.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
                return "";

            var number = index + 1;
            var roman = "";
            for (int i = Values.Length - 1; i >= 0; i--)
            {
                for (; number >= Values[i]; number -= Values[i])
                    roman += Numerals[i];
            }

            return " " + roman;
        }
    }
}
