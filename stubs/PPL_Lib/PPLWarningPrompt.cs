// Stand-in for the host library's warning prompt (a message box the user may silence per message id);
// shown through PPLMessageBox, so its Answer hook answers it in tests.
using System.Windows.Forms;

namespace PPL_Lib
{
    public static class PPLWarningPrompt
    {
        public enum MESSAGE_ID { ARE_YOU_SURE_DELETE_CATALOG }

        public static DialogResult Show(string pText, string pCaption, MessageBoxButtons pButtons, MESSAGE_ID pID, DialogResult pDefault)
        {
            return PPLMessageBox.Show(pText, pCaption, pButtons, MessageBoxIcon.Warning);
        }
    }
}
