/*
 * Overrides the virtual color properties of the WinForms ProfessionalColorTable with a fixed set
 * of opaque colors for tool strips, menus and status strips, so a ToolStripProfessionalRenderer
 * given an instance paints with them. Nothing is stored: each getter either returns a new Color
 * built from literal components or forwards to another override. Properties left out fall back to
 * the base table.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CRAP {
    /// <summary>
    /// Literals pass alpha 255 first to Color.FromArgb, so every color is fully opaque. Keep red,
    /// green and blue within 0 to 255, since an out-of-range value throws ArgumentException only
    /// when the renderer reads that property.
    /// </summary>
    class PinkColorTable : ProfessionalColorTable {
        /// <summary>
        /// These forwarding getters are resolved by virtual dispatch: ButtonSelectedHighlight
        /// yields (255, 254, 137, 186) because that is what ButtonSelectedGradientMiddle returns,
        /// and it follows any change to that target.
        /// </summary>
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
        /// Two hops: ButtonPressedBorder returns ButtonSelectedBorder, so the pressed highlight
        /// border ends at (255, 254, 137, 186), the same as the selected and checked highlight
        /// borders.
        /// </summary>
        public override Color ButtonPressedHighlightBorder {
            get { return ButtonPressedBorder; }
        }
        public override Color ButtonCheckedHighlight {
            get { return ButtonCheckedGradientMiddle; }
        }
        public override Color ButtonCheckedHighlightBorder {
            get { return ButtonSelectedBorder; }
        }
        public override Color ButtonPressedBorder {
            get { return ButtonSelectedBorder; }
        }
        /// <summary>
        /// Single source for the four border properties above. The same value also appears in the
        /// selected gradient stops, MenuItemSelected, MenuItemBorder, MenuBorder and
        /// ToolStripBorder, but those repeat it as literals and so do not follow changes made here.
        /// </summary>
        public override Color ButtonSelectedBorder {
            get { return Color.FromArgb(255, 254, 137, 186); }
        }
        /// <summary>
        /// Checked, selected and pressed button fills each keep all three stops equal, giving solid
        /// fills that darken from checked (255, 255, 164, 205) through selected to pressed (255,
        /// 255, 113, 172).
        /// </summary>
        public override Color ButtonCheckedGradientBegin {
            get { return Color.FromArgb(255, 255, 164, 205); }
        }
        public override Color ButtonCheckedGradientMiddle {
            get { return Color.FromArgb(255, 255, 164, 205); }
        }
        public override Color ButtonCheckedGradientEnd {
            get { return Color.FromArgb(255, 255, 164, 205); }
        }
        public override Color ButtonSelectedGradientBegin {
            get { return Color.FromArgb(255, 254, 137, 186); }
        }
        public override Color ButtonSelectedGradientMiddle {
            get { return Color.FromArgb(255, 254, 137, 186); }
        }
        public override Color ButtonSelectedGradientEnd {
            get { return Color.FromArgb(255, 254, 137, 186); }
        }
        /// <summary>
        /// The pressed color is reused by the selected menu item gradient, so a pressed button and
        /// a highlighted menu item share one fill.
        /// </summary>
        public override Color ButtonPressedGradientBegin {
            get { return Color.FromArgb(255, 255, 113, 172); }
        }
        public override Color ButtonPressedGradientMiddle {
            get { return Color.FromArgb(255, 255, 113, 172); }
        }
        public override Color ButtonPressedGradientEnd {
            get { return Color.FromArgb(255, 255, 113, 172); }
        }
        public override Color CheckBackground {
            get { return Color.FromArgb(255, 254, 205, 225); }
        }
        public override Color CheckSelectedBackground {
            get { return Color.FromArgb(255, 254, 205, 225); }
        }
        public override Color CheckPressedBackground {
            get { return Color.FromArgb(255, 254, 205, 225); }
        }
        public override Color GripDark {
            get { return Color.FromArgb(255, 254, 79, 152); }
        }
        public override Color GripLight {
            get { return Color.FromArgb(255, 254, 216, 234); }
        }
        /// <summary>
        /// The image margin, pressed menu item, rafting container, tool strip and tool strip panel
        /// stops, plus SeparatorLight and the drop-down background, all use (255, 255, 241, 246) as
        /// this table's base background.
        /// </summary>
        public override Color ImageMarginGradientBegin {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ImageMarginGradientMiddle {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ImageMarginGradientEnd {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ImageMarginRevealedGradientBegin {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ImageMarginRevealedGradientMiddle {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ImageMarginRevealedGradientEnd {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color MenuStripGradientBegin {
            get { return Color.FromArgb(255, 254, 216, 234); }
        }
        public override Color MenuStripGradientEnd {
            get { return Color.FromArgb(255, 254, 216, 234); }
        }
        public override Color MenuItemSelected {
            get { return Color.FromArgb(255, 254, 137, 186); }
        }
        public override Color MenuItemBorder {
            get { return Color.FromArgb(255, 254, 137, 186); }
        }
        public override Color MenuBorder {
            get { return Color.FromArgb(255, 254, 137, 186); }
        }
        public override Color MenuItemSelectedGradientBegin {
            get { return Color.FromArgb(255, 255, 113, 172); }
        }
        public override Color MenuItemSelectedGradientEnd {
            get { return Color.FromArgb(255, 255, 113, 172); }
        }
        public override Color MenuItemPressedGradientBegin {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color MenuItemPressedGradientMiddle {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color MenuItemPressedGradientEnd {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color RaftingContainerGradientBegin {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color RaftingContainerGradientEnd {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color SeparatorDark {
            get { return Color.FromArgb(255, 255, 117, 175); }
        }
        public override Color SeparatorLight {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        /// <summary>
        /// Status strip is the one real gradient here: it runs from the menu strip color (255, 254,
        /// 216, 234) at the begin stop to the base background (255, 255, 241, 246) at the end.
        /// </summary>
        public override Color StatusStripGradientBegin {
            get { return Color.FromArgb(255, 254, 216, 234); }
        }
        public override Color StatusStripGradientEnd {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ToolStripBorder {
            get { return Color.FromArgb(255, 254, 137, 186); }
        }
        public override Color ToolStripDropDownBackground {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ToolStripGradientBegin {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ToolStripGradientMiddle {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ToolStripGradientEnd {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        /// <summary>
        /// The content panel gets its own mid-tone (255, 254, 200, 222), darker than the tool strip
        /// panel around it.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin {
            get { return Color.FromArgb(255, 254, 200, 222); }
        }
        public override Color ToolStripContentPanelGradientEnd {
            get { return Color.FromArgb(255, 254, 200, 222); }
        }
        public override Color ToolStripPanelGradientBegin {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color ToolStripPanelGradientEnd {
            get { return Color.FromArgb(255, 255, 241, 246); }
        }
        public override Color OverflowButtonGradientBegin {
            get { return Color.FromArgb(255, 254, 216, 234); }
        }
        public override Color OverflowButtonGradientMiddle {
            get { return Color.FromArgb(255, 254, 216, 234); }
        }
        public override Color OverflowButtonGradientEnd {
            get { return Color.FromArgb(255, 254, 216, 234); }
        }
    }
}
