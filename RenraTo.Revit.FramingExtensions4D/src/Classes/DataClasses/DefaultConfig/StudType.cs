/*
 * Names the framing member kinds; a caption is looked up by "enumStudType" plus the member's name,
 * so renaming a member changes its key.
 */
namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// The kinds of framing member.
    /// </summary>
    public enum StudType
    {
        /// <summary>
        /// This member is zero, so an unset StudType is INVALID.
        /// </summary>
        INVALID,
        BottomStud,
        TopStud,
        VerticalStud,
        NoggingStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        TopCrippleStud,
        BottomCripleStud,
        SillStud,
        HeaderStud,
        TopSupportHeaderStud,
        WallEndFEnd
    }
}
