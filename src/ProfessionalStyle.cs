/*
 * Draws tool strips with the stock ProfessionalColorTable. The base background and border are
 * painted only for strips whose exact type is neither StatusStrip nor ToolStrip; a bare ToolStrip
 * is left unpainted, and a StatusStrip gets its base background covered by a flat fill.
 */
using System.Windows.Forms;
using System.Drawing;
namespace CRAP
{
    class ProfessionalStyle : ToolStripProfessionalRenderer
    {
        public ProfessionalStyle() : base(new ProfessionalColorTable()) { }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.GetType() != typeof(StatusStrip) && e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBackground(e);
            }
            if (e.ToolStrip.GetType() == typeof(StatusStrip))
            {
                base.OnRenderToolStripBackground(e);
                // The fill colour is MenuBorder of the global ToolStripManager.Renderer, passed
                // through Functions.ChangeColor with factor 1.80.
                using (SolidBrush br = new SolidBrush(Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder, 1.80)))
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
