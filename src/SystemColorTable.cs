/*
 * Maps each painted region of the ToolStrip renderer to a SystemColors entry instead of a literal,
 * so the table holds no colours of its own. Each getter reads SystemColors again on every call. As
 * in the fixed tables, the highlight and border getters forward to other getters. Beneath them,
 * only the Highlight, MenuHighlight, Menu, MenuBar, Control, ControlDark and ControlLightLight
 * entries are used.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// System theme: every colour is read from SystemColors, so menus, toolbars and status bars
    /// follow the colours of the desktop.
    /// </summary>
    internal class SystemColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Forwarding is virtual, so this reads MenuHighlight through ButtonSelectedGradientMiddle
        /// unless a subclass overrides that getter.
        /// </summary>
        public override Color ButtonSelectedHighlight => ButtonSelectedGradientMiddle;
        public override Color ButtonSelectedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedHighlight => ButtonPressedGradientMiddle;
        /// <summary>
        /// Via ButtonPressedBorder this ends at SystemColors.Highlight, the same border as selected
        /// and checked buttons.
        /// </summary>
        public override Color ButtonPressedHighlightBorder => ButtonPressedBorder;
        public override Color ButtonCheckedHighlight => ButtonCheckedGradientMiddle;
        public override Color ButtonCheckedHighlightBorder => ButtonSelectedBorder;
        public override Color ButtonPressedBorder => ButtonSelectedBorder;
        /// <summary>
        /// The pressed fill below is also Highlight, so pressed buttons take both fill and border
        /// from one system colour.
        /// </summary>
        public override Color ButtonSelectedBorder => SystemColors.Highlight;
        /// <summary>
        /// Equal stops give a flat MenuHighlight fill, shared with the selected buttons and the
        /// check backgrounds.
        /// </summary>
        public override Color ButtonCheckedGradientBegin => SystemColors.MenuHighlight;
        public override Color ButtonCheckedGradientMiddle => SystemColors.MenuHighlight;
        public override Color ButtonCheckedGradientEnd => SystemColors.MenuHighlight;
        public override Color ButtonSelectedGradientBegin => SystemColors.MenuHighlight;
        public override Color ButtonSelectedGradientMiddle => SystemColors.MenuHighlight;
        public override Color ButtonSelectedGradientEnd => SystemColors.MenuHighlight;
        public override Color ButtonPressedGradientBegin => SystemColors.Highlight;
        public override Color ButtonPressedGradientMiddle => SystemColors.Highlight;
        public override Color ButtonPressedGradientEnd => SystemColors.Highlight;
        public override Color CheckBackground => SystemColors.MenuHighlight;
        public override Color CheckSelectedBackground => SystemColors.MenuHighlight;
        public override Color CheckPressedBackground => SystemColors.Highlight;
        public override Color GripDark => SystemColors.ControlDark;
        public override Color GripLight => SystemColors.ControlLightLight;
        public override Color ImageMarginGradientBegin => SystemColors.Menu;
        public override Color ImageMarginGradientMiddle => SystemColors.Menu;
        public override Color ImageMarginGradientEnd => SystemColors.Menu;
        public override Color ImageMarginRevealedGradientBegin => SystemColors.Menu;
        public override Color ImageMarginRevealedGradientMiddle => SystemColors.Menu;
        public override Color ImageMarginRevealedGradientEnd => SystemColors.Menu;
        /// <summary>
        /// Only the menu strip reads MenuBar; the other strips, panels and the overflow button read
        /// Control.
        /// </summary>
        public override Color MenuStripGradientBegin => SystemColors.MenuBar;
        public override Color MenuStripGradientEnd => SystemColors.MenuBar;
        public override Color MenuItemSelected => SystemColors.MenuHighlight;
        /// <summary>
        /// Unlike the fixed tables, the item border and the menu border differ here: MenuItemBorder
        /// uses Highlight while MenuBorder uses ControlDark.
        /// </summary>
        public override Color MenuItemBorder => SystemColors.Highlight;
        public override Color MenuBorder => SystemColors.ControlDark;
        public override Color MenuItemSelectedGradientBegin => SystemColors.MenuHighlight;
        public override Color MenuItemSelectedGradientEnd => SystemColors.MenuHighlight;
        public override Color MenuItemPressedGradientBegin => SystemColors.Menu;
        public override Color MenuItemPressedGradientMiddle => SystemColors.Menu;
        public override Color MenuItemPressedGradientEnd => SystemColors.Menu;
        public override Color RaftingContainerGradientBegin => SystemColors.Control;
        public override Color RaftingContainerGradientEnd => SystemColors.Control;
        public override Color SeparatorDark => SystemColors.ControlDark;
        public override Color SeparatorLight => SystemColors.ControlLightLight;
        public override Color StatusStripGradientBegin => SystemColors.Control;
        public override Color StatusStripGradientEnd => SystemColors.Control;
        public override Color ToolStripBorder => SystemColors.ControlDark;
        /// <summary>
        /// The drop-down background and the image margin both read Menu, so the margin does not
        /// stand apart from the menu body.
        /// </summary>
        public override Color ToolStripDropDownBackground => SystemColors.Menu;
        public override Color ToolStripGradientBegin => SystemColors.Control;
        public override Color ToolStripGradientMiddle => SystemColors.Control;
        public override Color ToolStripGradientEnd => SystemColors.Control;
        public override Color ToolStripContentPanelGradientBegin => SystemColors.Control;
        public override Color ToolStripContentPanelGradientEnd => SystemColors.Control;
        public override Color ToolStripPanelGradientBegin => SystemColors.Control;
        public override Color ToolStripPanelGradientEnd => SystemColors.Control;
        public override Color OverflowButtonGradientBegin => SystemColors.Control;
        public override Color OverflowButtonGradientMiddle => SystemColors.Control;
        public override Color OverflowButtonGradientEnd => SystemColors.Control;
    }
}
