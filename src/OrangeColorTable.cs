/*
 * Supplies a fixed palette of opaque colors for tool strips, menus, status strips and their
 * buttons by overriding the virtual color properties of the WinForms ProfessionalColorTable. An
 * instance can be handed to a ToolStripProfessionalRenderer, which reads these properties while
 * painting. The class holds no state, so every read builds the same Color value. The first seven
 * overrides forward to other properties instead of holding literals, so those colors follow
 * whatever their targets return. Any property not overridden here keeps the base table's value.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CRAP {
    /// <summary>
    /// Every literal below uses Color.FromArgb(alpha, red, green, blue) with alpha 255, so nothing
    /// drawn from this table is translucent. Each component must stay within 0 to 255, or FromArgb
    /// throws ArgumentException when the property is read, which happens during painting rather
    /// than at construction.
    /// </summary>
    class OrangeColorTable : ProfessionalColorTable {
        public override Color ButtonSelectedHighlight {
            get { return ButtonSelectedGradientMiddle; }
        }
        public override Color ButtonSelectedHighlightBorder {
            get { return ButtonSelectedBorder; }
        }
        public override Color ButtonPressedHighlight {
            get { return ButtonPressedGradientMiddle; }
        }
        /// <summary>
        /// Resolves in two hops: ButtonPressedBorder forwards to ButtonSelectedBorder, so this
        /// returns (255, 254, 194, 74), and pressed, selected and checked buttons all share one
        /// border color.
        /// </summary>
        public override Color ButtonPressedHighlightBorder {
            get { return ButtonPressedBorder; }
        }
        public override Color ButtonCheckedHighlight {
            get { return ButtonCheckedGradientMiddle; }
        }
        /// <summary>
        /// Checked buttons reuse the selected border rather than a separate checked border, so
        /// ButtonSelectedBorder alone sets the border for the selected, pressed and checked states.
        /// </summary>
        public override Color ButtonCheckedHighlightBorder {
            get { return ButtonSelectedBorder; }
        }
        public override Color ButtonPressedBorder {
            get { return ButtonSelectedBorder; }
        }
        /// <summary>
        /// Root of the border chain: the four highlight-border and pressed-border overrides above
        /// all end here, so changing this one value recolors all of them.
        /// </summary>
        public override Color ButtonSelectedBorder {
            get { return Color.FromArgb(255, 254, 194, 74); }
        }
        /// <summary>
        /// Begin and middle are equal while the end is much lighter, so checked buttons fade from
        /// (255, 255, 224, 163) toward (255, 255, 250, 241) at the end stop.
        /// </summary>
        public override Color ButtonCheckedGradientBegin {
            get { return Color.FromArgb(255, 255, 224, 163); }
        }
        public override Color ButtonCheckedGradientMiddle {
            get { return Color.FromArgb(255, 255, 224, 163); }
        }
        public override Color ButtonCheckedGradientEnd {
            get { return Color.FromArgb(255, 255, 250, 241); }
        }
        public override Color ButtonSelectedGradientBegin {
            get { return Color.FromArgb(255, 254, 194, 74); }
        }
        public override Color ButtonSelectedGradientMiddle {
            get { return Color.FromArgb(255, 254, 194, 74); }
        }
        public override Color ButtonSelectedGradientEnd {
            get { return Color.FromArgb(255, 254, 194, 74); }
        }
        public override Color ButtonPressedGradientBegin {
            get { return Color.FromArgb(255, 255, 224, 163); }
        }
        public override Color ButtonPressedGradientMiddle {
            get { return Color.FromArgb(255, 255, 224, 163); }
        }
        public override Color ButtonPressedGradientEnd {
            get { return Color.FromArgb(255, 255, 224, 163); }
        }
        public override Color CheckBackground {
            get { return Color.FromArgb(255, 255, 223, 161); }
        }
        public override Color CheckSelectedBackground {
            get { return Color.FromArgb(255, 255, 223, 161); }
        }
        public override Color CheckPressedBackground {
            get { return Color.FromArgb(255, 255, 201, 93); }
        }
        public override Color GripDark {
            get { return Color.FromArgb(255, 255, 178, 25); }
        }
        public override Color GripLight {
            get { return Color.FromArgb(255, 253, 236, 203); }
        }
        /// <summary>
        /// All six image-margin stops, revealed or not, use the same color as the menu strip and
        /// the drop-down background, so the margin matches the menu rather than forming a band of
        /// its own.
        /// </summary>
        public override Color ImageMarginGradientBegin {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color ImageMarginGradientMiddle {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color ImageMarginGradientEnd {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color ImageMarginRevealedGradientBegin {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color ImageMarginRevealedGradientMiddle {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color ImageMarginRevealedGradientEnd {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color MenuStripGradientBegin {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color MenuStripGradientEnd {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color MenuItemSelected {
            get { return Color.FromArgb(255, 254, 194, 74); }
        }
        public override Color MenuItemBorder {
            get { return Color.FromArgb(255, 254, 194, 74); }
        }
        public override Color MenuBorder {
            get { return Color.FromArgb(255, 240, 160, 0); }
        }
        public override Color MenuItemSelectedGradientBegin {
            get { return Color.FromArgb(255, 253, 194, 74); }
        }
        public override Color MenuItemSelectedGradientEnd {
            get { return Color.FromArgb(255, 253, 194, 74); }
        }
        /// <summary>
        /// Pressed menu items start at (255, 255, 226, 168) and settle on the drop-down background
        /// color for the middle and end, so only the first stop differs.
        /// </summary>
        public override Color MenuItemPressedGradientBegin {
            get { return Color.FromArgb(255, 255, 226, 168); }
        }
        public override Color MenuItemPressedGradientMiddle {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color MenuItemPressedGradientEnd {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color RaftingContainerGradientBegin {
            get { return Color.FromArgb(255, 255, 213, 131); }
        }
        public override Color RaftingContainerGradientEnd {
            get { return Color.FromArgb(255, 255, 213, 131); }
        }
        public override Color SeparatorDark {
            get { return Color.FromArgb(255, 255, 204, 104); }
        }
        public override Color SeparatorLight {
            get { return Color.FromArgb(255, 255, 171, 5); }
        }
        /// <summary>
        /// The status strip, tool strip and tool strip panel gradients all use (255, 255, 201, 93)
        /// for every stop, so these surfaces render as one flat color that also matches
        /// CheckPressedBackground.
        /// </summary>
        public override Color StatusStripGradientBegin {
            get { return Color.FromArgb(255, 255, 201, 93); }
        }
        public override Color StatusStripGradientEnd {
            get { return Color.FromArgb(255, 255, 201, 93); }
        }
        public override Color ToolStripBorder {
            get { return Color.FromArgb(255, 224, 149, 0); }
        }
        public override Color ToolStripDropDownBackground {
            get { return Color.FromArgb(255, 255, 234, 193); }
        }
        public override Color ToolStripGradientBegin {
            get { return Color.FromArgb(255, 255, 201, 93); }
        }
        public override Color ToolStripGradientMiddle {
            get { return Color.FromArgb(255, 255, 201, 93); }
        }
        public override Color ToolStripGradientEnd {
            get { return Color.FromArgb(255, 255, 201, 93); }
        }
        /// <summary>
        /// The content panel uses a deeper color than the surrounding tool strip panel, giving the
        /// area inside a ToolStripContainer its own shade.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin {
            get { return Color.FromArgb(255, 255, 184, 43); }
        }
        public override Color ToolStripContentPanelGradientEnd {
            get { return Color.FromArgb(255, 255, 184, 43); }
        }
        public override Color ToolStripPanelGradientBegin {
            get { return Color.FromArgb(255, 255, 201, 93); }
        }
        public override Color ToolStripPanelGradientEnd {
            get { return Color.FromArgb(255, 255, 201, 93); }
        }
        public override Color OverflowButtonGradientBegin {
            get { return Color.FromArgb(255, 254, 241, 215); }
        }
        public override Color OverflowButtonGradientMiddle {
            get { return Color.FromArgb(255, 254, 241, 215); }
        }
        public override Color OverflowButtonGradientEnd {
            get { return Color.FromArgb(255, 255, 226, 168); }
        }
    }
}
