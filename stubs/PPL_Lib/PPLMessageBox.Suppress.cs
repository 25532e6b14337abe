// Stand-in for the host library's message box switch for batch output: while set, boxes are not shown
// and answer OK.
namespace PPL_Lib
{
    public static partial class PPLMessageBox
    {
        public static bool cSuppressMessageBoxes;
    }
}
