/*
 * Registers a "Canvas Pole Screening" item in the host's Tools menu that opens the screening form
 * as a modal dialog. AddToMenu stores the PPLMain in a static click handler, and each click
 * creates, positions, shows and disposes a new form. The plugin is menu-only: AddForm throws and
 * no clearance sag provider is given.
 */
using System;
using PPL_Lib;
using System.Windows.Forms;

namespace OCalcProPlugin
{
    /// <summary>
    /// Plugin class
    /// </summary>
    public class Plugin : PPLPluginInterface
    {
        /// <summary>
        /// Static, so a second AddToMenu call replaces the handler and its stored PPLMain.
        /// </summary>
        private static MenuItemClickHandler gClickHandler;
        public string Name { get { return "Canvas Pole Screening"; } }
        public PLUGIN_TYPE Type { get { return PLUGIN_TYPE.UI_PLUGIN; } }
        public string Description { get { return Name; } }

        public void AddForm(PPLMain pPPLMain)
        {
            throw new NotImplementedException(Name + " is not a docked plugin.");
        }

        public void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip)
        {
            gClickHandler = new MenuItemClickHandler();
            gClickHandler.cPPLMain = pPPLMain;
            ToolStripMenuItem lItem = new ToolStripMenuItem(Name);
            // If the item at this index is not a drop-down button, the menu item is created but
            // never shown.
            int MENUINDEX = 3;      // Index of "Tools" menu
            if (pToolStrip.Items[MENUINDEX] is ToolStripDropDownButton)
            {
                ToolStripDropDownButton tDropDown = (ToolStripDropDownButton)pToolStrip.Items[MENUINDEX];
                // Both inserts use index 0, so the item ends up first with the separator just
                // below it.
                tDropDown.DropDownItems.Insert(0, new ToolStripSeparator());
                tDropDown.DropDownItems.Insert(0, lItem);
            }
            lItem.Click += new EventHandler(gClickHandler.button_Click);
        }

        public PPL_Lib.PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
            return null;
        }
    }

    public class MenuItemClickHandler
    {
        public PPLMain cPPLMain;

        public void button_Click(object sender, EventArgs e)
        {
            // The using block disposes the form once the modal dialog closes.
            using (CanvasPoleScreeningTool.CanvasPoleScreeningForm cPoleCondForm = new CanvasPoleScreeningTool.CanvasPoleScreeningForm(cPPLMain))
            {
                cPPLMain.SetToolFormPosition(cPoleCondForm);
                cPoleCondForm.ShowDialog();
            }
        }
    }
}
