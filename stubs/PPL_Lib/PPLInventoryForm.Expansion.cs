// Stand-in for the host's inventory tree keeping its expansion: which elements' nodes are expanded is
// saved (by element Guid) before the tree is rebuilt and restored afterwards.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLInventoryForm
    {
        private readonly HashSet<Guid> cExpanded = new HashSet<Guid>();

        public void SaveExpansionState()
        {
            cExpanded.Clear();
            SaveExpansionState(pplTreeBase1.Nodes);
        }

        private void SaveExpansionState(TreeNodeCollection pNodes)
        {
            foreach (TreeNode lNode in pNodes)
            {
                PPLElement lElem = lNode.Tag as PPLElement;
                if (lElem != null && lNode.IsExpanded) cExpanded.Add(lElem.Guid);
                SaveExpansionState(lNode.Nodes);
            }
        }

        public void RestoreExpansionState()
        {
            RestoreExpansionState(pplTreeBase1.Nodes);
        }

        private void RestoreExpansionState(TreeNodeCollection pNodes)
        {
            foreach (TreeNode lNode in pNodes)
            {
                PPLElement lElem = lNode.Tag as PPLElement;
                if (lElem != null && cExpanded.Contains(lElem.Guid)) lNode.Expand();
                RestoreExpansionState(lNode.Nodes);
            }
        }
    }
}
