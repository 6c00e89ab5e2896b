/*
 * Records an index and an original digit length, and gives the zeros needed to pad a new number
 * toward that length.
 */
namespace MiroFen.Revit.SmartSheets.Classes
{
    public class StringEndNumber
    {
        public int Index { get; set; }
        public string? Number { get; set; }
        public int OriginalNumberLength { get; set; }

        public string GetStringToPad(int number)
        {
            var numString = number.ToString();
            var lengthDifference = OriginalNumberLength - numString.Length;
            
            if (lengthDifference == 1)
                return "0";
            
            // Padding stops at two zeros: an original length of 4 with number 7 gives a difference
            // of 3, yet "00" is returned.
            if (lengthDifference > 1)
                return "00";
            
            return "";
        }
    }
}
