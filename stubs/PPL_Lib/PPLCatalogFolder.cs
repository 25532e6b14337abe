// Stand-in for the host library's catalog folder members: its name (shown as the folder's name),
// icon, changed flag and the new-folder dialog.
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLCatalogFolder
    {
        public int cImageIndex = 109;
        public bool HasChanged = false;

        public string Name
        {
            get { return GetValueString("Name"); }
            set { SetValue("Name", value); }
        }

        public override string DisplayedName(DISPLAY_NAME_MODE pMode)
        {
            if (cDescriptionOverride.Length > 0) return cDescriptionOverride;
            return Name.Length > 0 ? Name : base.DisplayedName(pMode);
        }

        public override int ImageIndex(PPLMain pMain, DISPLAY_NAME_MODE pMode)
        {
            return cImageIndex;
        }

        /// <summary>Asks the new folder's name.</summary>
        public override DialogResult CreateNewElementFromScratchOrSubstitute(PPLMain pMain, bool pFromScratch)
        {
            using (PPLNewCatalogFolderForm lForm = new PPLNewCatalogFolderForm())
            {
                if (pMain != null) pMain.SetToolFormPosition(lForm);
                DialogResult lResult = lForm.ShowDialog();
                if (lResult == DialogResult.OK)
                {
                    if (lForm.folderNameTextBox.Text.Trim().Length == 0) return DialogResult.Cancel;
                    Name = lForm.folderNameTextBox.Text.Trim();
                }
                return lResult;
            }
        }
    }
}
