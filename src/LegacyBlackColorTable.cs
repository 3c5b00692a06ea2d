/*
 * Supplies a fixed palette of opaque colors to WinForms tool strip painting by overriding
 * ProfessionalColorTable properties, which a ToolStripProfessionalRenderer reads while painting
 * menus, strips and buttons. Every literal has alpha 255 and equal red, green and blue, so the
 * palette is pure grey from 0,0,0 up to 90,90,90. Unlike the flat tables, several gradients here
 * have distinct stops, and each of them darkens from Begin toward End. The highlight getters
 * forward to other overridden properties instead of holding literals. No state is kept, so the
 * order of reads does not matter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// Any property without an override here keeps its ProfessionalColorTable base value.
    /// </summary>
    internal class LegacyBlackColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Resolves through the virtual ButtonSelectedGradientMiddle, so the highlight is 17,17,17,
        /// the middle of the hover gradient rather than either end.
        /// </summary>
        public override Color ButtonSelectedHighlight
        {
            get
            {
                return ButtonSelectedGradientMiddle;
            }
        }

        /// <summary>
        /// Follows ButtonSelectedBorder, giving 0,0,0.
        /// </summary>
        public override Color ButtonSelectedHighlightBorder
        {
            get
            {
                return ButtonSelectedBorder;
            }
        }
        /// <summary>
        /// Reads ButtonPressedGradientMiddle, which is 0,0,0 like every pressed stop.
        /// </summary>
        public override Color ButtonPressedHighlight
        {
            get
            {
                return ButtonPressedGradientMiddle;
            }
        }
        /// <summary>
        /// Two hops, through ButtonPressedBorder and then ButtonSelectedBorder, end at 0,0,0.
        /// </summary>
        public override Color ButtonPressedHighlightBorder
        {
            get
            {
                return ButtonPressedBorder;
            }
        }
        /// <summary>
        /// Reads the checked middle stop, 0,0,0, not the lighter Begin stop 9,9,9.
        /// </summary>
        public override Color ButtonCheckedHighlight
        {
            get
            {
                return ButtonCheckedGradientMiddle;
            }
        }
        /// <summary>
        /// Shares the selected outline, so checked, pressed and hovered buttons all get the same
        /// border.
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
        /// Root of the border chain: four border getters above resolve to this 0,0,0 value, three
        /// directly and one via ButtonPressedBorder.
        /// </summary>
        public override Color ButtonSelectedBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        /// <summary>
        /// The checked gradient steps from 9,9,9 to 0,0,0 and then holds, so only the first half
        /// shows any blend.
        /// </summary>
        public override Color ButtonCheckedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 9, 9, 9);
            }
        }
        public override Color ButtonCheckedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        public override Color ButtonCheckedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        /// <summary>
        /// Hover fill darkens in two steps, 38 to 17 to 0 per channel, the widest button gradient
        /// in this table.
        /// </summary>
        public override Color ButtonSelectedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 38, 38, 38);
            }
        }
        public override Color ButtonSelectedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 17, 17, 17);
            }
        }
        public override Color ButtonSelectedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        /// <summary>
        /// All pressed stops are 0,0,0, so a pressed button paints as a flat fill the same color as
        /// its border.
        /// </summary>
        public override Color ButtonPressedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        public override Color ButtonPressedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        public override Color ButtonPressedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        /// <summary>
        /// The three check backgrounds share 90,90,90, the same as MenuItemSelected, so a checked
        /// image box looks alike in every state.
        /// </summary>
        public override Color CheckBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        public override Color CheckSelectedBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        public override Color CheckPressedBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        /// <summary>
        /// Grip dots use 0,0,0 for the dark tone against 63,63,63 for the light one.
        /// </summary>
        public override Color GripDark
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        public override Color GripLight
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 63, 63, 63);
            }
        }
        /// <summary>
        /// All six image-margin stops are 44,44,44, which is ten per channel darker than the
        /// drop-down background of 54,54,54, so the margin column stands out.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 44, 44, 44);
            }
        }
        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 44, 44, 44);
            }
        }
        public override Color ImageMarginGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 44, 44, 44);
            }
        }
        public override Color ImageMarginRevealedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 44, 44, 44);
            }
        }
        public override Color ImageMarginRevealedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 44, 44, 44);
            }
        }
        public override Color ImageMarginRevealedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 44, 44, 44);
            }
        }
        /// <summary>
        /// Begin and End are equal, so the menu strip is flat at 31,31,31, matching
        /// ToolStripPanelGradientBegin and End.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 31, 31, 31);
            }
        }
        public override Color MenuStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 31, 31, 31);
            }
        }
        /// <summary>
        /// Hovered items take 90,90,90 for fill and border alike, so the item outline does not
        /// show.
        /// </summary>
        public override Color MenuItemSelected
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        public override Color MenuItemBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        /// <summary>
        /// The menu outline stays at 0,0,0 while item borders are 90,90,90.
        /// </summary>
        public override Color MenuBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        /// <summary>
        /// An open top-level item uses 90,90,90 at every stop, the same as a hovered item, so
        /// opening a menu does not change its header's color.
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 90, 90, 90);
            }
        }
        /// <summary>
        /// Rafting containers share 63,63,63 with GripLight and SeparatorLight.
        /// </summary>
        public override Color RaftingContainerGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 63, 63, 63);
            }
        }
        public override Color RaftingContainerGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 63, 63, 63);
            }
        }
        /// <summary>
        /// The separator pairs 14,14,14 with 63,63,63 for its dark and light lines.
        /// </summary>
        public override Color SeparatorDark
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 14, 14, 14);
            }
        }
        public override Color SeparatorLight
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 63, 63, 63);
            }
        }
        /// <summary>
        /// The status strip blends from 49,49,49 down to 24,24,24.
        /// </summary>
        public override Color StatusStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 49, 49, 49);
            }
        }
        public override Color StatusStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 24, 24, 24);
            }
        }
        public override Color ToolStripBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        public override Color ToolStripDropDownBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 54, 54, 54);
            }
        }
        /// <summary>
        /// The tool strip uses three stops, 49, 45 and 24 per channel, so most of the darkening
        /// happens between Middle and End.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 49, 49, 49);
            }
        }
        public override Color ToolStripGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 45, 45, 45);
            }
        }
        public override Color ToolStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 24, 24, 24);
            }
        }
        /// <summary>
        /// Content panels run from 43,43,43 to 0,0,0, the largest drop of any two-stop gradient
        /// here.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 43, 43, 43);
            }
        }
        public override Color ToolStripContentPanelGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
        public override Color ToolStripPanelGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 31, 31, 31);
            }
        }
        public override Color ToolStripPanelGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 31, 31, 31);
            }
        }
        /// <summary>
        /// The overflow button steps 43 to 17 to 0 per channel, ending at the same 0,0,0 as the
        /// tool strip border.
        /// </summary>
        public override Color OverflowButtonGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 43, 43, 43);
            }
        }
        public override Color OverflowButtonGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 17, 17, 17);
            }
        }
        public override Color OverflowButtonGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 0, 0, 0);
            }
        }
    }
}
