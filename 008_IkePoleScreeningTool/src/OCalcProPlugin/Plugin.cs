/*
 * Host plugin that adds an "Ike Pole Screening" menu item and opens IkePoleScreeningForm as a
 * modal dialog. AddToMenu must run before a click, since it stores the PPLMain the form needs.
 * AddForm throws because the plugin is a dialog, not a docked one.
 */
using System;
using System.Windows.Forms;

using PPL_Lib;
using PPLforPortal;
using IkePoleScreeningTool;

namespace OCalcProPlugin
{
    public class Plugin : PPLPluginInterface
    {
        #region PPLPluginInterface Members
        PPLMain cPPLMain;
        public PPL_Lib.PLUGIN_TYPE Type
        {
            get
            {
                return PPL_Lib.PLUGIN_TYPE.DIALOG;
            }
        }

        public string Name
        {
            get
            {
                return "Ike Pole Screening";
            }
        }

        public string Description
        {
            get
            {
                return Name;
            }
        }

        public void AddForm(PPLMain pPPLMain)
        {
            throw new NotImplementedException(Name + " is not a docked plugin.");
        }

        public void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip)
        {
            cPPLMain = pPPLMain;

            ToolStripMenuItem button = new ToolStripMenuItem(this.Name);

            // The fourth tool-strip item. If it is not a drop-down button, the menu item is built
            // but never shown.
            int tsindex = 3;

            if (pToolStrip.Items[tsindex] is ToolStripDropDownButton)
            {
                ToolStripDropDownButton dropDown = pToolStrip.Items[tsindex] as ToolStripDropDownButton;
                dropDown.DropDownItems.Insert(0, new ToolStripSeparator());
                // Both inserts go to index 0, so the item ends up first with the separator below
                // it.
                dropDown.DropDownItems.Insert(0, button);
            }

            button.Click += new EventHandler(button_Click);
        }

        // Show the screening form
        public void button_Click(object sender, EventArgs e)
        {
            // Disposal follows when the modal dialog closes.
            using (IkePoleScreeningForm screeningForm = new IkePoleScreeningForm(cPPLMain))
            {
                cPPLMain.SetToolFormPosition(screeningForm);
                screeningForm.ShowDialog();
            }
        }

        public PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
            return null;
        }
        #endregion
    }
}
