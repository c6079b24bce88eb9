/*
 * Lists five logging categories, each tagged with a Description label string.
 */
using System.ComponentModel;

namespace RenraTo.LoggingUtility.Enums
{
    public enum LoggingType
    {
        /// <summary>
        /// Empty is zero, the default of an unset value.
        /// </summary>
        [Description("EMPTY")]
        Empty,
        [Description("DEBUG")]
        Debug,
        [Description("ERROR")]
        Error,
        [Description("SOFT ERROR")]
        SoftError,
        [Description("HARD ERROR")]
        HardError
    }
}
