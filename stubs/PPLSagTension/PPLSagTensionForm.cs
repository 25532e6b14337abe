// Stand-in for the host's sag and tension library: PPLSagTensionForm, the dialog editing a span's tension values.
using System;
using System.Windows.Forms;
using PPL_Lib;

namespace PPLSagTension
{
    public class PPLSagTensionForm : Form
    {
        public PPLSagTensionForm(PPLSpan pSpan, object pOther, PPLMain pMain, bool pBulk)
        {
        }
    }
}
