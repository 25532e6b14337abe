/*
 * Maps the nodes of a catalog tree to the header columns of an Excel list and builds a
 * bill-of-materials workbook from that mapping. The header row of the list's first worksheet
 * becomes cColumns, and each header is both a grid column and a key in each element's working data
 * store. BuildTreeGrid needs both cColumns and cSelectedCatalog, so menu handlers and the
 * constructor load one or both and then rebuild. Save writes grid cells back to the elements
 * before the catalog is saved. CreateBOM reads the same keys from the current pole's elements and
 * writes them below a %BOM% marker in a template.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AdvancedDataGridView;

using PPL_Lib;
using PPL_Lib.PPLCatalogManager;
using PPL_ExcelHelper;

using SpreadsheetLight;
using System.Diagnostics;
using System.IO;

namespace Bill_of_Materials
{
    public partial class CU_Item_Mapping_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Host application object; it supplies the catalog list, the loaded pole and its paths.
        /// The registry is reached statically through PPLMain.PPLRegistry.
        /// </summary>
        private PPLMain cPPLMain;
        /// <summary>
        /// Catalog whose tree is shown and saved; null until picked from the menu or restored by
        /// name from the registry.
        /// </summary>
        private CatalogDefinition cSelectedCatalog;
        /// <summary>
        /// Header texts from row 1 of the first worksheet, in column order. Null when no list is
        /// loaded or loading failed, which disables BuildTreeGrid and CreateBOM.
        /// </summary>
        private List<string> cColumns;

        /// <summary>
        /// pLoad true also builds the grid for the configure dialog; false only restores the
        /// columns and catalog so that CreateBOM can run without showing the form.
        /// </summary>
        public CU_Item_Mapping_Form(PPLMain pPPLMain, bool pLoad) : base()
        {
            cPPLMain = pPPLMain;
            InitializeComponent();
            // Settings are stored under the form's Name; the empty default means nothing was
            // stored.
            string path = PPLMain.PPLRegistry.GetValueString(this.Name, "XLSXfile", String.Empty);
            if (path != string.Empty && File.Exists(path))
            {
                LoadCUitemsList(path);

                // The catalog is restored only when the column list loaded, because
                // LoadCUitemsList leaves cColumns null on failure.
                if (cColumns != null)
                {
                    string catalog = PPLMain.PPLRegistry.GetValueString(this.Name, "Catalog", String.Empty);
                    if (catalog != string.Empty)
                    {
                        // Catalogs are matched by name; if none matches, cSelectedCatalog stays
                        // null.
                        foreach (CatalogDefinition catalogdefinition in cPPLMain.cCatalogManager.cCatalogs)
                        {
                            if (catalog == catalogdefinition.cName)
                            {
                                cSelectedCatalog = catalogdefinition;

                                // The catalog is kept but the grid stays empty when pLoad is
                                // false.
                                if (!pLoad)
                                {
                                    break;
                                }

                                BuildTreeGrid();
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists every catalog in a popup at the cursor; ids start at 100 so that 0 can stand for
        /// Cancel.
        /// </summary>
        private void selectCatalogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PPLPopupMenu menu = new PPLPopupMenu();

            // Each id is the catalog's list index plus 100, so the third catalog gets 102 and maps
            // back to index 2 below.
            int id = 100;
            foreach (CatalogDefinition lCatalog in cPPLMain.cCatalogManager.cCatalogs)
            {
                menu.AppendString(id, lCatalog.cName);
                id++;

            }

            menu.AppendSeparator();
            menu.AppendString(0, "&Cancel");

            Point point = Cursor.Position;
            int command = menu.TrackPopupMenu(point, cPPLMain);
            menu.DestroyMenu();

            if (command == 0)
            {
                return;
            }

            // This reverses the id offset and relies on the catalog list being unchanged since the
            // menu was built.
            cSelectedCatalog = cPPLMain.cCatalogManager.cCatalogs[command - 100];
            // Stored so the constructor can restore the same catalog next time.
            PPLMain.PPLRegistry.SetValue(this.Name, "Catalog", cSelectedCatalog.cName);

            BuildTreeGrid();
        }

        /// <summary>
        /// Loads the headers of the chosen list and rebuilds the grid; the grid appears only if a
        /// catalog is already selected.
        /// </summary>
        private void selectCUItemsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "CU-Items (.xlsx)|*.xlsx";
            ofd.Title = "Select CU-Items List";
            ofd.InitialDirectory = PPLMain.PPLRegistry.GetValueString(this.Name, "XLSXpath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            ofd.CheckFileExists = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string path = ofd.FileName;

                // The file path is read back by the constructor, and the folder becomes the
                // dialog's starting directory next time.
                PPLMain.PPLRegistry.SetValue(this.Name, "XLSXfile", path);
                PPLMain.PPLRegistry.SetValue(this.Name, "XLSXpath", new FileInfo(path).DirectoryName);
                  
                LoadCUitemsList(path);

                BuildTreeGrid();
            }
        }

        /// <summary>
        /// Load CU-Items-List columns
        /// </summary>
        private void LoadCUitemsList(string pExcelFilePath)
        {

            Cursor.Current = Cursors.WaitCursor;
            // Cleared first so a failed load leaves null rather than the previous list's columns.
            cColumns = null;

            try
            {
                using (SLDocument slDocument = new SLDocument(pExcelFilePath))
                {
                    //Get list of Worksheets
                    List<string> names = slDocument.GetSheetNames();

                    //Select first worksheet
                    slDocument.SelectWorksheet(names[0]);

                    // Created only after the file opened and its first sheet was selected, so
                    // earlier failures leave cColumns null.
                    cColumns = new List<string>();

                    // Headers are read from row 1, columns 1 through the last used column. For
                    // headers in A to C this adds three names; blank header cells add empty
                    // strings.
                    int lastCol = slDocument.GetWorksheetStatistics().EndColumnIndex;

                    int row = 1;
                    for (int c = 1; c <= lastCol; c++)
                    {
                        string lName = slDocument.GetCellValueAsString(row, c);
                        cColumns.Add(lName);
                    }

                    slDocument.CloseWithoutSaving();
                }

            }
            catch (Exception exception)
            {
                // The error is reported and the method returns normally, so callers go on and
                // check cColumns.
                Cursor.Current = Cursors.Default;
                PPLMessageBox.Show("Error accessing Excel:" + exception.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the grid from scratch. Column 0 is the tree column showing each element's short
        /// name, and each further column is named after one header.
        /// </summary>
        private void BuildTreeGrid()
        {
            if (cSelectedCatalog != null && cColumns != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Both the catalog and the column list are required. Each call rebuilds the
                // columns and root nodes from scratch.
                dataGridView1.Nodes.Clear();
                dataGridView1.Columns.Clear();
                // The tree column goes first, so paste and Save both start at index 1 to skip it.
                DataGridViewTextBoxColumn c = new TreeGridColumn();
                c.HeaderText = "Catalog";
                c.Name = "Catalog";
                dataGridView1.Columns.Add(c);
                foreach (string column in cColumns)
                {
                    c = new DataGridViewTextBoxColumn();
                    c.HeaderText = column;
                    // The column Name equals the header, so FillNode addresses cells by key and
                    // Save reads the key back from the column.
                    c.Name = column;
                    dataGridView1.Columns.Add(c);
                }

                // The catalog's image list is shared so the ImageIndex copied in FillNode shows
                // the same icons.
                dataGridView1.ImageList = cSelectedCatalog.cCatalog.pplTreeBase1.ImageList;
                foreach (TreeNode treeNode in cSelectedCatalog.cCatalog.pplTreeBase1.Nodes)
                {
                    TreeGridNode treeGridNode = new TreeGridNode();
                    // Each node is attached to the grid before it is filled, since its cells are
                    // addressed by column name through the grid's columns.
                    dataGridView1.Nodes.Add(treeGridNode);
                    FillNode(treeNode, treeGridNode);
                    BuildChildNodes(treeNode, treeGridNode);
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Walks the catalog tree depth first and adds each child before its own children, so the
        /// grid keeps the catalog's order and nesting.
        /// </summary>
        private void BuildChildNodes(TreeNode pTreeNode, TreeGridNode pTreeGridNode)
        {
            foreach (TreeNode treeNode in pTreeNode.Nodes)
            {
                TreeGridNode treeGridNode = new TreeGridNode();
                pTreeGridNode.Nodes.Add(treeGridNode);
                FillNode(treeNode, treeGridNode);

                BuildChildNodes(treeNode, treeGridNode);
            }
        }

        /// <summary>
        /// Copies icon, tag and expanded state, puts the short display name in cell 0, and fills
        /// each key column with the element's stored value; a null value leaves the cell empty.
        /// </summary>
        private void FillNode(TreeNode pTreeNode, TreeGridNode pTreeGridNode)
        {
            pTreeGridNode.ImageIndex = pTreeNode.ImageIndex;
            pTreeGridNode.Tag = pTreeNode.Tag;
            pTreeGridNode.IsExpanded = true;

            pTreeGridNode.Cells[0].Value = (pTreeNode.Tag as PPLElement).DisplayedName(PPLElement.DISPLAY_NAME_MODE.SHORT);

            if (pTreeGridNode.Tag is PPLElement)
            {
                PPLElement lElement = pTreeGridNode.Tag as PPLElement;

                foreach (string lKey in cColumns)
                {
                    string lData = lElement.ReadWorkingDataStore(lKey);
                    if (lData != null)
                    {
                        pTreeGridNode.Cells[lKey].Value = lData;
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+V pastes tab-separated text into the single selected row from column 1 on. For
        /// "A\tB" columns 1 and 2 get A and B; extra fields are dropped and cells without a field
        /// keep their values.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control && Clipboard.ContainsText())
            {
                // Trailing line breaks are removed so that the last field doesn't carry them.
                string lString = Clipboard.GetText().TrimEnd('\r', '\n');
                string[] lData = lString.Split('\t');

                // Cells are set in code because the grid's edit mode is EditProgrammatically; with
                // zero or several rows selected nothing is pasted.
                if (dataGridView1.SelectedRows.Count == 1)
                {
                    DataGridViewRow lRow = dataGridView1.SelectedRows[0];

                    for (int c = 1; c < dataGridView1.Columns.Count; c++)
                    {
                        int line = c - 1;
                        if (line < lData.Length)
                        {
                            lRow.Cells[c].Value = lData[line];
                        }
                    }
                }
                // The key is marked handled even when nothing was pasted.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Writes every grid node's values into its element and then saves the catalog; without a
        /// catalog it does nothing.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cSelectedCatalog == null)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            //Save to WorkingDataStore
            foreach (TreeGridNode gridNode in dataGridView1.Nodes)
            {
                Save(gridNode);
            }

            // Save.
            cSelectedCatalog.SaveCatalog(true);

            Cursor.Current = Cursors.Default;
        }

        private void Save(TreeGridNode pNode)
        {
            if (pNode.Tag is PPLElement)
            {
                PPLElement lElement = pNode.Tag as PPLElement;

                for (int c = 1; c < pNode.Cells.Count; c++)
                {
                    // The key comes from the column name, matching how FillNode read the value.
                    string lKey = dataGridView1.Columns[c].Name;
                    object lStringValue = pNode.Cells[c].Value;
                    // Null and empty cells are skipped, so clearing a cell leaves any value
                    // already stored for that key.
                    if (lStringValue != null && lStringValue.ToString() != String.Empty)
                    {
                        lElement.WriteWorkingDataStore(lKey, lStringValue.ToString());
                    }
                }
            }

            foreach (TreeGridNode gridNode in pNode.Nodes)
            {
                Save(gridNode);
            }

        }

        /// <summary>
        /// Stores the chosen template's full file path; CreateBOM reads it, and the next dialog
        /// uses it as its starting directory.
        /// </summary>
        private void selectDeliveryTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "BOM Template (.xlsx)|*.xlsx";
            ofd.Title = "Select BOM Template";
            ofd.InitialDirectory = PPLMain.PPLRegistry.GetValueString(this.Name, "BOM_TemplatePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            ofd.CheckFileExists = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string lPath = ofd.FileName;

                PPLMain.PPLRegistry.SetValue(this.Name, "BOM_TemplatePath", lPath);
                PPLMessageBox.Show("BOM Template set to " + lPath, "BOM Template");

            }
        }

        /// <summary>
        /// Needs a loaded pole, a loaded column list and an existing template. It fills tokens on
        /// every sheet, writes the mapped values under the %BOM% marker of the first sheet, saves
        /// the workbook and opens it.
        /// </summary>
        public void CreateBOM()
        {
            try
            {
                //Check if Pole is loaded
                if (cPPLMain.CurrentPoleLoadInfo == null)
                {
                    PPLMessageBox.Show("Pole is not loaded or not calculated.");
                    return;
                }

                PPLPole lPole = cPPLMain.GetPole();
                PPLElementCollection lElements = lPole.GetElementList();

                if (cColumns == null)
                {
                    PPLMessageBox.Show("BOM Tool not configured.");
                    return;
                }

                // The default is a folder, not a file, so File.Exists fails when no template was
                // ever chosen.
                string lExcelTemplate = PPLMain.PPLRegistry.GetValueString(this.Name, "BOM_TemplatePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                //Check TemplatePath
                if (!File.Exists(lExcelTemplate))
                {
                    PPLMessageBox.Show("BOM Template Path not set or file not found.");
                    return;
                }

                string lPluginSheetname = "Bill_of_Materials";

                // Only the file name is kept; if FileInfo throws, the full path is used as it is.
                string lPoleFileName = cPPLMain.ReportingLoadedPolePath;
                try
                {
                    lPoleFileName = new FileInfo(lPoleFileName).Name;
                }
                catch { }

                ReportItems lReportItem = new ReportItems(cPPLMain.CurrentPoleLoadInfo, cPPLMain, lPoleFileName);
                ExcelHelper lExcelHelper = new ExcelHelper(cPPLMain);

                SLDocument lDocument = null;

                if (File.Exists(lExcelTemplate))
                {
                    lDocument = new SLDocument(lExcelTemplate);
                }
                else
                {
                    throw new Exception("File not found " + lExcelTemplate);
                }

                //Fill all Worksheets
                List<string> names = lDocument.GetSheetNames();

                // Every worksheet is filled through ExcelHelper with the tokens built for the
                // loaded pole.
                foreach (string name in names)
                {
                    lDocument.SelectWorksheet(name);
                    lExcelHelper.BuildWorksheet(lDocument, cPPLMain.GetPole(), lReportItem.BuildReportingTokens());
                }

                //Select first worksheet
                lDocument.SelectWorksheet(names[0]);

                //Fill BOM section
                int lastCol = lDocument.GetWorksheetStatistics().EndColumnIndex;
                int lastrow = lDocument.GetWorksheetStatistics().EndRowIndex;

                bool bomFound = false;

                // Scans column by column, top to bottom, and acts only on the first %BOM% cell
                // found.
                for (int col = 0; col <= lastCol; col++)
                {
                    for (int row = 0; row <= lastrow; row++)
                    {
                        string lPrompt = lDocument.GetCellValueAsString(row, col);
                        if (lPrompt == "%BOM%")
                        {
                            bomFound = true;

                            for (int c = 0; c < cColumns.Count; c++)
                            {
                                // The header names go rightwards from the marker cell and
                                // overwrite it. With the marker at (5,2) and columns X and Y,
                                // (5,2) gets X and (5,3) gets Y.
                                lDocument.SetCellValue(row, col+c, cColumns[c]);
                            }

                            // Element rows start directly below the header row.
                            int xrow = row + 1;
                            //start
                            foreach (PPLElement element in lElements)
                            {
                                Dictionary<string, string> lValues = new Dictionary<string, string>();

                                foreach (string key in cColumns)
                                {
                                    string lData = element.ReadWorkingDataStore(key);
                                    if (lData != null && lData != String.Empty)
                                    {
                                        lValues.Add(key, lData);
                                    }
                                }

                                // Elements with no mapped value are skipped, so they leave no
                                // blank rows. Keys without a value leave their cell blank, but the
                                // row still advances.
                                if (lValues.Count > 0)
                                {
                                    for (int c = 0; c < cColumns.Count; c++)
                                    {
                                        string key = cColumns[c];
                                        string value;

                                        if (lValues.TryGetValue(key, out value))
                                        {
                                            lDocument.SetCellValue(xrow, col + c, value);
                                        }
                                    }
                                    xrow++;

                                }

                            }
                            //end

                            break;
                        }
                    }
                    // Stops the outer scan once the marker has been handled.
                    if (bomFound)
                    {
                        break;
                    }
                }

                // For pole.pplx the output is pole_Bill_of_Materials.XLSX in the same folder;
                // otherwise it goes to the temp folder.
                string pole = cPPLMain.LoadedPolePath;
                string tempPath = String.Empty;

                // ToUpper makes the extension check case-insensitive, and Substring cuts the five
                // characters of ".pplx".
                if (pole.ToUpper().EndsWith(".PPLX"))
                {
                    tempPath = pole.Substring(0, pole.Length - 5) + "_" + lPluginSheetname + ".XLSX";
                }
                else
                {
                    tempPath = Path.GetTempPath() + lPluginSheetname + ".XLSX";
                }

                try
                {
                    // An earlier output is removed first. Failures here are ignored, and any
                    // problem writing the file comes from SaveAs through the outer catch.
                    File.Delete(tempPath);
                }
                catch
                {
                }

                lDocument.SaveAs(tempPath);

                // ExcelHelper errors are reported, but the file is still saved and opened.
                if (lExcelHelper.cErrorMessage != string.Empty)
                {
                    PPLMessageBox.Show("Error creating BOM report:" + lExcelHelper.cErrorMessage);
                }

                // Opens the workbook with the program the system has associated with .XLSX.
                Process.Start(tempPath);
            }
            catch (Exception exception)
            {
                // A failure at any step ends the run with this message.
                PPLMessageBox.Show("Error creating BOM report:" + exception.Message);
            }
        }


    }
}
