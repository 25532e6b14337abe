// Stand-in for the host library's tree view: a TreeView keeping its selected nodes (the single selected
// node here) and raising ShowContextMenu on a right click.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLTreeBase : TreeView
    {
        public delegate void ShowContextMenuHandler(MouseEventArgs e);
        public event ShowContextMenuHandler ShowContextMenu;

        private List<TreeNode> cSelectedNodes = new List<TreeNode>();

        public List<TreeNode> SelectedNodes
        {
            get { return cSelectedNodes; }
            set { cSelectedNodes = value ?? new List<TreeNode>(); }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            cSelectedNodes = new List<TreeNode>();
            if (SelectedNode != null) cSelectedNodes.Add(SelectedNode);
            base.OnAfterSelect(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right) OnShowContextMenu(e);
        }

        /// <summary>Raises ShowContextMenu as a right click at that point does.</summary>
        public void OnShowContextMenu(MouseEventArgs e)
        {
            if (ShowContextMenu != null) ShowContextMenu(e);
        }
    }
}
