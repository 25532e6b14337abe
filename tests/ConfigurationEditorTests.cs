/*
 * Tests of the collection configuration editor that its plug-in docks in the host, driven through
 * its tool strip, tree and property grid. Menu paths follow exact item texts, mnemonic ampersands
 * included. Modal dialogs are answered from a Timer tick that runs while the blocking click is
 * inside HostRun.ModalLimit, and popup menus are answered by setting PPLPopupMenu.Chooser. The
 * tests build configurations from the New Configuration templates, then edit, save, reload,
 * compile and analyse them. One test also imports its result through CollectedPoleImportTests'
 * helpers on the same host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LoadCalc;
using OCalcLE_Configuration;
using OCalcLE_Test;
using PPL_Lib;
using Xunit;

namespace Tests
{
    /// <summary>Collection configuration editor (014): the docked form its plug-in adds to the host.</summary>
    public class ConfigurationEditorTests
    {
        private static OCalcLE_ConfigurationForm Editor(HostRun pHost)
        {
            // The editor is found under a fixed key among the host's docked panels; the cast
            // throws if something else is stored there.
            return (OCalcLE_ConfigurationForm)pHost.Main.cDockedPanels["c60f9e7b-d794-462d-b119-000ac07badea"];
        }

        private static void Click(Form pForm, params string[] pPath)
        {
            // The first text picks a top-level item of the form's only ToolStrip, and each further
            // text goes one drop-down deeper; Single throws on a missing or repeated text.
            ToolStripItem lItem = pForm.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == pPath[0]);
            foreach (string lText in pPath.Skip(1))
                lItem = ((ToolStripDropDownItem)lItem).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == lText);
            lItem.PerformClick();
        }

        private static string[] Errors(Form pForm)
        {
            // The error list is searched for by name among all descendants, and its items are
            // returned as strings in display order.
            return ((ListBox)pForm.Controls.Find("errorList", true).Single()).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        private static IEnumerable<Control> All(Control pParent)
        {
            foreach (Control lChild in pParent.Controls)
            {
                yield return lChild;
                foreach (Control lSub in All(lChild)) yield return lSub;
            }
        }

        /// <summary>Clicks the menu item and answers the file dialog it opens with that path (typed as the file name, then Save/Open clicked).</summary>
        private static void ClickAnsweringFileDialog(Form pForm, string pPath, params string[] pMenu)
        {
            // The dialog is looked for every 100 ms and answered once; the timer then stays
            // stopped.
            using (Timer lTimer = new Timer { Interval = 100 })
            {
                lTimer.Tick += (s, e) =>
                {
                    // The file dialog is recognised by its type name containing "DialogForm"
                    // rather than by the Modal flag.
                    Form lDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("DialogForm"));
                    if (lDialog == null) return;
                    lTimer.Stop();
                    All(lDialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pPath;
                    // Unlike FileAnswer, the button text is matched exactly, with no ampersand
                    // removed.
                    All(lDialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                };
                lTimer.Start();
                using (new HostRun.ModalLimit()) Click(pForm, pMenu);
            }
        }

        /// <summary>The tree's node texts, indented by depth.</summary>
        private static List<string> Tree(TreeNodeCollection pNodes, string pIndent = "")
        {
            // A root "A" with a child "B" gives ["A", "  B"], so comparing two such lists compares
            // both the texts and the shape of the trees.
            List<string> rLines = new List<string>();
            foreach (TreeNode lNode in pNodes)
            {
                rLines.Add(pIndent + lNode.Text);
                rLines.AddRange(Tree(lNode.Nodes, pIndent + "  "));
            }
            return rLines;
        }

        private static TreeNode Node(OCalcLE_ConfigurationForm pForm, params string[] pPath)
        {
            // Each path text must match exactly one node at its level, or Single throws; an empty
            // path returns null.
            TreeNodeCollection lNodes = pForm.pplTreeBase1.Nodes;
            TreeNode rNode = null;
            foreach (string lText in pPath)
            {
                rNode = lNodes.Cast<TreeNode>().Single(n => n.Text == lText);
                lNodes = rNode.Nodes;
            }
            return rNode;
        }

        [Fact]
        public void NewConfigurationIsEditedSavedLoadedBackCompiledAndAnalysed()
        {
            HostRun lHost = new HostRun();
            OCalcLE_ConfigurationForm lForm = Editor(lHost);
            // The "With Placeholders" template is expected to include placeholder entries such as
            // "XS - Placeholder".
            Click(lForm, "Con&figuration", "&New Configuration", "O-Calc LE Configuration", "With Placeholders");
            Assert.Contains(Tree(lForm.pplTreeBase1.Nodes), l => l.Trim() == "XS - Placeholder");

            // Selecting a span type folder shows its settings; an edited symbol text is kept on the folder.
            lForm.pplTreeBase1.SelectedNode = Node(lForm, "OCALC_LE", "LoadCase", "Spans", "Primary");
            DataGridView lGrid = All(lForm).OfType<PPLGridPanel>().Single().Grids.Single();
            DataGridViewRow lRow = lGrid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Symbol Text");
            // Editing the grid cell is expected to write through to the span type; the saved file
            // and the dump later both show the Q.
            lRow.Cells[1].Value = "Q";

            string lPath = HostRun.TempFile("config.lccfg");
            // Removes any file left by an earlier run, so the saved file is sure to come from this
            // save.
            File.Delete(lPath);
            ClickAnsweringFileDialog(lForm, lPath, "Con&figuration", "Save Configuration &As");
            Assert.Contains("Saved to " + lPath, PPLMessageBox.Shown);
            Schema lSaved = new Schema();
            // The file is read back directly through the schema's own XML restore, independently
            // of the editor.
            using (System.Xml.XmlReader lReader = System.Xml.XmlReader.Create(lPath))
                lSaved.Restore(new SerializationReaderXml(lReader));
            // A saved configuration must carry a real, non-empty SchemaID.
            Assert.NotEqual(Guid.Empty, lSaved.SchemaID);
            Assert.EndsWith(",Q", lSaved.LoadCases.Single().AvaliableSpans.Get("Primary").Symbol.ToString());

            // A fresh host loads the file, and its tree must match the first editor's tree line by
            // line.
            HostRun lHost2 = new HostRun();
            OCalcLE_ConfigurationForm lForm2 = Editor(lHost2);
            ClickAnsweringFileDialog(lForm2, lPath, "Con&figuration", "&Load Configuration");
            Assert.Equal(Tree(lForm.pplTreeBase1.Nodes), Tree(lForm2.pplTreeBase1.Nodes));

            Click(lForm2, "Test", "Compile Configuration");
            Assert.StartsWith("Schema built with no errors", Errors(lForm2).Single());

            // Dump writes the schema as text to a temp file (opening it with its program fails under Mono and is listed).
            DateTime lBefore = DateTime.Now.AddSeconds(-2);
            Click(lForm2, "Test", "Dump Configuration");
            Assert.StartsWith("Schema built with no errors", Errors(lForm2)[0]);
            // Takes the newest *.tmp.txt file in the temp folder written since lBefore; Last
            // throws if none was written.
            string lDump = Directory.GetFiles(Path.GetTempPath(), "*.tmp.txt").Where(f => File.GetLastWriteTime(f) >= lBefore)
                .OrderBy(File.GetLastWriteTime).Last();
            Assert.Contains("Symbol : 0,128,0,Q", File.ReadAllText(lDump));

            // Perform Analysis opens the analysis editor (016) on the compiled configuration.
            Schema lAnalysed = null;
            // This timer is disposed explicitly after the click; its tick reads the compiled
            // schema and closes the analysis form in finally, so the blocking click always
            // returns.
            Timer lTimer = new Timer { Interval = 100 };
            lTimer.Tick += (s, e) =>
            {
                OCalcLE_Form lAnalysisForm = Application.OpenForms.OfType<OCalcLE_Form>().FirstOrDefault();
                if (lAnalysisForm == null) return;
                lTimer.Stop();
                try { lAnalysed = lAnalysisForm.Controls.OfType<OCalcLE_Control>().Single().cSchema; }
                finally { lAnalysisForm.Close(); }
            };
            lTimer.Start();
            using (new HostRun.ModalLimit()) Click(lForm2, "Test", "Perform Analysis");
            lTimer.Dispose();
            // An equal SchemaID shows that the analysis editor received the configuration that was
            // saved.
            Assert.Equal(lSaved.SchemaID, lAnalysed.SchemaID);
        }

        /// <summary>Right-clicks the node and chooses that menu id; a folder name dialog it opens gets pName and OK.</summary>
        private static void Choose(OCalcLE_ConfigurationForm pForm, TreeNode pNode, int pId, string pName = null)
        {
            // Every popup menu raised during the right-click returns pId.
            PPLPopupMenu.Chooser = m => pId;
            using (Timer lTimer = new Timer { Interval = 100 })
            {
                lTimer.Tick += (s, e) =>
                {
                    // On every tick, any visible name dialog gets pName and OK; the timer is not
                    // stopped, so it keeps polling until the using block ends.
                    PPLNewCatalogFolderForm lDialog = Application.OpenForms.OfType<PPLNewCatalogFolderForm>().FirstOrDefault(f => f.Visible);
                    if (lDialog == null) return;
                    lDialog.folderNameTextBox.Text = pName;
                    lDialog.okButton.PerformClick();
                };
                lTimer.Start();
                // EnsureVisible gives the node on-screen bounds, so the simulated click lands on
                // it.
                pNode.EnsureVisible();
                using (new HostRun.ModalLimit())
                    pForm.pplTreeBase1.OnShowContextMenu(new MouseEventArgs(MouseButtons.Right, 1, pNode.Bounds.X + 2, pNode.Bounds.Y + 2, 0));
            }
            // Clears the stub so later popup menus are not answered with this id.
            PPLPopupMenu.Chooser = null;
        }

        [Fact]
        public void EachEnvironmentIsAnalysedOnAStandardPoleWhoseAnalysisImports()
        {
            HostRun lHost = new HostRun();
            OCalcLE_ConfigurationForm lForm = Editor(lHost);
            Click(lForm, "Con&figuration", "&New Configuration", "O-Calc LE Configuration", "With Placeholders");
            // A second environment (SameAs the first once built), named and in the light district.
            TreeNode lLoadCase = Node(lForm, "OCALC_LE", "LoadCase");
            // Menu id 100 adds another environment under the load case; the last node tagged
            // PPLEnvironment is taken as the new one.
            Choose(lForm, lLoadCase, 100);
            TreeNode lSecond = lLoadCase.Nodes.Cast<TreeNode>().Last(n => n.Tag is PPLEnvironment);
            Choose(lForm, lSecond, 72, "Extreme Wind");
            lForm.pplTreeBase1.SelectedNode = lSecond;
            // The new environment is put in the "Light" district, so its analysis result should
            // differ from the first environment's.
            All(lForm).OfType<PPLGridPanel>().Single().Grids.Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "District").Cells[1].Value = "Light";

            string[] lResults = new string[2];
            string lPoleKey = null, lSchemaPath = null, lAnalysisPath = HostRun.TempFile("standard.lcanx");
            Timer lTimer = new Timer { Interval = 100 };
            lTimer.Tick += (s, e) =>
            {
                OCalcLE_Form lAnalysisForm = Application.OpenForms.OfType<OCalcLE_Form>().FirstOrDefault();
                if (lAnalysisForm == null) return;
                lTimer.Stop();
                try
                {
                    OCalcLE_Control lEditor = lAnalysisForm.Controls.OfType<OCalcLE_Control>().Single();
                    ((NumericUpDown)lEditor.Controls.Find("circumferenceIn", true).Single()).Value = 40;
                    // No poles of its own: the standard ANSI Douglas fir 45-3, listed after the Southern pine sizes of the same table.
                    List<LengthClass.PoleDef> lTable = LengthClass.cPoleLengthClass["ANSI_8000"];
                    // Items are numbered from 1 across the tables: with n entries in ANSI_8000 and
                    // the 45-3 pole at index k, the choice is n + k + 1.
                    PPLPopupMenu.Chooser = m => lTable.Count + lTable.FindIndex(d => d.cLengthFt == 45 && d.cClass == "3") + 1;
                    ((Button)lEditor.Controls.Find("pole", true).Single()).PerformClick();
                    PPLPopupMenu.Chooser = null;
                    ((ToolStripMenuItem)lEditor.Controls.OfType<MenuStrip>().Single().Items[1]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Guy").PerformClick();
                    // The result is read under the first environment, then again after selecting
                    // "Extreme Wind"; the two must differ.
                    lResults[0] = lEditor.Controls.Find("result", true).Single().Text;
                    ((ComboBox)lEditor.Controls.Find("environment", true).Single()).SelectedItem = "Extreme Wind";
                    lResults[1] = lEditor.Controls.Find("result", true).Single().Text;
                    lPoleKey = lEditor.cAnalysis.PoleKey;
                    lSchemaPath = lEditor.cSchemaPath;
                    // The analysis is saved so that it can be imported into the same host
                    // afterward.
                    lEditor.SaveAnalysis(lAnalysisPath);
                }
                finally { lAnalysisForm.Close(); }
            };
            lTimer.Start();
            using (new HostRun.ModalLimit()) Click(lForm, "Test", "Perform Analysis");
            lTimer.Dispose();

            Assert.Equal("ANSI,45,3,DOUGLAS FIR", lPoleKey);
            Assert.All(lResults, r => Assert.StartsWith("Utilization: ", r));
            Assert.NotEqual(lResults[0], lResults[1]);

            // The same host imports the saved analysis with the schema path the editor used, and
            // the standard 45 ft class 3 pole has to come back.
            CollectedPoleImportTests.ClearConfigurations(lHost);
            CollectedPoleImportTests.ClickAndDrive(CollectedPoleImportTests.Item(lHost, "Select Configurations"), CollectedPoleImportTests.FileAnswer(lSchemaPath));
            CollectedPoleImportTests.ClickAndDrive(CollectedPoleImportTests.Item(lHost, "Import Analysis"), CollectedPoleImportTests.FileAnswer(lAnalysisPath));
            PPLWoodPole lPole = Assert.IsType<PPLWoodPole>(lHost.Main.GetPole());
            Assert.Equal(540, lPole.GetValueDouble("LengthInInches"));
            Assert.Equal("3", lPole.GetValueString("Class"));
        }

        [Fact]
        public void TreeEditingAddsASubfolderRenamesItAndMovesItFirst()
        {
            HostRun lHost = new HostRun();
            OCalcLE_ConfigurationForm lForm = Editor(lHost);
            Click(lForm, "Con&figuration", "&New Configuration", "O-Calc LE Configuration", "Folders Only");
            TreeNode lLoadCase = Node(lForm, "OCALC_LE", "LoadCase");
            // The PPLElement behind the tree node, used to check that the tree edits also change
            // the element's children.
            PPLElement lFolder = (PPLElement)lLoadCase.Tag;

            // Id 901 adds a subfolder, which the folder name dialog names "Extra"; it becomes the
            // last node and the last child.
            Choose(lForm, lLoadCase, 901, "Extra");
            TreeNode lExtra = lLoadCase.Nodes.Cast<TreeNode>().Last();
            Assert.Equal("Extra", lExtra.Text);
            Assert.Same(lFolder.Children.Last(), lExtra.Tag);
            // Id 911 renames the folder, and id 9993 moves it to the top, as the test name states.
            Choose(lForm, lExtra, 911, "Renamed");
            Choose(lForm, lExtra, 9993);

            Assert.Equal("Renamed", lLoadCase.Nodes[0].Text);
            // Both the tree node and the folder element must be renamed and in first place.
            Assert.Equal("Renamed", ((PPLCatalogFolder)lFolder.Children[0]).Name);
        }

        [Fact]
        public void CompileReportsAConfigurationMissingItsLoadCase()
        {
            HostRun lHost = new HostRun();
            OCalcLE_ConfigurationForm lForm = Editor(lHost);
            Click(lForm, "Con&figuration", "&New Configuration", "O-Calc LE Configuration", "Folders Only");
            // The "Folders Only" template has exactly one environment under the load case, or
            // Single throws.
            TreeNode lEnvironment = Node(lForm, "OCALC_LE", "LoadCase").Nodes.Cast<TreeNode>().Single(n => n.Tag is PPLEnvironment);
            string[] lOffered = null;
            // Records the offered texts and answers id 900, which removes the environment.
            PPLPopupMenu.Chooser = m => { lOffered = m.cItems.Select(i => i.Value).ToArray(); return 900; };
            lForm.pplTreeBase1.SelectedNode = lEnvironment;
            lForm.pplTreeBase1.OnShowContextMenu(new MouseEventArgs(MouseButtons.Right, 1, lEnvironment.Bounds.X + 2, lEnvironment.Bounds.Y + 2, 0));
            // The offer must name the selected node, with a mnemonic on Remove.
            Assert.Contains("&Remove " + lEnvironment.Text, lOffered);

            Click(lForm, "Test", "Compile Configuration");
            // With the only environment removed, compiling must report exactly this one error,
            // matched word for word.
            Assert.Equal(new[] { "No Environemnt found in LoadCase OCALC_LE.LoadCase" }, Errors(lForm));
        }
    }
}
