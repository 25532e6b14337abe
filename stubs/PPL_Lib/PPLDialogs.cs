// Stand-ins for the host library's small dialogs: the working (progress) window and the folder picker.
// A test may set PPLFolderSelectDialog.Answer: the picker then returns that folder without showing.
using System.Drawing;
using System.Windows.Forms;

namespace PPL_Lib
{
    public class PPLWorkingDialog : Form
    {
        public TextBox textBox1 = new TextBox { ReadOnly = true, BorderStyle = BorderStyle.None, Location = new Point(12, 12), Width = 360 };
        public ProgressBar progressBar1 = new ProgressBar { Location = new Point(12, 40), Width = 360 };
        private bool cCancelled;

        public PPLWorkingDialog(bool pCancellable, PPLMain pMain)
        {
            Text = "Working";
            ClientSize = new Size(384, pCancellable ? 110 : 76);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Controls.Add(textBox1);
            Controls.Add(progressBar1);
            if (pCancellable)
            {
                Button lCancel = new Button { Text = "Cancel", Location = new Point(297, 72) };
                lCancel.Click += (s, e) => cCancelled = true;
                Controls.Add(lCancel);
            }
        }

        /// <summary>True once the user pressed Cancel.</summary>
        public bool Cancel()
        {
            Application.DoEvents();
            return cCancelled;
        }
    }

    public class PPLFolderSelectDialog : System.IDisposable
    {
        public static string Answer;

        public string Title = "Select Folder";
        public string SelectedPath = string.Empty;

        public string Description
        {
            get { return Title; }
            set { Title = value; }
        }

        public void Dispose() { }

        public DialogResult ShowDialog()
        {
            if (Answer != null)
            {
                SelectedPath = Answer;
                return DialogResult.OK;
            }
            using (FolderBrowserDialog lDlg = new FolderBrowserDialog { Description = Title, SelectedPath = SelectedPath })
            {
                DialogResult lResult = lDlg.ShowDialog();
                if (lResult == DialogResult.OK) SelectedPath = lDlg.SelectedPath;
                return lResult;
            }
        }
    }
}
