/*
 * Draws tool strips in the OrangeColorTable palette: a bare ToolStrip gets no background or
 * border, a StatusStrip gets a flat fill and no border, and arrows on items are recoloured from
 * the menu border colour.
 */
using System.Windows.Forms;
using System.Drawing;
namespace CRAP
{
    class OrangeColors : ToolStripProfessionalRenderer
    {
        public OrangeColors() : base(new OrangeColorTable()) { }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBackground(e);
            }
            if (e.ToolStrip.GetType() == typeof(StatusStrip))
            {
                // No second base call here: a StatusStrip already got the base background from the
                // first test, since it is not a bare ToolStrip, and this fill covers it using
                // ToolStripGradientBegin of the global ToolStripManager.Renderer with factor 1.15.
                using (SolidBrush br = new SolidBrush(Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientBegin, 1.15)))
                { e.Graphics.FillRectangle(br, e.AffectedBounds); }
            }
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.GetType() != typeof(StatusStrip) & e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBorder(e);
            }
        }
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (e.Item != null)
            {
                e.ArrowColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder, 0.5);
            }
            base.OnRenderArrow(e);
        }
    }
}
