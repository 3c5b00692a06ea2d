using System.Windows.Forms;
using System.Drawing;
namespace CRAP
{
    /// <summary>
    /// Renderer for the default theme, and the base of the Light, Dark and Legacy Black renderers,
    /// which hand in their own colour table. The status-strip fill and arrow colour are read from
    /// ToolStripManager.Renderer, so they match this theme only while it is installed globally.
    /// </summary>
    class CRAPColors : ToolStripProfessionalRenderer
    {
        public CRAPColors() : base(new CRAPColorTable()) { }
        protected CRAPColors(ProfessionalColorTable ColorTable) : base(ColorTable) { }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // Plain tool strips are left unpainted; the status strip is overfilled with
            // MenuItemSelected scaled by 1.1, the colour of the variable bar.
            if (e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBackground(e);
            }
            if (e.ToolStrip.GetType() == typeof(StatusStrip))
            {
                using (SolidBrush br = new SolidBrush(Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected, 1.1)))
                { e.Graphics.FillRectangle(br, e.AffectedBounds); }
            }
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Plain tool strips and status strips get no border.
            if (e.ToolStrip.GetType() != typeof(StatusStrip) && e.ToolStrip.GetType() != typeof(ToolStrip))
            {
                base.OnRenderToolStripBorder(e);
            }
        }
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (e.Item != null)
            {
                e.ArrowColor = Functions.ContrastColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground);
            }
            base.OnRenderArrow(e);
        }
    }
}
