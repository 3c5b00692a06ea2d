/*
 * Supplies a light palette for tool strips and menus by overriding ProfessionalColorTable, which a
 * professional renderer consults for each colour it paints. Most surfaces are pure white, with
 * neutral greys between 184 and 251 for hover, press, borders, grips and separators. Each gradient
 * repeats one value at every stop, so the fills are flat. The highlight properties at the top
 * forward to other members of this class, and all the button border properties end at a
 * transparent colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    internal class LightColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Forwarding keeps each highlight equal to its flat fill, so editing a middle stop also
        /// moves the matching highlight.
        /// </summary>
        public override Color ButtonSelectedHighlight => ButtonSelectedGradientMiddle;
        public override Color ButtonSelectedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedHighlight => ButtonPressedGradientMiddle;
        public override Color ButtonPressedHighlightBorder => ButtonPressedBorder;
        public override Color ButtonCheckedHighlight => ButtonCheckedGradientMiddle;
        public override Color ButtonCheckedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedBorder => ButtonSelectedBorder;
        /// <summary>
        /// ButtonPressedBorder and all three highlight borders resolve here, so each comes out
        /// transparent.
        /// </summary>
        public override Color ButtonSelectedBorder => Color.Transparent;
        /// <summary>
        /// Checked and selected buttons share 212, so a checked button looks the same as a hovered
        /// one, while a press darkens to 200.
        /// </summary>
        public override Color ButtonCheckedGradientBegin => Color.FromArgb(255, 212, 212, 212);
        public override Color ButtonCheckedGradientMiddle => Color.FromArgb(255, 212, 212, 212);
        public override Color ButtonCheckedGradientEnd => Color.FromArgb(255, 212, 212, 212);
        public override Color ButtonSelectedGradientBegin => Color.FromArgb(255, 212, 212, 212);
        public override Color ButtonSelectedGradientMiddle => Color.FromArgb(255, 212, 212, 212);
        public override Color ButtonSelectedGradientEnd => Color.FromArgb(255, 212, 212, 212);
        public override Color ButtonPressedGradientBegin => Color.FromArgb(255, 200, 200, 200);
        public override Color ButtonPressedGradientMiddle => Color.FromArgb(255, 200, 200, 200);
        public override Color ButtonPressedGradientEnd => Color.FromArgb(255, 200, 200, 200);
        /// <summary>
        /// The check background stays at 212 in its normal, selected and pressed states.
        /// </summary>
        public override Color CheckBackground => Color.FromArgb(255, 212, 212, 212);
        public override Color CheckSelectedBackground => Color.FromArgb(255, 212, 212, 212);
        public override Color CheckPressedBackground => Color.FromArgb(255, 212, 212, 212);
        /// <summary>
        /// The grip pairs a 184 grey with near-white 251, so its dots read as darker and lighter
        /// halves on the white strip.
        /// </summary>
        public override Color GripDark => Color.FromArgb(255, 184, 184, 184);
        public override Color GripLight => Color.FromArgb(255, 251, 251, 251);
        public override Color ImageMarginGradientBegin => Color.FromArgb(255, 255, 255, 255);
        public override Color ImageMarginGradientMiddle => Color.FromArgb(255, 255, 255, 255);
        public override Color ImageMarginGradientEnd => Color.FromArgb(255, 255, 255, 255);
        public override Color ImageMarginRevealedGradientBegin => Color.FromArgb(255, 255, 255, 255);
        public override Color ImageMarginRevealedGradientMiddle => Color.FromArgb(255, 255, 255, 255);
        public override Color ImageMarginRevealedGradientEnd => Color.FromArgb(255, 255, 255, 255);
        public override Color MenuStripGradientBegin => Color.FromArgb(255, 255, 255, 255);
        public override Color MenuStripGradientEnd => Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// MenuItemSelected is 212 while the selected gradient stops below use 200, so the two are
        /// not interchangeable when editing.
        /// </summary>
        public override Color MenuItemSelected => Color.FromArgb(255, 212, 212, 212);
        public override Color MenuItemBorder => Color.FromArgb(255, 212, 212, 212);
        public override Color MenuBorder => Color.FromArgb(255, 227, 227, 227);
        public override Color MenuItemSelectedGradientBegin => Color.FromArgb(255, 200, 200, 200);
        public override Color MenuItemSelectedGradientEnd => Color.FromArgb(255, 200, 200, 200);
        /// <summary>
        /// A pressed menu item is filled the same pure white as the menu strip behind it.
        /// </summary>
        public override Color MenuItemPressedGradientBegin => Color.FromArgb(255, 255, 255, 255);
        public override Color MenuItemPressedGradientMiddle => Color.FromArgb(255, 255, 255, 255);
        public override Color MenuItemPressedGradientEnd => Color.FromArgb(255, 255, 255, 255);
        public override Color RaftingContainerGradientBegin => Color.FromArgb(255, 255, 255, 255);
        public override Color RaftingContainerGradientEnd => Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// The separator draws a 204 line beside a white one, which shows faintly on the white
        /// drop-down.
        /// </summary>
        public override Color SeparatorDark => Color.FromArgb(255, 204, 204, 204);
        public override Color SeparatorLight => Color.FromArgb(255, 255, 255, 255);
        public override Color StatusStripGradientBegin => Color.FromArgb(255, 255, 255, 255);
        public override Color StatusStripGradientEnd => Color.FromArgb(255, 255, 255, 255);
        public override Color ToolStripBorder => Color.FromArgb(255, 212, 212, 212);
        public override Color ToolStripDropDownBackground => Color.FromArgb(255, 255, 255, 255);
        public override Color ToolStripGradientBegin => Color.FromArgb(255, 255, 255, 255);
        public override Color ToolStripGradientMiddle => Color.FromArgb(255, 255, 255, 255);
        public override Color ToolStripGradientEnd => Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// The content panel uses 242, slightly darker than the white strips and panels around it.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin => Color.FromArgb(255, 242, 242, 242);
        public override Color ToolStripContentPanelGradientEnd => Color.FromArgb(255, 242, 242, 242);
        public override Color ToolStripPanelGradientBegin => Color.FromArgb(255, 255, 255, 255);
        public override Color ToolStripPanelGradientEnd => Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// Overflow buttons sit at 251, just off the white of the strip they end.
        /// </summary>
        public override Color OverflowButtonGradientBegin => Color.FromArgb(255, 251, 251, 251);
        public override Color OverflowButtonGradientMiddle => Color.FromArgb(255, 251, 251, 251);
        public override Color OverflowButtonGradientEnd => Color.FromArgb(255, 251, 251, 251);
    }
}
