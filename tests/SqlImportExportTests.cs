/*
 * Exercises the SQL Import Export plug-in against a TDS server the constructor starts. Click
 * drives a menu item while a timer fills in the credentials dialog, picks an analysis and records
 * message-box text. One test exports a built pole and imports it back, comparing a text dump of
 * both trees, and then checks what Configure's drop option does. Another checks the schema script,
 * and the last calls the table adapters by reflection to insert, update and read rows. Each test
 * instance owns its own server and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PPL_Lib;
using SqlImportExport.masterDataSetTableAdapters;
using Xunit;

namespace Tests
{
    /// <summary>SQL Import Export (021) against the SQL Server stand-in, started here on a free loopback port.</summary>
    public class SqlImportExportTests : IDisposable
    {
        /// <summary>
        /// Port 0 is passed, and every connection string below takes the port actually used from
        /// cServer.Port.
        /// </summary>
        private readonly SqlServer.TdsServer cServer = new SqlServer.TdsServer(":memory:", 0);
        private readonly List<string> cMessages = new List<string>();
        /// <summary>
        /// Set before an import click; the selection dialog then selects only the list item whose
        /// Tag equals it.
        /// </summary>
        private Guid cAnalysisToPick;

        public SqlImportExportTests()
        {
            cServer.Start();
        }

        public void Dispose()
        {
            cServer.Dispose();
        }

        /// <summary>Clicks the menu item while a timer answers the plug-in's modal windows as a user would.</summary>
        private void Click(HostRun pHost, string pItem, bool pDropTables = false, bool pCancel = false)
        {
            Timer lTimer = new Timer { Interval = 50 };
            lTimer.Tick += (s, e) =>
            {
                // Copied to a list first, because closing a message box removes it from
                // Application.OpenForms while that collection is being enumerated.
                foreach (Form lForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (lForm is SqlImportExport.Credentials lCreds)
                    {
                        lCreds.connectString.Text = "Data Source=127.0.0.1," + cServer.Port + ";Initial Catalog=master";
                        lCreds.userName.Text = "sa";
                        lCreds.password.Text = "secret";
                        // pDropTables sets the dialog's drop option, and pCancel presses Cancel
                        // instead of OK with the fields still filled in.
                        lCreds.dropDB.Checked = pDropTables;
                        (pCancel ? lCreds.cCancelButton : lCreds.cOKButton).PerformClick();
                    }
                    else if (lForm is SqlImportExport.SelectAnalysis lSelect)
                    {
                        foreach (ListViewItem lItem in lSelect.cAnalysisList.Items)
                            lItem.Selected = (Guid)lItem.Tag == cAnalysisToPick;
                        lSelect.cOKButton.PerformClick();
                    }
                    else if (lForm.GetType().Name.Contains("MessageBox"))
                    {
                        cMessages.Add(HostRun.MessageBoxText(lForm));
                        lForm.Close();
                    }
                }
            };
            lTimer.Start();
            try
            {
                // The timer ticks inside the modal loops the click opens; disposing it in finally
                // keeps a failed click from leaving a timer that answers dialogs in later tests.
                using (new HostRun.ModalLimit()) pHost.MenuItem(pItem).PerformClick();
            }
            finally
            {
                lTimer.Dispose();
            }
        }

        /// <summary>The tree as text: kind, Guid and values of every element, children in Guid order.</summary>
        private static string Tree(PPLElement pElem)
        {
            // Values are sorted by key and formatted with the invariant culture, and children are
            // sorted by Guid, so two trees give the same string exactly when kinds, Guids and
            // values all match, whatever order they were built in.
            string lValues = string.Join(";", pElem.Data.OrderBy(p => p.Key).Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
            return pElem.GetSchemaKey() + "{" + pElem.Guid + " " + lValues + string.Concat(pElem.Children.OrderBy(c => c.Guid).Select(c => " " + Tree(c))) + "}";
        }

        [Fact]
        public void ConfigureExportAndImportGiveBackTheSamePole()
        {
            HostRun lHost = new HostRun();
            PPLMain lMain = lHost.Main;
            lMain.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_wood);
            PPLGroundLine lGround = lMain.cCurrentGroundlineElement;
            lGround.cPoleLocation.Latitude = 40.125;
            lGround.cPoleLocation.Longitude = -105.0625;
            lGround.cPoleLocation.Elevation = 1624.5;
            PPLPole lPole = lMain.GetPole();
            lPole.SetValue("Owner", "ACME");
            lPole.SetValue("Pole Number", "P-17");
            lPole.SetValue("LengthInInches", 540.0);
            PPLInsulator lInsulator = new PPLInsulator(lMain.cSchema);
            lInsulator.SetValue("Description", "Top pin");
            lPole.AddChild(lInsulator);
            PPLSpan lSpan = new PPLSpan(lMain.cSchema);
            lSpan.SetValue("Description", "Primary");
            lInsulator.AddChild(lSpan);
            PPLAnchor lAnchor = new PPLAnchor(lMain.cSchema);
            lGround.AddChild(lAnchor);
            PPLGuyBrace lGuy = new PPLGuyBrace(lMain.cSchema);
            lGuy.SetValue("Description", "Down guy");
            lAnchor.AddChild(lGuy);
            // Taken before export so the imported tree can be compared with the pole as built.
            string lBefore = Tree(lGround);

            Click(lHost, "SQL Configure");
            Click(lHost, "SQL Export");
            Assert.Equal(new[] { "Written to database" }, cMessages);

            lMain.DoClosePole();
            cAnalysisToPick = lGround.Guid;
            Click(lHost, "SQL Import");

            // cMessages is never cleared, so the same single entry means the import showed no
            // message box of its own.
            Assert.Equal(new[] { "Written to database" }, cMessages);
            // The import builds a new ground-line object, and equal dumps show every Guid and
            // value came back.
            Assert.NotSame(lGround, lMain.cCurrentGroundlineElement);
            Assert.Equal(lBefore, Tree(lMain.cCurrentGroundlineElement));
            Assert.Equal(-105.0625, lMain.cCurrentGroundlineElement.cPoleLocation.Longitude);

            Func<DataRowCollection> lAnalyses = () =>
            {
                DataTable lTable = new DataTable();
                // Queries the server directly, outside the plug-in, to count the analysis rows
                // left after each Configure.
                new SqlDataAdapter("SELECT * FROM OCalcProAnalysis", "Data Source=127.0.0.1," + cServer.Port + ";User ID=sa;Password=secret").Fill(lTable);
                return lTable.Rows;
            };
            // Configure with "drop" cancelled in the credentials dialog drops nothing
            Click(lHost, "SQL Configure", true, true);
            Assert.Single(lAnalyses());
            // Configure with "drop" rebuilds the tables empty
            Click(lHost, "SQL Configure", true);
            Assert.Empty(lAnalyses());
        }

        [Fact]
        public void SchemaWritesOneCreateTablePerSchemaObject()
        {
            HostRun lHost = new HostRun();
            string lPath = Path.GetTempPath() + "sql.txt";
            File.Delete(lPath);

            Click(lHost, "SQL Schema");

            string lScript = File.ReadAllText(lPath);
            // Splitting on the phrase gives one more piece than there are occurrences, so
            // subtracting 1 counts the CREATE TABLE statements.
            int lCreates = lScript.Split(new[] { "CREATE TABLE " }, StringSplitOptions.None).Length - 1;
            // The expected count is one less than the number of objects in the schema model.
            Assert.Equal(lHost.Main.cSchema.Model.cObjects.Count - 1, lCreates);
            Assert.Contains("CREATE TABLE OCalcProAnalysis", lScript);
            Assert.Contains(" Pole_Number VARCHAR(120)", lScript);
            Assert.Contains("Schema saved to " + lPath, PPLMessageBox.Shown);
        }

        /// <summary>A value for the column: version 0 as inserted, 1 as updated.</summary>
        private static object Value(string pColumn, Type pType, int pVersion, Guid pGuid)
        {
            Type lType = Nullable.GetUnderlyingType(pType) ?? pType;
            // Only the column named Guid gets the row's Guid; other Guid columns get one built
            // from the name's length, so AttachedTo, with 10 characters, becomes new Guid(10, 17,
            // 21, eight zero bytes).
            if (lType == typeof(Guid)) return pColumn == "Guid" ? pGuid : new Guid(pColumn.Length, 17, 21, new byte[8]);
            if (lType == typeof(bool)) return pVersion == 0;
            // Decimals encode name length and version: Wind_Speed has 10 characters, so 10.25 is
            // inserted and 11.25 updated, and BoxWeight gives 9.25 then 10.25. Booleans go from
            // true to false, and strings get the version appended, so Name becomes Name1.
            if (lType == typeof(decimal)) return pColumn.Length + 0.25m + pVersion;
            return pColumn + pVersion;
        }

        /// <summary>Inserts a row through the adapter, updates every value through its Update, checks that a
        /// second update from the old values finds no row, and returns the stored row.</summary>
        private DataRow InsertUpdateAndRead(object pAdapter, string pTable, SqlConnection pConnection)
        {
            Guid lGuid = Guid.NewGuid();
            System.Reflection.MethodInfo lInsert = pAdapter.GetType().GetMethod("Insert");
            object[] lInserted = lInsert.GetParameters().Select(p => Value(p.Name, p.ParameterType, 0, lGuid)).ToArray();
            Assert.Equal(1, lInsert.Invoke(pAdapter, lInserted));

            // The Update overload is picked as the one whose first parameter is AnalysisId.
            System.Reflection.MethodInfo lUpdate = pAdapter.GetType().GetMethods().Single(m => m.Name == "Update" && m.GetParameters()[0].Name == "AnalysisId");
            // Parameters prefixed Original_ (9 characters, stripped to get the column) get the
            // inserted version-0 values, so the update matches the row; all others get version 1.
            object[] lUpdated = lUpdate.GetParameters().Select(p => p.Name.StartsWith("Original_")
                ? Value(p.Name.Substring(9), p.ParameterType, 0, lGuid) : Value(p.Name, p.ParameterType, 1, lGuid)).ToArray();
            Assert.Equal(1, lUpdate.Invoke(pAdapter, lUpdated));
            // The identical call then matches nothing, because the row now holds the version-1
            // values.
            Assert.Equal(0, lUpdate.Invoke(pAdapter, lUpdated));

            DataTable lTbl = new DataTable();
            SqlDataAdapter lRead = new SqlDataAdapter("SELECT * FROM " + pTable + " WHERE Guid=@Guid", pConnection);
            lRead.SelectCommand.Parameters.AddWithValue("@Guid", lGuid);
            lRead.Fill(lTbl);
            return lTbl.Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void TableAdaptersInsertAndUpdateRowsInTheConfiguredTables()
        {
            HostRun lHost = new HostRun();
            // Configure runs first so the tables the adapters write to exist.
            Click(lHost, "SQL Configure");
            using (SqlConnection lConnection = new SqlConnection("Data Source=127.0.0.1," + cServer.Port + ";User ID=sa;Password=secret"))
            {
                lConnection.Open();
                // Both adapters use the one open connection instead of opening their own.
                DataRow lLoadCase = InsertUpdateAndRead(new LoadCaseTableAdapter { Connection = lConnection }, "LoadCase", lConnection);
                DataRow lBundle = InsertUpdateAndRead(new SpanBundleTableAdapter { Connection = lConnection }, "SpanBundle", lConnection);

                Assert.Equal("Name1", lLoadCase["Name"]);
                Assert.Equal(11.25m, lLoadCase["Wind_Speed"]);
                Assert.Equal(false, lLoadCase["Apply_FSR"]);
                Assert.Equal("COL_250_Rule1", lLoadCase["COL_250_Rule"]);
                Assert.Equal("TensionTable1", lBundle["TensionTable"]);
                Assert.Equal(10.25m, lBundle["BoxWeight"]);
                Assert.Equal(new Guid(10, 17, 21, new byte[8]), lBundle["AttachedTo"]);
            }
        }
    }
}
