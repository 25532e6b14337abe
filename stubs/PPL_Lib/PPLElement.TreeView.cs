// Stand-in for the host library's element tree view: an element adds its node (tagged with it) and its
// children's nodes to a tree.
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLElement
    {
        public TreeNode BuildTreeView(TreeNodeCollection pNodes, DISPLAY_NAME_MODE pMode, PPLMain pMain)
        {
            TreeNode lNode = pNodes.Add(DisplayedName(pMode));
            lNode.Tag = this;
            foreach (PPLElement lChild in Children) lChild.BuildTreeView(lNode.Nodes, pMode, pMain);
            return lNode;
        }
    }
}
