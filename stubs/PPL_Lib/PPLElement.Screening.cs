// Stand-in for the host library's element services the screening tools use: a deep copy of an element (a
// catalog template made into a new element), its tree view nodes and expansion flag, a span's type name.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLElement
    {
        public bool TreeNodeExpanded;

        /// <summary>A copy of this element and everything below it, with new Guids.</summary>
        public PPLElement CopyElement()
        {
            PPLElement lCopy = ClassFactory(GetSchemaKey(), cSchema);
            lCopy.Data = new Dictionary<string, object>(Data);
            lCopy.cWorkingDataStore = new Dictionary<string, string>(cWorkingDataStore);
            lCopy.TreeNodeExpanded = TreeNodeExpanded;
            foreach (PPLElement lChild in Children) lCopy.AddChild(lChild.CopyElement());
            return lCopy;
        }

        /// <summary>Adds this element and its children as nodes tagged with their elements.</summary>
        public void BuildTreeView(TreeNodeCollection pNodes, DISPLAY_NAME_MODE pMode, PPLMain pMain)
        {
            TreeNode lNode = pNodes.Add(DisplayedName(pMode));
            lNode.Tag = this;
            foreach (PPLElement lChild in Children) lChild.BuildTreeView(lNode.Nodes, pMode, pMain);
            if (TreeNodeExpanded) lNode.Expand();
        }
    }

    public partial class PPLSpan
    {
        /// <summary>The conductor type the span is known by in the catalogs.</summary>
        public string TypeString
        {
            get { return GetValueString("Type"); }
        }
    }
}
