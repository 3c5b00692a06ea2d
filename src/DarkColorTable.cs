/*
 * Gives tool strips and menus a dark grey palette by overriding ProfessionalColorTable, so a
 * professional renderer paints with these values instead of the system defaults. Apart from the
 * transparent button border, each colour is an opaque grey with equal red, green and blue values.
 * Each gradient has matching stops, so every fill is flat. The highlight properties at the top
 * forward to other members of this class rather than holding values of their own. Backgrounds sit
 * at 43, with lighter greys for hover (65) and press (85) and a darker 30 for checked buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    internal class DarkColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Forwarding keeps each highlight equal to the flat fill it sits on, so changing a middle
        /// stop also moves its highlight.
        /// </summary>
        public override Color ButtonSelectedHighlight => ButtonSelectedGradientMiddle;
        public override Color ButtonSelectedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedHighlight => ButtonPressedGradientMiddle;
        public override Color ButtonPressedHighlightBorder => ButtonPressedBorder;
        public override Color ButtonCheckedHighlight => ButtonCheckedGradientMiddle;
        public override Color ButtonCheckedHighlightBorder => ButtonSelectedBorder;
        /// <summary>
        /// ButtonPressedBorder, and through it ButtonPressedHighlightBorder, resolves to
        /// ButtonSelectedBorder, as do the selected and checked highlight borders.
        /// </summary>
        public override Color ButtonPressedBorder => ButtonSelectedBorder;
        /// <summary>
        /// Every border property above ends at this one, so making it transparent leaves all of
        /// them without a visible outline.
        /// </summary>
        public override Color ButtonSelectedBorder => Color.Transparent;
        /// <summary>
        /// Checked buttons get 30, darker than the 43 bar, while hover (65) and press (85) are
        /// lighter, so the three states stay distinct from each other.
        /// </summary>
        public override Color ButtonCheckedGradientBegin => Color.FromArgb(255, 30, 30, 30);
        public override Color ButtonCheckedGradientMiddle => Color.FromArgb(255, 30, 30, 30);
        public override Color ButtonCheckedGradientEnd => Color.FromArgb(255, 30, 30, 30);
        public override Color ButtonSelectedGradientBegin => Color.FromArgb(255, 65, 65, 65);
        public override Color ButtonSelectedGradientMiddle => Color.FromArgb(255, 65, 65, 65);
        public override Color ButtonSelectedGradientEnd => Color.FromArgb(255, 65, 65, 65);
        public override Color ButtonPressedGradientBegin => Color.FromArgb(255, 85, 85, 85);
        public override Color ButtonPressedGradientMiddle => Color.FromArgb(255, 85, 85, 85);
        public override Color ButtonPressedGradientEnd => Color.FromArgb(255, 85, 85, 85);
        /// <summary>
        /// The check background stays 115 in its normal, selected and pressed states, so it does
        /// not change on hover or click.
        /// </summary>
        public override Color CheckBackground => Color.FromArgb(255, 115, 115, 115);
        public override Color CheckSelectedBackground => Color.FromArgb(255, 115, 115, 115);
        public override Color CheckPressedBackground => Color.FromArgb(255, 115, 115, 115);
        /// <summary>
        /// The grip pairs pure black with the 65 hover grey, giving two-tone dots that show against
        /// the 43 bar.
        /// </summary>
        public override Color GripDark => Color.FromArgb(255, 0, 0, 0);
        public override Color GripLight => Color.FromArgb(255, 65, 65, 65);
        /// <summary>
        /// The image margin matches the 43 drop-down background, so the icon column blends into the
        /// menu body.
        /// </summary>
        public override Color ImageMarginGradientBegin => Color.FromArgb(255, 43, 43, 43);
        public override Color ImageMarginGradientMiddle => Color.FromArgb(255, 43, 43, 43);
        public override Color ImageMarginGradientEnd => Color.FromArgb(255, 43, 43, 43);
        public override Color ImageMarginRevealedGradientBegin => Color.FromArgb(255, 43, 43, 43);
        public override Color ImageMarginRevealedGradientMiddle => Color.FromArgb(255, 43, 43, 43);
        public override Color ImageMarginRevealedGradientEnd => Color.FromArgb(255, 43, 43, 43);
        public override Color MenuStripGradientBegin => Color.FromArgb(255, 43, 43, 43);
        public override Color MenuStripGradientEnd => Color.FromArgb(255, 43, 43, 43);
        public override Color MenuItemSelected => Color.FromArgb(255, 65, 65, 65);
        public override Color MenuItemBorder => Color.FromArgb(255, 65, 65, 65);
        /// <summary>
        /// At 128 this is the lightest grey in the table, so drop-down frames stand out against
        /// their 43 fill.
        /// </summary>
        public override Color MenuBorder => Color.FromArgb(255, 128, 128, 128);
        public override Color MenuItemSelectedGradientBegin => Color.FromArgb(255, 65, 65, 65);
        public override Color MenuItemSelectedGradientEnd => Color.FromArgb(255, 65, 65, 65);
        public override Color MenuItemPressedGradientBegin => Color.FromArgb(255, 65, 65, 65);
        public override Color MenuItemPressedGradientMiddle => Color.FromArgb(255, 65, 65, 65);
        public override Color MenuItemPressedGradientEnd => Color.FromArgb(255, 65, 65, 65);
        public override Color RaftingContainerGradientBegin => Color.FromArgb(255, 43, 43, 43);
        public override Color RaftingContainerGradientEnd => Color.FromArgb(255, 43, 43, 43);
        /// <summary>
        /// The separator pairs a darker and a lighter line (32 over 65) to give an etched groove on
        /// the 43 grey bar.
        /// </summary>
        public override Color SeparatorDark => Color.FromArgb(255, 32, 32, 32);
        /// <summary>
        /// This is the same 65 used for the hover fills and ToolStripBorder.
        /// </summary>
        public override Color SeparatorLight => Color.FromArgb(255, 65, 65, 65);
        public override Color StatusStripGradientBegin => Color.FromArgb(255, 43, 43, 43);
        public override Color StatusStripGradientEnd => Color.FromArgb(255, 43, 43, 43);
        public override Color ToolStripBorder => Color.FromArgb(255, 65, 65, 65);
        public override Color ToolStripDropDownBackground => Color.FromArgb(255, 43, 43, 43);
        public override Color ToolStripGradientBegin => Color.FromArgb(255, 43, 43, 43);
        public override Color ToolStripGradientMiddle => Color.FromArgb(255, 43, 43, 43);
        public override Color ToolStripGradientEnd => Color.FromArgb(255, 43, 43, 43);
        /// <summary>
        /// The content panel uses 50, a touch lighter than the 43 of the strips and panels around
        /// it.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin => Color.FromArgb(255, 50, 50, 50);
        public override Color ToolStripContentPanelGradientEnd => Color.FromArgb(255, 50, 50, 50);
        public override Color ToolStripPanelGradientBegin => Color.FromArgb(255, 43, 43, 43);
        public override Color ToolStripPanelGradientEnd => Color.FromArgb(255, 43, 43, 43);
        public override Color OverflowButtonGradientBegin => Color.FromArgb(255, 43, 43, 43);
        public override Color OverflowButtonGradientMiddle => Color.FromArgb(255, 43, 43, 43);
        public override Color OverflowButtonGradientEnd => Color.FromArgb(255, 43, 43, 43);
    }
}
