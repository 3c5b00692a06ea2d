/*
 * Supplies a fixed palette of opaque colors to WinForms tool strip painting by overriding
 * ProfessionalColorTable properties, which a ToolStripProfessionalRenderer reads while painting
 * menus, strips and buttons. Most getters return a literal FromArgb value with alpha 255, and the
 * highlight getters forward to other overridden properties, so one literal such as
 * ButtonSelectedBorder can drive several painted parts. Most gradients repeat one value at every
 * stop and so paint flat. No state is kept and every call builds a fresh Color, so the order of
 * reads does not matter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// Any property without an override here keeps its ProfessionalColorTable base value, so only
    /// the parts listed below take this palette.
    /// </summary>
    internal class LightBrownColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Forwards through the virtual ButtonSelectedGradientMiddle, so the highlight is
        /// 254,195,135, equal to the hover fill.
        /// </summary>
        public override Color ButtonSelectedHighlight
        {
            get
            {
                return ButtonSelectedGradientMiddle;
            }
        }

        /// <summary>
        /// Follows ButtonSelectedBorder, so both outlines change together when that literal is
        /// edited.
        /// </summary>
        public override Color ButtonSelectedHighlightBorder
        {
            get
            {
                return ButtonSelectedBorder;
            }
        }
        /// <summary>
        /// Reads the pressed middle stop, 255,184,113.
        /// </summary>
        public override Color ButtonPressedHighlight
        {
            get
            {
                return ButtonPressedGradientMiddle;
            }
        }
        /// <summary>
        /// Two hops, through ButtonPressedBorder and then ButtonSelectedBorder, end at 254,195,135.
        /// </summary>
        public override Color ButtonPressedHighlightBorder
        {
            get
            {
                return ButtonPressedBorder;
            }
        }
        /// <summary>
        /// Matches the checked fill, 255,205,163.
        /// </summary>
        public override Color ButtonCheckedHighlight
        {
            get
            {
                return ButtonCheckedGradientMiddle;
            }
        }
        /// <summary>
        /// Borrows the selected outline, so checked, pressed and hovered buttons all share one
        /// border color.
        /// </summary>
        public override Color ButtonCheckedHighlightBorder
        {
            get
            {
                return ButtonSelectedBorder;
            }
        }
        /// <summary>
        /// Overriding this with a literal would also change ButtonPressedHighlightBorder, which
        /// reads it.
        /// </summary>
        public override Color ButtonPressedBorder
        {
            get
            {
                return ButtonSelectedBorder;
            }
        }
        /// <summary>
        /// Root of the border chain: four border getters above resolve to this value, three
        /// directly and one via ButtonPressedBorder.
        /// </summary>
        public override Color ButtonSelectedBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 195, 135);
            }
        }
        /// <summary>
        /// Begin, Middle and End are equal, so the checked button paints as a flat fill.
        /// </summary>
        public override Color ButtonCheckedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 205, 163);
            }
        }
        public override Color ButtonCheckedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 205, 163);
            }
        }
        public override Color ButtonCheckedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 205, 163);
            }
        }
        /// <summary>
        /// The selected stops repeat the border value 254,195,135, so a hovered button's outline
        /// does not stand out from its fill.
        /// </summary>
        public override Color ButtonSelectedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 195, 135);
            }
        }
        public override Color ButtonSelectedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 195, 135);
            }
        }
        public override Color ButtonSelectedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 195, 135);
            }
        }
        /// <summary>
        /// Compared with the selected fill 254,195,135, the pressed fill 255,184,113 lowers green
        /// by 11 and blue by 22 while red rises by one.
        /// </summary>
        public override Color ButtonPressedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 184, 113);
            }
        }
        public override Color ButtonPressedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 184, 113);
            }
        }
        public override Color ButtonPressedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 184, 113);
            }
        }
        /// <summary>
        /// The three check backgrounds share 252,229,205, so a checked image box looks alike
        /// whether idle, hovered or pressed.
        /// </summary>
        public override Color CheckBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 252, 229, 205);
            }
        }
        public override Color CheckSelectedBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 252, 229, 205);
            }
        }
        public override Color CheckPressedBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 252, 229, 205);
            }
        }
        /// <summary>
        /// GripDark 254,166,79 against GripLight 254,233,216 differ only in green and blue.
        /// </summary>
        public override Color GripDark
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 166, 79);
            }
        }
        public override Color GripLight
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 233, 216);
            }
        }
        /// <summary>
        /// All six image-margin stops are 255,248,241, the same as the drop-down background, so the
        /// margin column does not stand out.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color ImageMarginGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color ImageMarginRevealedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color ImageMarginRevealedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color ImageMarginRevealedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        /// <summary>
        /// Begin and End are equal, so the menu strip is drawn flat.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 233, 216);
            }
        }
        public override Color MenuStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 233, 216);
            }
        }
        /// <summary>
        /// MenuItemSelected, MenuItemBorder and MenuBorder repeat 254,195,135 as literals, so
        /// editing ButtonSelectedBorder leaves these three unchanged.
        /// </summary>
        public override Color MenuItemSelected
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 195, 135);
            }
        }
        public override Color MenuItemBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 195, 135);
            }
        }
        public override Color MenuBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 195, 135);
            }
        }
        /// <summary>
        /// Hovered menu items use the pressed-button value 255,184,113, and the base class offers
        /// only Begin and End for this gradient.
        /// </summary>
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 184, 113);
            }
        }
        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 184, 113);
            }
        }
        /// <summary>
        /// An open top-level item uses 255,248,241, the drop-down background, so it blends into the
        /// list below it.
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color RaftingContainerGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color RaftingContainerGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        /// <summary>
        /// The separator pairs 255,185,115 with 255,248,241, and the dark value differs from the
        /// pressed fill 255,184,113 only by one or two per channel.
        /// </summary>
        public override Color SeparatorDark
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 185, 115);
            }
        }
        public override Color SeparatorLight
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        /// <summary>
        /// The status strip blends from 254,233,216 to 255,248,241, making it the only strip in
        /// this table with a visible gradient.
        /// </summary>
        public override Color StatusStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 233, 216);
            }
        }
        public override Color StatusStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        /// <summary>
        /// Repeats the selected-button value as a literal rather than through ButtonSelectedBorder.
        /// </summary>
        public override Color ToolStripBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 195, 135);
            }
        }
        public override Color ToolStripDropDownBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        /// <summary>
        /// All three tool strip stops are equal, giving a flat strip background.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color ToolStripGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color ToolStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        /// <summary>
        /// Both content panel stops use 254,227,198, a value found nowhere else in this table.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 227, 198);
            }
        }
        public override Color ToolStripContentPanelGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 227, 198);
            }
        }
        /// <summary>
        /// Docking panels match the tool strip stops, so a strip and the panel holding it show the
        /// same color.
        /// </summary>
        public override Color ToolStripPanelGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        public override Color ToolStripPanelGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 248, 241);
            }
        }
        /// <summary>
        /// The overflow button uses 254,233,216 at every stop, the same as the menu strip and
        /// GripLight, so it paints flat.
        /// </summary>
        public override Color OverflowButtonGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 233, 216);
            }
        }
        public override Color OverflowButtonGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 233, 216);
            }
        }
        public override Color OverflowButtonGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 254, 233, 216);
            }
        }
    }
}
