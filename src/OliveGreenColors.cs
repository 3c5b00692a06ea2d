/*
 * Draws tool strips in the OliveGreenColorTable palette: a bare ToolStrip gets no background or
 * border, a StatusStrip gets a flat fill and no border, selected items get white text, and arrows
 * on items are recoloured from the menu border colour.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
namespace CRAP
{
    class OliveGreenColors : ToolStripProfessionalRenderer
    {
        public OliveGreenColors() : base(new OliveGreenColorTable()) { }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBackground(e);
            }
            if (e.ToolStrip.GetType() == typeof(StatusStrip))
            {
                base.OnRenderToolStripBackground(e);
                // The colour is ToolStripGradientBegin of the global ToolStripManager.Renderer,
                // passed through Functions.ChangeColor with factor 1.25; that renderer must be a
                // ToolStripProfessionalRenderer or the cast throws.
                using (SolidBrush br = new SolidBrush(Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripGradientBegin, 1.25)))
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
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // The cursor is converted to the strip's client coordinates to compare it with the
            // item's bounds, but both branches set the same colour, so any selected item gets
            // opaque white text whether or not the pointer is over it.
            if (e.Item.Bounds.Contains(e.ToolStrip.PointToClient(Cursor.Position)))
            {
                if (e.Item.Selected)
                {
                    e.TextColor = Color.FromArgb(255, 255, 255, 255);
                }
            }
            else if (e.Item.Selected)
            {
                e.TextColor = Color.FromArgb(255, 255, 255, 255);
            }
            base.OnRenderItemText(e);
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
