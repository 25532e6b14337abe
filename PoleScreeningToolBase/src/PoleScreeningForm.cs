/*
 * A base dialog for pole screening tools that collects an input file, a photo folder, a mapping
 * config and a code. When built with a PPLMain, it restores these from the current user's registry
 * key named by cRegBase. Process saves the settings and shows a wait cursor while the derived
 * tool's ProcessPole runs, then closes with OK if cAutoClose is still true. The config is loaded
 * through MappingSet.Load into cMappingSet. GetElement turns a mapped key into a copy of an
 * element from cPPLMain's open catalogs, so it needs a form built with a PPLMain.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using PPL_Lib;
using PPLforPortal;

namespace PoleScreeningToolBase
{
    /// <summary>
    /// The form every pole screening tool derives from: the input file, the photo folder, the mapping
    /// configuration (input keys to catalog elements, framings to spacings) and the code; Process hands the
    /// work to the tool's ProcessPole and closes the form after it unless the tool clears cAutoClose. The paths
    /// are remembered in the registry under the tool's cRegBase.
    /// </summary>
    public class PoleScreeningForm : Form
    {
        protected PPLMain cPPLMain;
        /// <summary>
        /// False until a config loads, and set back to false when a later load fails; SaveSettings
        /// writes ConfigPath only while this is true.
        /// </summary>
        protected bool cConfigLoaded = false;
        protected MappingSet cMappingSet = new MappingSet();
        /// <summary>
        /// Read only after ProcessPole returns, so a tool that clears it during the run keeps the
        /// dialog open.
        /// </summary>
        protected bool cAutoClose = true;

        protected Label InputLabel;
        protected TextBox inputPath;
        protected Label PhotoLabel;
        protected TextBox photoPath;
        protected Label ConfigLabel;
        protected TextBox configPath;
        protected ComboBox codeCombo;
        protected CheckBox embedImages;
        protected Label statusLabel;
        protected Button processButton;
        protected Button closeButton;

        protected virtual string cRegBase
        {
            get { return @"Software\POLESCREENING"; }
        }

        protected virtual string cOfdFilter
        {
            get { return "All files|*.*"; }
        }

        protected virtual string cOfdTitle
        {
            get { return "Input File"; }
        }

        public PoleScreeningForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The this() call builds the controls first, which RestoreSettings then fills; the
        /// parameterless form restores nothing and leaves cPPLMain null.
        /// </summary>
        public PoleScreeningForm(PPLMain pPPLMain) : this()
        {
            cPPLMain = pPPLMain;
            RestoreSettings();
        }

        private void InitializeComponent()
        {
            Text = "Pole Screening";
            ClientSize = new Size(560, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            InputLabel = new Label { Text = "Input:", Location = new Point(8, 15), Size = new Size(80, 20), TextAlign = ContentAlignment.MiddleRight };
            inputPath = new TextBox { Name = "inputPath", Location = new Point(94, 15), Size = new Size(420, 20) };
            Button lInputBrowse = new Button { Text = "...", Location = new Point(520, 14), Size = new Size(30, 22) };
            lInputBrowse.Click += (s, e) => BrowseInput();

            PhotoLabel = new Label { Text = "Photos:", Location = new Point(8, 45), Size = new Size(80, 20), TextAlign = ContentAlignment.MiddleRight };
            photoPath = new TextBox { Name = "photoPath", Location = new Point(94, 45), Size = new Size(420, 20) };
            Button lPhotoBrowse = new Button { Text = "...", Location = new Point(520, 44), Size = new Size(30, 22) };
            lPhotoBrowse.Click += (s, e) => BrowsePhotoFolder();

            ConfigLabel = new Label { Text = "Mapping:", Location = new Point(8, 75), Size = new Size(80, 20), TextAlign = ContentAlignment.MiddleRight };
            configPath = new TextBox { Name = "configPath", Location = new Point(94, 75), Size = new Size(420, 20), ReadOnly = true };
            Button lConfigBrowse = new Button { Text = "...", Location = new Point(520, 74), Size = new Size(30, 22) };
            lConfigBrowse.Click += (s, e) => BrowseConfig();

            Label lCodeLabel = new Label { Text = "Code:", Location = new Point(8, 105), Size = new Size(80, 20), TextAlign = ContentAlignment.MiddleRight };
            codeCombo = new ComboBox { Name = "codeCombo", Location = new Point(94, 105), Size = new Size(160, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (PoleModelBuilder.PoleDefinition.CODE lCode in Enum.GetValues(typeof(PoleModelBuilder.PoleDefinition.CODE))) codeCombo.Items.Add(lCode);
            codeCombo.SelectedIndex = 0;

            statusLabel = new Label { Name = "statusLabel", Text = " ", Location = new Point(8, 140), Size = new Size(544, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            embedImages = new CheckBox { Name = "embedImages", Text = "Embed Images", Location = new Point(280, 168), Size = new Size(110, 24), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            processButton = new Button { Name = "processButton", Text = "Process", Location = new Point(396, 167), Size = new Size(75, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            processButton.Click += (s, e) => Process();
            closeButton = new Button { Name = "closeButton", Text = "Close", Location = new Point(477, 167), Size = new Size(75, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            CancelButton = closeButton;

            Controls.AddRange(new Control[] { InputLabel, inputPath, lInputBrowse, PhotoLabel, photoPath, lPhotoBrowse, ConfigLabel, configPath,
                lConfigBrowse, lCodeLabel, codeCombo, statusLabel, embedImages, processButton, closeButton });
        }

        /// <summary>The progress shown at the bottom left while a run goes on.</summary>
        public string Status
        {
            set
            {
                statusLabel.Text = value;
                // Refresh repaints the label at once, so the text shows even while ProcessPole
                // keeps the UI thread busy.
                statusLabel.Refresh();
            }
        }

        public PoleModelBuilder.PoleDefinition.CODE PoleCode
        {
            get { return (PoleModelBuilder.PoleDefinition.CODE)codeCombo.SelectedItem; }
        }

        public bool EmbedImagesChecked
        {
            get { return embedImages.Checked; }
        }

        /// <summary>Called by Process; each tool reads its input and builds the pole.</summary>
        protected virtual void ProcessPole()
        {
        }

        /// <summary>
        /// The catalog element the key is mapped to, as a new copy: the first element of the open catalogs
        /// whose short name is the mapped name; null when the key is not mapped or the catalogs lack it.
        /// </summary>
        public PPLElement GetElement(string pKey)
        {
            string lName;
            // The key is trimmed and looked up case-insensitively, so " Pole1 " finds an entry
            // keyed "POLE1"; a null or unmapped key gives null.
            if (pKey == null || !cMappingSet.cElementMap.TryGetValue(pKey.Trim(), out lName)) return null;
            foreach (PPL_Lib.PPLCatalogManager.CatalogDefinition lCatalog in cPPLMain.cCatalogManager.cCatalogs)
            {
                // The short name must equal the mapped name exactly, case included. Catalogs are
                // searched in their list order, and the first match wins.
                PPLElement lElement = lCatalog.cCatalog.cRoot.Descendants().FirstOrDefault(e => e.DisplayedName(PPLElement.DISPLAY_NAME_MODE.SHORT) == lName);
                // A copy is returned, so the caller can change or place it without touching the
                // catalog.
                if (lElement != null) return lElement.CopyElement();
            }
            return null;
        }

        /// <summary>Reads the mapping configuration; says why when it can't.</summary>
        protected bool LoadConfig(string pPath)
        {
            try
            {
                // The assignment happens only when Load succeeds, so after a failure the previous
                // mapping stays in cMappingSet and configPath keeps its old text.
                cMappingSet = MappingSet.Load(pPath);
                cConfigLoaded = true;
                configPath.Text = pPath;
            }
            catch (Exception lEx)
            {
                cConfigLoaded = false;
                PPLMessageBox.Show("Mapping Config not loaded: " + lEx.Message, "Mapping");
            }
            return cConfigLoaded;
        }

        private void Process()
        {
            // Saved before the run, so the entered paths persist even if ProcessPole throws.
            SaveSettings();
            Cursor = Cursors.WaitCursor;
            try
            {
                // An exception from ProcessPole still resets the cursor, then leaves the handler
                // without closing the dialog.
                ProcessPole();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (cAutoClose)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BrowseInput()
        {
            using (OpenFileDialog lDlg = new OpenFileDialog { Filter = cOfdFilter, Title = cOfdTitle, FileName = inputPath.Text })
            {
                if (lDlg.ShowDialog(this) == DialogResult.OK) inputPath.Text = lDlg.FileName;
            }
        }

        private void BrowsePhotoFolder()
        {
            PPLFolderSelectDialog lDlg = new PPLFolderSelectDialog { Title = PhotoLabel.Text.TrimEnd(':'), SelectedPath = photoPath.Text };
            if (lDlg.ShowDialog() == DialogResult.OK) photoPath.Text = lDlg.SelectedPath;
        }

        private void BrowseConfig()
        {
            using (OpenFileDialog lDlg = new OpenFileDialog { Filter = "Mapping Config|*.txt|All files|*.*", Title = "Mapping Config", FileName = configPath.Text })
            {
                // Settings are saved only when the chosen file loads, so a bad file never replaces
                // the remembered ConfigPath.
                if (lDlg.ShowDialog(this) == DialogResult.OK && LoadConfig(lDlg.FileName)) SaveSettings();
            }
        }

        private void RestoreSettings()
        {
            using (RegistryKey lKey = Registry.CurrentUser.OpenSubKey(cRegBase))
            {
                // On first run the key does not exist, so the controls keep their defaults: empty
                // paths, unchecked box, first code.
                if (lKey == null) return;
                inputPath.Text = Convert.ToString(lKey.GetValue("InputPath", string.Empty));
                photoPath.Text = Convert.ToString(lKey.GetValue("PhotoPath", string.Empty));
                // SaveSettings stores bool.ToString, so only the exact text "True" checks the box.
                embedImages.Checked = Convert.ToString(lKey.GetValue("EmbedImages", "False")) == "True";
                PoleModelBuilder.PoleDefinition.CODE lCode;
                // A missing or unknown code name leaves the first code selected.
                if (Enum.TryParse(Convert.ToString(lKey.GetValue("Code", string.Empty)), out lCode)) codeCombo.SelectedItem = lCode;
                string lConfig = Convert.ToString(lKey.GetValue("ConfigPath", string.Empty));
                // A vanished file is skipped silently, but a malformed one shows the load error
                // box while the form is being constructed.
                if (lConfig.Length > 0 && File.Exists(lConfig)) LoadConfig(lConfig);
            }
        }

        private void SaveSettings()
        {
            using (RegistryKey lKey = Registry.CurrentUser.CreateSubKey(cRegBase))
            {
                lKey.SetValue("InputPath", inputPath.Text);
                lKey.SetValue("PhotoPath", photoPath.Text);
                lKey.SetValue("EmbedImages", embedImages.Checked.ToString());
                lKey.SetValue("Code", PoleCode.ToString());
                // With no config loaded, the ConfigPath value from an earlier save is left as it
                // was.
                if (cConfigLoaded) lKey.SetValue("ConfigPath", configPath.Text);
            }
        }
    }
}
