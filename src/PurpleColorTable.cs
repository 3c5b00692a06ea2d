/*
 * Defines an opaque color scheme for WinForms tool strips, menus and status strips by overriding
 * ProfessionalColorTable properties that a ToolStripProfessionalRenderer reads when painting. Most
 * getters build a Color from literal components on each call. The first seven instead forward to
 * sibling overrides, so a few root values drive the button highlight and border colors. Any
 * property not overridden keeps the base table's color.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CRAP {
    /// <summary>
    /// Each FromArgb call passes alpha 255, then red, green and blue. Components outside 0 to 255
    /// make FromArgb throw ArgumentException at the time the property is read, not when the table
    /// is built.
    /// </summary>
    class PurpleColorTable : ProfessionalColorTable {
        public override Color ButtonSelectedHighlight {
            get { return ButtonSelectedGradientMiddle; }
        }
        public override Color ButtonSelectedHighlightBorder {
            get { return ButtonSelectedBorder; }
        }
        /// <summary>
        /// Returns whatever ButtonPressedGradientMiddle returns, here (255, 201, 127, 239). The
        /// pressed highlight border below goes through ButtonPressedBorder, which itself forwards
        /// to ButtonSelectedBorder.
        /// </summary>
        public override Color ButtonPressedHighlight {
            get { return ButtonPressedGradientMiddle; }
        }
        public override Color ButtonPressedHighlightBorder {
            get { return ButtonPressedBorder; }
        }
        public override Color ButtonCheckedHighlight {
            get { return ButtonCheckedGradientMiddle; }
        }
        /// <summary>
        /// Checked buttons borrow the selected border, so ButtonSelectedBorder is the single color
        /// behind every button border override in this class.
        /// </summary>
        public override Color ButtonCheckedHighlightBorder {
            get { return ButtonSelectedBorder; }
        }
        public override Color ButtonPressedBorder {
            get { return ButtonSelectedBorder; }
        }
        /// <summary>
        /// Changing this literal recolors four forwarding properties at once. MenuItemSelected,
        /// MenuItemBorder, MenuBorder and ToolStripBorder hold the same value as separate literals
        /// and must be edited alongside it to stay matched.
        /// </summary>
        public override Color ButtonSelectedBorder {
            get { return Color.FromArgb(255, 209, 145, 240); }
        }
        public override Color ButtonCheckedGradientBegin {
            get { return Color.FromArgb(255, 219, 171, 245); }
        }
        public override Color ButtonCheckedGradientMiddle {
            get { return Color.FromArgb(255, 219, 171, 245); }
        }
        public override Color ButtonCheckedGradientEnd {
            get { return Color.FromArgb(255, 219, 171, 245); }
        }
        /// <summary>
        /// The selected button stops equal the border color, so a selected button's fill and border
        /// are the same single color.
        /// </summary>
        public override Color ButtonSelectedGradientBegin {
            get { return Color.FromArgb(255, 209, 145, 240); }
        }
        public override Color ButtonSelectedGradientMiddle {
            get { return Color.FromArgb(255, 209, 145, 240); }
        }
        public override Color ButtonSelectedGradientEnd {
            get { return Color.FromArgb(255, 209, 145, 240); }
        }
        /// <summary>
        /// The pressed color (255, 201, 127, 239) is the darkest button fill here and is shared by
        /// MenuItemSelectedGradient and SeparatorDark.
        /// </summary>
        public override Color ButtonPressedGradientBegin {
            get { return Color.FromArgb(255, 201, 127, 239); }
        }
        public override Color ButtonPressedGradientMiddle {
            get { return Color.FromArgb(255, 201, 127, 239); }
        }
        public override Color ButtonPressedGradientEnd {
            get { return Color.FromArgb(255, 201, 127, 239); }
        }
        public override Color CheckBackground {
            get { return Color.FromArgb(255, 234, 207, 246); }
        }
        public override Color CheckSelectedBackground {
            get { return Color.FromArgb(255, 234, 207, 246); }
        }
        public override Color CheckPressedBackground {
            get { return Color.FromArgb(255, 234, 207, 246); }
        }
        public override Color GripDark {
            get { return Color.FromArgb(255, 188, 94, 235); }
        }
        public override Color GripLight {
            get { return Color.FromArgb(255, 238, 220, 250); }
        }
        /// <summary>
        /// (255, 250, 242, 253) is the base background: image margins, pressed menu items, the
        /// rafting container, the tool strip and panel gradients, the drop-down background,
        /// SeparatorLight and the end of the status strip all use it.
        /// </summary>
        public override Color ImageMarginGradientBegin {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ImageMarginGradientMiddle {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ImageMarginGradientEnd {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ImageMarginRevealedGradientBegin {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ImageMarginRevealedGradientMiddle {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ImageMarginRevealedGradientEnd {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        /// <summary>
        /// The menu strip, GripLight, overflow button and the status strip's begin stop share (255,
        /// 238, 220, 250), slightly darker than the base background.
        /// </summary>
        public override Color MenuStripGradientBegin {
            get { return Color.FromArgb(255, 238, 220, 250); }
        }
        public override Color MenuStripGradientEnd {
            get { return Color.FromArgb(255, 238, 220, 250); }
        }
        public override Color MenuItemSelected {
            get { return Color.FromArgb(255, 209, 145, 240); }
        }
        public override Color MenuItemBorder {
            get { return Color.FromArgb(255, 209, 145, 240); }
        }
        public override Color MenuBorder {
            get { return Color.FromArgb(255, 209, 145, 240); }
        }
        public override Color MenuItemSelectedGradientBegin {
            get { return Color.FromArgb(255, 201, 127, 239); }
        }
        public override Color MenuItemSelectedGradientEnd {
            get { return Color.FromArgb(255, 201, 127, 239); }
        }
        public override Color MenuItemPressedGradientBegin {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color MenuItemPressedGradientMiddle {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color MenuItemPressedGradientEnd {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color RaftingContainerGradientBegin {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color RaftingContainerGradientEnd {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color SeparatorDark {
            get { return Color.FromArgb(255, 201, 127, 239); }
        }
        public override Color SeparatorLight {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        /// <summary>
        /// This is the only gradient whose stops differ: it fades from the menu strip shade at the
        /// begin stop to the base background at the end.
        /// </summary>
        public override Color StatusStripGradientBegin {
            get { return Color.FromArgb(255, 238, 220, 250); }
        }
        public override Color StatusStripGradientEnd {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ToolStripBorder {
            get { return Color.FromArgb(255, 209, 145, 240); }
        }
        public override Color ToolStripDropDownBackground {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ToolStripGradientBegin {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ToolStripGradientMiddle {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ToolStripGradientEnd {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        /// <summary>
        /// The content panel uses (255, 233, 201, 246), darker than the surrounding panel gradient
        /// and close to the check backgrounds.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin {
            get { return Color.FromArgb(255, 233, 201, 246); }
        }
        public override Color ToolStripContentPanelGradientEnd {
            get { return Color.FromArgb(255, 233, 201, 246); }
        }
        public override Color ToolStripPanelGradientBegin {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color ToolStripPanelGradientEnd {
            get { return Color.FromArgb(255, 250, 242, 253); }
        }
        public override Color OverflowButtonGradientBegin {
            get { return Color.FromArgb(255, 238, 220, 250); }
        }
        public override Color OverflowButtonGradientMiddle {
            get { return Color.FromArgb(255, 238, 220, 250); }
        }
        public override Color OverflowButtonGradientEnd {
            get { return Color.FromArgb(255, 238, 220, 250); }
        }
    }
}
