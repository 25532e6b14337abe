// Stand-in for the host's inventory tree: sorting the shown tree by the elements' displayed names.
namespace PPL_Lib
{
    public partial class PPLInventoryForm
    {
        public void SortInventory()
        {
            pplTreeBase1.Sort();
        }
    }
}
