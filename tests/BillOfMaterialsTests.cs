/*
 * Tests for the bill-of-materials feature, whose settings live in the CU_Item_Mapping_Form
 * registry section. Workbook writes small ClosedXML workbooks to the temp folder to serve as the
 * CU list and the BOM template. The first test opens the mapping form through the host's Configure
 * BOM menu, pastes CU values into its grid with simulated Ctrl+V, and saves them into a catalog
 * file. The second saves a pole whose children carry CU and Quantity in their working data store,
 * then checks the generated workbook. Both tests set registry values in that section before
 * clicking the menus.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using PPL_Lib;
using Xunit;

namespace Tests
{
    public class BillOfMaterialsTests
    {
        /// <summary>
        /// Registry section name. It is also the form Name the timer looks for among the open
        /// forms.
        /// </summary>
        private const string Section = "CU_Item_Mapping_Form";

        /// <summary>A workbook whose first sheet holds the given cells (row, column, text), other sheets after it.</summary>
        private static string Workbook(string pName, params object[][] pSheets)
        {
            string lPath = HostRun.TempFile(pName);
            using (XLWorkbook lBook = new XLWorkbook())
            {
                for (int s = 0; s < pSheets.Length; s++)
                {
                    IXLWorksheet lSheet = lBook.AddWorksheet("Sheet" + (s + 1));
                    // Each sheet's array is read in steps of three (row, column, text). For
                    // example, {1,1,"CU",1,2,"Quantity"} puts CU in A1 and Quantity in B1. Rows
                    // and columns must be boxed ints and texts strings for the casts.
                    for (int i = 0; i < pSheets[s].Length; i += 3)
                        lSheet.Cell((int)pSheets[s][i], (int)pSheets[s][i + 1]).Value = (string)pSheets[s][i + 2];
                }
                lBook.SaveAs(lPath);
            }
            return lPath;
        }

        private static string CuList()
        {
            // A CU list with the header row CU | Quantity and one item, CU-INS with quantity 3.
            return Workbook("cu-items.xlsx", new object[] { 1, 1, "CU", 1, 2, "Quantity", 2, 1, "CU-INS", 2, 2, "3" });
        }

        /// <summary>Mono's SendKeys for those keys, sent to the control (no window manager under xvfb activates a window).</summary>
        private static void Press(Control pControl, string pKeys)
        {
            // Parse is invoked by reflection to turn the key string ("^v" is Ctrl+V) into
            // SendKeys' private keys queue, which is then passed to XplatUI.SendInput aimed at the
            // control's handle.
            typeof(SendKeys).GetMethod("Parse", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { pKeys });
            System.Collections.Queue lKeys = (System.Collections.Queue)typeof(SendKeys).GetField("keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { pControl.Handle, lKeys });
            // The queue is cleared so the next call starts empty, and DoEvents lets the control
            // handle the keys before the test continues.
            lKeys.Clear();
            Application.DoEvents();
        }

        [Fact]
        public void ConfigureMapsCatalogElementsToCuValuesAndSaveWritesThemToTheCatalog()
        {
            // A catalog folder with three described elements. Their descriptions become the grid
            // rows after the folder's own row.
            PPLCatalogFolder lFolder = new PPLCatalogFolder(PPLSchema.Default);
            PPLInsulator lInsulator = new PPLInsulator(PPLSchema.Default);
            lInsulator.SetValue("Description", "Pin insulator");
            PPLCrossArm lArm = new PPLCrossArm(PPLSchema.Default);
            lArm.SetValue("Description", "8 ft arm");
            PPLTransformer lTransformer = new PPLTransformer(PPLSchema.Default);
            lTransformer.SetValue("Description", "25 kVA");
            lFolder.AddChild(lInsulator);
            lFolder.AddChild(lArm);
            lFolder.AddChild(lTransformer);
            string lCatalogPath = HostRun.TempFile("bom-catalog.pplc");
            PoleFile.Write(lFolder, lCatalogPath);
            PPLMain.PPLRegistry.SetValue(Section, "XLSXfile", CuList());
            // Catalog is emptied first, so the final assertion shows that Save stored the chosen
            // catalog's name.
            PPLMain.PPLRegistry.SetValue(Section, "Catalog", "");

            HostRun lHost = new HostRun();
            lHost.Main.cCatalogManager.OpenCatalog(lCatalogPath);
            // The catalog pick is answered with the key of the entry labelled with the catalog's
            // file name.
            PPLPopupMenu.Chooser = m => m.cItems.Single(i => i.Value == "bom-catalog").Key;
            string[] lCatalogColumn = null;
            Exception lFailure = null;
            // The menu click below blocks while the form is open. A timer polls every 100 ms for
            // the form by name and drives it from within that wait.
            Timer lTimer = new Timer { Interval = 100 };
            lTimer.Tick += (s, e) =>
            {
                Form lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == Section);
                // The form is not open yet, so wait for the next tick.
                if (lForm == null) return;
                // Stopped at once so the form is driven only one time.
                lTimer.Stop();
                try
                {
                    ToolStripMenuItem lFile = (ToolStripMenuItem)lForm.MainMenuStrip.Items[0];
                    Func<string, ToolStripItem> lItem = t => lFile.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == t);
                    lItem("Select Catalog").PerformClick();
                    lItem("Select Catalog").PerformClick(); // chosen again: the grid is rebuilt, not appended to
                    DataGridView lGrid = lForm.Controls.OfType<DataGridView>().Single();
                    // First grid column after the rebuild: the folder row, then the three
                    // elements.
                    lCatalogColumn = lGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                    // rows copied from a spreadsheet, each pasted with Ctrl+V in the clicked CU cell of its row
                    foreach (var lPaste in new[] { Tuple.Create(1, "CU-INS\t3"), Tuple.Create(2, "CU-ARM\t1\textra"), Tuple.Create(3, "CU-XFMR\t1\r\n") })
                    {
                        // Rows 1 to 3 are the elements (row 0 is the folder), and column 1 is the
                        // CU cell. Tab-separated text fills CU and then Quantity. The second paste
                        // has an extra third field and the third has a trailing line break, and
                        // the saved values show both are dropped.
                        lGrid.CurrentCell = lGrid.Rows[lPaste.Item1].Cells[1];
                        lGrid.Focus();
                        Clipboard.SetText(lPaste.Item2);
                        Press(lGrid, "^v");
                    }
                    lItem("Save").PerformClick();
                }
                catch (Exception lException)
                {
                    // The failure is kept so it can be asserted after the form closes. The form is
                    // closed either way so that the blocked click returns.
                    lFailure = lException;
                }
                lForm.Close();
            };
            lTimer.Start();
            // The click returns only after the timer's handler has closed the form.
            using (new HostRun.ModalLimit()) lHost.MenuItem("Configure BOM...").PerformClick();
            lTimer.Dispose();

            Assert.Null(lFailure);
            Assert.Equal(new[] { "CatalogFolder", "Pin insulator", "8 ft arm", "25 kVA" }, lCatalogColumn);
            PPLElement lSaved = PoleFile.Read(lCatalogPath, PPLSchema.Default);
            // Working data store values are read per child in catalog order. The folder itself
            // gets no CU.
            Assert.Equal(new[] { "CU-INS", "3" }, new[] { "CU", "Quantity" }.Select(lSaved.Children[0].ReadWorkingDataStore));
            Assert.Equal(new[] { "CU-ARM", "1" }, new[] { "CU", "Quantity" }.Select(lSaved.Children[1].ReadWorkingDataStore));
            Assert.Equal(new[] { "CU-XFMR", "1" }, new[] { "CU", "Quantity" }.Select(lSaved.Children[2].ReadWorkingDataStore));
            Assert.Null(lSaved.ReadWorkingDataStore("CU"));
            Assert.Equal("bom-catalog", PPLMain.PPLRegistry.GetValueString(Section, "Catalog", ""));
        }

        /// <summary>
        /// Saves a new wood pole numbered P-17 with three children: an insulator mapped to CU-INS
        /// ×3, an unmapped insulator (the null entry), and a cross arm mapped to CU-ARM ×1.
        /// </summary>
        private static HostRun HostWithMappedPole(string pPoleName)
        {
            HostRun lHost = new HostRun();
            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
            PPLPole lPole = lHost.Main.GetPole();
            lPole.SetValue("Pole Number", "P-17");
            lPole.SetValue("Owner", "ACME");
            foreach (string[] lMapping in new[] { new[] { "CU-INS", "3" }, null, new[] { "CU-ARM", "1" } })
            {
                PPLElement lElement = lMapping != null && lMapping[0] == "CU-ARM" ? (PPLElement)new PPLCrossArm(lHost.Main.cSchema) : new PPLInsulator(lHost.Main.cSchema);
                if (lMapping != null)
                {
                    lElement.WriteWorkingDataStore("CU", lMapping[0]);
                    lElement.WriteWorkingDataStore("Quantity", lMapping[1]);
                }
                lPole.AddChild(lElement);
            }
            Assert.True(lHost.Main.SavePoleAs(HostRun.TempFile(pPoleName)));
            return lHost;
        }

        [Fact]
        public void CreateBomFillsTheTemplatesTokensAndOneRowPerMappedElementUnderTheBomMarker()
        {
            PPLMain.PPLRegistry.SetValue(Section, "XLSXfile", CuList());
            // A template path that does not exist, so the first click hits the error message.
            PPLMain.PPLRegistry.SetValue(Section, "BOM_TemplatePath", HostRun.TempFile("no-such-template.xlsx"));
            HostRun lHost = HostWithMappedPole("bom-pole.pplx");
            string lOutput = HostRun.TempFile("bom-pole_Bill_of_Materials.XLSX");
            // Any old output is removed so that File.Exists below reflects this run.
            File.Delete(lOutput);

            // without a template it says so and writes nothing
            lHost.MenuItem("Create Bill of Materials Sheet").PerformClick();
            Assert.Equal(new[] { "BOM Template Path not set or file not found." }, PPLMessageBox.Shown);
            Assert.False(File.Exists(lOutput));

            PPLMessageBox.Shown.Clear();
            // Sheet 1 has a Pole Number token in A1, the BOM marker in B3 and an unknown token in
            // D3. Sheet 2 has an Owner token in A1.
            PPLMain.PPLRegistry.SetValue(Section, "BOM_TemplatePath", Workbook("bom-template.xlsx",
                new object[] { 1, 1, "Pole: %Pole Number%", 3, 2, "%BOM%", 3, 4, "%Unknown%" },
                new object[] { 1, 1, "%Owner%" }));
            lHost.MenuItem("Create Bill of Materials Sheet").PerformClick();

            // Mono cannot open a document with its associated application (Process.Start on a file that
            // is not a program fails "Access denied"), which the job reports after the workbook is saved.
            Assert.Empty(PPLMessageBox.Shown.Where(m => m != "Error creating BOM report:Access denied"));
            using (XLWorkbook lBook = new XLWorkbook(lOutput))
            {
                IXLWorksheet lSheet = lBook.Worksheet(1);
                Func<int, int, string> lCell = (r, c) => lSheet.Cell(r, c).GetString();
                // Tokens are replaced on every sheet. The marker becomes the CU and Quantity
                // headers starting at its cell, and an unknown token stays as written. Mapped
                // elements fill rows 4 and 5 in child order, while the unmapped insulator adds no
                // row, so row 6 stays empty.
                Assert.Equal("Pole: P-17", lCell(1, 1));
                Assert.Equal(new[] { "CU", "Quantity", "%Unknown%" }, new[] { lCell(3, 2), lCell(3, 3), lCell(3, 4) });
                Assert.Equal(new[] { "CU-INS", "3", "CU-ARM", "1", "" }, new[] { lCell(4, 2), lCell(4, 3), lCell(5, 2), lCell(5, 3), lCell(6, 2) });
                Assert.Equal("ACME", lBook.Worksheet(2).Cell(1, 1).GetString());
            }
        }
    }
}
