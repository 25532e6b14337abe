// Stand-in for the host program's main window: a tool strip whose first items are the File, Edit, View
// and Tools drop-downs, the inventory tree beside a plain name/value grid of the selected element's
// attributes, the open pole, its file load and save, and the events the host raises when it does those.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLMain : Form
    {
        public enum POLE_TYPE { POLE_TYPE_wood, POLE_TYPE_lattice, LATTICE, INTEGRAL_COMMUNICATIONS }
        public enum EDIT_OPERATION { EDIT_VALUE }

        public class EditControlEventArgs : EventArgs
        {
            public EDIT_OPERATION cOperation;
            public PPLElement cElement;
        }

        public class EditCompleteEventArgs : EventArgs
        {
            public PPLGridModel.Attribute cAttributeEdited;
            public PPLElement cElement;
        }

        public class SavePoleEventArgs : EventArgs
        {
            public string cFileName;
        }

        public delegate void CapacitySummaryUpdatedEventHandler(object sender, EventArgs e);
        public delegate void EditControlEventHandler(object sender, EditControlEventArgs e);
        public delegate void EditCompleteEventHandler(object sender, EditCompleteEventArgs e);
        public delegate void Pole_Created();
        public delegate void SavePoleEventHandler(object sender, SavePoleEventArgs e);
        public delegate void TestAndPromptSaveEventHandler(object sender, out bool pCancel);

        public event CapacitySummaryUpdatedEventHandler CapacitySummaryUpdated;
        public event EditControlEventHandler EditControl;
        public event EditCompleteEventHandler EditCompleted;
        public event Pole_Created PoleCreated;
        public event SavePoleEventHandler PoleSaved;
        public event TestAndPromptSaveEventHandler TestAndPromptSaveEvent;

        public ToolStrip cToolStrip = new ToolStrip();
        public ToolStripDropDownButton cFileMenu = new ToolStripDropDownButton("File");
        public ToolStripDropDownButton cEditMenu = new ToolStripDropDownButton("Edit");
        public ToolStripDropDownButton cViewMenu = new ToolStripDropDownButton("View");
        public ToolStripDropDownButton cToolsMenu = new ToolStripDropDownButton("Tools");
        public PPLInventoryForm cInventory = new PPLInventoryForm();
        public DataGridView cAttributeGrid = new DataGridView();

        public PPLSchema cSchema = new PPLSchema();
        public PPLGroundLine cCurrentGroundlineElement;
        public string LoadedPolePath = string.Empty;
        public bool cModified;
        public int SaveAsVersion = 1;

        public PPLMain()
        {
            Text = "Pole loading analysis";
            Size = new Size(1000, 700);

            cFileMenu.DropDownItems.Add("New Pole", null, (s, e) => { if (TestAndPromptSave()) CreateNewPole(POLE_TYPE.POLE_TYPE_wood); });
            cFileMenu.DropDownItems.Add("Open...", null, (s, e) => OpenWithDialog());
            cFileMenu.DropDownItems.Add("Save", null, (s, e) => SavePole());
            cFileMenu.DropDownItems.Add("Save As...", null, (s, e) => SaveAsWithDialog());
            cFileMenu.DropDownItems.Add("Close", null, (s, e) => { if (TestAndPromptSave()) DoClosePole(); });
            cViewMenu.DropDownItems.Add("Capacity Summary", null, (s, e) => UpdateCapacitySummary());
            ToolStripMenuItem lLoadCaseMenu = new ToolStripMenuItem("Load Case");
            cViewMenu.DropDownOpening += (s, e) =>
            {
                lLoadCaseMenu.DropDownItems.Clear();
                PPLPole lPole = GetPole();
                if (lPole == null) return;
                foreach (PPLEnvironment lCase in lPole.Children.OfType<PPLEnvironment>())
                {
                    PPLEnvironment lThis = lCase;
                    ToolStripMenuItem lItem = new ToolStripMenuItem(lCase.GetValueString("Name"), null, (s2, e2) => SelectLoadCase(lThis));
                    lItem.Checked = IsCurrentLoadCase(lCase);
                    lLoadCaseMenu.DropDownItems.Add(lItem);
                }
            };
            cViewMenu.DropDownItems.Add(lLoadCaseMenu);
            cToolsMenu.DropDownItems.Add(new ToolStripSeparator()); // the Tools menu's last entry: plug-ins insert before it
            cToolStrip.Items.AddRange(new ToolStripItem[] { cFileMenu, cEditMenu, cViewMenu, cToolsMenu });

            cAttributeGrid.Dock = DockStyle.Fill;
            cAttributeGrid.AllowUserToAddRows = false;
            cAttributeGrid.RowHeadersVisible = false;
            cAttributeGrid.Columns.Add("Name", "Attribute");
            cAttributeGrid.Columns.Add("Value", "Value");
            cAttributeGrid.Columns[0].ReadOnly = true;
            cAttributeGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            cAttributeGrid.CellEndEdit += (s, e) =>
            {
                PPLElement lElem = SelectedElement;
                DataGridViewRow lRow = cAttributeGrid.Rows[e.RowIndex];
                if (lElem != null) EditAttribute(lElem, (string)lRow.Cells[0].Value, Convert.ToString(lRow.Cells[1].Value));
            };
            cInventory.Dock = DockStyle.Fill;
            cInventory.pplTreeBase1.AfterSelect += (s, e) => FillAttributeGrid();

            SplitContainer lSplit = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 350 };
            lSplit.Panel1.Controls.Add(cInventory);
            lSplit.Panel2.Controls.Add(cAttributeGrid);
            Controls.Add(lSplit);
            Controls.Add(cToolStrip);

            FormClosing += (s, e) => { if (!TestAndPromptSave()) e.Cancel = true; };
        }

        #region The open pole

        /// <summary>The main structure under the ground line: a pole or a multi-pole structure.</summary>
        public PPLElement GetMainStructure()
        {
            return cCurrentGroundlineElement == null ? null
                : cCurrentGroundlineElement.Children.FirstOrDefault(c => c is PPLPole || c is PPLMultiPoleStructure);
        }

        /// <summary>The pole: the main structure, or the first pole of a multi-pole structure.</summary>
        public PPLPole GetPole()
        {
            PPLElement lMain = GetMainStructure();
            if (lMain is PPLMultiPoleStructure) return lMain.Children.OfType<PPLPole>().FirstOrDefault();
            return lMain as PPLPole;
        }

        public PPLElement SelectedElement
        {
            get
            {
                TreeNode lNode = cInventory.pplTreeBase1.SelectedNode;
                return lNode == null ? null : lNode.Tag as PPLElement;
            }
        }

        /// <summary>Makes the ground line the open structure, shows it and tells the plug-ins.</summary>
        private void SetCurrent(PPLGroundLine pGroundLine, string pPath)
        {
            cCurrentGroundlineElement = pGroundLine;
            LoadedPolePath = pPath ?? string.Empty;
            cModified = false;
            RefreshInventory();
            if (PoleCreated != null) PoleCreated();
        }

        public void RefreshInventory()
        {
            cInventory.Rebuild(cCurrentGroundlineElement);
            FillAttributeGrid();
            Text = "Pole loading analysis" + (LoadedPolePath.Length > 0 ? " - " + LoadedPolePath : "");
        }

        public void CreateNewPole(POLE_TYPE pType)
        {
            PPLGroundLine lGroundLine = new PPLGroundLine(cSchema);
            PPLPole lPole = pType == POLE_TYPE.POLE_TYPE_lattice || pType == POLE_TYPE.LATTICE
                ? (PPLPole)new PPLLatticeStructure(cSchema) : new PPLWoodPole(cSchema);
            lGroundLine.AddChild(lPole);
            SetCurrent(lGroundLine, null);
        }

        public bool LoadPoleFromFile(string pPath, bool pAsBatch, bool pPrompt)
        {
            if (!File.Exists(pPath)) return false;
            if (!TestAndPromptSave()) return false;
            PPLElement lRoot = PoleFile.Read(pPath, cSchema);
            PPLGroundLine lGroundLine = lRoot as PPLGroundLine;
            if (lGroundLine == null)
            {
                lGroundLine = new PPLGroundLine(cSchema);
                lGroundLine.AddChild(lRoot);
            }
            SetCurrent(lGroundLine, pPath);
            return true;
        }

        public void DoClosePole()
        {
            cCurrentGroundlineElement = null;
            LoadedPolePath = string.Empty;
            cModified = false;
            RefreshInventory();
        }

        /// <summary>Writes the open structure to the path, which then counts as unmodified; the loaded path stays as it is.</summary>
        public bool DoSavePole(string pPath, int pVersion, bool pEmbedImages, bool pOverwrite)
        {
            if (cCurrentGroundlineElement == null) return false;
            if (!pOverwrite && File.Exists(pPath)) return false;
            if (pEmbedImages) EmbedImages();
            PoleFile.Write(cCurrentGroundlineElement, pPath);
            cModified = false;
            if (PoleSaved != null) PoleSaved(this, new SavePoleEventArgs { cFileName = pPath });
            return true;
        }

        public void SavePoleToStream(Stream pStream)
        {
            if (cCurrentGroundlineElement != null) PoleFile.Write(cCurrentGroundlineElement, pStream);
        }

        /// <summary>Saves to the loaded path, asking for one when the pole has none.</summary>
        public bool SavePole()
        {
            if (cCurrentGroundlineElement == null) return false;
            if (LoadedPolePath.Length == 0) return SaveAsWithDialog();
            return SavePoleAs(LoadedPolePath);
        }

        public bool SavePoleAs(string pPath)
        {
            if (!DoSavePole(pPath, SaveAsVersion, true, true)) return false;
            LoadedPolePath = pPath;
            Text = "Pole loading analysis - " + pPath;
            return true;
        }

        /// <summary>True when the open pole may be closed: unchanged, saved, or let go by the user.</summary>
        public bool TestAndPromptSave()
        {
            if (cCurrentGroundlineElement == null || !cModified) return true;
            if (TestAndPromptSaveEvent != null)
            {
                foreach (TestAndPromptSaveEventHandler lHandler in TestAndPromptSaveEvent.GetInvocationList())
                {
                    bool lCancel;
                    lHandler(this, out lCancel);
                    if (lCancel) return false;
                }
            }
            DialogResult lAnswer = PPLMessageBox.Show("Save the changes to the open pole?", "Save", MessageBoxButtons.YesNoCancel);
            if (lAnswer == DialogResult.Cancel) return false;
            if (lAnswer == DialogResult.Yes) return SavePole();
            return true;
        }

        private void OpenWithDialog()
        {
            using (OpenFileDialog lDlg = new OpenFileDialog { Filter = "Pole files (*.pplx)|*.pplx|All files (*.*)|*.*" })
            {
                if (lDlg.ShowDialog(this) == DialogResult.OK) LoadPoleFromFile(lDlg.FileName, false, true);
            }
        }

        private bool SaveAsWithDialog()
        {
            if (cCurrentGroundlineElement == null) return false;
            using (SaveFileDialog lDlg = new SaveFileDialog { Filter = "Pole files (*.pplx)|*.pplx", DefaultExt = "pplx" })
            {
                return lDlg.ShowDialog(this) == DialogResult.OK && SavePoleAs(lDlg.FileName);
            }
        }

        #endregion

        #region Editing

        private void FillAttributeGrid()
        {
            cAttributeGrid.Rows.Clear();
            PPLElement lElem = SelectedElement;
            if (lElem == null) return;
            foreach (var lPair in lElem.Data) cAttributeGrid.Rows.Add(lPair.Key, Convert.ToString(lPair.Value, System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>An edit in the attribute grid: tells the plug-ins before and after the value changes.</summary>
        public void EditAttribute(PPLElement pElem, string pName, string pText)
        {
            if (EditControl != null) EditControl(this, new EditControlEventArgs { cOperation = EDIT_OPERATION.EDIT_VALUE, cElement = pElem });
            pElem.SetValue(pName, pText);
            cModified = true;
            PPLGridModel.Attribute lAttr = (pElem.Object == null ? null : pElem.Object.Find(pName)) ?? new PPLGridModel.Attribute { cAttrName = pName };
            if (EditCompleted != null) EditCompleted(this, new EditCompleteEventArgs { cAttributeEdited = lAttr, cElement = pElem });
        }

        /// <summary>Recomputes the capacity summary of the open pole and tells the plug-ins.</summary>
        public void UpdateCapacitySummary()
        {
            if (CapacitySummaryUpdated != null) CapacitySummaryUpdated(this, EventArgs.Empty);
        }

        #endregion
    }
}
