// Stand-in for the host library's popup menu: releasing the menu once the choice is made.
namespace PPL_Lib
{
    public partial class PPLPopupMenu
    {
        public void DestroyMenu()
        {
            cStrip.Dispose();
        }
    }
}
