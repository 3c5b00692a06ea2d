/*
 * Supplies a fixed palette of opaque colors to WinForms tool strip painting by overriding
 * ProfessionalColorTable properties. A ToolStripProfessionalRenderer built with an instance reads
 * these getters whenever it paints menus, tool strips, status strips and their buttons. Most
 * getters return a literal FromArgb value whose alpha is 255, so each of those colors is fully
 * opaque. The highlight getters instead forward to other overridden properties, so editing one
 * literal such as ButtonSelectedBorder changes several painted parts at once. No state is kept and
 * every call builds a fresh Color value, so the order of reads does not matter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// Any property without an override here keeps its ProfessionalColorTable base value, so only
    /// the parts listed below take this palette.
    /// </summary>
    internal class CucumberGreenColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Forwarding through the virtual ButtonSelectedGradientMiddle keeps the highlight equal to
        /// the hovered button fill, 186,241,131, without repeating the literal.
        /// </summary>
        public override Color ButtonSelectedHighlight
        {
            get
            {
                return ButtonSelectedGradientMiddle;
            }
        }

        /// <summary>
        /// Resolves to the hovered-button outline, so both borders change together when
        /// ButtonSelectedBorder is edited.
        /// </summary>
        public override Color ButtonSelectedHighlightBorder
        {
            get
            {
                return ButtonSelectedBorder;
            }
        }
        /// <summary>
        /// Follows the pressed fill, so this reads 174,239,108, the same as
        /// ButtonPressedGradientMiddle.
        /// </summary>
        public override Color ButtonPressedHighlight
        {
            get
            {
                return ButtonPressedGradientMiddle;
            }
        }
        /// <summary>
        /// Takes two hops: ButtonPressedBorder, which in turn returns ButtonSelectedBorder, so the
        /// result is 186,241,131.
        /// </summary>
        public override Color ButtonPressedHighlightBorder
        {
            get
            {
                return ButtonPressedBorder;
            }
        }
        /// <summary>
        /// Matches the checked fill, 203,243,158, through ButtonCheckedGradientMiddle.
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
        /// Root of the border chain: ButtonSelectedHighlightBorder, ButtonCheckedHighlightBorder,
        /// ButtonPressedBorder and, through it, ButtonPressedHighlightBorder all resolve to this
        /// value.
        /// </summary>
        public override Color ButtonSelectedBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 186, 241, 131);
            }
        }
        /// <summary>
        /// Begin, Middle and End hold the same value, so the checked button paints as a flat fill,
        /// and differing values would produce a visible blend.
        /// </summary>
        public override Color ButtonCheckedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 203, 243, 158);
            }
        }
        public override Color ButtonCheckedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 203, 243, 158);
            }
        }
        public override Color ButtonCheckedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 203, 243, 158);
            }
        }
        /// <summary>
        /// The selected stops repeat the border value 186,241,131, so a hovered button's outline
        /// has no contrast against its fill.
        /// </summary>
        public override Color ButtonSelectedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 186, 241, 131);
            }
        }
        public override Color ButtonSelectedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 186, 241, 131);
            }
        }
        public override Color ButtonSelectedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 186, 241, 131);
            }
        }
        /// <summary>
        /// The pressed fill 174,239,108 is lower in every channel than the selected fill
        /// 186,241,131, so a press shows darker than a hover.
        /// </summary>
        public override Color ButtonPressedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 174, 239, 108);
            }
        }
        public override Color ButtonPressedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 174, 239, 108);
            }
        }
        public override Color ButtonPressedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 174, 239, 108);
            }
        }
        /// <summary>
        /// The three check backgrounds share one value, so the box behind a checked item's image
        /// looks the same whether idle, hovered or pressed.
        /// </summary>
        public override Color CheckBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 217, 246, 188);
            }
        }
        public override Color CheckSelectedBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 217, 246, 188);
            }
        }
        public override Color CheckPressedBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 217, 246, 188);
            }
        }
        /// <summary>
        /// GripDark and GripLight are the two tones of the grip dots, and 161,234,82 sits below
        /// 225,248,202 in every channel.
        /// </summary>
        public override Color GripDark
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 161, 234, 82);
            }
        }
        public override Color GripLight
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 225, 248, 202);
            }
        }
        /// <summary>
        /// All six image-margin stops, revealed or not, are equal, so the margin column stays one
        /// flat color.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ImageMarginGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ImageMarginRevealedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ImageMarginRevealedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ImageMarginRevealedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        /// <summary>
        /// Begin and End are equal, so the menu strip background is drawn without a gradient.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 225, 248, 202);
            }
        }
        public override Color MenuStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 225, 248, 202);
            }
        }
        /// <summary>
        /// MenuItemSelected, MenuItemBorder and MenuBorder repeat 186,241,131 as literals rather
        /// than forwarding, so editing ButtonSelectedBorder leaves these three unchanged.
        /// </summary>
        public override Color MenuItemSelected
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 186, 241, 131);
            }
        }
        public override Color MenuItemBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 186, 241, 131);
            }
        }
        public override Color MenuBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 186, 241, 131);
            }
        }
        /// <summary>
        /// Hovered menu items take the pressed-button value 174,239,108, and the base class offers
        /// only Begin and End for this gradient.
        /// </summary>
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 174, 239, 108);
            }
        }
        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 174, 239, 108);
            }
        }
        /// <summary>
        /// An open top-level item uses 237,248,225, the same as ToolStripDropDownBackground, so it
        /// blends into the list below it.
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color RaftingContainerGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color RaftingContainerGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        /// <summary>
        /// The separator is drawn as a dark and a light line side by side, and 174,237,115 against
        /// 237,248,225 gives the contrast.
        /// </summary>
        public override Color SeparatorDark
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 174, 237, 115);
            }
        }
        public override Color SeparatorLight
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        /// <summary>
        /// The status strip blends from 225,248,202 at Begin to 237,248,225 at End, making it the
        /// only strip in this table with a visible gradient.
        /// </summary>
        public override Color StatusStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 225, 248, 202);
            }
        }
        public override Color StatusStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        /// <summary>
        /// Repeats the selected-button value as a literal rather than through ButtonSelectedBorder.
        /// </summary>
        public override Color ToolStripBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 186, 241, 131);
            }
        }
        /// <summary>
        /// Drop-downs share 237,248,225 with the image margin, so the margin column does not stand
        /// out from the list.
        /// </summary>
        public override Color ToolStripDropDownBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ToolStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ToolStripGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ToolStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        /// <summary>
        /// Both content panel stops use 212,247,186, a value found nowhere else in this table.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 212, 247, 186);
            }
        }
        public override Color ToolStripContentPanelGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 212, 247, 186);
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
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        public override Color ToolStripPanelGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 237, 248, 225);
            }
        }
        /// <summary>
        /// The overflow button uses 225,248,202 at every stop, the same as the menu strip and
        /// GripLight, so it paints flat.
        /// </summary>
        public override Color OverflowButtonGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 225, 248, 202);
            }
        }
        public override Color OverflowButtonGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 225, 248, 202);
            }
        }
        public override Color OverflowButtonGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 225, 248, 202);
            }
        }
    }
}
