/*
 * Supplies a fixed palette for tool strips, menus and status strips by overriding
 * ProfessionalColorTable properties, which a ToolStripProfessionalRenderer reads as it paints.
 * Most entries return a constant opaque colour. The highlight properties at the top instead
 * forward to other properties of this same class, so they follow whatever those return. Each
 * gradient has equal begin, middle and end stops, which paints a flat fill rather than a blend.
 * The scheme sets a 233,238,238 bar background against a 203,218,238 hover and check fill and a
 * deeper 111,157,217 pressed fill.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    internal class CRAPColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// The highlight colours forward to the matching middle stop or border, so editing
        /// ButtonSelectedGradientMiddle also changes ButtonSelectedHighlight.
        /// </summary>
        public override Color ButtonSelectedHighlight => ButtonSelectedGradientMiddle;
        public override Color ButtonSelectedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedHighlight => ButtonPressedGradientMiddle;
        /// <summary>
        /// ButtonPressedHighlightBorder resolves through ButtonPressedBorder to
        /// ButtonSelectedBorder, so the pressed outline ends up as 101,147,207.
        /// </summary>
        public override Color ButtonPressedHighlightBorder => ButtonPressedBorder;
        public override Color ButtonCheckedHighlight => ButtonCheckedGradientMiddle;
        /// <summary>
        /// The checked highlight border also reads ButtonSelectedBorder, so the selected, pressed
        /// and checked highlight borders share one outline colour.
        /// </summary>
        public override Color ButtonCheckedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedBorder => ButtonSelectedBorder;
        /// <summary>
        /// Alpha is 255 in every FromArgb call in this class, so each colour is fully opaque.
        /// </summary>
        public override Color ButtonSelectedBorder => Color.FromArgb(255, 101, 147, 207);
        public override Color ButtonCheckedGradientBegin => Color.FromArgb(255, 203, 218, 238);
        public override Color ButtonCheckedGradientMiddle => Color.FromArgb(255, 203, 218, 238);
        public override Color ButtonCheckedGradientEnd => Color.FromArgb(255, 203, 218, 238);
        public override Color ButtonSelectedGradientBegin => Color.FromArgb(255, 203, 218, 238);
        public override Color ButtonSelectedGradientMiddle => Color.FromArgb(255, 203, 218, 238);
        public override Color ButtonSelectedGradientEnd => Color.FromArgb(255, 203, 218, 238);
        /// <summary>
        /// The pressed fill reuses the 111,157,217 of GripDark, SeparatorDark and ToolStripBorder,
        /// tying the pressed state to the strip's line colour.
        /// </summary>
        public override Color ButtonPressedGradientBegin => Color.FromArgb(255, 111, 157, 217);
        public override Color ButtonPressedGradientMiddle => Color.FromArgb(255, 111, 157, 217);
        public override Color ButtonPressedGradientEnd => Color.FromArgb(255, 111, 157, 217);
        public override Color CheckBackground => Color.FromArgb(255, 203, 218, 238);
        public override Color CheckSelectedBackground => Color.FromArgb(255, 203, 218, 238);
        public override Color CheckPressedBackground => Color.FromArgb(255, 111, 157, 217);
        /// <summary>
        /// The grip and the separator each pair the 111,157,217 line with pure white for contrast.
        /// </summary>
        public override Color GripDark => Color.FromArgb(255, 111, 157, 217);
        public override Color GripLight => Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// The image margin uses the same 246 grey as ToolStripDropDownBackground, so the icon
        /// column does not stand out from the drop-down body.
        /// </summary>
        public override Color ImageMarginGradientBegin => Color.FromArgb(255, 246, 246, 246);
        public override Color ImageMarginGradientMiddle => Color.FromArgb(255, 246, 246, 246);
        public override Color ImageMarginGradientEnd => Color.FromArgb(255, 246, 246, 246);
        public override Color ImageMarginRevealedGradientBegin => Color.FromArgb(255, 246, 246, 246);
        public override Color ImageMarginRevealedGradientMiddle => Color.FromArgb(255, 246, 246, 246);
        public override Color ImageMarginRevealedGradientEnd => Color.FromArgb(255, 246, 246, 246);
        public override Color MenuStripGradientBegin => Color.FromArgb(255, 233, 238, 238);
        public override Color MenuStripGradientEnd => Color.FromArgb(255, 233, 238, 238);
        public override Color MenuItemSelected => Color.FromArgb(255, 203, 218, 238);
        public override Color MenuItemBorder => Color.FromArgb(255, 203, 218, 238);
        /// <summary>
        /// MenuBorder matches ButtonSelectedBorder, giving drop-down frames and button outlines the
        /// same edge colour.
        /// </summary>
        public override Color MenuBorder => Color.FromArgb(255, 101, 147, 207);
        public override Color MenuItemSelectedGradientBegin => Color.FromArgb(255, 203, 218, 238);
        public override Color MenuItemSelectedGradientEnd => Color.FromArgb(255, 203, 218, 238);
        public override Color MenuItemPressedGradientBegin => Color.FromArgb(255, 203, 218, 238);
        public override Color MenuItemPressedGradientMiddle => Color.FromArgb(255, 203, 218, 238);
        public override Color MenuItemPressedGradientEnd => Color.FromArgb(255, 203, 218, 238);
        /// <summary>
        /// The rafting, strip, status, panel, content panel and overflow backgrounds all use
        /// 233,238,238, so adjacent strip areas show no seam between them.
        /// </summary>
        public override Color RaftingContainerGradientBegin => Color.FromArgb(255, 233, 238, 238);
        public override Color RaftingContainerGradientEnd => Color.FromArgb(255, 233, 238, 238);
        public override Color SeparatorDark => Color.FromArgb(255, 111, 157, 217);
        public override Color SeparatorLight => Color.FromArgb(255, 255, 255, 255);
        public override Color StatusStripGradientBegin => Color.FromArgb(255, 233, 238, 238);
        public override Color StatusStripGradientEnd => Color.FromArgb(255, 233, 238, 238);
        public override Color ToolStripBorder => Color.FromArgb(255, 111, 157, 217);
        public override Color ToolStripDropDownBackground => Color.FromArgb(255, 246, 246, 246);
        public override Color ToolStripGradientBegin => Color.FromArgb(255, 233, 238, 238);
        public override Color ToolStripGradientMiddle => Color.FromArgb(255, 233, 238, 238);
        public override Color ToolStripGradientEnd => Color.FromArgb(255, 233, 238, 238);
        public override Color ToolStripContentPanelGradientBegin => Color.FromArgb(255, 233, 238, 238);
        public override Color ToolStripContentPanelGradientEnd => Color.FromArgb(255, 233, 238, 238);
        public override Color ToolStripPanelGradientBegin => Color.FromArgb(255, 233, 238, 238);
        public override Color ToolStripPanelGradientEnd => Color.FromArgb(255, 233, 238, 238);
        public override Color OverflowButtonGradientBegin => Color.FromArgb(255, 233, 238, 238);
        public override Color OverflowButtonGradientMiddle => Color.FromArgb(255, 233, 238, 238);
        public override Color OverflowButtonGradientEnd => Color.FromArgb(255, 233, 238, 238);
    }
}
