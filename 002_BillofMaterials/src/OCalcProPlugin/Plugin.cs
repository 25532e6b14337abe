/*
 * Adds a Bill of Materials dropdown with a create entry and a configure entry to the host toolbar.
 * AddToMenu stores the host and wires both entries. Configure shows the mapping form with its grid
 * built. Create builds a form without a grid and calls CreateBOM, relying on the catalog and
 * column list saved in the registry.
 */
using System;
using System.Windows.Forms;

using PPL_Lib;

using Bill_of_Materials;

namespace OCalcProPlugin
{
    public class Plugin : PPLPluginInterface
    {
        /// <summary>
        /// Set in AddToMenu; both click handlers use it, so they work only after AddToMenu has run.
        /// </summary>
        private PPLMain cPPLMain;
        
        private ToolStripDropDownButton cBillOfMaterials;

        private ToolStripMenuItem cCreateBillOfMaterials;

        private ToolStripMenuItem cConfigure;

        public PLUGIN_TYPE Type
        {
            get
            {
                return PPL_Lib.PLUGIN_TYPE.TOOLBAR_BUTTON;
            }
        }

        public string Name
        {
            get
            {
                return "Bill of Materials";
            }
        }

        public string Description
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// This plugin is a toolbar button, so a docked form isn't supported and the call throws.
        /// </summary>
        public void AddForm(PPLMain pPPLMain)
        {
            throw new NotImplementedException(Name + " is not a docked plugin.");
        }

        public PPL_Lib.PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
            return null;
        }

        public void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip)
        {
            cPPLMain = pPPLMain;

            //Central Bill of Materials

            cBillOfMaterials = new ToolStripDropDownButton(Name);

            // The dropdown is placed only if the host's fourth item is a dropdown button. The two
            // inserts at index 0 leave the BOM entry first with a separator below; otherwise the
            // button is never placed.
            int NdxToolStripItems = 3;

            if (pToolStrip.Items[NdxToolStripItems] is ToolStripDropDownButton)
            {
                ToolStripDropDownButton lDropDownButton = pToolStrip.Items[NdxToolStripItems] as ToolStripDropDownButton;
                lDropDownButton.DropDownItems.Insert(0, new ToolStripSeparator());
                lDropDownButton.DropDownItems.Insert(0, cBillOfMaterials);
            }

            cCreateBillOfMaterials = new ToolStripMenuItem("Create Bill of Materials Sheet");
            cConfigure = new ToolStripMenuItem("Configure BOM...");

            cBillOfMaterials.DropDownItems.Add(cCreateBillOfMaterials);

            cBillOfMaterials.DropDownItems.Add(new ToolStripSeparator());

            cBillOfMaterials.DropDownItems.Add(cConfigure);

            cConfigure.Click += cConfigure_Click;

            cCreateBillOfMaterials.Click += cCreateBillOfMaterials_Click;
        }

        private void cConfigure_Click(object sender, EventArgs e)
        {
            // pLoad true builds the grid from the stored settings; the form is disposed when the
            // dialog closes.
            using (CU_Item_Mapping_Form configure = new CU_Item_Mapping_Form(cPPLMain, true))
            {
                cPPLMain.SetToolFormPosition(configure);

                configure.ShowDialog();
            }
        }

        private void cCreateBillOfMaterials_Click(object sender, EventArgs e)
        {
            // pLoad false restores settings without building the grid, and the form is never
            // shown.
            using (CU_Item_Mapping_Form configure = new CU_Item_Mapping_Form(cPPLMain, false))
            {
                configure.CreateBOM();
            }
        }
    }
}
