/*
 * Draws tool strips in the Office2003SilverColorTable palette. The base background and border are
 * painted only for strips whose exact type is neither StatusStrip nor ToolStrip; a bare ToolStrip
 * is left unpainted, and a StatusStrip gets its base background covered by a flat fill.
 */
using System.Windows.Forms;
using System.Drawing;
namespace CRAP
{
    class Office2003Silver : ToolStripProfessionalRenderer
    {
        public Office2003Silver() : base(new Office2003SilverColorTable()) { }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.GetType() != typeof(StatusStrip) && e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBackground(e);
            }
            if (e.ToolStrip.GetType() == typeof(StatusStrip))
            {
                base.OnRenderToolStripBackground(e);
                // The colour is ToolStripGradientEnd of the global ToolStripManager.Renderer,
                // which must be a ToolStripProfessionalRenderer, passed through
                // Functions.ChangeColor with factor 1.25.
                using (SolidBrush br = new SolidBrush(Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientEnd, 1.25)))
                { e.Graphics.FillRectangle(br, e.AffectedBounds); }
            }
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.GetType() != typeof(StatusStrip) && e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBorder(e);
            }
        }
    }
}
