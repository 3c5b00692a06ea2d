namespace CRAP
{
    /// <summary>
    /// Returns "" when the value is valid, else the error text to show.
    /// </summary>
    public delegate string InputBoxValidation(string value);

    /// <summary>
    /// The values match DWM_WINDOW_CORNER_PREFERENCE.
    /// </summary>
    public enum CornerStyle
    {
        DefaultCorners = 0,
        DoNotRoundCorners = 1,
        RoundedCorners = 2,
        RoundedSmallCorners = 3
    }

    /// <summary>
    /// The names are the layout file's displayvariablebar values.
    /// </summary>
    public enum VariableBarDisplay
    {
        On,
        Off,
        Auto
    }

    public enum DragType
    {
        None,
        Files,
        Control,
        MoveToAnotherLayout,
        CopyToAnotherLayout
    }
}
