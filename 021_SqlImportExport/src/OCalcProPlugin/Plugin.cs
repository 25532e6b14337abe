/*
 * Adds an SQL menu to the host's first toolstrip drop-down and moves one pole analysis between the
 * in-memory element tree and a SQL Server database. Export connects, creates any missing tables
 * from the host schema model, and inserts one row for the analysis root into the analysis table.
 * It then walks the element tree depth-first, inserting one row per element into a table named
 * after its schema key. Import lets the user pick an analysis, reads the root row and each table's
 * rows for that analysis id, rebuilds every element and reattaches each one to the element whose
 * Guid matches its AttachedTo value. All commands share the open connection and the cached
 * table-to-columns map through ConnectToSqlDatabase, which prompts for credentials only when no
 * connection is held.
 */
using System;
using System.Windows.Forms;
using PPL_Lib;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SqlImportExport;

namespace OCalcProPlugin
{
    /// <summary>
    /// A menu plugin: after AddToMenu has run, all work happens in click handlers, and each handler
    /// catches any exception and shows only its message.
    /// </summary>
    public class Plugin : PPL_Lib.PPLPluginInterface
    {
        /// <summary>
        /// Kept open between commands. Null means the next ConnectToSqlDatabase call prompts for
        /// credentials, opens a new connection and rebuilds cSchema.
        /// </summary>
        private SqlConnection cSqlConnection;
        /// <summary>
        /// Assigned in AddToMenu. Every other method reaches the current pole and the schema model
        /// through it, so they all rely on AddToMenu having run first.
        /// </summary>
        private PPLMain cPPLMain;
        /// <summary>
        /// Maps each database table name to the set of its column names, as reported by
        /// GetSchema("Columns"). SaveElement writes only the attributes whose column appears here.
        /// </summary>
        private Dictionary<string, HashSet<string>> cSchema = new Dictionary<string, HashSet<string>>();


        #region Interface implementation

        public PLUGIN_TYPE Type { get { return PLUGIN_TYPE.MENU; } }

        public string Name { get { return "SQL Import Export"; } }

        public string Description { get { return "SQL Import Export"; } }

        public void AddForm(PPLMain pPPLMain)
        {
            // The plugin only adds menu items, so the docked-form entry point throws.
            throw new NotImplementedException("SQL Import Export is not a docked plugin.");
        }

        private System.Windows.Forms.ToolStripMenuItem cSQLButton;
        private System.Windows.Forms.ToolStripMenuItem cExportButton;
        private System.Windows.Forms.ToolStripMenuItem cImportButton;
        private System.Windows.Forms.ToolStripMenuItem cToolsButton;
        private ToolStripMenuItem cConfigureButton;
        private ToolStripMenuItem cSchemaButton;
        /// <summary>
        /// Names that match one of these exactly get a COL_ prefix in MakeLegalSqlName, so Group
        /// becomes COL_Group. The lookup is case-sensitive, so lower-case group is left unchanged.
        /// </summary>
        public HashSet<string> cReservedWords = new HashSet<string>() { "Group", "Order", "Sort" };

        /// <summary>
        /// Builds an SQL menu holding Import, Export and a Tools submenu with Configure and Schema.
        /// It inserts the menu only when the toolstrip's first item is a drop-down button.
        /// </summary>
        public void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip)
        {
            cPPLMain = pPPLMain;

            cSQLButton = new System.Windows.Forms.ToolStripMenuItem("SQL");
            cImportButton = new System.Windows.Forms.ToolStripMenuItem("SQL Import");
            cExportButton = new System.Windows.Forms.ToolStripMenuItem("SQL Export");
            cToolsButton = new System.Windows.Forms.ToolStripMenuItem("Tools");
            cConfigureButton = new System.Windows.Forms.ToolStripMenuItem("SQL Configure");
            cSchemaButton = new System.Windows.Forms.ToolStripMenuItem("SQL Schema");

            cSQLButton.DropDownItems.Add(cImportButton);
            cSQLButton.DropDownItems.Add(cExportButton);
            cSQLButton.DropDownItems.Add(new ToolStripSeparator());
            cSQLButton.DropDownItems.Add(cToolsButton);
            cToolsButton.DropDownItems.Add(cConfigureButton);
            cToolsButton.DropDownItems.Add(cSchemaButton);

            int i = 0;
            if (pToolStrip.Items[i] is ToolStripDropDownButton)
            {
                ToolStripDropDownButton tsb =
                    pToolStrip.Items[i] as ToolStripDropDownButton;
                // Both inserts use Count - 1, so the SQL menu and then the separator land just
                // before the drop-down's existing last item. For example, [A, B, Last] becomes [A,
                // B, SQL, Last] and then [A, B, SQL, separator, Last].
                tsb.DropDownItems.Insert(tsb.DropDownItems.Count - 1, cSQLButton);

                tsb.DropDownItems.Insert(tsb.DropDownItems.Count - 1, new ToolStripSeparator());

                // Recomputes the enabled state of Import and Export each time the drop-down opens.
                tsb.DropDownOpened += tsb_DropDownOpened;
            }

            // The click handlers are wired even when the menu was not inserted into the toolstrip.
            cExportButton.Click += export_Click;
            cImportButton.Click += import_Click;
            cConfigureButton.Click += cConfigureButton_Click;
            cSchemaButton.Click += cSchemaButton_Click;
        }

        /// <summary>
        /// Clearing the connection forces a new credentials prompt. In dump mode, CREATE TABLE
        /// statements for every model table are written to sql.txt in the temp folder instead of
        /// being run.
        /// </summary>
        private void cSchemaButton_Click(object sender, EventArgs e)
        {
            try
            {
                cSqlConnection = null;
                ConnectToSqlDatabase(dump: true);
                PPLMessageBox.Show("Schema saved to " + Path.GetTempPath() + "sql.txt");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Forces a fresh credentials prompt and connection. As a side effect it creates any
        /// missing tables and can drop existing ones, without importing or exporting anything.
        /// </summary>
        private void cConfigureButton_Click(object sender, EventArgs e)
        {
            try
            {
                cSqlConnection = null;
                ConnectToSqlDatabase(dump: false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Any failure during export, including a cancelled credentials dialog, ends as a message
        /// box.
        /// </summary>
        private void export_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveToSQL();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Any failure during import, such as a chosen analysis with no root row, ends as a message
        /// box.
        /// </summary>
        private void import_Click(object sender, System.EventArgs e)
        {
            try
            {
                LoadFromSQL();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Export is enabled only while the host reports a main structure. Import stays enabled
        /// because it replaces whatever pole is open.
        /// </summary>
        private void tsb_DropDownOpened(object sender, EventArgs e)
        {
            bool enabled = false;
            if (cPPLMain != null)
            {
                enabled = cPPLMain.GetMainStructure() != null;
            }
            cExportButton.Enabled = enabled;
            cImportButton.Enabled = true;
        }

        public PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Creates an element of the given schema key from one database row. It sets the element's
        /// Guid, then copies each attribute whose column is present and not NULL. Every other
        /// attribute keeps the value the factory or constructor gave it.
        /// </summary>
        private PPLElement BuildElement(string pSchemaKey, DataRow pRow)
        {
            PPLElement lElem;
            string lGuid;
            // Root rows come from the analysis table, which has no Guid column. Its AnalysisId
            // becomes the root's Guid, which is the value SaveAnalysis wrote there.
            if (pSchemaKey == PPLGroundLine.SchemaKey)
            {
                lElem = new PPLGroundLine(cPPLMain.cSchema);
                lGuid = pRow["AnalysisId"].ToString();
            }
            else
            {
                lElem = PPLElement.ClassFactory(pSchemaKey, cPPLMain.cSchema);
                lGuid = pRow["Guid"].ToString();
            }
            lElem.Guid = new Guid(lGuid);

            foreach (PPLGridModel.Attribute lAttr in lElem.Object.cAttributes)
            {
                object lObj = null;
                // The column name goes through the same conversion used when the table was created
                // and rows were written, so the name the lookup uses matches the name the table
                // has.
                string lColName = MakeLegalSqlName(lAttr.cAttrName);
                // When a column is absent, the row indexer throws. The empty catch leaves lObj
                // null, so that attribute keeps its default value.
                try
                {
                    lObj = pRow[lColName];
                }
                catch
                {
                }

                if (lObj != null && !(lObj is System.DBNull))
                {
                    // The conversion is chosen by the type of the attribute's current value, not
                    // by the column's SQL type.
                    object lBval = lElem.Data[lAttr.cAttrName];
                    if (lBval is string)
                    {
                        lElem.SetValue(lAttr.cAttrName, lObj.ToString());
                    }
                    else if (lBval is double)
                    {
                        lElem.SetValue(lAttr.cAttrName, Convert.ToDouble(lObj));
                    }
                    else if (lBval is int)
                    {
                        lElem.SetValue(lAttr.cAttrName, Convert.ToInt32(lObj));
                    }
                    else if (lBval is bool)
                    {
                        // A BIT column reads back as a bool. Its string False upper-cases to
                        // FALSE, which starts with F, so the result is false. Any text not
                        // starting with N or F, including an empty string or "0", gives true.
                        string lS = lObj.ToString().ToUpper().Trim();
                        bool lYes = !lS.StartsWith("N") && !lS.StartsWith("F");
                        lElem.SetValue(lAttr.cAttrName, lYes);
                    }
                    else
                    {
                        // Attribute values of any other type abort the whole import through the
                        // handler's message box.
                        throw new Exception("Enexpected type");
                    }
                }
            }

            return lElem;
        }

        /// <summary>
        /// Replaces the open pole with one analysis read from the database. It loads the root row,
        /// then every model table's rows for that analysis id, and links the elements into a tree
        /// before handing the result to the host.
        /// </summary>
        private void LoadFromSQL()
        {
            // Returns without touching the current pole when TestAndPromptSave returns false.
            if (!cPPLMain.TestAndPromptSave())
                return;

            ConnectToSqlDatabase(dump: false);

            Guid lGuid;
            // The selection dialog is given the open connection, so ConnectToSqlDatabase must
            // succeed before it is shown.
            using (SelectAnalysis lDlg = new SelectAnalysis(cSqlConnection))
            {
                cPPLMain.SetToolFormPosition(lDlg);
                if (lDlg.ShowDialog() != DialogResult.OK)
                    return;

                lGuid = lDlg.cSelectedAnalysis;
            }

            using (PPLWorkingDialog lWorkingDialog = new PPLWorkingDialog(false, cPPLMain))
            {
                lWorkingDialog.textBox1.Text = "Loading analysis from database...";
                lWorkingDialog.progressBar1.Visible = false;
                lWorkingDialog.Show();
                // Gives the working dialog a chance to paint before the blocking queries start.
                PPLMain.DoEvents(this);

                //
                // Get the analysis root data.
                //
                DataTable lTbl = new DataTable();
                string lCmd = "SELECT * FROM OCalcProAnalysis where AnalysisId=@AnalysisId";
                SqlDataAdapter lDataAdaptor = new SqlDataAdapter(lCmd, cSqlConnection);
                lDataAdaptor.SelectCommand.Parameters.AddWithValue("@AnalysisId", lGuid);
                // The analysis id goes in as a parameter, not as text in the query.
                lDataAdaptor.Fill(lTbl);

                // Rows[0] requires the chosen id to exist. With no matching row this throws, and
                // import_Click shows the message.
                double lLat = Convert.ToDouble(lTbl.Rows[0]["Latitude"].ToString());
                double lLon = Convert.ToDouble(lTbl.Rows[0]["Longitude"].ToString());
                double lElev = Convert.ToDouble(lTbl.Rows[0]["Elevation"].ToString());

                // The current pole is closed before the new root is built and assigned, so the
                // host never holds two roots at once.
                cPPLMain.DoClosePole();
                cPPLMain.cCurrentGroundlineElement = BuildElement(PPLGroundLine.SchemaKey, lTbl.Rows[0]) as PPLGroundLine;

                ElementWrapper lEW;
                // The root's AttachedTo is its own Guid. The matching loop skips self-pairs, so
                // the root never gets a parent.
                lEW.cElem =  cPPLMain.cCurrentGroundlineElement;
                lEW.cAttachedTo = lEW.cElem.Guid;
                List<ElementWrapper> lElems = new List<ElementWrapper>();
                lElems.Add(lEW);

                foreach (KeyValuePair<string, PPLGridModel.Object> lTbA in cPPLMain.cSchema.Model.cObjects)
                {
                    // The catalog folder has no table, and the root row was already read from the
                    // analysis table.
                    if (lTbA.Key == PPLCatalogFolder.SchemaKey ||
                        lTbA.Key == PPLGroundLine.SchemaKey)
                        continue;

                    lTbl = new DataTable();

                    lCmd = "SELECT * FROM " + MakeLegalSqlName(lTbA.Key) +
                         " WHERE AnalysisId=@AnalysisId";
                    lDataAdaptor = new SqlDataAdapter(lCmd, cSqlConnection);
                    // The root's Guid was read from the AnalysisId column, so this filters by the
                    // same id the user selected.
                    lDataAdaptor.SelectCommand.Parameters.AddWithValue("@AnalysisId", cPPLMain.cCurrentGroundlineElement.Guid);
                    lDataAdaptor.Fill(lTbl);

                    foreach (DataRow lRow in lTbl.Rows)
                    {
                        lEW = new ElementWrapper();
                        // AttachedTo holds the Guid of the row's parent element, which is the
                        // analysis id for top-level children.
                        lEW.cAttachedTo = new Guid(lRow["AttachedTo"].ToString());
                        lEW.cElem = BuildElement(lTbA.Key, lRow);
                        lElems.Add(lEW);
                    }
                }

                // Compares every element with every other, n times n checks (100 elements means
                // 10,000 comparisons). An element is added as a child of each element whose Guid
                // equals its AttachedTo, in table and then row order.
                foreach (ElementWrapper lElemW in lElems)
                {
                    foreach (ElementWrapper lPotentialParentW in lElems)
                    {
                        if (lPotentialParentW.cElem != lElemW.cElem)
                        {
                            if (lElemW.cAttachedTo == lPotentialParentW.cElem.Guid)
                            {
                                lPotentialParentW.cElem.AddChild(lElemW.cElem);
                            }
                        }
                    }
                }

                lWorkingDialog.Hide();

                // Location is applied after the tree is complete. Only then is the host told that
                // a pole was created and the inventory re-sorted.
                cPPLMain.cCurrentGroundlineElement.cPoleLocation.Latitude = lLat;
                cPPLMain.cCurrentGroundlineElement.cPoleLocation.Longitude = lLon;
                cPPLMain.cCurrentGroundlineElement.cPoleLocation.Elevation = lElev;
                cPPLMain.PoleCreatedOrVersioned();
                cPPLMain.cInventory.SortInventory();
            }
        }

        /// <summary>
        /// Drops one table per schema model object except the catalog folder. The root object maps
        /// to the analysis table. Nothing happens without an open connection.
        /// </summary>
        private void DropAllTables()
        {
            if (cSqlConnection != null)
            {
                foreach (KeyValuePair<string, PPLGridModel.Object> lTbA in cPPLMain.cSchema.Model.cObjects)
                {
                    if (lTbA.Value.cObjectName == PPLCatalogFolder.SchemaKey)
                        continue;

                    // Any failed drop, for example for a table that does not exist yet, is ignored
                    // and the loop moves on to the next table.
                    try
                    {
                        string lName = MakeLegalSqlName(lTbA.Key);
                        if (lTbA.Value.cObjectName == PPLGroundLine.SchemaKey)
                            lName = "OCalcProAnalysis";

                        string lS = "DROP TABLE " + lName;
                        SqlCommand lCommand = new SqlCommand(lS, cSqlConnection);
                        lCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Prompts for credentials and opens the connection only when none is held. It optionally
        /// drops all tables, then compares the database's columns with the schema model and creates
        /// each missing table. In dump mode it writes every CREATE statement to a file instead of
        /// running it.
        /// </summary>
        private void ConnectToSqlDatabase(bool dump)
        {
            if (cSqlConnection == null)
            {
                string lConnectString = string.Empty;
                bool lDropDB = false;
                using (Credentials lCreds = new Credentials())
                {
                    // Cancelling the credentials dialog stops here, before any connection is made.
                    if (lCreds.ShowDialog() == DialogResult.Cancel)
                        throw new OperationCanceledException("Cancelled.");
                    // The typed connection string is parsed. User name and password from their own
                    // fields override any given in it.
                    SqlConnectionStringBuilder lBuilder = new SqlConnectionStringBuilder(lCreds.connectString.Text);
                    lBuilder.UserID = lCreds.userName.Text;
                    lBuilder.Password = lCreds.password.Text;
                    lConnectString = lBuilder.ConnectionString;
                    lDropDB = lCreds.dropDB.Checked;
                }

                cSqlConnection = new SqlConnection(lConnectString);
                // On a failed open, the connection is disposed and reset to null, so the next
                // command prompts again instead of reusing a broken object.
                try
                {
                    cSqlConnection.Open();
                }
                catch
                {
                    cSqlConnection.Dispose();
                    cSqlConnection = null;
                    throw;
                }

                // Dropping happens before the columns are read, so the read finds none of the
                // dropped tables and they are all recreated below.
                if (lDropDB)
                    DropAllTables();

                {
                    StreamWriter lSw = null;
                    if (dump)
                        lSw = new StreamWriter(Path.GetTempPath() + "sql.txt");

                    cSchema.Clear();
                    {
                        // Fills cSchema from the server's column list. Each row adds one column
                        // name under its table name, creating the set on first sight.
                        DataTable lTbl = cSqlConnection.GetSchema("Columns");
                        foreach (DataRow lRow in lTbl.Rows)
                        {
                            string lTableName = lRow["TABLE_NAME"].ToString();
                            string lColumnName = lRow["COLUMN_NAME"].ToString();
                            if (!cSchema.ContainsKey(lTableName))
                            {
                                cSchema.Add(lTableName, new HashSet<string>());
                            }
                            cSchema[lTableName].Add(lColumnName);
                        }

                        // Set when any model table is missing, so cSchema is re-read after the
                        // CREATE statements have run.
                        bool lReplenish = false;

                        foreach (KeyValuePair<string, PPLGridModel.Object> lTbA in cPPLMain.cSchema.Model.cObjects)
                        {
                            if (lTbA.Key == PPLCatalogFolder.SchemaKey)
                                continue;

                            string lTableName = MakeLegalSqlName(lTbA.Key);
                            if (!cSchema.ContainsKey(lTableName))
                                lReplenish = true;

                            // Existing tables are skipped, except in dump mode, where a statement
                            // is produced for every table whether it exists or not.
                            if (cSchema.ContainsKey(lTableName) & !dump)
                                continue;

                            StringBuilder lSql = new StringBuilder();
                            // The root object gets the analysis table instead of its own name. Its
                            // fixed columns are the id, the three location values and one column
                            // per public property of the capacity summary.
                            if (lTbA.Value.cObjectName == PPLGroundLine.SchemaKey)
                            {
                                lTableName = "OCalcProAnalysis";
                                if (cSchema.ContainsKey(lTableName) && !dump)
                                    continue;
                                if (dump)
                                {
                                    lSql.AppendLine();
                                    lSql.AppendLine(new String('-', 64));
                                }
                                lSql.Append("CREATE TABLE ");
                                lSql.Append(lTableName);
                                lSql.Append(" (");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" AnalysisId UNIQUEIDENTIFIER not null primary key,");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" Latitude NUMERIC(16,12),");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" Longitude NUMERIC(16,12),");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" Elevation NUMERIC(16,4),");

                                // Property columns are typed from the current value: a double
                                // gives NUMERIC and anything else gives VARCHAR(128). SaveAnalysis
                                // uses the same property query, so its INSERT names these same
                                // columns.
                                PoleCapacitySummary.CapacitySummaryData lSD = cPPLMain.CapacitySummaryData;
                                var lPropsQuery = lSD.GetType().GetProperties(
                                    System.Reflection.BindingFlags.Instance |
                                    System.Reflection.BindingFlags.Public |
                                    System.Reflection.BindingFlags.GetProperty |
                                    System.Reflection.BindingFlags.SetProperty);

                                foreach (var lProp in lPropsQuery)
                                {
                                    if (dump) lSql.AppendLine();
                                    lSql.Append(" " + lProp.Name);
                                    object lV = lProp.GetValue(lSD);
                                    if (lV is double)
                                        lSql.Append(" NUMERIC");
                                    else
                                        lSql.Append(" VARCHAR(128)");

                                    lSql.Append(",");
                                }
                            }

                            else
                            {
                                // Every other table gets an element Guid primary key, the analysis
                                // id, the parent's Guid, and two flag columns that default to 1
                                // and that neither SaveElement nor BuildElement reads or writes.
                                if (dump)
                                {
                                    lSql.AppendLine();
                                    lSql.AppendLine(new String('-', 64));
                                }
                                lSql.Append("CREATE TABLE ");
                                lSql.Append(lTableName);
                                lSql.Append(" (");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" Guid UNIQUEIDENTIFIER not null primary key,");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" AnalysisId UNIQUEIDENTIFIER not null,");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" AttachedTo UNIQUEIDENTIFIER not null,");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" ActiveVersion BIT not null default 1,");
                                if (dump) lSql.AppendLine();
                                lSql.Append(" TreeNodeExpanded BIT not null default 1,");
                            }

                            // Adds one column per attribute, typed from the attribute kind.
                            // Numeric kinds share NUMERIC(24,12), and long or multi-line text uses
                            // VARCHAR(MAX).
                            for (int l = 0; l < lTbA.Value.cAttributes.Count; l++)
                            {
                                PPLGridModel.Attribute lAttr = lTbA.Value.cAttributes[l];
                                string lDataTypDef = "VARCHAR(120)";
                                switch (lAttr.cAttrType)
                                {
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrTextOneLiner:
                                        if (lTbA.Key == PPLNotes.SchemaKey) // The longest note is probably more than 120
                                            lDataTypDef = "VARCHAR(MAX)";
                                        else
                                            lDataTypDef = "VARCHAR(120)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrBool:
                                        lDataTypDef = "BIT";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrYPoleNumber:
                                        lDataTypDef = "INT";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrDouble:
                                        lDataTypDef = "NUMERIC(24,12)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrComboBox:
                                        lDataTypDef = "VARCHAR(32)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrInt:
                                        lDataTypDef = "INT";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrDate:
                                        lDataTypDef = "DATE";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrTime:
                                        lDataTypDef = "TIME";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrDateTime:
                                        lDataTypDef = "DATETIME2";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrAngle:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrLength:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrLengthLarge:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrPressure:
                                        lDataTypDef = "NUMERIC(24,12)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrForce:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrMoment:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrWeight:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrArea:
                                        lDataTypDef = "NUMERIC(24,12)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrColor:
                                        lDataTypDef = "VARCHAR(32)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrCounty:
                                        lDataTypDef = "VARCHAR(80)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrMultiLineComment:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrTextMultiLine:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrTextMultiLineRTF:
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrTextMultiLineRTFimp:
                                        lDataTypDef = "VARCHAR(MAX)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrImagePath:
                                        lDataTypDef = "VARCHAR(1024)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrImageType:
                                        lDataTypDef = "VARCHAR(32)";
                                        break;
                                    case PPLGridModel.Attribute.ATTR_TYPE.cAttrMemoMulti:
                                        lDataTypDef = "VARCHAR(MAX)";
                                        break;
                                    // Any attribute kind not listed falls back to VARCHAR(MAX).
                                    default:
                                        lDataTypDef = "VARCHAR(MAX)";
                                        break;
                                }

                                if (dump) lSql.AppendLine();
                                lSql.Append(" ");
                                lSql.Append(MakeLegalSqlName(lAttr.cAttrName));
                                lSql.Append(" ");
                                lSql.Append(lDataTypDef);
                                // A comma goes only between attribute columns, because the fixed
                                // columns above already end with one.
                                if (l < (lTbA.Value.cAttributes.Count - 1))
                                    lSql.Append(",");
                            }
                            lSql.Append(")");

                            // The same builder text is either written to the dump file or run
                            // against the open connection; the newlines added in dump mode only
                            // format the file.
                            if (dump)
                            {
                                lSw.WriteLine(lSql.ToString());
                                lSw.Flush();
                            }
                            else
                            {
                                SqlCommand lCommand = new SqlCommand(lSql.ToString(), cSqlConnection);
                                lCommand.ExecuteNonQuery();
                            }
                        }
                        if (dump)
                        {
                            lSw.Flush();
                            lSw.Close();
                        }
                        // Re-reads the column list so that SaveElement's lookups find the tables
                        // just created.
                        if (lReplenish)
                        {
                            cSchema.Clear();
                            lTbl = cSqlConnection.GetSchema("Columns");
                            foreach (DataRow lRow in lTbl.Rows)
                            {
                                string lTableName = lRow["TABLE_NAME"].ToString();
                                string lColumnName = lRow["COLUMN_NAME"].ToString();
                                if (!cSchema.ContainsKey(lTableName))
                                {
                                    cSchema.Add(lTableName, new HashSet<string>());
                                }
                                cSchema[lTableName].Add(lColumnName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes a column or table name from arbitrary text. It trims the text and prefixes COL_
        /// when the first character is not an ASCII letter, then turns each character other than an
        /// ASCII letter or digit into an underscore. For example, " 2nd Span" becomes COL_2nd_Span.
        /// </summary>
        public string MakeLegalSqlName(string pstrSource)
        {
            pstrSource = pstrSource.Trim();
            // Text that is empty or only whitespace has no first character after Trim, so this
            // index throws.
            char l0 = pstrSource[0];
            if ((l0 < 'A') || (l0 > 'Z'))
            {
                if ((l0 < 'a') || (l0 > 'z'))
                    pstrSource = "COL_" + pstrSource;
            }
            char[] lChars = pstrSource.ToCharArray();
            for (int l = 0; l < pstrSource.Length; l++)
            {
                char lChar = lChars[l];
                if ((lChar < 'A') || (lChar > 'Z'))
                {
                    if ((lChar < 'a') || (lChar > 'z'))
                    {
                        if ((lChar < '0') || (lChar > '9'))
                        {
                            lChars[l] = '_';
                        }
                    }
                }
            }
            string lStr = new string(lChars);

            // The reserved-word check runs on the converted name, so "Group" becomes COL_Group.
            if (cReservedWords.Contains(lStr))
                lStr = "COL_" + lStr;

            return lStr;
        }
        /// <summary>
        /// Export connects first, which creates any missing tables, then writes the current pole
        /// starting from its root.
        /// </summary>
        private void SaveToSQL()
        {
            ConnectToSqlDatabase(false);

            SaveAnalysis(cPPLMain.cCurrentGroundlineElement);

            MessageBox.Show("Written to database");
        }

        private void StartTransaction()
        {
            StringBuilder lSql = new StringBuilder();
            lSql.AppendLine("SET TRANSACTION ISOLATION LEVEL SERIALIZABLE;");
            lSql.AppendLine("BEGIN TRANSACTION;");
            SqlCommand lCommand = new SqlCommand(lSql.ToString(), cSqlConnection);
        }
        private void CommitTransaction()
        {
            StringBuilder lSql = new StringBuilder();
            lSql.AppendLine("COMMIT TRANSACTION;");
            SqlCommand lCommand = new SqlCommand(lSql.ToString(), cSqlConnection);
        }
        private void AbortTransaction()
        {
            StringBuilder lSql = new StringBuilder();
            lSql.AppendLine("ABORT TRANSACTION;");
            SqlCommand lCommand = new SqlCommand(lSql.ToString(), cSqlConnection);
        }

        /// <summary>
        /// Analysis id of the export in progress. SaveAnalysis sets it before recursing, and
        /// SaveElement stamps it on every row.
        /// </summary>
        Guid cAnalysisId;

        /// <summary>
        /// Inserts the root row into the analysis table, then saves each child subtree. The root's
        /// Guid becomes the AnalysisId shared by every row of this export.
        /// </summary>
        private void SaveAnalysis(PPLGroundLine pAnalysis)
        {
            StartTransaction();

            cAnalysisId = cPPLMain.cCurrentGroundlineElement.Guid;

            StringBuilder lISql = new StringBuilder();
            StringBuilder lVSql = new StringBuilder();
            // The column list and the VALUES list are built side by side, so each column has a
            // matching parameter named @V plus the column name.
            lISql.Append("INSERT INTO OCalcProAnalysis");
            lISql.Append(" (AnalysisId, Latitude, Longitude, Elevation");
            lVSql.Append(" (@VAnalysisId, @VLatitude, @VLongitude, @VElevation");

            PoleCapacitySummary.CapacitySummaryData lSD = cPPLMain.CapacitySummaryData;
            var lPropsQuery = lSD.GetType().GetProperties(
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.GetProperty |
                System.Reflection.BindingFlags.SetProperty);

            foreach (var lProp in lPropsQuery)
            {
                lISql.Append(", ");
                lISql.Append(lProp.Name);
                lVSql.Append(", @V");
                lVSql.Append(lProp.Name);
            }

            // Unlike SaveElement, every root attribute is written, without checking cSchema for
            // its column.
            foreach (PPLGridModel.Attribute lAttr in cPPLMain.cCurrentGroundlineElement.Object.cAttributes)
            {
                lISql.Append(", ");
                string lCol = MakeLegalSqlName(lAttr.cAttrName);
                lISql.Append(lCol);
                lVSql.Append(", @V");
                lVSql.Append(lCol);
            }
            lISql.Append(") VALUES ");
            lVSql.Append(")");

            lISql.Append(lVSql);
            SqlCommand lCommand = new SqlCommand(lISql.ToString(), cSqlConnection);
            lCommand.Parameters.AddWithValue("@VAnalysisId", cAnalysisId);
            lCommand.Parameters.AddWithValue("@VLatitude", cPPLMain.cCurrentGroundlineElement.cPoleLocation.Latitude);
            lCommand.Parameters.AddWithValue("@VLongitude", cPPLMain.cCurrentGroundlineElement.cPoleLocation.Longitude);
            lCommand.Parameters.AddWithValue("@VElevation", cPPLMain.cCurrentGroundlineElement.cPoleLocation.Elevation);
            // Doubles pass through LegalValue; every other property value is sent as its string
            // form.
            foreach (var lProp in lPropsQuery)
            {
                var lN = "@V" + lProp.Name;
                var lV = lProp.GetValue(lSD);
                if (lV is double)
                    lCommand.Parameters.AddWithValue(lN, LegalValue((double)lV));
                else
                    lCommand.Parameters.AddWithValue(lN, lV.ToString());
            }

            // Each parameter is added under the same @V name used in the VALUES list.
            foreach (PPLGridModel.Attribute lAttr in cPPLMain.cCurrentGroundlineElement.Object.cAttributes)
            {
                lISql.Append(", ");
                string lCol = "@V" + MakeLegalSqlName(lAttr.cAttrName);
                lCommand.Parameters.AddWithValue(lCol, cPPLMain.cCurrentGroundlineElement.Data[lAttr.cAttrName]);
            }

            try
            {
                lCommand.ExecuteNonQuery();
            }
            catch
            {
                AbortTransaction();
                throw;
            }
            // Children are saved only after the root row was inserted successfully.
            foreach (PPLElement lElem in pAnalysis.Children)
            {
                SaveElement(lElem);
            }
            CommitTransaction();
        }

        /// <summary>
        /// Maps NaN and positive or negative infinity to -1.0 and returns every other value
        /// unchanged.
        /// </summary>
        private double LegalValue(double pValue)
        {
            if (double.IsNaN(pValue))
                return -1.0;

            if (double.IsInfinity(pValue))
                return -1.0;

            return pValue;
        }

        /// <summary>
        /// Inserts one row for the element into the table named after its schema key, then recurses
        /// into its children. Parents are always written before their children.
        /// </summary>
        private void SaveElement(PPLElement pElement)
        {
            StringBuilder lISql = new StringBuilder();
            StringBuilder lVSql = new StringBuilder();
            lISql.Append("INSERT INTO ");
            string lTableName = MakeLegalSqlName(pElement.GetSchemaKey());
            lISql.Append(lTableName);
            lISql.Append(" (Guid, AnalysisId, AttachedTo");
            lVSql.Append(" (@VGuid, @VAnalysisId, @VAttachedTo");

            // Throws KeyNotFoundException when no table with this name was found by the last
            // column read.
            var lCols = cSchema[lTableName];
            foreach (PPLGridModel.Attribute lAttr in pElement.Object.cAttributes)
            {
                var lColName = MakeLegalSqlName(lAttr.cAttrName);

                // Attributes without a matching database column are left out of the insert, and
                // BuildElement later keeps their defaults on import.
                if (lCols.Contains(lColName))
                {
                    lISql.Append(", ");
                    lISql.Append(lColName);
                    lVSql.Append(", @V");
                    lVSql.Append(lColName);
                }
            }
            lISql.Append(") VALUES ");
            lVSql.Append(")");

            lISql.Append(lVSql);
            SqlCommand lCommand = new SqlCommand(lISql.ToString(), cSqlConnection);
            lCommand.Parameters.AddWithValue("@VGuid", pElement.Guid);
            lCommand.Parameters.AddWithValue("@VAnalysisId", cAnalysisId);
            // The parent's Guid becomes AttachedTo; for top-level children it is the root's Guid.
            // LoadFromSQL uses this value to rebuild the tree.
            lCommand.Parameters.AddWithValue("@VAttachedTo", pElement.Parent.Guid);
            foreach (PPLGridModel.Attribute lAttr in pElement.Object.cAttributes)
            {
                string lColName = MakeLegalSqlName(lAttr.cAttrName);

                if (lCols.Contains(lColName))
                {
                    lISql.Append(", ");
                    string lCol = "@V" + MakeLegalSqlName(lAttr.cAttrName);
                    // The parameter names match the VALUES list because both loops use the same
                    // column check.
                    lCommand.Parameters.AddWithValue(lCol, pElement.Data[lAttr.cAttrName]);
                }
            }
            lCommand.ExecuteNonQuery();
            foreach (PPLElement lElem in pElement.Children)
                SaveElement(lElem);
        }

        /// <summary>
        /// Pairs a rebuilt element with the Guid read from its AttachedTo column until LoadFromSQL
        /// links parents and children.
        /// </summary>
        private struct ElementWrapper
        {
            public PPLElement cElem;
            public Guid cAttachedTo;
        }
    }
}
