/*
 * Subscribes to the host application's events and appends one line per event to PluginLog.txt in
 * the temp folder, and adds one item to the inventory popup menu. Nothing is wired until the host
 * calls AddToMenu, which stores the PPLMain reference and attaches every handler. Each event
 * handler passes an event name and an optional detail string to Log. The popup handler serves two
 * kinds of call: a request for items when the index is -1, and a selection carrying the chosen
 * item's UID.
 */
using System;
using System.Windows.Forms;
using PPL_Lib;
using System.IO;

namespace OCalcProPlugin
{
    public class Plugin : PPLPluginInterface
    {
        /// <summary>
        /// Set in AddToMenu; the handlers below do not read it.
        /// </summary>
        private PPLMain cPPLMain;

        #region PPLPluginInterface Members

        public PLUGIN_TYPE Type
        {
            get { return PLUGIN_TYPE.MENU; }
        }

        public string Name
        {
            get { return "Activity Log Plugin Example"; }
        }

        public string Description
        {
            get { return Name; }
        }

        public void AddForm(PPLMain pPPLMain)
        {
            throw new NotImplementedException(Name + " is not a docked plugin.");
        }

        public void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip)//Plugin has no menu item.
        {
            // Each += adds another subscription, so calling AddToMenu twice would write every log
            // line twice.
            cPPLMain = pPPLMain;
            cPPLMain.CapacitySummaryUpdated+=new PPLMain.CapacitySummaryUpdatedEventHandler(cPPLMain_CapacitySummaryUpdated);
            cPPLMain.EditControl+=new PPLMain.EditControlEventHandler(cPPLMain_EditControl);
            cPPLMain.EditCompleted+=new PPLMain.EditCompleteEventHandler(cPPLMain_EditCompleted);
            cPPLMain.PoleCreated+=new PPLMain.Pole_Created(cPPLMain_PoleCreated);
            cPPLMain.PoleSaved+=new PPLMain.SavePoleEventHandler(cPPLMain_PoleSaved);
            cPPLMain.TestAndPromptSaveEvent+=new PPLMain.TestAndPromptSaveEventHandler(cPPLMain_TestAndPromptSaveEvent);
            cPPLMain.cInventory.MenuEventHandlerEvent+=new PPLInventoryForm.MenuEventHandler(cInventory_MenuEventHandlerEvent);
        }

        /// <summary>
        /// The UID 919293 links the two branches: the same number is appended to the menu and then
        /// matched when an item is chosen.
        /// </summary>
        private void cInventory_MenuEventHandlerEvent(object sender, PPLPopupMenu pMenu, PPLElement pElemOver, ref int pItemIndex)
        {
            if (pItemIndex == -1) //Right-click occures: the PPLCore uncounsiously ask the menu items to the plugins.
            {
                //Add an item to the popup menu:
                pMenu.AppendString(919293, "PLUGIN !!!");
            }
            else
                if (pItemIndex == 919293)
                {
                    //Change the menu item UID to 0 to indicate to the core that the menu item has no
                    //corresponding command.
                    pItemIndex = 0;
                    //Executes the menu item command. 
                    PPLMessageBox.Show("Plugn menu item selected !");
                }
        }

        private void Log(string s1, string s2 = "")
        {
            // Opening in append mode keeps earlier lines and creates the file if absent; the using
            // block closes it after every entry.
            using (StreamWriter s = new StreamWriter(Path.GetTempPath() + "PluginLog.txt", true))
            {
                // No separator is written between the two parts, so PoleSaved with file name a.pol
                // logs "PoleSaveda.pol".
                s.Write(s1);
                s.WriteLine(s2);
            }
        }

        private void cPPLMain_TestAndPromptSaveEvent(object sender, out bool pCancel)
        {
            // An out parameter must be assigned; false keeps this handler from ever cancelling.
            pCancel = false;
            Log("TestAndPromptSaveEvent");
        }

        private void cPPLMain_PoleSaved(object sender, PPLMain.SavePoleEventArgs e)
        {
            Log("PoleSaved", e.cFileName);
        }

        private void cPPLMain_PoleCreated()
        {
            Log("PoleCreated");
        }

        private void cPPLMain_EditCompleted(object sender, PPLMain.EditCompleteEventArgs e)
        {
            Log("EditCompleted", e.cAttributeEdited.cAttrName);
        }

        private void cPPLMain_EditControl(object sender, PPLMain.EditControlEventArgs e)
        {
            Log("EditControl", e.cOperation.ToString());
        }

        private void cPPLMain_CapacitySummaryUpdated(object sender, EventArgs e)
        {
            Log("CapacitySummaryUpdated");
        }

        public PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
            return null;
        }
        #endregion
    }
}
