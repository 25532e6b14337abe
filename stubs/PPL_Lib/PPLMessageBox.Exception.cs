// Stand-in for the host library's message box: showing an error, its message as the text.
using System;
using System.Windows.Forms;

namespace PPL_Lib
{
    public static partial class PPLMessageBox
    {
        public static DialogResult Show(Exception pException, string pCaption)
        {
            return Show(pException.Message, pCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
