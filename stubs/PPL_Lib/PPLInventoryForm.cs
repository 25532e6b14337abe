// Stand-in for the host's inventory tree: the open pole's elements as a tree. A right-click builds a
// PPLPopupMenu, asks the plug-ins for items (index -1), shows it and hands the chosen id back to them.
using System.Drawing;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLTreeBase : TreeView
    {
    }

    public partial class PPLInventoryForm : UserControl
    {
        public delegate void MenuEventHandler(object sender, PPLPopupMenu pMenu, PPLElement pElemOver, ref int pItemIndex);
        public event MenuEventHandler MenuEventHandlerEvent;

        public PPLTreeBase pplTreeBase1 = new PPLTreeBase();

        public PPLInventoryForm()
        {
            pplTreeBase1.Dock = DockStyle.Fill;
            pplTreeBase1.HideSelection = false;
            pplTreeBase1.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                TreeNode lNode = pplTreeBase1.GetNodeAt(e.Location);
                if (lNode == null) return;
                pplTreeBase1.SelectedNode = lNode;
                ShowContextMenu(lNode.Tag as PPLElement, pplTreeBase1.PointToScreen(e.Location));
            };
            Controls.Add(pplTreeBase1);
        }

        /// <summary>Fills the tree from the root element, every node tagged with its element.</summary>
        public void Rebuild(PPLElement pRoot)
        {
            pplTreeBase1.BeginUpdate();
            pplTreeBase1.Nodes.Clear();
            if (pRoot != null) pRoot.BuildTreeView(pplTreeBase1.Nodes, PPLElement.DISPLAY_NAME_MODE.NORMAL, null);
            pplTreeBase1.ExpandAll();
            pplTreeBase1.EndUpdate();
        }

        /// <summary>The right-click menu over an element; returns the id the plug-ins left (0: handled or none).</summary>
        public int ShowContextMenu(PPLElement pElemOver, Point pScreenPoint)
        {
            PPLPopupMenu lMenu = new PPLPopupMenu();
            int lIndex = -1;
            if (MenuEventHandlerEvent != null) MenuEventHandlerEvent(this, lMenu, pElemOver, ref lIndex);
            if (lMenu.cItems.Count == 0) return 0;
            int lChosen = lMenu.TrackPopupMenu(pScreenPoint, this);
            if (lChosen == 0) return 0;
            if (MenuEventHandlerEvent != null)
            {
                foreach (MenuEventHandler lHandler in MenuEventHandlerEvent.GetInvocationList())
                {
                    if (lChosen == 0) break;
                    lHandler(this, lMenu, pElemOver, ref lChosen);
                }
            }
            return lChosen;
        }
    }
}
