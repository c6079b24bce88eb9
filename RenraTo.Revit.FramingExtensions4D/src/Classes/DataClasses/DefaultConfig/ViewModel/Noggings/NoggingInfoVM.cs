using RenraTo.Revit.FramingExtensions4D.Forms.RP;

namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// A nogging row; repeated rows are told apart by their index.
    /// </summary>
    public class NoggingInfoVM : RuleParameterExtendedProvider
    {
        private static readonly (int Value, string Numeral)[] Numerals =
        {
            (1000, "M"), (900, "CM"), (500, "D"), (400, "CD"), (100, "C"), (90, "XC"),
            (50, "L"), (40, "XL"), (10, "X"), (9, "IX"), (5, "V"), (4, "IV"), (1, "I")
        };

        /// <summary>
        /// The position of the row, from 0.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Nothing for the first row; " II", " III", ... for each later one.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index < 1)
                return "";

            int position = index + 1;
            string roman = "";
            foreach (var (value, numeral) in Numerals)
            {
                for (; position >= value; position -= value)
                    roman += numeral;
            }

            return " " + roman;
        }
    }

    /// <summary>
    /// A block of noggings, numbered like the nogging rows.
    /// </summary>
    public class NoggingBlockVm : RuleParameterExtendedProvider
    {
        public int Index { get; set; }

        public string GetIndexString() => NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(Index);
    }
}
