// Stand-in for AdvancedDataGridView's TreeGridView (the library is not served): a DataGridView whose rows
// are the nodes of a tree. Each node's row is shown while every node above it is expanded; the tree
// column indents its cell by the node's level and draws the node's image and its +/- glyph, a click on
// which expands or collapses the node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridView : DataGridView
    {
        private const int cIndent = 16;

        public readonly TreeGridNode cRoot;
        public ImageList ImageList { get; set; }

        public TreeGridView()
        {
            cRoot = new TreeGridNode(this);
            AllowUserToAddRows = false;
        }

        /// <summary>The top-level nodes.</summary>
        public TreeGridNodeCollection Nodes
        {
            get { return cRoot.Nodes; }
        }

        /// <summary>Shows the node's row and those of its expanded descendants, after the rows above it.</summary>
        internal void ShowNode(TreeGridNode pNode)
        {
            if (pNode.Cells.Count == 0) pNode.CreateCells(this);
            int lIndex = RowIndexAfter(pNode);
            Rows.Insert(lIndex, pNode);
            if (pNode.IsExpanded)
                foreach (TreeGridNode lChild in pNode.Nodes) ShowNode(lChild);
        }

        /// <summary>Hides the node's row and those of its descendants.</summary>
        internal void HideNode(TreeGridNode pNode)
        {
            foreach (TreeGridNode lChild in pNode.Nodes) HideNode(lChild);
            if (pNode.DataGridView == this) Rows.Remove(pNode);
        }

        /// <summary>Where the node's row goes: after its previous sibling's last shown row, or after its parent.</summary>
        private int RowIndexAfter(TreeGridNode pNode)
        {
            TreeGridNode lParent = pNode.Parent;
            int lPosition = lParent.Nodes.IndexOf(pNode);
            for (int i = lPosition - 1; i >= 0; i--)
            {
                TreeGridNode lLast = LastShown(lParent.Nodes[i]);
                if (lLast != null) return lLast.Index + 1;
            }
            return lParent == cRoot ? 0 : lParent.Index + 1;
        }

        private TreeGridNode LastShown(TreeGridNode pNode)
        {
            if (pNode.DataGridView != this) return null;
            if (pNode.IsExpanded)
                for (int i = pNode.Nodes.Count - 1; i >= 0; i--)
                {
                    TreeGridNode lLast = LastShown(pNode.Nodes[i]);
                    if (lLast != null) return lLast;
                }
            return pNode;
        }

        internal static int GlyphLeft(TreeGridNode pNode)
        {
            return (pNode.Level - 1) * cIndent + 2;
        }

        internal static int TextLeft(TreeGridNode pNode, ImageList pImages)
        {
            return GlyphLeft(pNode) + cIndent + (pImages != null && pNode.ImageIndex >= 0 ? pImages.ImageSize.Width + 2 : 0);
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            TreeGridNode lNode = e.RowIndex >= 0 ? Rows[e.RowIndex] as TreeGridNode : null;
            if (lNode != null && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is TreeGridColumn && lNode.Nodes.Count > 0
                && e.X >= GlyphLeft(lNode) && e.X < GlyphLeft(lNode) + cIndent)
            {
                if (lNode.IsExpanded) lNode.Collapse(); else lNode.Expand();
                return;
            }
            base.OnCellMouseDown(e);
        }
    }

    public class TreeGridNode : DataGridViewRow
    {
        private readonly TreeGridView cGrid;
        private TreeGridNodeCollection cNodes;
        private bool cExpanded;

        public TreeGridNode()
        {
            ImageIndex = -1;
        }

        internal TreeGridNode(TreeGridView pGrid) : this()
        {
            cGrid = pGrid;
            cExpanded = true;
        }

        public TreeGridNode Parent { get; internal set; }
        public int ImageIndex { get; set; }

        public TreeGridNodeCollection Nodes
        {
            get { return cNodes ?? (cNodes = new TreeGridNodeCollection(this)); }
        }

        internal TreeGridView Grid
        {
            get { return cGrid ?? (Parent == null ? null : Parent.Grid); }
        }

        /// <summary>1 for a top-level node.</summary>
        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        /// <summary>True when the node's row is in the grid (the root counts as shown).</summary>
        internal bool IsShown
        {
            get { return cGrid != null || (Grid != null && DataGridView == Grid); }
        }

        public bool IsExpanded
        {
            get { return cExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        /// <summary>
        /// This stub raises no NodeExpanding or NodeExpanded event and cannot be cancelled, unlike
        /// the library's TreeGridNode.Expand, which raises both on the grid and returns whether it
        /// expanded.
        /// </summary>
        public void Expand()
        {
            if (cExpanded) return;
            cExpanded = true;
            if (IsShown && Grid != null)
                foreach (TreeGridNode lChild in Nodes) Grid.ShowNode(lChild);
        }

        /// <summary>
        /// No NodeCollapsing or NodeCollapsed event is raised here, unlike the library's Collapse,
        /// which raises them and can be cancelled.
        /// </summary>
        public void Collapse()
        {
            if (!cExpanded) return;
            cExpanded = false;
            if (IsShown && Grid != null)
                foreach (TreeGridNode lChild in Nodes) Grid.HideNode(lChild);
        }

        public override object Clone()
        {
            TreeGridNode lClone = (TreeGridNode)base.Clone();
            lClone.ImageIndex = ImageIndex;
            return lClone;
        }
    }

    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly TreeGridNode cOwner;
        private readonly List<TreeGridNode> cList = new List<TreeGridNode>();

        internal TreeGridNodeCollection(TreeGridNode pOwner)
        {
            cOwner = pOwner;
        }

        public int Count
        {
            get { return cList.Count; }
        }

        public TreeGridNode this[int pIndex]
        {
            get { return cList[pIndex]; }
        }

        public int IndexOf(TreeGridNode pNode)
        {
            return cList.IndexOf(pNode);
        }

        /// <summary>Adds the node; its row is shown at once when its parent is shown and expanded.</summary>
        public TreeGridNode Add(TreeGridNode pNode)
        {
            pNode.Parent = cOwner;
            cList.Add(pNode);
            TreeGridView lGrid = cOwner.Grid;
            if (lGrid != null)
            {
                if (pNode.Cells.Count == 0) pNode.CreateCells(lGrid);
                if (cOwner.IsShown && cOwner.IsExpanded) lGrid.ShowNode(pNode);
            }
            return pNode;
        }

        /// <summary>Removes every node, and their rows.</summary>
        public void Clear()
        {
            TreeGridView lGrid = cOwner.Grid;
            foreach (TreeGridNode lNode in cList)
            {
                if (lGrid != null) lGrid.HideNode(lNode);
                lNode.Parent = null;
            }
            cList.Clear();
        }

        public IEnumerator<TreeGridNode> GetEnumerator()
        {
            return cList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return cList.GetEnumerator();
        }
    }

    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public TreeGridColumn()
        {
            CellTemplate = new TreeGridCell();
        }
    }

    /// <summary>The tree column's cell: indented by the node's level, with its +/- glyph and image.</summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            TreeGridNode lNode = OwningRow as TreeGridNode;
            TreeGridView lGrid = DataGridView as TreeGridView;
            if (lNode == null || lGrid == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            int lTextLeft = TreeGridView.TextLeft(lNode, lGrid.ImageList);
            Padding lPadding = cellStyle.Padding;
            cellStyle.Padding = new Padding(lTextLeft, lPadding.Top, lPadding.Right, lPadding.Bottom);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            cellStyle.Padding = lPadding;

            int lMiddle = cellBounds.Top + cellBounds.Height / 2;
            int lGlyph = cellBounds.Left + TreeGridView.GlyphLeft(lNode);
            if (lNode.Nodes.Count > 0)
            {
                Rectangle lBox = new Rectangle(lGlyph + 2, lMiddle - 4, 8, 8);
                graphics.FillRectangle(Brushes.White, lBox);
                graphics.DrawRectangle(Pens.Gray, lBox);
                graphics.DrawLine(Pens.Black, lBox.Left + 2, lMiddle, lBox.Right - 2, lMiddle);
                if (!lNode.IsExpanded) graphics.DrawLine(Pens.Black, lBox.Left + 4, lBox.Top + 2, lBox.Left + 4, lBox.Bottom - 2);
            }
            if (lGrid.ImageList != null && lNode.ImageIndex >= 0 && lNode.ImageIndex < lGrid.ImageList.Images.Count)
            {
                Image lImage = lGrid.ImageList.Images[lNode.ImageIndex];
                graphics.DrawImage(lImage, lGlyph + 16, lMiddle - lImage.Height / 2);
            }
        }
    }
}
