/*
 * Adds a configuration form to the PPL host as a docked document. AddForm builds the form with the
 * host, registers it in the host's docked-panel table under a fixed GUID, and shows it in any
 * DockPanel among the host's direct controls. The menu and clearance hooks add nothing.
 */
using System;
using System.Windows.Forms;
using PPL_Lib;
using OCalcLE_Configuration;
using WeifenLuo.WinFormsUI.Docking;

namespace OCalcProPlugin
{
    public class Plugin : PPLPluginInterface
    {
        private PPLMain cPPLMain;

        private OCalcLE_ConfigurationForm cConfigurationForm;


        public PPL_Lib.PLUGIN_TYPE Type
        {
            get { return PPL_Lib.PLUGIN_TYPE.PLUGINTYPE_USERCONTROL; }
        }

        public string Name
        {
            get { return "OCalc LE Collection Configuration"; }
        }

        public string Description
        {
            get { return Name; }
        }

        public void AddForm(PPL_Lib.PPLMain pPPLMain)
        {
            cPPLMain = pPPLMain;

            cConfigurationForm = new OCalcLE_ConfigurationForm(pPPLMain);
            // The constant GUID gives the form the same cDockedPanels key every time.
            cConfigurationForm.cGuid = new Guid("c60f9e7b-d794-462d-b119-000ac07badea");
            cPPLMain.cDockedPanels.Add(cConfigurationForm.cGuid.ToString(), cConfigurationForm);

            // Only direct children of the main form are searched, and Show runs once for each
            // DockPanel found.
            foreach (Control obj in cPPLMain.Controls)
            {
                if (obj is DockPanel)
                {
                    cConfigurationForm.Show(obj as DockPanel, DockState.Document);
                }
            }


        }

        public void AddToMenu(PPL_Lib.PPLMain pPPLMain, System.Windows.Forms.ToolStrip pToolStrip)
        {
        }

        #region PPLPluginInterface Members


        public PPL_Lib.PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPL_Lib.PPLMain pMain)
        {
            // The plugin supplies no clearance sag provider.
            return null;
        }

        #endregion
    }
}
