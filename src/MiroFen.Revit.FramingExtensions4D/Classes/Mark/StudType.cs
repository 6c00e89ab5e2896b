namespace MiroFen.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The role of a frame member.
    /// </summary>
    public enum StudType
    {
        /// <summary>
        /// GetEnumName builds caption codes from these names, so renaming a member loses its
        /// caption.
        /// </summary>
        INVALID,
        TopStud,
        BottomStud,
        VerticalStud,
        NoggingStud,
        WallEndFEnd,
        HeaderStud,
        TopSupportHeaderStud,
        KingStud,
        SillStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        TopCrippleStud,
        BottomCripleStud
    }
}
