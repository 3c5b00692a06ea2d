/*
 * Draws tool strips in the PinkColorTable palette: a bare ToolStrip gets no background or border,
 * a StatusStrip gets a flat fill over the base painting and no border, and arrows on items are
 * recoloured from the menu border colour.
 */
using System.Windows.Forms;
using System.Drawing;
namespace CRAP
{
    class PinkColors : ToolStripProfessionalRenderer
    {
        public PinkColors() : base(new PinkColorTable()) { }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // The exact-type test lets MenuStrip and other ToolStrip subclasses keep the base
            // background.
            if (e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBackground(e);
            }
            if (e.ToolStrip.GetType() == typeof(StatusStrip))
            {
                base.OnRenderToolStripBackground(e);
                // The colour comes from the global ToolStripManager.Renderer, which must be a
                // ToolStripProfessionalRenderer or the cast throws; MenuItemSelected goes through
                // Functions.ChangeColor with factor 1.2.
                using (SolidBrush br = new SolidBrush(Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected, 1.2)))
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
