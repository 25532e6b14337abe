// Stand-in for the host library's catalog folder name dialog: one text box, OK and Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace PPL_Lib
{
    /// <summary>
    /// Fixed-size dialog whose OK and Cancel buttons, also bound to Enter and Escape, close it with
    /// their result.
    /// </summary>
    public class PPLNewCatalogFolderForm : Form
    {
        public TextBox folderNameTextBox = new TextBox();
        public Button okButton = new Button();
        public Button cancelButton = new Button();

        public PPLNewCatalogFolderForm()
        {
            Text = "New Catalog Folder";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 70);
            folderNameTextBox.Name = "folderNameTextBox";
            folderNameTextBox.SetBounds(10, 10, 280, 20);
            okButton.Text = "OK";
            okButton.Name = "okButton";
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(130, 40, 75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.Name = "cancelButton";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(215, 40, 75, 23);
            Controls.AddRange(new Control[] { folderNameTextBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }
    }
}
