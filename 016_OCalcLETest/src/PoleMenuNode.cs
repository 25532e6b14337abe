/*
 * Builds nested popup menus from backtick-separated paths: each node owns a menu and child nodes
 * keyed by segment text, and Add finds or creates one submenu per segment before appending the
 * last segment as an item. The root's cPopupMenu must be set before Add is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using PPL_Lib;
using OCalcLE_Engine;

using LoadCalcEngine;
using LoadCalc;


namespace OCalcLE_Test
{
    public class PoleMenuNode
    {
        public string cText = string.Empty;
        public PPLPopupMenu cPopupMenu = null;
        public Dictionary<string, PoleMenuNode> cChildren = new Dictionary<string, PoleMenuNode>();
        public int cIndex = -1;

        public void Add(string pPath, int pIndex)
        {
            if (pPath.Contains('`'))
            {
                string Parent = pPath.Substring(0, pPath.IndexOf('`'));
                // Example: "A`B`C" with index 5 finds or makes submenu A, then B inside it, and
                // appends item C with id 5.
                if (cChildren.ContainsKey(Parent))
                {
                    cChildren[Parent].Add(pPath.Substring(pPath.IndexOf('`') + 1), pIndex);
                }
                else
                {
                    PoleMenuNode PN = new PoleMenuNode();
                    PN.cText = Parent;
                    PN.cPopupMenu = new PPLPopupMenu();
                    this.cPopupMenu.AppendPopupMenu(PN.cPopupMenu, PN.cText);
                    this.cChildren.Add(PN.cText, PN);
                    PN.Add(pPath.Substring(pPath.IndexOf('`') + 1), pIndex);
                }
            }
            else
            {
                this.cPopupMenu.AppendString(pIndex, pPath);
            }
        }
    }
}
