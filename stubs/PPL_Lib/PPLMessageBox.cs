// Stand-in for the host library's message box. A test may set Answer: the box is then not shown,
// its text is kept in Shown and Answer is returned.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PPL_Lib
{
    public static partial class PPLMessageBox
    {
        public static DialogResult? Answer;
        public static readonly List<string> Shown = new List<string>();

        public static DialogResult Show(string pText)
        {
            return Show(pText, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string pText, string pCaption)
        {
            return Show(pText, pCaption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string pText, string pCaption, MessageBoxButtons pButtons)
        {
            return Show(pText, pCaption, pButtons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string pText, string pCaption, MessageBoxButtons pButtons, MessageBoxIcon pIcon)
        {
            Shown.Add(pText);
            if (Answer.HasValue) return Answer.Value;
            return MessageBox.Show(pText, pCaption, pButtons, pIcon);
        }
    }
}
