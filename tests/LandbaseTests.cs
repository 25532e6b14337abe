using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PPL_Lib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The landbase map (009) started as the host does, on the shipped map data and two poles made here:
    /// P1 (MCU 50) and P2 (MCU 99, one span due south of 2000 inches).
    /// </summary>
    public class LandbaseTests
    {
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "ocalc-tests", "landbase");
        private static readonly string PolesFolder = Path.Combine(Root, "PPLX") + Path.DirectorySeparatorChar;
        private const double Lat1 = 40.0010, Lon1 = -105.0020, Lat2 = 40.0030, Lon2 = -105.0010;

        private HostRun cHost;
        private Form cForm;
        private dynamic cMap;
        private Control cControl;

        /// <summary>Fresh folders, the settings pointed at them, the host started.</summary>
        private void Start()
        {
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
            string lMaps = Path.Combine(Root, "OMVT");
            foreach (string lFile in Directory.GetFiles(Path.Combine(HostRun.BinFolder, "OMVT"), "*", SearchOption.AllDirectories))
            {
                string lTarget = lMaps + lFile.Substring(Path.Combine(HostRun.BinFolder, "OMVT").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(lTarget));
                File.Copy(lFile, lTarget);
            }
            Directory.CreateDirectory(PolesFolder);
            Directory.CreateDirectory(Path.Combine(Root, "LOCATIONS"));
            WritePole("INS-1", "P1", Lat1, Lon1, 50, null);
            WritePole("INS-2", "P2", Lat2, Lon2, 99, 2000);
            PPLMain.PPLRegistry.SetValue("Plugins\\Oikonomos", "MapTileBase", lMaps + Path.DirectorySeparatorChar);
            PPLMain.PPLRegistry.SetValue("Plugins\\Oikonomos", "PPLX_Base", PolesFolder);

            cHost = new HostRun();
            cForm = cHost.Main.cDockedPanels.Values.Single(f => f.GetType().FullName == "Oikonomos.LandbaseForm");
            Assert.True(cForm.Visible);
            cMap = ((dynamic)cForm).ppl_LandbaseControl1;
            cControl = (Control)cMap;
            Button("Zoom To Fit").PerformClick();
        }

        private static void WritePole(string pId, string pNumber, double pLat, double pLon, double pMCU, double? pSpan)
        {
            PPLGroundLine lGround = new PPLGroundLine(PPLSchema.Default);
            lGround.SetValue("Latitude", pLat);
            lGround.SetValue("Longitude", pLon);
            PPLWoodPole lPole = new PPLWoodPole(PPLSchema.Default);
            lPole.SetValue("Pole Number", pNumber);
            lPole.SetValue("MCU", pMCU);
            lGround.AddChild(lPole);
            if (pSpan.HasValue)
            {
                PPLSpan lSpan = new PPLSpan(PPLSchema.Default);
                lSpan.SetValue("SpanDistanceInInches", pSpan.Value);
                lPole.AddChild(lSpan);
            }
            PoleFile.Write(lGround, PolesFolder + pId + ".pplx");
        }

        private ToolStripItem Button(string pText)
        {
            return cForm.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == pText);
        }

        private Point Screen(double pLat, double pLon)
        {
            return cMap.LatLonToViewport(pLat * 500000, pLon * 500000);
        }

        private void Mouse(string pEvent, Point pAt, int pDelta = 0)
        {
            typeof(Control).GetMethod(pEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(cControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pAt.X, pAt.Y, pDelta) });
        }

        private List<dynamic> Poles()
        {
            List<dynamic> lPoles = new List<dynamic>();
            foreach (dynamic lPrimary in cMap.cQuadTree.cPrimaryTiles.Values)
                foreach (dynamic lSecondary in lPrimary.cSecondaryTiles.Values)
                    foreach (dynamic lPole in lSecondary.cPPLXs) lPoles.Add(lPole);
            return lPoles;
        }

        private object FormField(string pName)
        {
            return cForm.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cForm);
        }

        /// <summary>Answers every message box the project's code opens until disposed; keeps their captions.</summary>
        private sealed class MessageBoxAnswer : IDisposable
        {
            public readonly List<string> Captions = new List<string>();
            private readonly Timer cTimer = new Timer { Interval = 50 };

            public MessageBoxAnswer(DialogResult pAnswer)
            {
                cTimer.Tick += (s, e) =>
                {
                    foreach (Form lBox in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Captions.Add(lBox.Text);
                        lBox.DialogResult = pAnswer;
                    }
                };
                cTimer.Start();
            }

            public void Dispose() { cTimer.Dispose(); }
        }

        [Fact]
        public void StartIndexesBothPolesAndALoadModeClickOpensThePoleUnderIt()
        {
            Start();
            List<dynamic> lPoles = Poles();
            Assert.Equal(new[] { "INS-1", "INS-2" }, lPoles.Select(p => (string)p.cInspectionID).OrderBy(s => s));
            dynamic lP2 = lPoles.Single(p => p.cInspectionID == "INS-2");
            Assert.Equal("P2", (string)lP2.cName);
            Assert.Equal((int)Math.Round(Lat2 * 500000), (int)lP2.cLatitude);
            Assert.Equal(99f, (float)lP2.cMCU);
            Assert.Equal(2000.0, (double)lP2.cDisplayedSpans[0].cSpanLength);

            Button("Load").PerformClick();
            Mouse("OnMouseDown", Screen(Lat1, Lon1));

            Assert.Equal(PolesFolder + "INS-1.pplx", cHost.Main.LoadedPolePath);
            Assert.Equal("P1", cHost.Main.GetPole().GetValueString("Pole Number"));
        }

        [Fact]
        public void LoadModeClickOnAPoleWhoseFileIsGoneSaysNotFound()
        {
            Start();
            File.Delete(PolesFolder + "INS-1.pplx");
            Button("Load").PerformClick();
            using (MessageBoxAnswer lAnswer = new MessageBoxAnswer(DialogResult.OK))
            {
                Mouse("OnMouseDown", Screen(Lat1, Lon1));
                Assert.Single(lAnswer.Captions);
            }
            Assert.Null(cHost.Main.GetPole());
        }

        [Fact]
        public void AViewSavedByNameRestoresThatPositionAndXDeletesIt()
        {
            Start();
            ToolStripComboBox lNames = (ToolStripComboBox)FormField("locationComboBox");
            double lLeft = cMap.cLeftOffset, lTop = cMap.cTopOffset, lZoom = cMap.cZoom;
            lNames.Text = "Depot";
            using (MessageBoxAnswer lAnswer = new MessageBoxAnswer(DialogResult.Yes))
            {
                cForm.GetType().GetMethod("locationComboBox_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(cForm, new object[] { lNames, new KeyEventArgs(Keys.Return) });
                Assert.Equal(new[] { "Add?" }, lAnswer.Captions);
            }
            string lFile = Path.Combine(Root, "LOCATIONS", "Depot.loc");
            Assert.True(File.Exists(lFile));

            Mouse("OnMouseWheel", new Point(100, 100), 120);
            Assert.NotEqual(lZoom, (double)cMap.cZoom);
            lNames.SelectedIndex = lNames.Items.IndexOf("Depot");
            Assert.Equal(lLeft, (double)cMap.cLeftOffset, 6);
            Assert.Equal(lTop, (double)cMap.cTopOffset, 6);
            Assert.Equal(lZoom, (double)cMap.cZoom, 6);

            using (new MessageBoxAnswer(DialogResult.Yes)) Button("X").PerformClick();
            Assert.False(File.Exists(lFile));
            Assert.DoesNotContain("Depot", lNames.Items.Cast<string>());
        }
    }
}
