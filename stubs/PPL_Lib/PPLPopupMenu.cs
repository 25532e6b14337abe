// Stand-in for the host library's popup menu: items with numeric ids, shown modally; TrackPopupMenu
// returns the chosen id (0 when none). A test may set Chooser to pick an item without showing the menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PPL_Lib
{
    public class PPLPopupMenu
    {
        public static Func<PPLPopupMenu, int> Chooser;

        public readonly List<KeyValuePair<int, string>> cItems = new List<KeyValuePair<int, string>>();
        private readonly ContextMenuStrip cStrip = new ContextMenuStrip();
        private readonly ToolStripDropDown cItemsHost;
        private int cChosen;

        public PPLPopupMenu()
        {
            cItemsHost = cStrip;
        }

        private PPLPopupMenu(PPLPopupMenu pRoot, ToolStripDropDown pHost)
        {
            cItemsHost = pHost;
            cItems = pRoot.cItems;
            cRoot = pRoot;
        }

        private PPLPopupMenu cRoot;
        private PPLPopupMenu Root { get { return cRoot == null ? this : cRoot.Root; } }

        public void AppendString(int pId, string pText)
        {
            cItems.Add(new KeyValuePair<int, string>(pId, pText));
            if (Root.cItems != cItems) Root.cItems.Add(new KeyValuePair<int, string>(pId, pText));
            ToolStripMenuItem lItem = new ToolStripMenuItem(pText);
            lItem.Click += (s, e) => Root.cChosen = pId;
            cItemsHost.Items.Add(lItem);
        }

        public void AppendSeparator()
        {
            cItemsHost.Items.Add(new ToolStripSeparator());
        }

        public PPLPopupMenu MakeSubmenu()
        {
            return new PPLPopupMenu(Root, new ToolStripDropDownMenu());
        }

        public void AppendPopupMenu(PPLPopupMenu pSubmenu, string pText)
        {
            ToolStripMenuItem lItem = new ToolStripMenuItem(pText);
            lItem.DropDown = pSubmenu.cItemsHost;
            // A menu made on its own and appended here reports its choice (and its items) to this menu's root.
            if (pSubmenu.cRoot == null) { pSubmenu.cRoot = Root; Root.cItems.AddRange(pSubmenu.cItems); }
            cItemsHost.Items.Add(lItem);
        }

        public void DestroyMenu()
        {
            cStrip.Dispose();
        }

        public int TrackPopupMenu(Point pScreenPoint, Control pOwner)
        {
            if (Chooser != null) return Chooser(this);
            cChosen = 0;
            bool lOpen = true;
            cStrip.Closed += (s, e) => lOpen = false;
            cStrip.Show(pScreenPoint);
            while (lOpen && cStrip.Visible) Application.DoEvents();
            Application.DoEvents();
            return cChosen;
        }
    }
}
