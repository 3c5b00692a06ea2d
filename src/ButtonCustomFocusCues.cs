using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// A button whose focus rectangle is shown or hidden by DisplayFocusCues instead of by the
    /// keyboard cue state of the window.
    /// </summary>
    public class ButtonCustomFocusCues : Button
    {
        public bool DisplayFocusCues { get; set; } = true;

        protected override bool ShowFocusCues => DisplayFocusCues;
    }
}
