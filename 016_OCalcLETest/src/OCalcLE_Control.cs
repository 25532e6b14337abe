/*
 * Provides a Windows Forms editor for one pole loading analysis. A configuration (Schema) read
 * from .lccfg supplies the environments (load cases), pole catalogues and span, equipment and guy
 * templates, while an Analysis holds the chosen pole and the items collected on it. Loading a
 * configuration starts a new analysis. Loading or editing an analysis goes through ShowAnalysis,
 * which fills the header controls under the cFilling guard; ShowItems then rebuilds the item rows,
 * and Recalculate runs the engine and updates the view, result label and details list. Menu
 * actions run through Report, and the last files and folders are kept in the PPLMain registry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PPL_Lib;
using LoadCalc;

namespace OCalcLE_Test
{
    /// <summary>
    /// The analysis of one collected pole under its configuration: the pole, the environment, the
    /// collected spans, equipment and guys, the wire-frame view and the loading result of the
    /// engine. Analyses are saved as .lcanx (the XML of the Analysis) or .lcanb (the same XML in
    /// Base64).
    /// </summary>
    public class OCalcLE_Control : UserControl
    {
        /// <summary>
        /// Raised with the path of a configuration read by LoadSchema, and with an empty string
        /// when LoadDirect installs a configuration that came from no file.
        /// </summary>
        public delegate void SchamaPathChangedEventHandler(string pPath);
        public event SchamaPathChangedEventHandler SchamaPathChanged;

        /// <summary>When set, the last configuration and analysis used are opened with the control.</summary>
        public bool cLoadDefault = false;

        /// <summary>
        /// The configuration and analysis being edited. Either may be null until loaded, and
        /// several actions return early when the one they need is null.
        /// </summary>
        public Schema cSchema = null;
        public Analysis cAnalysis = null;
        /// <summary>
        /// Paths of the files the configuration and analysis came from. An empty analysis path
        /// makes Save Analysis ask for a file; NewAnalysis and LoadDirect clear it.
        /// </summary>
        public string cSchemaPath = string.Empty;
        public string cAnalysisPath = string.Empty;
        /// <summary>
        /// Detail lines of the last calculation, replaced each time Recalculate reaches the engine;
        /// they become an empty list after a calculation throws.
        /// </summary>
        public List<string> cDetails = new List<string>();

        /// <summary>
        /// The extension chosen in these dialogs decides the encoding used by ReadAnalysis and
        /// SaveAnalysis.
        /// </summary>
        private const string cAnalysisFilter = "LoadCalc Analysis (XML)|*.lcanx|LoadCalc Analysis (Base64)|*.lcanb";
        private const string cSchemaFilter = "LoadCalc Configuration|*.lccfg";

        private MenuStrip cMenu;
        private ToolStripMenuItem cFileMenu;
        private ToolStripMenuItem cAddMenu;
        private ComboBox cEnvironment;
        private Button cPoleButton;
        private TextBox cPoleID;
        private NumericUpDown cLengthAglFt;
        private NumericUpDown cCircumferenceIn;
        private FlowLayoutPanel cItems;
        private Label cResult;
        private Pole3dView cView;
        private ListBox cDetailsList;
        /// <summary>
        /// True while ShowAnalysis copies the analysis into the header controls, so their change
        /// handlers do not write the shown values back into the analysis or rebuild and recalculate
        /// mid-fill.
        /// </summary>
        private bool cFilling = false;

        public OCalcLE_Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the menus, header, item list, result label, and the view and details tabs in
        /// code. The header's change handlers copy edits straight into cAnalysis unless cFilling is
        /// set. The add order sets the docking: WinForms docks the last added control first. So the
        /// menu takes the top edge, the tabs take the bottom, the header and result label stack
        /// under the menu, and the item panel fills the rest. Length above groundline accepts 1 to
        /// 200 ft with two decimals; circumference accepts 0 to 200 in with one.
        /// </summary>
        private void InitializeComponent()
        {
            cMenu = new MenuStrip();
            cFileMenu = new ToolStripMenuItem("File");
            cFileMenu.DropDownItems.Add("Load Configuration...", null, (s, e) => DoLoadConfiguration());
            cFileMenu.DropDownItems.Add("Load Analysis...", null, (s, e) => DoLoadAnalysis());
            cFileMenu.DropDownItems.Add("New Analysis", null, (s, e) => NewAnalysis());
            cFileMenu.DropDownItems.Add("Save Analysis", null, (s, e) => DoSaveAnalysis(false));
            cFileMenu.DropDownItems.Add("Save Analysis As...", null, (s, e) => DoSaveAnalysis(true));
            cAddMenu = new ToolStripMenuItem("Add");
            cAddMenu.DropDownItems.Add("Span...", null, (s, e) => AddSpan(false));
            cAddMenu.DropDownItems.Add("Drop...", null, (s, e) => AddSpan(true));
            cAddMenu.DropDownItems.Add("Equipment...", null, (s, e) => AddEquipment());
            cAddMenu.DropDownItems.Add("Guy", null, (s, e) => AddGuy());
            ToolStripMenuItem lAnalyze = new ToolStripMenuItem("Analyze", null, (s, e) => Recalculate());
            cMenu.Items.AddRange(new ToolStripItem[] { cFileMenu, cAddMenu, lAnalyze });
            cMenu.Dock = DockStyle.Top;

            TableLayoutPanel lHeader = new TableLayoutPanel();
            lHeader.Dock = DockStyle.Top;
            lHeader.ColumnCount = 4;
            lHeader.RowCount = 3;
            lHeader.Height = 84;
            cEnvironment = new ComboBox();
            cEnvironment.Name = "environment";
            cEnvironment.DropDownStyle = ComboBoxStyle.DropDownList;
            cEnvironment.SelectedIndexChanged += cEnvironment_SelectedIndexChanged;
            cPoleButton = new Button();
            cPoleButton.Name = "pole";
            cPoleButton.Width = 180;
            cPoleButton.Click += (s, e) => SelectPole();
            cPoleID = new TextBox();
            cPoleID.Name = "poleID";
            cPoleID.TextChanged += (s, e) => { if (!cFilling && cAnalysis != null) cAnalysis.PoleID = cPoleID.Text; };
            cLengthAglFt = MakeNumber("lengthAglFt", 1, 200, 2);
            cLengthAglFt.ValueChanged += (s, e) => { if (!cFilling && cAnalysis != null) cAnalysis.SetLengthAboveGroundlineFt((double)cLengthAglFt.Value); };
            cCircumferenceIn = MakeNumber("circumferenceIn", 0, 200, 1);
            cCircumferenceIn.ValueChanged += (s, e) => { if (!cFilling && cAnalysis != null) cAnalysis.GroundlineCircumferenceIn = (double)cCircumferenceIn.Value; };
            AddRow(lHeader, 0, "Environment:", cEnvironment, "Pole:", cPoleButton);
            AddRow(lHeader, 1, "Pole ID:", cPoleID, "Length AGL (ft):", cLengthAglFt);
            AddRow(lHeader, 2, "GL circumference (in):", cCircumferenceIn, string.Empty, null);

            cItems = new FlowLayoutPanel();
            cItems.Name = "items";
            cItems.Dock = DockStyle.Fill;
            cItems.FlowDirection = FlowDirection.TopDown;
            cItems.WrapContents = false;
            cItems.AutoScroll = true;

            cResult = new Label();
            cResult.Name = "result";
            cResult.Dock = DockStyle.Top;
            cResult.Height = 40;
            cResult.Font = new Font(this.Font, FontStyle.Bold);

            TabControl lTabs = new TabControl();
            lTabs.Dock = DockStyle.Bottom;
            lTabs.Height = 230;
            TabPage lViewPage = new TabPage("View");
            cView = new Pole3dView();
            cView.Dock = DockStyle.Fill;
            lViewPage.Controls.Add(cView);
            TabPage lDetailsPage = new TabPage("Details");
            cDetailsList = new ListBox();
            cDetailsList.Dock = DockStyle.Fill;
            cDetailsList.Font = new Font(FontFamily.GenericMonospace, 8);
            lDetailsPage.Controls.Add(cDetailsList);
            lTabs.TabPages.Add(lViewPage);
            lTabs.TabPages.Add(lDetailsPage);

            this.Controls.Add(cItems);
            this.Controls.Add(cResult);
            this.Controls.Add(lHeader);
            this.Controls.Add(lTabs);
            this.Controls.Add(cMenu);
            this.Name = "OCalcLE_Control";
            this.Size = new Size(556, 562);
            this.Load += OCalcLE_Control_Load;
        }

        /// <summary>
        /// Creates a named numeric box with whole-number bounds and the given decimal places.
        /// Values are later put in through MakeLegalNumericUpDownValue so they respect these
        /// bounds.
        /// </summary>
        private static NumericUpDown MakeNumber(string pName, int pMin, int pMax, int pDecimals)
        {
            NumericUpDown lNumber = new NumericUpDown();
            lNumber.Name = pName;
            lNumber.Minimum = pMin;
            lNumber.Maximum = pMax;
            lNumber.DecimalPlaces = pDecimals;
            return lNumber;
        }

        /// <summary>
        /// Places a label and control in columns 0 and 1 of the row. When a second control is
        /// given, another pair goes in columns 2 and 3; with a null second control its label text
        /// is ignored and those cells stay empty.
        /// </summary>
        private static void AddRow(TableLayoutPanel pTable, int pRow, string pLabel1, Control pControl1, string pLabel2, Control pControl2)
        {
            pTable.Controls.Add(new Label() { Text = pLabel1, AutoSize = true, Anchor = AnchorStyles.Left }, 0, pRow);
            pTable.Controls.Add(pControl1, 1, pRow);
            if (pControl2 != null)
            {
                pTable.Controls.Add(new Label() { Text = pLabel2, AutoSize = true, Anchor = AnchorStyles.Left }, 2, pRow);
                pTable.Controls.Add(pControl2, 3, pRow);
            }
        }

        /// <summary>
        /// Reopens the last configuration, then the last analysis, from the registry, but only when
        /// cLoadDefault is set and nothing was loaded before the control was shown. The analysis is
        /// tried only after its configuration was found and read, because LoadSchema starts a fresh
        /// analysis that LoadAnalysis then replaces.
        /// </summary>
        private void OCalcLE_Control_Load(object sender, EventArgs e)
        {
            if (!cLoadDefault || cSchema != null)
                return;
            string lSchemaPath = PPLMain.PPLRegistry.GetValueString("OCalcLEschemaPath", "LastFile", string.Empty);
            if (lSchemaPath != string.Empty && File.Exists(lSchemaPath))
            {
                LoadSchema(lSchemaPath);
                string lAnalysisPath = PPLMain.PPLRegistry.GetValueString("OCalcLEanalysisPath", "LastFile", string.Empty);
                if (lAnalysisPath != string.Empty && File.Exists(lAnalysisPath))
                    LoadAnalysis(lAnalysisPath);
            }
        }

        #region Loading and saving

        /// <summary>Shows the given configuration and analysis as they are; no file is involved.</summary>
        public void LoadDirect(Schema pSchema, Analysis pAnalysis)
        {
            // Installs both objects as given, without reading files or checking that the analysis
            // belongs to the configuration. The paths are cleared so that a later Save Analysis
            // asks for a file.
            cSchema = pSchema;
            cSchemaPath = string.Empty;
            cAnalysisPath = string.Empty;
            cAnalysis = pAnalysis;
            if (SchamaPathChanged != null)
                SchamaPathChanged(string.Empty);
            ShowAnalysis();
        }

        /// <summary>Reads a configuration (.lccfg) and starts a new analysis under it.</summary>
        public void LoadSchema(string pPath)
        {
            // The configuration is fully restored into a new Schema before any field changes, so a
            // read that throws leaves the current configuration and analysis in place.
            Schema lSchema = new Schema();
            using (XmlReader lReader = XmlReader.Create(pPath))
            {
                lSchema.Restore(new SerializationReaderXml(lReader));
            }
            cSchema = lSchema;
            cSchemaPath = pPath;
            PPLMain.PPLRegistry.SetValue("OCalcLEschemaPath", "LastFile", pPath);
            if (SchamaPathChanged != null)
                SchamaPathChanged(pPath);
            // Whatever analysis was shown is replaced by a new one for the configuration just
            // read.
            NewAnalysis();
        }

        /// <summary>Reads an analysis (.lcanx XML or .lcanb Base64) and shows it under the loaded configuration.</summary>
        public void LoadAnalysis(string pPath)
        {
            // A mismatched SchemaID only warns; the analysis is still loaded. If its environment
            // key is not among the current load cases, Recalculate finds no load case and leaves
            // the result empty.
            Analysis lAnalysis = ReadAnalysis(pPath);
            if (cSchema != null && lAnalysis.SchemaID != cSchema.SchemaID)
                PPLMessageBox.Show("The analysis was made with another configuration (" + lAnalysis.SchemaID + ").", "OCalcLE");
            cAnalysis = lAnalysis;
            cAnalysisPath = pPath;
            PPLMain.PPLRegistry.SetValue("OCalcLEanalysisPath", "LastFile", pPath);
            ShowAnalysis();
        }

        /// <summary>
        /// Asks for an analysis file. With pLoad the file is read into cAnalysis (not shown). Returns
        /// the path chosen, or an empty string when cancelled.
        /// </summary>
        public string SelectAnalysis(bool pLoad)
        {
            // Unlike LoadAnalysis, this neither shows the analysis nor records the file in
            // cAnalysisPath or under LastFile. Only the folder is remembered, under Last, and the
            // dialog opens there or in the temporary folder.
            using (OpenFileDialog lDialog = new OpenFileDialog())
            {
                lDialog.Filter = cAnalysisFilter;
                lDialog.Title = "LoadCalc Analysis";
                lDialog.InitialDirectory = PPLMain.PPLRegistry.GetValueString("OCalcLEanalysisPath", "Last", Path.GetTempPath());
                if (lDialog.ShowDialog() != DialogResult.OK)
                    return string.Empty;
                PPLMain.PPLRegistry.SetValue("OCalcLEanalysisPath", "Last", Path.GetDirectoryName(lDialog.FileName));
                if (pLoad)
                    cAnalysis = ReadAnalysis(lDialog.FileName);
                return lDialog.FileName;
            }
        }

        /// <summary>
        /// Decodes by extension, ignoring case. For .lcanb the file text is trimmed of surrounding
        /// white space, Base64-decoded and read as UTF-8 XML; any other extension is read directly
        /// as XML text. The result is restored into a new Analysis, and no control state is
        /// touched.
        /// </summary>
        public static Analysis ReadAnalysis(string pPath)
        {
            string lXml;
            if (Path.GetExtension(pPath).Equals(".lcanb", StringComparison.OrdinalIgnoreCase))
                lXml = Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(pPath).Trim()));
            else
                lXml = File.ReadAllText(pPath);
            Analysis rAnalysis = new Analysis();
            using (XmlReader lReader = XmlReader.Create(new StringReader(lXml)))
            {
                rAnalysis.Restore(new SerializationReaderXml(lReader));
            }
            return rAnalysis;
        }

        /// <summary>Writes the analysis: XML for .lcanx, the same XML in Base64 for .lcanb.</summary>
        public void SaveAnalysis(string pPath)
        {
            // The XML is built in memory first so that the Base64 form encodes exactly the text a
            // .lcanx file would contain. cAnalysis must be set, which DoSaveAnalysis checks.
            StringBuilder lXml = new StringBuilder();
            using (StringWriter lStringWriter = new StringWriter(lXml))
            using (XmlTextWriter lWriter = new XmlTextWriter(lStringWriter))
            {
                lWriter.Formatting = Formatting.Indented;
                lWriter.Indentation = 4;
                cAnalysis.Save(new SerializationWriterXml(lWriter));
                // Makes sure all buffered output has reached lXml, which is read only after the
                // writers are disposed.
                lWriter.Flush();
            }
            // A .lcanb file holds the Base64 of the UTF-8 bytes, the inverse of ReadAnalysis;
            // other extensions get the indented XML as UTF-8 text.
            if (Path.GetExtension(pPath).Equals(".lcanb", StringComparison.OrdinalIgnoreCase))
                File.WriteAllText(pPath, Convert.ToBase64String(Encoding.UTF8.GetBytes(lXml.ToString())));
            else
                File.WriteAllText(pPath, lXml.ToString(), Encoding.UTF8);
            // The saved file becomes the target of later plain saves.
            cAnalysisPath = pPath;
        }

        /// <summary>
        /// Reads the chosen .lccfg through Report, so a failing read appears as a message and the
        /// current configuration stays.
        /// </summary>
        private void DoLoadConfiguration()
        {
            using (OpenFileDialog lDialog = new OpenFileDialog())
            {
                lDialog.Filter = cSchemaFilter;
                lDialog.Title = "LoadCalc Configuration";
                if (lDialog.ShowDialog() != DialogResult.OK)
                    return;
                Report(() => LoadSchema(lDialog.FileName));
            }
        }

        /// <summary>
        /// Asks for a file without reading it, then loads and shows it through Report. Cancelling
        /// leaves everything as it was.
        /// </summary>
        private void DoLoadAnalysis()
        {
            string lPath = SelectAnalysis(false);
            if (lPath != string.Empty)
                Report(() => LoadAnalysis(lPath));
        }

        /// <summary>
        /// Save Analysis reuses cAnalysisPath and asks only when it is empty; Save Analysis As
        /// always asks. A cancelled dialog saves nothing, and nothing happens without an analysis.
        /// </summary>
        private void DoSaveAnalysis(bool pAskPath)
        {
            if (cAnalysis == null)
                return;
            string lPath = cAnalysisPath;
            if (pAskPath || lPath == string.Empty)
            {
                using (SaveFileDialog lDialog = new SaveFileDialog())
                {
                    lDialog.Filter = cAnalysisFilter;
                    lDialog.Title = "LoadCalc Analysis";
                    if (lDialog.ShowDialog() != DialogResult.OK)
                        return;
                    lPath = lDialog.FileName;
                }
            }
            Report(() => SaveAnalysis(lPath));
        }

        /// <summary>
        /// Runs a menu action and turns any exception into a message box showing its text. Work the
        /// action did before the throw is not undone.
        /// </summary>
        private void Report(Action pAction)
        {
            try
            {
                pAction();
            }
            catch (Exception lException)
            {
                PPLMessageBox.Show(lException.Message, "OCalcLE");
            }
        }

        #endregion

        #region The analysis shown

        /// <summary>A new analysis of the first pole under the first environment of the configuration.</summary>
        public void NewAnalysis()
        {
            if (cSchema == null)
                return;
            Analysis lAnalysis = new Analysis();
            lAnalysis.SchemaID = cSchema.SchemaID;
            // Each new analysis gets a fresh GUID in PoniID.
            lAnalysis.PoniID = Guid.NewGuid();
            // Only the first load case is used; with none, EnvironmentKey keeps the value a new
            // Analysis starts with.
            foreach (LoadCase lLoadCase in cSchema.LoadCases)
            {
                lAnalysis.EnvironmentKey = lLoadCase.Name;
                break;
            }
            cAnalysis = lAnalysis;
            cAnalysisPath = string.Empty;
            // SetPole also derives the length above groundline. The manufactured-pole fallback
            // below runs only when the key is still empty afterwards, so a configuration with no
            // poles at all leaves the key as the new Analysis had it.
            foreach (WoodPole lPole in cSchema.WoodPoles)
            {
                SetPole(lPole.Name, lPole.TotalLenFt);
                break;
            }
            if (cAnalysis.PoleKey == string.Empty)
            {
                foreach (ManufacturedPole lPole in cSchema.ManufacturedPoles)
                {
                    SetPole(lPole.Name, lPole.TotalLenFt);
                    break;
                }
            }
            ShowAnalysis();
        }

        /// <summary>The load case of the analysis' environment, or null.</summary>
        public LoadCase CurrentLoadCase()
        {
            // TryGet leaves null when the environment key is not in the configuration, so callers
            // treat an unknown environment the same as a missing analysis.
            LoadCase lLoadCase = null;
            if (cSchema != null && cAnalysis != null)
                cSchema.LoadCases.TryGet(cAnalysis.EnvironmentKey, out lLoadCase);
            return lLoadCase;
        }

        /// <summary>The case whose catalogue the environment uses: the SameAs case when one is named.</summary>
        private LoadCase CatalogLoadCase()
        {
            // Only one level of SameAs is followed, and a SameAs naming no load case falls back to
            // the environment's own case. A non-null result implies an analysis exists, which lets
            // AddSpan and AddEquipment use cAnalysis after only this check.
            LoadCase lLoadCase = CurrentLoadCase();
            LoadCase lSameAs;
            if (lLoadCase != null && lLoadCase.SameAs != string.Empty && cSchema.LoadCases.TryGet(lLoadCase.SameAs, out lSameAs))
                return lSameAs;
            return lLoadCase;
        }

        private void ShowAnalysis()
        {
            // The guard is set before any control is touched and cleared in finally, even when the
            // early return below is taken, so an exception while filling cannot leave the handlers
            // disabled.
            cFilling = true;
            try
            {
                // The environment list is rebuilt from the configuration even with no analysis; in
                // that case the method returns before items or results are refreshed.
                cEnvironment.Items.Clear();
                if (cSchema != null)
                {
                    foreach (LoadCase lLoadCase in cSchema.LoadCases)
                        cEnvironment.Items.Add(lLoadCase.Name);
                }
                if (cAnalysis == null)
                    return;
                // IndexOf gives -1 for an environment missing from the list, which clears the
                // selection; the selection handler ignores this because cFilling is set.
                cEnvironment.SelectedIndex = cEnvironment.Items.IndexOf(cAnalysis.EnvironmentKey);
                cPoleButton.Text = cAnalysis.PoleKey == string.Empty ? "(choose)" : cAnalysis.PoleKey;
                cPoleID.Text = cAnalysis.PoleID;
                // Values outside the boxes' ranges are clamped instead of throwing. For example, a
                // length of 250 ft shows as 200 while the analysis keeps 250, since nothing is
                // written back during filling.
                MakeLegalNumericUpDownValue(cLengthAglFt, cAnalysis.GetLengthAboveGroundlineFt());
                MakeLegalNumericUpDownValue(cCircumferenceIn, cAnalysis.GroundlineCircumferenceIn);
            }
            finally
            {
                cFilling = false;
            }
            ShowItems();
            Recalculate();
        }

        /// <summary>One row per collected span and equipment, one GuyControl per guy.</summary>
        private void ShowItems()
        {
            // Every row is disposed and removed, then rebuilt from the analysis in the order
            // spans, equipment, guys. Without a catalogue case nothing is listed.
            cItems.SuspendLayout();
            foreach (Control lControl in cItems.Controls)
                lControl.Dispose();
            cItems.Controls.Clear();
            LoadCase lCatalog = CatalogLoadCase();
            if (cAnalysis != null && lCatalog != null)
            {
                foreach (CollectedSpan lSpan in cAnalysis.Spans)
                    cItems.Controls.Add(ItemRow(lSpan, SpanSymbol(lCatalog, lSpan), SpanText(lSpan)));
                foreach (CollectedEquipment lEquipment in cAnalysis.Equipment)
                    cItems.Controls.Add(ItemRow(lEquipment, EquipmentSymbol(lCatalog, lEquipment), EquipmentText(lEquipment)));
                foreach (CollectedGuy lGuy in cAnalysis.Guys)
                    cItems.Controls.Add(new GuyControl(lGuy, lCatalog, cAnalysis, this));
            }
            cItems.ResumeLayout();
        }

        /// <summary>
        /// Looks the span type up among regular spans first, then among drops, since both kinds are
        /// stored as CollectedSpan. An unknown type gets a symbol built from an empty string.
        /// </summary>
        private static LoadCase.SymbolDef SpanSymbol(LoadCase pLoadCase, CollectedSpan pSpan)
        {
            LoadCase.SpanTemplateCollection lCollection;
            if (pLoadCase.AvaliableSpans.TryGet(pSpan.SpanTypeKey, out lCollection) || pLoadCase.AvaliableDrops.TryGet(pSpan.SpanTypeKey, out lCollection))
                return lCollection.Symbol;
            return new LoadCase.SymbolDef(string.Empty);
        }

        /// <summary>
        /// An equipment type missing from the catalogue gets a symbol built from an empty string.
        /// </summary>
        private static LoadCase.SymbolDef EquipmentSymbol(LoadCase pLoadCase, CollectedEquipment pEquipment)
        {
            LoadCase.EquipmentTemplateCollection lCollection;
            if (pLoadCase.AvailableEquipment.TryGet(pEquipment.EquipmentTypeKey, out lCollection))
                return lCollection.Symbol;
            return new LoadCase.SymbolDef(string.Empty);
        }

        /// <summary>
        /// Example: a count of 2 at a height of 30.456 ft with one bay of 150 ft at 90° reads "2 x
        /// &lt;span&gt; at 30.46 ft  150 ft @ 90°". Each further bay appends another distance and
        /// bearing pair.
        /// </summary>
        private string SpanText(CollectedSpan pSpan)
        {
            StringBuilder lText = new StringBuilder();
            lText.Append(pSpan.Count + " x " + pSpan.ToString() + " at " + Math.Round(pSpan.HeightSpecification.AbsHeightFeet(cAnalysis), 2) + " ft");
            foreach (DistanceBearingPair lBay in pSpan.DistancesAndBearings)
                lText.Append("  " + lBay.DistanceFt + " ft @ " + lBay.BearingDeg + "°");
            return lText.ToString();
        }

        /// <summary>
        /// Same form as a span but with a single bearing, e.g. "1 x &lt;equipment&gt; at 25.5 ft @
        /// 180°". The height is rounded to two places.
        /// </summary>
        private string EquipmentText(CollectedEquipment pEquipment)
        {
            return pEquipment.Count + " x " + pEquipment.ToString() + " at " + Math.Round(pEquipment.HeightSpecification.AbsHeightFeet(cAnalysis), 2) + " ft @ " + pEquipment.BearingDeg + "°";
        }

        /// <summary>
        /// Builds a fixed-size bordered row: a coloured symbol label whose click opens
        /// CollctedItemContextMenu for this item, and a text label cut with an ellipsis when too
        /// long.
        /// </summary>
        private Control ItemRow(Serializer pItem, LoadCase.SymbolDef pSymbol, string pText)
        {
            Panel lRow = new Panel();
            lRow.BorderStyle = BorderStyle.FixedSingle;
            lRow.Size = new Size(327, 30);
            Label lSymbol = new Label();
            lSymbol.BorderStyle = BorderStyle.FixedSingle;
            lSymbol.BackColor = pSymbol.Color;
            lSymbol.Text = pSymbol.Text;
            lSymbol.TextAlign = ContentAlignment.MiddleCenter;
            lSymbol.Location = new Point(6, 4);
            lSymbol.Size = new Size(23, 20);
            lSymbol.Click += (s, e) => CollctedItemContextMenu(pItem);
            Label lText = new Label();
            lText.Text = pText;
            lText.AutoEllipsis = true;
            lText.Location = new Point(36, 7);
            lText.Size = new Size(285, 16);
            lRow.Controls.Add(lSymbol);
            lRow.Controls.Add(lText);
            return lRow;
        }

        /// <summary>
        /// Runs the engine on the analysis under its environment and shows the result: utilization,
        /// worst wind angle, guy status and the details.
        /// </summary>
        public void Recalculate()
        {
            // The details are cleared first, so an early return without an analysis or load case
            // shows an empty list and an empty result.
            cDetailsList.Items.Clear();
            LoadCase lLoadCase = CurrentLoadCase();
            if (cAnalysis == null || lLoadCase == null)
            {
                cResult.Text = string.Empty;
                return;
            }
            // The view is updated before the engine runs, so it reflects the edits even when the
            // calculation throws.
            cView.SceneToRender(cAnalysis, lLoadCase);
            try
            {
                LoadCalcEngine.LoadCalcEngine.Calculator lCalculator = new LoadCalcEngine.LoadCalcEngine.Calculator(cAnalysis, lLoadCase);
                // The lines below read the outcome from cAnalysis. A utilization of 0.8734 shows
                // as 87.3 %, and 1.0 or more turns the text red.
                lCalculator.Calculate(cSchema, true);
                cDetails = lCalculator.cDetails;
                cResult.Text = "Utilization: " + Math.Round(cAnalysis.GroundlineCapacityUtilization * 100.0, 1) + " %   Worst wind: "
                    + Math.Round(cAnalysis.WorstWindAngleDegrees, 1) + "°\r\n" + cAnalysis.GuyStatus;
                cResult.ForeColor = cAnalysis.GroundlineCapacityUtilization >= 1 ? Color.Red : Color.DarkGreen;
            }
            catch (Exception lException)
            {
                // On failure the details are emptied and the exception text is shown in red in
                // place of a result.
                cDetails = new List<string>();
                cResult.Text = "Not analysed: " + lException.Message;
                cResult.ForeColor = Color.Red;
            }
            foreach (string lLine in cDetails)
                cDetailsList.Items.Add(lLine);
        }

        /// <summary>
        /// Ignores changes made while ShowAnalysis fills the list, and ignores a cleared selection.
        /// A real choice switches the environment, which can change the catalogue and symbols, so
        /// the rows are rebuilt before recalculating.
        /// </summary>
        private void cEnvironment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cFilling || cAnalysis == null || cEnvironment.SelectedIndex < 0)
                return;
            cAnalysis.EnvironmentKey = (string)cEnvironment.SelectedItem;
            ShowItems();
            Recalculate();
        }

        #endregion

        #region Choosing from the configuration

        /// <summary>
        /// The poles of the configuration in menus following their folder paths (backquotes
        /// separate the folders), then the standard wood poles (by standard, species, length and
        /// class) chosen under their key; the chosen pole's length above groundline is its total
        /// length less the 60 in setting depth the engine uses for configuration poles.
        /// </summary>
        private void SelectPole()
        {
            // Menu IDs are 1-based indexes into lPoles: each entry is added to the list and then
            // to the menu under lPoles.Count, so choice n maps to lPoles[n - 1].
            if (cSchema == null || cAnalysis == null)
                return;
            List<KeyValuePair<string, double>> lPoles = new List<KeyValuePair<string, double>>();
            PoleMenuNode lRoot = new PoleMenuNode();
            lRoot.cPopupMenu = new PPLPopupMenu();
            foreach (WoodPole lPole in cSchema.WoodPoles)
            {
                lPoles.Add(new KeyValuePair<string, double>(lPole.Name, lPole.TotalLenFt));
                lRoot.Add(MenuPath(lPole.Path, lPole.Name), lPoles.Count);
            }
            foreach (ManufacturedPole lPole in cSchema.ManufacturedPoles)
            {
                lPoles.Add(new KeyValuePair<string, double>(lPole.Name, lPole.TotalLenFt));
                lRoot.Add(MenuPath(lPole.Path, lPole.Name), lPoles.Count);
            }
            foreach (Analysis.WoodPoleKeyHelper.STANDARDS_BODY lBody in new[] { Analysis.WoodPoleKeyHelper.STANDARDS_BODY.ANSI, Analysis.WoodPoleKeyHelper.STANDARDS_BODY.CSA })
            {
                foreach (PredefinedWoodPoles.WoodPole lSpecies in lBody == Analysis.WoodPoleKeyHelper.STANDARDS_BODY.CSA ? PredefinedWoodPoles.CSA : PredefinedWoodPoles.ANSI)
                {
                    foreach (LengthClass.PoleDef lDef in LengthClass.cPoleLengthClass[lSpecies.Table])
                    {
                        // A standard pole is identified by the key the helper builds from
                        // standards body, length, class and species, and its table length is taken
                        // as the total length.
                        Analysis.WoodPoleKeyHelper lKey = new Analysis.WoodPoleKeyHelper() { StandardsBody = lBody, Length = lDef.cLengthFt.ToString(), Class = lDef.cClass, Species = lSpecies.Name };
                        lPoles.Add(new KeyValuePair<string, double>(lKey.GetWoodPoleKey(), lDef.cLengthFt));
                        // Backquotes split the menu text into submenus, e.g. Standard Wood Poles,
                        // then ANSI, then the species, then 40 ft, then Class 2.
                        lRoot.Add("Standard Wood Poles`" + lBody + "`" + lSpecies.Name + "`" + lDef.cLengthFt + " ft`Class " + lDef.cClass, lPoles.Count);
                    }
                }
            }
            // A result outside 1 to the list count, including a dismissed menu, changes nothing.
            int lChoice = lRoot.cPopupMenu.TrackPopupMenu(Cursor.Position, this);
            if (lChoice < 1 || lChoice > lPoles.Count)
                return;
            SetPole(lPoles[lChoice - 1].Key, lPoles[lChoice - 1].Value);
            ShowAnalysis();
        }

        /// <summary>
        /// Stores the key and derives the length above groundline in inches as the total length
        /// less 60 in: a 40 ft pole gives 480 - 60 = 420 in, i.e. 35 ft. cAnalysis must not be
        /// null.
        /// </summary>
        private void SetPole(string pPoleKey, double pTotalLenFt)
        {
            cAnalysis.PoleKey = pPoleKey;
            cAnalysis.LengthAboveGroundlineIn = pTotalLenFt * 12.0 - 60.0;
        }

        /// <summary>
        /// Backquotes in the name are replaced so it stays one menu item, while the folder path
        /// keeps its separators. Path A`B with name 40`x gives A`B`40_x; an empty path puts the
        /// item at the root.
        /// </summary>
        private static string MenuPath(string pPath, string pName)
        {
            string lName = pName.Replace("`", "_");
            return pPath == string.Empty ? lName : pPath + "`" + lName;
        }

        /// <summary>
        /// Lists the catalogue's drops or its regular spans, grouped by collection name with the
        /// size key as the item, using the same 1-based ID scheme as SelectPole.
        /// </summary>
        private void AddSpan(bool pDrop)
        {
            LoadCase lCatalog = CatalogLoadCase();
            if (lCatalog == null)
                return;
            List<LoadCase.SpanTemplate> lTemplates = new List<LoadCase.SpanTemplate>();
            PoleMenuNode lRoot = new PoleMenuNode();
            lRoot.cPopupMenu = new PPLPopupMenu();
            foreach (LoadCase.SpanTemplateCollection lCollection in pDrop ? lCatalog.AvaliableDrops : lCatalog.AvaliableSpans)
            {
                foreach (LoadCase.SpanTemplate lTemplate in lCollection)
                {
                    lTemplates.Add(lTemplate);
                    lRoot.Add(lCollection.Name.Replace("`", "_") + "`" + lTemplate.SizeKey.Replace("`", "_"), lTemplates.Count);
                }
            }
            int lChoice = lRoot.cPopupMenu.TrackPopupMenu(Cursor.Position, this);
            if (lChoice < 1 || lChoice > lTemplates.Count)
                return;
            // The span is built from the template but joins the analysis only after the entry
            // dialog is confirmed, with one bay of the entered length and angle. The length box
            // starts at the analysis' longest bay, clamped to the dialog's range.
            CollectedSpan lSpan = new CollectedSpan(lTemplates[lChoice - 1]);
            using (GGE lEntry = new GGE())
            {
                MakeLegalNumericUpDownValue(lEntry.leadLengthFt, cAnalysis.MaxBayLength());
                if (lEntry.ShowDialog(this) != DialogResult.OK)
                    return;
                lSpan.DistancesAndBearings.Add(new DistanceBearingPair((double)lEntry.leadLengthFt.Value, (double)lEntry.angleDegrees.Value));
            }
            cAnalysis.Spans.Add(lSpan);
            ShowItems();
            Recalculate();
        }

        /// <summary>
        /// Uses the same menu scheme as AddSpan, but the equipment is added at once with no dialog;
        /// its other values are left to the CollectedEquipment constructor.
        /// </summary>
        private void AddEquipment()
        {
            LoadCase lCatalog = CatalogLoadCase();
            if (lCatalog == null)
                return;
            List<LoadCase.EquipmentTemplate> lTemplates = new List<LoadCase.EquipmentTemplate>();
            PoleMenuNode lRoot = new PoleMenuNode();
            lRoot.cPopupMenu = new PPLPopupMenu();
            foreach (LoadCase.EquipmentTemplateCollection lCollection in lCatalog.AvailableEquipment)
            {
                foreach (LoadCase.EquipmentTemplate lTemplate in lCollection)
                {
                    lTemplates.Add(lTemplate);
                    lRoot.Add(lCollection.Name.Replace("`", "_") + "`" + lTemplate.SizeKey.Replace("`", "_"), lTemplates.Count);
                }
            }
            int lChoice = lRoot.cPopupMenu.TrackPopupMenu(Cursor.Position, this);
            if (lChoice < 1 || lChoice > lTemplates.Count)
                return;
            cAnalysis.Equipment.Add(new CollectedEquipment(lTemplates[lChoice - 1]));
            ShowItems();
            Recalculate();
        }

        /// <summary>A down guy of the first guy size, opposite the longest bay; needs a guy size in the catalogue.</summary>
        private void AddGuy()
        {
            // Only the first template's key is used. The height specification distance is set to
            // the length above groundline in inches, and the lead to half that length at bearing
            // 0: 420 in (35 ft) gives a 17.5 ft lead.
            LoadCase lCatalog = CatalogLoadCase();
            if (lCatalog == null)
                return;
            if (lCatalog.AvailableGuys.Count == 0)
            {
                PPLMessageBox.Show("The environment lists no guys.", "OCalcLE");
                return;
            }
            CollectedGuy lGuy = new CollectedGuy();
            foreach (LoadCase.GuyTemplate lTemplate in lCatalog.AvailableGuys)
            {
                lGuy.Key = lTemplate.Key;
                break;
            }
            lGuy.HeightSpecification.DistanceInInches = cAnalysis.LengthAboveGroundlineIn;
            lGuy.DistanceAndBearing = new DistanceBearingPair(cAnalysis.GetLengthAboveGroundlineFt() / 2.0, 0);
            cAnalysis.Guys.Add(lGuy);
            ShowItems();
            Recalculate();
        }

        #endregion

        /// <summary>Sets the value within the control's range, rounded to its decimal places.</summary>
        public static void MakeLegalNumericUpDownValue(NumericUpDown pControl, double pValue)
        {
            decimal lValue;
            // NaN becomes the minimum, values at or past either bound become that bound, and the
            // rest are rounded to the control's decimal places. With 1..200 and two places, 35.456
            // gives 35.46, 250 gives 200 and -3 gives 1. Infinities are caught by the bound
            // checks, so the decimal cast sees only values strictly inside the range. The final
            // clamp keeps the rounded value in range, because setting Value outside it throws.
            if (double.IsNaN(pValue))
                lValue = pControl.Minimum;
            else if (pValue >= (double)pControl.Maximum)
                lValue = pControl.Maximum;
            else if (pValue <= (double)pControl.Minimum)
                lValue = pControl.Minimum;
            else
                lValue = Math.Round((decimal)pValue, pControl.DecimalPlaces);
            pControl.Value = Math.Max(pControl.Minimum, Math.Min(pControl.Maximum, lValue));
        }

        /// <summary>
        /// Command IDs returned by the item menu. Zero, or any other value, falls to the default
        /// case and closes the menu without change.
        /// </summary>
        private const int cMenuEdit = 1;
        private const int cMenuHeight = 2;
        private const int cMenuCopy = 3;
        private const int cMenuDelete = 4;

        /// <summary>
        /// The menu of a collected item (its symbol clicked): edit its angle and length (a span's
        /// first bay, a guy's lead) or angle (equipment), its height, copy it, delete it.
        /// </summary>
        public void CollctedItemContextMenu(Serializer pItem)
        {
            // The item is tested as span, equipment and guy in turn. A guy's menu lacks Angle and
            // Height, so the edit and height cases are reached only for spans and equipment.
            CollectedSpan lSpan = pItem as CollectedSpan;
            CollectedEquipment lEquipment = pItem as CollectedEquipment;
            CollectedGuy lGuy = pItem as CollectedGuy;
            PPLPopupMenu lMenu = new PPLPopupMenu();
            if (lGuy == null)
            {
                lMenu.AppendString(cMenuEdit, lEquipment != null ? "Angle..." : "Angle and Length...");
                lMenu.AppendString(cMenuHeight, "Height...");
                lMenu.AppendSeparator();
            }
            lMenu.AppendString(cMenuCopy, "Copy");
            lMenu.AppendString(cMenuDelete, "Delete");
            HeightSpecification lHeight = lSpan != null ? lSpan.HeightSpecification : lEquipment != null ? lEquipment.HeightSpecification : lGuy.HeightSpecification;
            switch (lMenu.TrackPopupMenu(Cursor.Position, this))
            {
                case cMenuEdit:
                    using (GGE lEntry = new GGE())
                    {
                        if (lEquipment != null)
                        {
                            lEntry.HideLength();
                            MakeLegalNumericUpDownValue(lEntry.angleDegrees, lEquipment.BearingDeg);
                        }
                        else
                        {
                            // A span with no bays gets one at the analysis' longest bay length and
                            // 0°, so there is a first bay to edit; it stays even if the dialog is
                            // cancelled.
                            if (lSpan.DistancesAndBearings.Count == 0)
                                lSpan.DistancesAndBearings.Add(new DistanceBearingPair(cAnalysis.MaxBayLength(), 0));
                            MakeLegalNumericUpDownValue(lEntry.angleDegrees, lSpan.DistancesAndBearings[0].BearingDeg);
                            MakeLegalNumericUpDownValue(lEntry.leadLengthFt, lSpan.DistancesAndBearings[0].DistanceFt);
                        }
                        // Cancelling returns before the refresh at the end, so nothing is redrawn.
                        if (lEntry.ShowDialog(this) != DialogResult.OK)
                            return;
                        if (lEquipment != null)
                            lEquipment.BearingDeg = (double)lEntry.angleDegrees.Value;
                        else
                        {
                            lSpan.DistancesAndBearings[0].BearingDeg = (double)lEntry.angleDegrees.Value;
                            lSpan.DistancesAndBearings[0].DistanceFt = (double)lEntry.leadLengthFt.Value;
                        }
                    }
                    break;
                case cMenuHeight:
                    using (GGE lEntry = new GGE())
                    {
                        lEntry.HeightMode();
                        // The height is edited in feet in the dialog's length box and is read and
                        // written through the height specification relative to the analysis.
                        MakeLegalNumericUpDownValue(lEntry.leadLengthFt, lHeight.AbsHeightFeet(cAnalysis));
                        if (lEntry.ShowDialog(this) != DialogResult.OK)
                            return;
                        lHeight.SetAbsHeightFeet(cAnalysis, (double)lEntry.leadLengthFt.Value);
                    }
                    break;
                case cMenuCopy:
                    // Each copy is made with the constructor that takes an existing item and is
                    // appended at the end of its list.
                    if (lSpan != null)
                        cAnalysis.Spans.Add(new CollectedSpan(lSpan));
                    else if (lEquipment != null)
                        cAnalysis.Equipment.Add(new CollectedEquipment(lEquipment));
                    else
                        cAnalysis.Guys.Add(new CollectedGuy(lGuy));
                    break;
                case cMenuDelete:
                    // Removes the clicked item from its own list.
                    if (lSpan != null)
                        cAnalysis.Spans.Remove(lSpan);
                    else if (lEquipment != null)
                        cAnalysis.Equipment.Remove(lEquipment);
                    else
                        cAnalysis.Guys.Remove(lGuy);
                    break;
                default:
                    return;
            }
            // The rows are rebuilt after the click that opened this menu has returned, since the
            // clicked row is one of them.
            if (IsHandleCreated)
                BeginInvoke((Action)(() => { ShowItems(); Recalculate(); }));
            else
            {
                // Without a window handle BeginInvoke cannot post a call, so the refresh runs
                // immediately.
                ShowItems();
                Recalculate();
            }
        }
    }
}
