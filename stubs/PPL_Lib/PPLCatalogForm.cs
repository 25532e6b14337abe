// Stand-in for the host library's catalog window: the catalog's elements as a tree, each node tagged
// with its element, as in the inventory.
using System.Windows.Forms;

namespace PPL_Lib
{
    public class PPLCatalogForm : UserControl
    {
        public enum CATALOG_TYPE { Master }

        public CATALOG_TYPE cCatalogType = CATALOG_TYPE.Master;
        public PPLTreeBase pplTreeBase1 = new PPLTreeBase();
        public PPLElement cRoot;

        public PPLCatalogForm(PPLElement pRoot)
        {
            cRoot = pRoot;
            pplTreeBase1.Dock = DockStyle.Fill;
            Controls.Add(pplTreeBase1);
            pRoot.BuildTreeView(pplTreeBase1.Nodes, PPLElement.DISPLAY_NAME_MODE.NORMAL, null);
        }
    }
}
