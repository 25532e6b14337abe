// Stand-in for the host's data entry panel: its attribute grid panel and the schema model it edits by.
using System.Windows.Forms;

namespace PPL_Lib
{
    public class PPLDataEntryPanel : UserControl
    {
        public PPLGridPanel pplGridPanel1 = new PPLGridPanel();
    }
}
