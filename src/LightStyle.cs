namespace CRAP
{
    /// <summary>
    /// Renderer for the light theme.
    /// </summary>
    class LightStyle : CRAPColors
    {
        public LightStyle() : base(new LightColorTable()) { }
    }
}
