/*
 * Adds a tool entry to the host's toolstrip that opens a modal screening form for the host main
 * object. AddToMenu stores that object on a static click handler, creates the menu item and wires
 * its click to the handler. The host's docked-form request throws, and no clearance sag provider
 * is returned.
 */
using System;
using System.Windows.Forms;
using PPL_Lib;

namespace OCalcProPlugin
{
	public class Plugin : PPLPluginInterface
	{
        private PPLMain cPPLMain;		
        /// <summary>
        /// Static, so every AddToMenu call replaces the handler that all clicks use.
        /// </summary>
        private static MenuItemClickHandler gClickHandler;

        public PLUGIN_TYPE Type { get { return PLUGIN_TYPE.TOOL; } }
		public string Name { get { return "Belvavio Pole Screening"; } }
		public string Description { get { return Name; } }

        public void AddForm(PPLMain pPPLMain)
        {
            throw new NotImplementedException(this.Name + " is not a docked plugin.");
        }

		public void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip)
		{
            gClickHandler = new MenuItemClickHandler();
            gClickHandler.cPPLMain = pPPLMain;

			ToolStripMenuItem button = new ToolStripMenuItem(this.Name);

			int tools_index = 3;
            // If item 3 is not a drop-down button, the menu item is created but never shown.
            if (pToolStrip.Items[tools_index] is ToolStripDropDownButton)
            {
                ToolStripDropDownButton tools_menu = (pToolStrip.Items[tools_index] as ToolStripDropDownButton);
				tools_menu.DropDownItems.Insert(0, new ToolStripSeparator());
                // Both inserts go to position 0, so the button lands first with the separator
                // under it.
                tools_menu.DropDownItems.Insert(0, button);
            }

			button.Click += new EventHandler(gClickHandler.button_Click);
		}

		public PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
			return null;
		}
	}

    public class MenuItemClickHandler
	{
		public PPLMain cPPLMain;

		public void button_Click(Object sender, EventArgs e)
		{
			// The using block disposes the form once the modal dialog closes.
			using (AldeZa.BelvavioPoleScreeningForm tool_form = new AldeZa.BelvavioPoleScreeningForm(cPPLMain))
			{
				cPPLMain.SetToolFormPosition(tool_form);
				tool_form.ShowDialog();
			}
		}
	}
}
