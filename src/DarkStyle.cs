using System.Windows.Forms;
using System.Drawing;
namespace CRAP
{
    /// <summary>
    /// Renderer for the dark theme: item text is drawn in the contrast colour of the dark
    /// drop-down background, and grey when the item is disabled.
    /// </summary>
    class DarkStyle : CRAPColors
    {
        public DarkStyle() : base(new DarkColorTable()) { }
        protected DarkStyle(ProfessionalColorTable ColorTable) : base(ColorTable) { }
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = e.Item.Enabled ? Functions.ContrastColor(ColorTable.ToolStripDropDownBackground) : Color.Gray;
            base.OnRenderItemText(e);
        }
    }
}
