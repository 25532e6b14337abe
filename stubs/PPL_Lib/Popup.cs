// Stand-in for the host library's popup window: a tool-strip drop-down hosting one control.
using System.Windows.Forms;

namespace PPL_Lib
{
    public enum PopupAnimations { None, Blend, Slide }

    public class Popup : ToolStripDropDown
    {
        public PopupAnimations ShowingAnimation = PopupAnimations.None;
        public PopupAnimations HidingAnimation = PopupAnimations.None;
        public bool FocusOnOpen = true;

        public Popup(Control pContent)
        {
            Padding = Padding.Empty;
            Items.Add(new ToolStripControlHost(pContent) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
        }
    }
}
