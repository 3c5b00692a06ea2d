/*
 * Draws tool strips with SystemColorTable and system highlight colours. A bare ToolStrip or
 * StatusStrip gets no base border, a StatusStrip's background is a flat fill, and hot or pressed
 * drop-down buttons, item text and arrows switch to highlight colours.
 */
using System.Windows.Forms;
using System.Drawing;
namespace CRAP
{
    class SystemStyle : ToolStripProfessionalRenderer
    {
        public SystemStyle() : base(new SystemColorTable()) { }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.GetType() != typeof(StatusStrip) && e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBackground(e);
            }
            if (e.ToolStrip.GetType() == typeof(StatusStrip))
            {
                base.OnRenderToolStripBackground(e);
                // The fill uses ToolStripDropDownBackground of the global
                // ToolStripManager.Renderer, passed through Functions.ChangeColor with factor 1.0.
                using (SolidBrush br = new SolidBrush(Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground, 1.0)))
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
        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Pressed || e.Item.Selected)
            {
                // Color.FromName resolves the known system colour MenuHighlight. Clear fills the
                // whole clipped surface handed over for the button, and the early return skips the
                // base background.
                e.Graphics.Clear(Color.FromName("MenuHighlight"));
                return;
            }
            base.OnRenderDropDownButtonBackground(e);
        }
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // A pressed item on a drop-down keeps the base text colour; a selected item anywhere,
            // or a pressed top-level item, gets opaque white text.
            if (e.Item.Selected || (e.Item.Pressed && !(e.Item.IsOnDropDown)))
            {
                e.TextColor = Color.FromArgb(255, 255, 255, 255);
            }
            base.OnRenderItemText(e);
        }
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (e.Item != null)
            {
                if (e.Item.Selected || (e.Item.Pressed && e.Item is ToolStripDropDownButton))
                {
                    e.ArrowColor = SystemColors.ButtonHighlight;
                }
                // This runs after the highlight test, so the arrow of a disabled item is always
                // dark gray, even when the item is selected or pressed.
                if (e.Item.Enabled == false)
                {
                    e.ArrowColor = Color.DarkGray;
                }
            }
            base.OnRenderArrow(e);
        }
    }
}
