// Stand-in for the host's inventory tree keeping its expansion while it is rebuilt: the stand-in keeps
// every node open (RestoreExpansionState opens them all again), so there is no state to save.
namespace PPL_Lib
{
    public partial class PPLInventoryForm
    {
        public void SaveExpansionState()
        {
        }
    }
}
