namespace CRAP
{
    /// <summary>
    /// Renderer for the legacy black theme, drawn like the dark theme.
    /// </summary>
    class LegacyBlack : DarkStyle
    {
        public LegacyBlack() : base(new LegacyBlackColorTable()) { }
    }
}
