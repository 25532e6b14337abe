/*
 * Adds a "DXF Import" entry to the host's menu. When it is clicked, the DXF importer dialog opens
 * modally, but only if lattice structures are allowed, the host is not in viewer mode and
 * TestAndPromptSave returns true. AddToMenu must run before any click, because it stores the
 * PPLMain instance that the import path uses.
 */
using System;
using PPL_Lib;
using System.Windows.Forms;

namespace OCalcProPlugin
{
    public class Plugin : PPLPluginInterface
    {
        private PPLMain cPPLMain;
        private ToolStripMenuItem cDXFimportButton;

        public PLUGIN_TYPE Type
        {
            get
            {
                return PLUGIN_TYPE.FILE_EXPORT;
            }
        }

        public string Name
        {
            get
            {
                return "DXF Import";
            }
        }

        public string Description
        {
            get { return Name; }
        }

        public void AddForm( PPLMain pPPLMain )
        {
            throw new NotImplementedException( this.Name + " is not a docked plugin." );
        }

        public void AddToMenu( PPLMain pPPLMain, ToolStrip pToolStrip )
        {
            cPPLMain = pPPLMain;

            cDXFimportButton = new ToolStripMenuItem( Name );

            // Item 3 of the strip is taken as the target drop-down, and the new entry goes before
            // its last item. If that item is not a drop-down, the entry is never shown, and the
            // indexing throws when the strip has fewer than four items.
            int menuIndex = 3;
            if ( pToolStrip.Items[menuIndex] is ToolStripDropDownButton )
            {
                ToolStripDropDownButton ddb = pToolStrip.Items[menuIndex] as ToolStripDropDownButton;
                ddb.DropDownItems.Insert( ddb.DropDownItems.Count - 1, cDXFimportButton );
            }
            cDXFimportButton.Click += new EventHandler( dxfImport_Click );

        }

        private void dxfImport_Click( object sender, EventArgs e )
        {
            try
            {
                // Any exception thrown here or by ImportDXF, including this lattice check, ends up
                // as a message box showing only its text.
                if ( !PPLMain.gAllowLatticeStructures ) throw new Exception( "Steel lattice structures not allowed." );
                ImportDXF();
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }
        }

        public PPLClearance.ClearanceSagProvider GetClearanceSagProvider( PPLMain pMain )
        {
            return null;
        }

        private void ImportDXF()
        {
            if ( cPPLMain.ViewerMode ) return;
            if ( !cPPLMain.TestAndPromptSave() ) return;

            using ( PPLDXF.DxfImporter dxfForm = new PPLDXF.DxfImporter() )
            {
                cPPLMain.SetToolFormPosition( dxfForm );
                dxfForm.cPPLMain = cPPLMain;
                try
                {
                    dxfForm.ShowDialog();
                }
                catch ( Exception ex )
                {
                    PPLMessageBox.Show( ex.Message + Environment.NewLine + ex.StackTrace );
                }
            }
        }
    }
}
