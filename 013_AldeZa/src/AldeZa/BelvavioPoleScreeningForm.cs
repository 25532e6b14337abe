/*
 * Imports pole survey data and turns each pole into a PPL pole model, saved as a .pplx file in the
 * JSON path. The active path reads a JSON submission whose assets, jobs and response lists are
 * matched by index. It downloads photo answers and reads per-bay lengths, angles and conductor
 * types from the asset properties into BelvavioBay objects, then writes four text notes.
 * BuildBelvavioPole pairs those bays into fore and back span attachments for each conductor class
 * and hands them to PoleModelBuilder; the JSON loop saves the result only when the shared
 * cLastBuildSucceeded flag is set. A second path fills the same bays from SQL tables, and errors
 * from every stage collect in cErrors.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;

using PPL_Lib;
using static PPL_Lib.PPLGridModel;
using PPLforPortal;
using static PPLforPortal.PoleModelBuilder;
using Newtonsoft.Json;
using System.Diagnostics;
using PoleScreeningToolBase;
using System.Reflection;
using System.Threading;
using Attribute = PPL_Lib.PPLGridModel.Attribute;

namespace AldeZa
{
    /// <summary>
    /// Specialises PoleScreeningForm by overriding the registry root, the file dialog settings and
    /// ProcessPole, and relies on inherited members such as cPPLMain, cMappingSet, cConfigLoaded,
    /// inputPath and photoPath.
    /// </summary>
    public class BelvavioPoleScreeningForm : PoleScreeningForm
    {
        /// <summary>
        /// Opened lazily by ConnectToSqlDatabase and then kept for later calls; it stays null until
        /// the first SQL import.
        /// </summary>
        SqlConnection cSqlConnection = null;
        /// <summary>
        /// Shared error log: cleared at the start of each import, appended by downloads, builds and
        /// saves, and shown to the user when the JSON import finishes with entries.
        /// </summary>
        StringCollection cErrors = new StringCollection();
        /// <summary>
        /// Set false on entry to BuildBelvavioPole and true only after the whole build has run.
        /// ProcessPoleJSON reads it to decide whether to save, because BuildBelvavioPole catches
        /// its own exceptions and returns nothing.
        /// </summary>
        bool cLastBuildSucceeded = false;
        /// <summary>
        /// Connection string used only by ConnectToSqlDatabase.
        /// </summary>
        string cConnectString = "Server=dbserver.example\\SQLINSTANCE;Database=Belvavio;User Id=<user>;Password=<password>";

        public BelvavioPoleScreeningForm(PPLMain pPPLMain)
            : base(pPPLMain)
        {
            // Defers the label changes to the form's Load event.
            this.Load += BelvavioPoleScreeningForm_Load;
        }

        void BelvavioPoleScreeningForm_Load(object sender, EventArgs e)
        {
            // The photo path box doubles as the output folder for both downloaded images and saved
            // .pplx files, so its label reads "Output:". AutoSize is off and the text is
            // right-aligned within the label's existing size.
            PhotoLabel.AutoSize = false;
            PhotoLabel.Text = "Output:";
            PhotoLabel.TextAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Registry path supplied to the base form for this importer's settings.
        /// </summary>
        protected override string cRegBase => "Software\\BELVAVIO2OCP";
        /// <summary>
        /// Open-file dialog filter in the Description|pattern form, limiting selection to .json
        /// submissions.
        /// </summary>
        protected override string cOfdFilter => "Belvavio Submission|*.json";
        protected override string cOfdTitle => "Belvavio Submission File";

        void ConnectToSqlDatabase()
        {
            // Only the first call opens a connection; if Open throws, the field stays null and the
            // next call tries again.
            if (cSqlConnection == null)
            {
                SqlConnection lConnection = new SqlConnection(cConnectString);
                lConnection.Open();
                // Assigned only after Open succeeds, so a failed open never leaves an unopened
                // connection cached.
                cSqlConnection = lConnection;
            }
        }

        /// <summary>
        /// Maps bay positions 1 to 4 to column name prefixes in the Bay table, and any other index
        /// gives an empty string. Example: 3 gives "BayThree", so the length column read is
        /// "BayThreeLength".
        /// </summary>
        string BayKey(int bayIdx)
        {
            String retval = string.Empty;
            switch (bayIdx)
            {
                case 1:
                    { retval = "BayOne"; break; }
                case 2:
                    { retval = "BayTwo"; break; }
                case 3:
                    { retval = "BayThree"; break; }
                case 4:
                    { retval = "BayFour"; break; }
            }

            return retval;
        }

        protected override void ProcessPole()
        {
            // cAutoClose is inherited and is cleared before every run; the JSON import is the path
            // taken from here.
            cAutoClose = false;
            ProcessPoleJSON();
        }

        /// <summary>
        /// SQL variant of the import: loads lookup tables for species and span types, reads the
        /// selected structure row with its Info and Bay rows, builds bays from up to four column
        /// groups and calls BuildBelvavioPole. Unlike the JSON path, it saves no file and does not
        /// show the error log.
        /// </summary>
        void ProcessPoleSQL()
        {
            ConnectToSqlDatabase();
            // Maps ID to species name and is used to translate the structure's WoodSpecies code; a
            // duplicate ID in the table makes Add throw.
            Dictionary<int, string> cSpecies = new Dictionary<int, string>();

            DataTable dtWoodSpecies = new DataTable();
            string sqlStatement = "SELECT * FROM Species";
            SqlDataAdapter da = new SqlDataAdapter(sqlStatement, cSqlConnection);
            da.Fill(dtWoodSpecies);

            foreach (DataRow rw in dtWoodSpecies.Rows)
            {
                cSpecies.Add(Convert.ToInt32(rw["ID"]), rw["SpeciesType"].ToString());
            }

            // Get the spans.

            Dictionary<int, string> cSpanTypes = new Dictionary<int, string>();
            DataTable dtSpanTypes = new DataTable();
            sqlStatement = "SELECT * FROM Span";
            da = new SqlDataAdapter(sqlStatement, cSqlConnection);
            da.Fill(dtSpanTypes);

            foreach (DataRow rw in dtSpanTypes.Rows)
            {
                // Span type names serve as catalog span names: ConductorType returns them and
                // FindSpan looks them up when attachments are built.
                cSpanTypes.Add(Convert.ToInt32(rw["ID"]), rw["SpanType"].ToString());
            }

            // The config and catalog checks come before AutoSummary is changed, so returning here
            // leaves it as it was.
            if (cConfigLoaded == false)
            {
                MessageBox.Show("Mapping Config not loaded.");
                return;
            }

            if (!cPPLMain.IsCatalogLoaded(true)) { return; }

            cErrors.Clear();
            // AutoSummary is switched off while poles are built and restored from pSave after the
            // loop.
            bool pSave = cPPLMain.AutoSummary;
            cPPLMain.AutoSummary = false;

            //
            // Get the structures
            //

            DataTable dtPoleData = new DataTable();
            // The filter selects only the structure whose ID is 1.
            sqlStatement = "SELECT * FROM Structure where ID = 1";
            da = new SqlDataAdapter(sqlStatement, cSqlConnection);
            da.Fill(dtPoleData);

            foreach (DataRow rw in dtPoleData.Rows)
            {
                // Get the structure information.
                DataTable dt = new DataTable();
                sqlStatement = "SELECT * FROM Info where ID = @ID";
                SqlCommand infoCommand = new SqlCommand(sqlStatement, cSqlConnection);
                // Parameterised so the structure ID is passed into the Info query as a value.
                infoCommand.Parameters.AddWithValue("@ID", rw["ID"]);
                da = new SqlDataAdapter(infoCommand);
                da.Fill(dt);

                // Rows[0] requires at least one Info row per structure; an empty result throws.
                DataRow rw0 = dt.Rows[0];
                DateTime dtImport = DateTime.Now;

                StringCollection cNotes = new StringCollection();
                StringCollection cImages = new StringCollection();

                PoleDefinition pPoleDef = new PoleDefinition();
                pPoleDef.cPoleNumber = rw0["PlantNum"].ToString();
                pPoleDef.cOwner = "Northwind Utility";
                // Pole length is stored in metres in the table and converted to feet for the
                // model.
                pPoleDef.cPoleLength = Attribute.MetersToFeet(Convert.ToDouble(rw["PoleLength"]));
                pPoleDef.cPoleClass = "*";
                // The species code must exist in cSpecies; an unknown code throws
                // KeyNotFoundException from the indexer.
                pPoleDef.cSpecies = cSpecies[Convert.ToInt32(rw["WoodSpecies"])];
                pPoleDef.cCode = PoleDefinition.CODE.NESC2012;

                double dLat = Convert.ToDouble(rw["GIS_Latitude"]);
                double dLon = Convert.ToDouble(rw["GIS_Longitude"]);

                // Every pole uses the same framing key, which BuildBelvavioPole resolves through
                // cMappingSet.
                string framingKey = "Type 1";

                //
                // Get the bays
                //
                DataTable dtPoleBay = new DataTable();
                sqlStatement = "SELECT * FROM Bay where ID = @ID";
                SqlCommand bayCommand = new SqlCommand(sqlStatement, cSqlConnection);
                bayCommand.Parameters.AddWithValue("@ID", rw["ID"]);
                da = new SqlDataAdapter(bayCommand);
                da.Fill(dtPoleBay);
                // Also requires one Bay row, and all four bay column groups are read from that
                // single row.
                DataRow rw1 = dtPoleBay.Rows[0];
                List<BelvavioBay> aBays = new List<BelvavioBay>();
                for (int i = 1; i <= 4; i++)
                {
                    string cBayColumnKey = BayKey(i);

                    BelvavioBay bay = new BelvavioBay();
                    // GetDouble turns a null or DBNull length into 0, and the check below then
                    // drops that bay.
                    bay.cLengthMeters = GetDouble(rw1[cBayColumnKey + "Length"]);

                    if (bay.cLengthMeters != 0)
                    {
                        // A zero length bay means no pole at that location.

                        aBays.Add(bay);

                        // Bay 1 keeps angle 0 and later bays read their Angle column. Example: a
                        // pole with bays 1 and 2 gets angle 0 for the first bay and the
                        // BayTwoAngle value for the second.
                        if (i > 1)
                        {
                            bay.cAngleDegrees = GetDouble(rw1[cBayColumnKey + "Angle"]);
                        }

                        bay.cHVcount = GetInt(rw1[cBayColumnKey + "_HV_CondNum"]);
                        // ConductorType maps the stored ID to a span type name, or to an empty
                        // string for DBNull.
                        bay.cHVtype = ConductorType(rw1[cBayColumnKey + "_HV_CondType"], cSpanTypes);


                        bay.cLVcount = GetInt(rw1[cBayColumnKey + "_LV_CondNum"]);
                        bay.cLVtype = ConductorType(rw1[cBayColumnKey + "_LV_CondType"], cSpanTypes);


                        string cCommType = ConductorType(rw1[cBayColumnKey + "_DataCable_Type"], cSpanTypes);

                        // Comm and earth columns carry only a type, so a present type becomes a
                        // count of one.
                        if (cCommType != string.Empty)
                        {
                            bay.cCommType = cCommType;
                            bay.cCommCount = 1;
                        }

                        string cEarthType = ConductorType(rw1[cBayColumnKey + "_Earth_CondType"], cSpanTypes);

                        if (cEarthType != string.Empty)
                        {
                            bay.cNeutralType = cEarthType;
                            bay.cNeutralCount = 1;
                        }
                    }
                }

                // Notes and images stay empty in this path, so the pole gets no notes or photos.
                BuildBelvavioPole(framingKey, pPoleDef, aBays, cImages, cNotes);
            }
           
            cPPLMain.AutoSummary = pSave;
            Status = " ";
        }

        /// <summary>
        /// Resolves a span-type ID column to its name. Null or DBNull gives an empty string, while
        /// an ID missing from pCondType throws KeyNotFoundException.
        /// </summary>
        String ConductorType(object pObj, Dictionary<int, string> pCondType)
        {
            if (pObj == null) { return string.Empty; }
            if (pObj is System.DBNull) { return string.Empty;}

            int id = Convert.ToInt32(pObj);
            return pCondType[id];
        }

        /// <summary>
        /// DataRow helper: null and DBNull read as 0, and anything else goes through Convert, which
        /// throws on text that is not a number.
        /// </summary>
        int GetInt(object pObj)
        {
            if (pObj == null) { return 0; }
            if (pObj is System.DBNull) { return 0; }
            return Convert.ToInt32(pObj);
        }

        double GetDouble(object pObj)
        {
            if (pObj == null) { return 0; }
            if (pObj is System.DBNull) { return 0; }
            return Convert.ToDouble(pObj);
        }

        /// <summary>
        /// One bay around a pole, held in the units of the source data: metres and degrees. A count
        /// of zero means that conductor class has no attachment in this bay, and the types are
        /// catalog span names.
        /// </summary>
        public class BelvavioBay
        {
            public double LengthFt
            {
                get
                {
                    // MakeFullSpan and MakeHalfSpan read lengths through this property, so
                    // attachments receive feet while bays store metres.
                    return Attribute.MetersToFeet(cLengthMeters);
                }
            }

            public double AngleRadians
            {
                get
                {
                    return Attribute.DegreesToRadians(cAngleDegrees);
                }
            }

            public double cLengthMeters = 0;

            public double cAngleDegrees = 0;


            /// <summary>
            /// Count and span type per conductor class; BuildBelvavioPole only adds an attachment
            /// for a class whose count is above zero.
            /// </summary>
            public int cHVcount = 0;
            public string cHVtype = string.Empty;

            public int cLVcount = 0;
            public string cLVtype = string.Empty;

            public int cNeutralCount = 0;
            public string cNeutralType = string.Empty;

            /// <summary>
            /// Both importers set the comm and neutral counts to 1 whenever a type is present.
            /// </summary>
            public int cCommCount = 0;
            public string cCommType = string.Empty;
        }
        /// <summary>
        /// Filled by FindSpan on first use from the master catalogs, holding one entry per span
        /// TypeString.
        /// </summary>
        Dictionary<string, PPLSpan> cCandidateSpans = null;

        /// <summary>
        /// Looks pSpanName up among the cached master catalog spans and returns CopyElement of the
        /// match instead of the cached instance. Names not found there fall back to the base
        /// GetElement.
        /// </summary>
        private PPLElement FindSpan(string pSpanName)
        {
            // The cache is built once and reused for every later attachment while this form lives.
            if (cCandidateSpans == null) { cCandidateSpans = GetMasterCatalogSpans(); }

            PPLSpan rSpan;
            if(cCandidateSpans.TryGetValue(pSpanName,out rSpan))
            {
                return rSpan.CopyElement();
            }

            return GetElement(pSpanName);
        }


        /// <summary>
        /// Collects spans from catalogs of type Master only, and returns null when there is no main
        /// object or no catalog is loaded.
        /// </summary>
        private Dictionary<string, PPLSpan> GetMasterCatalogSpans()
        {
            if (this.cPPLMain == null)
            {
                return null;
            }

            if (this.cPPLMain.cCatalogManager.cCatalogs.Count == 0)
            {
                return null;
            }

            Dictionary<string, PPLSpan> spans = new Dictionary<string, PPLSpan>();

            foreach (PPL_Lib.PPLCatalogManager.CatalogDefinition cdef in this.cPPLMain.cCatalogManager.cCatalogs)
            {
                if (cdef.cCatalog.cCatalogType == PPLCatalogForm.CATALOG_TYPE.Master)
                {
                    GetCatalogSpans(cdef.cCatalog.pplTreeBase1.Nodes, ref spans);
                }
            }
            return spans;
        }

        /// <summary>
        /// Depth-first walk of the catalog tree: every node is visited and its children recursed,
        /// whether or not the node holds a span.
        /// </summary>
        private void GetCatalogSpans(TreeNodeCollection catalogNodeCollection, ref Dictionary<string, PPLSpan> spans)
        {
            foreach (TreeNode node in catalogNodeCollection)
            {
                if (node.Tag is PPLSpan)
                {
                    PPLSpan copy = (node.Tag as PPLElement).CopyElement() as PPLSpan;

                    string pName = copy.TypeString;

                    // The first span seen for a TypeString wins, and later nodes with the same
                    // name in this or another master catalog are ignored.
                    if (!spans.ContainsKey(pName))
                    {
                        spans.Add(pName, copy);
                    }
                }

                GetCatalogSpans(node.Nodes, ref spans);
            }
        }

        /// <summary>
        /// Builds one attachment whose fore span comes from the first bay and whose back span comes
        /// from the second. Lengths are passed in feet and angles stay in degrees, even though
        /// BelvavioBay also exposes radians.
        /// </summary>
        PoleAttachment MakeFullSpan(BelvavioBay fore, BelvavioBay back, int count, String stype, int level, bool pAllowArm)
        {
            // Location code per class as passed by BuildBelvavioPole: 1 for HV, 2 for LV, 0 for
            // neutral, 3 for comm.
            PoleAttachment attach = new PoleAttachment();
            attach.cLocation = level;
            attach.cElementTemplate = FindSpan(stype);
            attach.cQuantity = count;
            attach.cForeSpanLength = fore.LengthFt;
            attach.cForeSpanAngle = fore.cAngleDegrees;
            attach.cBackSpanLength = back.LengthFt;
            attach.cBackSpanAngle = back.cAngleDegrees;

            // Arm construction requires both the caller's permission and more than one conductor.
            // BuildBelvavioPole allows it for HV only, so 3 HV conductors become an arm, while 1
            // HV conductor or any LV bundle becomes a span.
            if (pAllowArm == true && count > 1) { attach.cConstruction = PoleAttachment.CONSTRUCTION.Arm; }
            else { attach.cConstruction = PoleAttachment.CONSTRUCTION.Span; }

            return attach;
        }

        /// <summary>
        /// Builds an attachment with only a fore span, for a bay whose conductors are not matched
        /// in a paired bay; back length and angle are zero.
        /// </summary>
        PoleAttachment MakeHalfSpan(BelvavioBay fore, int count, String stype, int level,bool pAllowArm)
        {
            PoleAttachment attach = new PoleAttachment();
            attach.cLocation = level;
            attach.cElementTemplate = FindSpan(stype);
            attach.cQuantity = count;
            attach.cForeSpanLength = fore.LengthFt;
            attach.cForeSpanAngle = fore.cAngleDegrees;
            attach.cBackSpanLength = 0.0;
            attach.cBackSpanAngle = 0.0;
                        
            if (pAllowArm == true && count > 1) { attach.cConstruction = PoleAttachment.CONSTRUCTION.Arm; }
            else { attach.cConstruction = PoleAttachment.CONSTRUCTION.Span; }

            return attach;
        }

        /// <summary>
        /// Turns the bay list into PoleAttachment objects, builds the pole in the open PPL session
        /// in place of the current pole, then adds notes and images. Bays are taken in pairs, first
        /// with second and third with fourth. For each conductor class, a pair with matching
        /// nonzero count and type becomes one full span; otherwise each bay with a nonzero count
        /// gives a half span. A trailing unpaired bay gives only half spans, and failures go to
        /// cErrors with cLastBuildSucceeded left false.
        /// </summary>
        public void BuildBelvavioPole(string framingKey, PoleDefinition pPoleDef, List<BelvavioBay> pBays, StringCollection poleImages, StringCollection poleNotes)
        {
            cLastBuildSucceeded = false;
            try
            {
                PoleModelBuilder nposeBuilder = new PoleModelBuilder();
                

                // Selects the framing mapping whose spacing values are passed to BuildPoleModel; a
                // key with no mapping leaves cCurrentFramingMapping null.
                cMappingSet.SetFraming(framingKey);


                if (cMappingSet.cCurrentFramingMapping == null)
                {
                    string cError = "Framing Key \"" + framingKey + "\" not found: " + pPoleDef.cPoleNumber;
                    // Thrown inside the try, so it lands in cErrors with its stack trace instead
                    // of reaching the caller.
                    throw new Exception(cError);
                }

                Dictionary<string, PPLElement> interstitialKeys = new Dictionary<string, PPLElement>();

                // Every key the builder lists must resolve to a catalog element. The first missing
                // one is logged, and the method returns before any pole is closed or built.
                foreach (String key in nposeBuilder.InterstitialKeysList)
                {
                    PPLElement keyElement = GetElement(key);
                    if (keyElement != null)
                    {
                        interstitialKeys.Add(key, keyElement);
                    }
                    else
                    {
                        cErrors.Add("No interstital key for: " + key);
                        return;
                    }
                }

                List<PoleAttachment> aPowerArms = new List<PoleAttachment>();
                // i advances by one or two per pass, so each bay is used once. Example: with 3
                // bays, the first pass pairs bays 0 and 1, and the second finds no partner for bay
                // 2 and takes the else branch.
                int i = 0;
                while( i < pBays.Count)
                {
                    BelvavioBay belvavioBay1 = pBays[i];
                    i++;
                    if (i < pBays.Count)
                    {
                        BelvavioBay belvavioBay2 = pBays[i];
                        i++;

                        //
                        // HV
                        //

                        if (belvavioBay1.cHVcount > 0 && belvavioBay1.cHVtype == belvavioBay2.cHVtype && belvavioBay1.cHVcount == belvavioBay2.cHVcount)
                        {
                            // Reached when bay1 has HV conductors and both bays agree on type and
                            // count. Example: 3 HV of type A in each bay gives one attachment of
                            // quantity 3, with the fore span from bay1 and the back span from
                            // bay2; if bay2 had 2, two half spans of 3 and 2 would be added
                            // instead.
                            aPowerArms.Add(MakeFullSpan(belvavioBay1, belvavioBay2, belvavioBay1.cHVcount, belvavioBay1.cHVtype, 1, true));
                        }
                        else
                        {
                            // When the bays differ, each bay with conductors gets its own half
                            // span, so neither side is dropped, while a bay with a zero count adds
                            // nothing.
                            if (belvavioBay1.cHVcount > 0)
                            {
                                aPowerArms.Add(MakeHalfSpan(belvavioBay1, belvavioBay1.cHVcount, belvavioBay1.cHVtype, 1, true));
                            }

                            if (belvavioBay2.cHVcount > 0)
                            {
                                aPowerArms.Add(MakeHalfSpan(belvavioBay2, belvavioBay2.cHVcount, belvavioBay2.cHVtype, 1, true));
                            }
                        }

                        //
                        // LV
                        //
                        if (belvavioBay1.cLVcount > 0 && belvavioBay1.cLVtype == belvavioBay2.cLVtype && belvavioBay1.cLVcount == belvavioBay2.cLVcount)
                        {
                            // Same pairing rule for LV at location 2, never built as an arm.
                            aPowerArms.Add(MakeFullSpan(belvavioBay1, belvavioBay2, belvavioBay1.cLVcount, belvavioBay1.cLVtype, 2, false));
                        }
                        else
                        {
                            if (belvavioBay1.cLVcount > 0)
                            {
                                aPowerArms.Add(MakeHalfSpan(belvavioBay1, belvavioBay1.cLVcount, belvavioBay1.cLVtype, 2, false));
                            }

                            if (belvavioBay2.cLVcount > 0)
                            {
                                aPowerArms.Add(MakeHalfSpan(belvavioBay2, belvavioBay2.cLVcount, belvavioBay2.cLVtype, 2, false));
                            }
                        }

                        //
                        // NEUTRAL
                        //

                        if (belvavioBay1.cNeutralCount > 0 && belvavioBay1.cNeutralType == belvavioBay2.cNeutralType && belvavioBay1.cNeutralCount == belvavioBay2.cNeutralCount)
                        {
                            // Same pairing rule for the neutral, at location 0.
                            aPowerArms.Add(MakeFullSpan(belvavioBay1, belvavioBay2, belvavioBay1.cNeutralCount, belvavioBay1.cNeutralType, 0, false));
                        }
                        else
                        {
                            if (belvavioBay1.cNeutralCount > 0)
                            {
                                aPowerArms.Add(MakeHalfSpan(belvavioBay1, belvavioBay1.cNeutralCount, belvavioBay1.cNeutralType, 0, false));
                            }

                            if (belvavioBay2.cNeutralCount > 0)
                            {
                                aPowerArms.Add(MakeHalfSpan(belvavioBay2, belvavioBay2.cNeutralCount, belvavioBay2.cNeutralType, 0, false));
                            }
                        }

                        //
                        // COMM
                        //

                        if (belvavioBay1.cCommCount > 0 && belvavioBay1.cCommType == belvavioBay2.cCommType && belvavioBay1.cCommCount == belvavioBay2.cCommCount)
                        {
                            // Same pairing rule for comm, at location 3.
                            aPowerArms.Add(MakeFullSpan(belvavioBay1, belvavioBay2, belvavioBay1.cCommCount, belvavioBay1.cCommType, 3, false));
                        }
                        else
                        {
                            if (belvavioBay1.cCommCount > 0)
                            {
                                aPowerArms.Add(MakeHalfSpan(belvavioBay1, belvavioBay1.cCommCount, belvavioBay1.cCommType, 3, false));
                            }

                            if (belvavioBay2.cCommCount > 0)
                            {
                                aPowerArms.Add(MakeHalfSpan(belvavioBay2, belvavioBay2.cCommCount, belvavioBay2.cCommType, 3, false));
                            }
                        }
                    }
                    else
                    {
                        // Unpaired last bay: every class with conductors becomes a half span at
                        // the same locations as in the paired case.
                        if (belvavioBay1.cHVcount > 0)
                        {
                            aPowerArms.Add(MakeHalfSpan(belvavioBay1, belvavioBay1.cHVcount, belvavioBay1.cHVtype, 1, true));
                        }
                        if (belvavioBay1.cLVcount > 0)
                        {
                            aPowerArms.Add(MakeHalfSpan(belvavioBay1, belvavioBay1.cLVcount, belvavioBay1.cLVtype, 2,false));
                        }
                        if (belvavioBay1.cNeutralCount > 0)
                        {
                            aPowerArms.Add(MakeHalfSpan(belvavioBay1, belvavioBay1.cNeutralCount, belvavioBay1.cNeutralType, 0,false));
                        }
                        if (belvavioBay1.cCommCount > 0)
                        {
                            aPowerArms.Add(MakeHalfSpan(belvavioBay1, belvavioBay1.cCommCount, belvavioBay1.cCommType, 3,false));
                        }

                    }
                }
                // If the user declines to save the open pole, this pole is not built, and the
                // caller does not save it.
                if (cPPLMain.TestAndPromptSave() == false) { return; }
                
                // The open pole is closed only after the user has had the chance to save it, so
                // the new build takes its place.
                cPPLMain.DoClosePole();

               

                // The current framing mapping supplies the power, service and comms spacings and
                // the bottom comm height, in the units their field names carry.
                nposeBuilder.BuildPoleModel(cPPLMain,pPoleDef,aPowerArms,interstitialKeys,cMappingSet.cCurrentFramingMapping.cPowerSpacingIn,
                    cMappingSet.cCurrentFramingMapping.cServiceSpacingIn, cMappingSet.cCurrentFramingMapping.cBottomCommHeightFt, cMappingSet.cCurrentFramingMapping.cCommsSpacingIn, true, false, false);

                int iIdx = 0;
                // Notes attach to the pole now held by cPPLMain; if there is none, notes are
                // skipped but images and the summary still run.
                PPLPole pLPole = cPPLMain.GetPole();
                if (pLPole != null)
                {
                    foreach (String cNote in poleNotes)
                    {
                        // A RichTextBox turns each plain-text note into RTF for the Contents value
                        // and is disposed after each note.
                        using (RichTextBox lrtb = new RichTextBox())
                        {

                            lrtb.AppendText(cNote);
                            PPLNotes pNote = new PPLNotes(cPPLMain.cSchema);
                            // Descriptions follow the order in which ProcessPoleJSON adds notes:
                            // job, asset, bay, then response. A fifth or later note gets no
                            // description.
                            if (iIdx == 0) { pNote.SetValue("Description", "Job Data"); }
                            else if (iIdx == 1) { pNote.SetValue("Description", "Asset Data"); }
                            else if (iIdx == 2) { pNote.SetValue("Description", "Bay Data"); }
                            else if (iIdx == 3) { pNote.SetValue("Description", "Response Data"); }

                            iIdx++;

                            pNote.SetValue("Author", "Belvavio");
                            pNote.SetValue("Date", DateTime.Now.ToShortDateString());
                            pNote.SetValue("Contents", lrtb.Rtf);

                            pNote.TreeNodeExpanded = true;
                            pNote.Parent = pLPole;
                            pLPole.Children.Add(pNote);
                        }
                    }
                }

                // The image paths are files already on disk, collected by ProcessPoleJSON.
                if (poleImages.Count > 0)
                {
                    Status = "Adding images";
                    cPPLMain.SetPoleImages(poleImages);
                }

                PPLMain.DoEvents(this);

                cPPLMain.UpdateCapacitySummaryAndKillTimer();

                // Two rounds of a 150 ms sleep followed by message pumping let queued UI work run
                // before the success flag is set and the caller saves.
                Thread.Sleep(150);
                PPLMain.DoEvents(this);
                Thread.Sleep(150);
                PPLMain.DoEvents(this);
                // Reached only when every step above has completed without an exception.
                cLastBuildSucceeded = true;
            }
            catch (Exception ex)
            {
                // Each failure adds four lines: the pole number, the message, the stack trace and
                // a blank separator.
                cErrors.Add("Error creating pole:" + pPoleDef.cPoleNumber);
                cErrors.Add(ex.Message);
                cErrors.Add(ex.StackTrace);
                cErrors.Add(string.Empty);
            }
        }

        /// <summary>
        /// A missing key gives an empty string instead of throwing.
        /// </summary>
        string GetString(Dictionary<string,string> pData, string pKey)
        {
            string retVal = string.Empty;

            if(pData.TryGetValue(pKey, out retVal))
            {
                return retVal;
            }

            return string.Empty;
        }

        /// <summary>
        /// Missing, empty or non-integer text reads as 0. Example: "3" gives 3, while "3.0" gives 0
        /// because int.TryParse rejects the decimal point.
        /// </summary>
        int GetInt(Dictionary<string, string> pData, string pKey)
        {
            string pVal = GetString(pData, pKey);
            if (pVal == string.Empty)
            {
                return 0;
            }

            int retVal = 0;
            if(int.TryParse(pVal,out retVal))
            {
                return retVal;
            }
            
            return 0;
        }

        /// <summary>
        /// double.TryParse uses the current culture, so the decimal separator follows the machine's
        /// settings. Example: "12.5" gives 12.5 where '.' is the separator, and unparsable text
        /// gives 0.
        /// </summary>
        double GetDouble(Dictionary<string, string> pData, string pKey)
        {
            string pVal = GetString(pData, pKey);
            if (pVal == string.Empty)
            {
                return 0;
            }

            double retVal = 0;
            if (double.TryParse(pVal, out retVal))
            {
                return retVal;
            }

            return 0;
        }

        /// <summary>
        /// JSON import: checks the config, the catalog and the input file, then for each asset
        /// builds one pole and saves it as a .pplx named after the pole in the output folder.
        /// Assets whose file already exists are skipped.
        /// </summary>
        protected void ProcessPoleJSON()
        {
            if (cConfigLoaded == false)
            {
                MessageBox.Show("Mapping Config not loaded.");
                return;
            }

            if (!cPPLMain.IsCatalogLoaded(true)) { return; }

            string cInputFile = inputPath.Text;

            if (!File.Exists(cInputFile))
            {
                MessageBox.Show("Input JSON not found.");
                return;
            }

            cErrors.Clear();
            bool pSave = cPPLMain.AutoSummary;
            cPPLMain.AutoSummary = false;

            //
            // Read in the json file
            //

            Status = "Reading json";

            // Deserialised in one pass; RootObject and its nested types decide which JSON fields
            // are read.
            RootObject belvavioSubmission = JsonConvert.DeserializeObject<RootObject>(File.ReadAllText(cInputFile));

            // assets, jobs and responses are parallel lists, so jobs and responses need at least
            // as many entries as assets or the indexing throws.
            for (int iIdx = 0; iIdx < belvavioSubmission.assets.Count; iIdx++)
            {
                Asset lasset = belvavioSubmission.assets[iIdx];
                Job job = belvavioSubmission.jobs[iIdx];
                List<Response> resplist = belvavioSubmission.responses[iIdx];

                // Reflected public properties of the asset come first, then its assetProperties. A
                // key equal to one already present makes Add throw, which ends the import.
                Dictionary<string, string> pAssetData = GetProperties(lasset);
                foreach (AssetProperty pAssetProperty in lasset.assetProperties)
                {
                    pAssetData.Add(pAssetProperty.key, pAssetProperty.value);
                }

                Dictionary<string, string> pJobData = GetProperties(job);
                

                PoleDefinition pPoleDef = new PoleDefinition();

                DateTime dtImport = DateTime.Now;

                StringCollection cNotes = new StringCollection();
                StringCollection cImages = new StringCollection();

                // The pole number is the asset name with every "Pole" substring removed and
                // trimmed, so "Pole 1234" becomes "1234" before MakeLegalFileName is applied.
                pPoleDef.cPoleNumber = PPLMain.MakeLegalFileName(lasset.name.Replace("Pole","").Trim());

                string cOutputFileName = photoPath.Text.Trim();
                // A trailing backslash is added so the file name can be appended; photos are
                // written to the same folder.
                if (!cOutputFileName.EndsWith("\\")) { cOutputFileName += "\\"; }
                cOutputFileName += pPoleDef.cPoleNumber.Trim() + ".pplx";

                // An existing .pplx means the asset is skipped entirely, with no download and no
                // error entry.
                if (!File.Exists(cOutputFileName))
                {
                    Status = "Processing " + pPoleDef.cPoleNumber;

                    // One counter across all responses and answers numbers the photos 01, 02 and
                    // so on. It advances even when a file is reused or a download fails, so the
                    // numbering is the same on every run.
                    int iFrontImageIndex = 1;
                    foreach (Response resp in resplist)
                    {
                        if (resp == null || resp.answers == null) { continue; }
                        foreach (Answer lAnswer in resp.answers)
                        {
                            if (lAnswer == null) { continue; }
                            // Any qType starting with "photo" passes, which includes
                            // "photo_fullres"; other answers are ignored here but still appear in
                            // the Responses note.
                            if(lAnswer.qType.StartsWith("photo_fullres") == false && lAnswer.qType.StartsWith("photo") == false) {continue;} 

                            if (lAnswer.values != null)
                            {
                                foreach (Value lValue in lAnswer.values)
                                {
                                    // Only the exact string "false" counts as not skipped.
                                    if (lValue.skipped == "false")
                                    {
                                        string surl = lValue.value;
                                        string outputname = photoPath.Text.Trim();
                                        if (!outputname.EndsWith("\\")) { outputname += "\\"; }
                                        // Example: for pole "1234", the third photo becomes
                                        // "1234_03.jpg" in the output folder.
                                        outputname = outputname  + pPoleDef.cPoleNumber.Trim() + "_" + iFrontImageIndex.ToString("00") + ".jpg";
                                        iFrontImageIndex++;
                                        // A photo already on disk is reused without downloading,
                                        // so a rerun fetches only the ones still missing.
                                        if (File.Exists(outputname))
                                        {
                                            cImages.Add(outputname);
                                            continue;
                                        }

                                        using (WebClient wc = new WebClient())
                                        {
                                            try
                                            {
                                                wc.DownloadFile(surl, outputname);
                                                cImages.Add(outputname);
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failed download is logged and the pole is still
                                                // built without that image.
                                                cErrors.Add("Error downloading image " + outputname + " " + ex.Message);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Asset property keys name the fields. The pole length is in metres, converted
                    // to feet, and reads as 0 when missing.
                    pPoleDef.cPoleLength = Attribute.MetersToFeet(GetDouble(pAssetData, "C - Pole Length (m)"));
                    pPoleDef.cPoleClass = "*";
                    pPoleDef.cSpecies = GetString(pAssetData, "B - Wood Species");

                    string framingKey = "Type 1";

                    pPoleDef.cLatitude = lasset.latitude;
                    pPoleDef.cLongitude = lasset.longitude;

                    string sImportDate = DateTime.Now.ToString();

                    pPoleDef.cCode = PoleDefinition.CODE.NESC2012;
                    List<BelvavioBay> aBays = new List<BelvavioBay>();
                    // Bays are numbered from 1 with no upper bound, and the loop stops at the
                    // first index whose length key is missing. Example: keys for Bay 1 and Bay 2
                    // but not Bay 3 give two bays. Unlike the SQL path, a zero-length bay is kept.
                    for (int i = 1; ; i++)
                    {
                        string cLength;
                        if (pAssetData.TryGetValue("Bay " + i.ToString() + " Length (M)", out cLength) == false) { break; }
                        BelvavioBay bay = new BelvavioBay();
                        // A length that is present but not numeric becomes 0 m, as with the pole
                        // length.
                        bay.cLengthMeters = GetDouble(pAssetData, "Bay " + i.ToString() + " Length (M)");
                        bay.cAngleDegrees = 0;
                        // The first bay's angle stays 0; later bays use their Angle key, or 0 when
                        // it is absent or unparsable.
                        if (i > 1)
                        {
                            string sAngle;
                            bay.cAngleDegrees = 0;
                            if (pAssetData.TryGetValue("Bay " + i.ToString() + " Angle", out sAngle) == true)
                            {
                                bay.cAngleDegrees = GetDouble(pAssetData, "Bay " + i.ToString() + " Angle");
                            }
                        }

                        bay.cHVcount  = GetInt(pAssetData, "Bay " + i.ToString() + " HV Conductor No.");
                        bay.cHVtype = GetString(pAssetData, "Bay " + i.ToString() + " HV Conductor Type");
                        bay.cLVcount = GetInt(pAssetData, "Bay " + i.ToString() + " LV Conductor No.");
                        bay.cLVtype = GetString(pAssetData, "Bay " + i.ToString() + " LV Conductor Type");

                        // Data cable and earth entries carry only a type, so a nonempty type sets
                        // the count to one.
                        bay.cCommType = GetString(pAssetData, "Bay " + i.ToString() + " Data Cable Type");

                        if (bay.cCommType != string.Empty)
                        {
                            bay.cCommCount = 1;
                        }

                        bay.cNeutralType = GetString(pAssetData, "Bay " + i.ToString() + " Earth Conductor Type");

                        if (bay.cNeutralType != string.Empty)
                        {
                            bay.cNeutralCount = 1;
                        }

                        aBays.Add(bay);
                    }

                    {
                        // Job note: a heading, then one "key : value" line per reflected job
                        // property.
                        StringBuilder cB = new StringBuilder();
                        cB.AppendLine("Job");
                        cB.AppendLine("------------------------------------------");
                        foreach (KeyValuePair<string, string> kp in pJobData)
                        {
                            cB.Append(kp.Key);
                            cB.Append(" : ");
                            cB.AppendLine(kp.Value);
                        }

                        cNotes.Add(cB.ToString());
                    }

                    {
                        // Asset note, holding both the reflected properties and the
                        // assetProperties.
                        StringBuilder cB = new StringBuilder();
                        cB.AppendLine("Assets");
                        cB.AppendLine("------------------------------------------");
                        foreach (KeyValuePair<string, string> kp in pAssetData)
                        {
                            cB.Append(kp.Key);
                            cB.Append(" : ");
                            cB.AppendLine(kp.Value);
                        }

                        cNotes.Add(cB.ToString());
                    }

                    {
                        // Bay note, listing angle and length in the source units of degrees and
                        // metres.
                        StringBuilder cB = new StringBuilder();
                        cB.AppendLine("Bays");
                        cB.AppendLine("------------------------------------------");

                        foreach (BelvavioBay bay in aBays)

                        {
                            cB.Append("Angle : ");
                            cB.AppendLine(bay.cAngleDegrees.ToString());
                            cB.Append("Length : ");
                            cB.AppendLine(bay.cLengthMeters.ToString());
                        }

                        cNotes.Add(cB.ToString());

                    }
                    {
                        // Response note, listing every answer's label and type plus its
                        // non-skipped values, so photo URLs appear here too.
                        StringBuilder cB = new StringBuilder();
                        cB.AppendLine("Responses");
                        cB.AppendLine("------------------------------------------");
                        foreach (Response resp in resplist)
                        {
                            if (resp == null || resp.answers == null) { continue; }
                            cB.AppendLine();
                            cB.AppendLine("  Response");
                            cB.AppendLine("  ------------------------------------------");
                            foreach (Answer lAnswer in resp.answers)
                            {
                                if (lAnswer == null) { continue; }
                                cB.Append("  Label : ");
                                cB.AppendLine(lAnswer.label);
                                cB.Append("  Type : ");
                                cB.AppendLine(lAnswer.qType);

                                if (lAnswer.values != null)
                                {
                                    foreach (Value lValue in lAnswer.values)
                                    {
                                        if (lValue.skipped == "false")
                                        {
                                            cB.Append("  Value : ");
                                            cB.AppendLine(lValue.value);
                                        }
                                    }
                                }
                            }
                        }

                        cNotes.Add(cB.ToString());
                    }
                    


                    // This repeats the check done in BuildBelvavioPole, but here a missing framing
                    // throws out of the asset loop and stops the whole import, leaving AutoSummary
                    // off.
                    cMappingSet.SetFraming(framingKey);

                    if (cMappingSet.cCurrentFramingMapping == null)
                    {
                        string cError = "Framing Key \"" + framingKey + "\" not found: " + pPoleDef.cPoleNumber;
                        throw new Exception(cError);
                    }

                    // BuildBelvavioPole already catches its own exceptions, so this catch covers
                    // the flag check and the save.
                    try
                    {
                        BuildBelvavioPole(framingKey, pPoleDef, aBays, cImages, cNotes);
                        // A build that returned early or failed leaves the flag false, so the
                        // asset is logged and the loop moves on without saving it.
                        if (!cLastBuildSucceeded) { cErrors.Add("Pole not built, not saved: " + pPoleDef.cPoleNumber); continue; }
                        int iSaveVersion = cPPLMain.SaveAsVersion;
                        bool bEmbedImages = this.EmbedImagesChecked;
                        bool bOverwrite = false;

                        // The save version comes from the session and image embedding from the
                        // form's checkbox.
                        bool bSaved = cPPLMain.DoSavePole(cOutputFileName,iSaveVersion,bEmbedImages,bOverwrite);

                        if (!bSaved) { cErrors.Add("Failed saving pole to " + cOutputFileName);}
                    }
                    catch (Exception ex)
                    {
                        cErrors.Add(ex.Message);
                        cErrors.Add(ex.StackTrace);
                    }
                }
            }

            // Reached only if no exception escaped the asset loop.
            cPPLMain.AutoSummary = pSave;
            Status = " ";

            // Any entry in cErrors, including download failures, turns the closing message into
            // the prompt to view the log.
            if (cErrors.Count == 0)
            {
                PPLMessageBox.Show("JSON file completed");
            }
            else 
            {
                if (PPLMessageBox.Show("JSON file completed with errors.  See Errors?", "View Log", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    PPLMain.ShowTextAsFile(cErrors);
                }
            }

        }

        /// <summary>
        /// Reflects the public instance properties of pObject into name-to-text pairs and leaves
        /// out properties whose value is null. Values go through ToString, so nested objects appear
        /// as whatever their ToString returns.
        /// </summary>
        private Dictionary<string, string> GetProperties(object pObject)
        {
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            foreach (PropertyInfo pInfoElement in pObject.GetType().GetProperties( BindingFlags.Public |  BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.SetProperty))
            {
                string cKey = pInfoElement.Name;
                object pValue = pInfoElement.GetValue(pObject,null);

                if (cKey != null && pValue != null)
                {
                    retVal.Add(cKey, pValue.ToString());
                }
            }

            return retVal;
        }
    }
}
