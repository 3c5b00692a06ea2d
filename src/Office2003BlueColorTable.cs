/*
 * Supplies fixed, fully opaque colours for a blue scheme, read by the tool-strip renderer when it
 * paints menus, tool strips and status strips. Each property builds its value on every read, and
 * nothing is cached or shared. The highlight and border properties forward to others, so a few
 * base values decide many painted parts. The three-stop gradients share one begin, middle and end,
 * and the two-stop ones reuse only the outer two.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// Office 2003 blue theme for menus, toolbars and status bars. The highlight properties read the gradient
    /// middles and the selected border, as in the other colour tables.
    /// </summary>
    internal class Office2003BlueColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// The selected, pressed and checked highlights read the matching gradient middle, so
        /// changing a middle recolours both the fill and its highlight.
        /// </summary>
        public override Color ButtonSelectedHighlight => ButtonSelectedGradientMiddle;
        public override Color ButtonSelectedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedHighlight => ButtonPressedGradientMiddle;
        public override Color ButtonPressedHighlightBorder => ButtonPressedBorder;
        public override Color ButtonCheckedHighlight => ButtonCheckedGradientMiddle;
        public override Color ButtonCheckedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedBorder => ButtonSelectedBorder;
        /// <summary>
        /// Every border in this group resolves here. ButtonPressedHighlightBorder reads
        /// ButtonPressedBorder, which reads this, so all four border properties yield 0, 0, 128.
        /// </summary>
        public override Color ButtonSelectedBorder => Color.FromArgb(255, 0, 0, 128);
        /// <summary>
        /// Begin, middle and end are equal for checked, selected and pressed buttons, so those
        /// gradients paint as flat fills. Checked and selected share one colour, so the two states
        /// look the same.
        /// </summary>
        public override Color ButtonCheckedGradientBegin => Color.FromArgb(255, 255, 238, 194);
        public override Color ButtonCheckedGradientMiddle => Color.FromArgb(255, 255, 238, 194);
        public override Color ButtonCheckedGradientEnd => Color.FromArgb(255, 255, 238, 194);
        public override Color ButtonSelectedGradientBegin => Color.FromArgb(255, 255, 238, 194);
        public override Color ButtonSelectedGradientMiddle => Color.FromArgb(255, 255, 238, 194);
        public override Color ButtonSelectedGradientEnd => Color.FromArgb(255, 255, 238, 194);
        /// <summary>
        /// The pressed colour 254, 128, 62 recurs in CheckPressedBackground, GripDark,
        /// SeparatorDark and ToolStripBorder, so those parts match a pressed button.
        /// </summary>
        public override Color ButtonPressedGradientBegin => Color.FromArgb(255, 254, 128, 62);
        public override Color ButtonPressedGradientMiddle => Color.FromArgb(255, 254, 128, 62);
        public override Color ButtonPressedGradientEnd => Color.FromArgb(255, 254, 128, 62);
        public override Color CheckBackground => Color.FromArgb(255, 255, 238, 194);
        public override Color CheckSelectedBackground => Color.FromArgb(255, 255, 238, 194);
        public override Color CheckPressedBackground => Color.FromArgb(255, 254, 128, 62);
        /// <summary>
        /// Grips and separators pair the pressed colour with white, so changing one of these pairs
        /// leaves the other unchanged.
        /// </summary>
        public override Color GripDark => Color.FromArgb(255, 254, 128, 62);
        public override Color GripLight => Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// Three-stop gradient from 227, 239, 255 through 175, 201, 239 to 123, 164, 224. The
        /// revealed margin, pressed menu items, tool strips and the overflow button repeat it
        /// exactly, so one set of three values colours all of them.
        /// </summary>
        public override Color ImageMarginGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color ImageMarginGradientMiddle => Color.FromArgb(255, 175, 201, 239);
        public override Color ImageMarginGradientEnd => Color.FromArgb(255, 123, 164, 224);
        public override Color ImageMarginRevealedGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color ImageMarginRevealedGradientMiddle => Color.FromArgb(255, 175, 201, 239);
        public override Color ImageMarginRevealedGradientEnd => Color.FromArgb(255, 123, 164, 224);
        /// <summary>
        /// The two-stop gradients take only the outer stops, 227, 239, 255 and 123, 164, 224, and
        /// skip the middle.
        /// </summary>
        public override Color MenuStripGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color MenuStripGradientEnd => Color.FromArgb(255, 123, 164, 224);
        /// <summary>
        /// Hovered menu items use the selected button colour as a flat fill, edged with the same 0,
        /// 0, 128 border as the buttons.
        /// </summary>
        public override Color MenuItemSelected => Color.FromArgb(255, 255, 238, 194);
        public override Color MenuItemBorder => Color.FromArgb(255, 0, 0, 128);
        public override Color MenuBorder => Color.FromArgb(255, 0, 0, 128);
        public override Color MenuItemSelectedGradientBegin => Color.FromArgb(255, 255, 238, 194);
        public override Color MenuItemSelectedGradientEnd => Color.FromArgb(255, 255, 238, 194);
        /// <summary>
        /// A pressed menu item reuses the three-stop strip gradient, not the pressed button colour.
        /// </summary>
        public override Color MenuItemPressedGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color MenuItemPressedGradientMiddle => Color.FromArgb(255, 175, 201, 239);
        public override Color MenuItemPressedGradientEnd => Color.FromArgb(255, 123, 164, 224);
        public override Color RaftingContainerGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color RaftingContainerGradientEnd => Color.FromArgb(255, 123, 164, 224);
        public override Color SeparatorDark => Color.FromArgb(255, 254, 128, 62);
        public override Color SeparatorLight => Color.FromArgb(255, 255, 255, 255);
        public override Color StatusStripGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color StatusStripGradientEnd => Color.FromArgb(255, 123, 164, 224);
        public override Color ToolStripBorder => Color.FromArgb(255, 254, 128, 62);
        /// <summary>
        /// The drop-down background is a flat neutral 246, 246, 246 that no other property here
        /// uses.
        /// </summary>
        public override Color ToolStripDropDownBackground => Color.FromArgb(255, 246, 246, 246);
        public override Color ToolStripGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color ToolStripGradientMiddle => Color.FromArgb(255, 175, 201, 239);
        public override Color ToolStripGradientEnd => Color.FromArgb(255, 123, 164, 224);
        public override Color ToolStripContentPanelGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color ToolStripContentPanelGradientEnd => Color.FromArgb(255, 123, 164, 224);
        public override Color ToolStripPanelGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color ToolStripPanelGradientEnd => Color.FromArgb(255, 123, 164, 224);
        public override Color OverflowButtonGradientBegin => Color.FromArgb(255, 227, 239, 255);
        public override Color OverflowButtonGradientMiddle => Color.FromArgb(255, 175, 201, 239);
        public override Color OverflowButtonGradientEnd => Color.FromArgb(255, 123, 164, 224);
    }
}
