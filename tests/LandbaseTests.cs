/*
 * Starts the map window that the host docks, on a copy of the map data under bin/OMVT and two pole
 * files written here. The tests drive it through its toolbar buttons and through its protected
 * mouse and paint handlers, called by reflection. The control's members are reached through
 * dynamic and reflection: Poles walks the quad tree's tiles, Screen and CenterOn convert between
 * map units (degrees times 500000) and viewport pixels, and Paint renders the control into a
 * bitmap for colour checks. Each test calls Start first. Dispose, which xUnit calls after each
 * test, closes the main window and removes the two registry values Start wrote.
 */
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
    public class LandbaseTests : IDisposable
    {
        /// <summary>
        /// Start deletes and rebuilds this folder, so each test begins with only these two poles,
        /// fresh tiles and no saved views.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "ocalc-tests", "landbase");
        /// <summary>
        /// Ends in a separator because WritePole appends the file name to it directly.
        /// </summary>
        private static readonly string PolesFolder = Path.Combine(Root, "PPLX") + Path.DirectorySeparatorChar;
        /// <summary>
        /// P2 lies 0.002 degrees north and 0.001 degrees east of P1.
        /// </summary>
        private const double Lat1 = 40.0010, Lon1 = -105.0020, Lat2 = 40.0030, Lon2 = -105.0010;

        private HostRun cHost;
        private Form cForm;
        /// <summary>
        /// Typed dynamic so the control's members are bound at run time without the test referring
        /// to its type; cControl is the same object seen as a Control.
        /// </summary>
        private dynamic cMap;
        private Control cControl;

        /// <summary>Fresh folders, the settings pointed at them, the host started.</summary>
        private void Start()
        {
            // Deleting first keeps moved poles, saved views or tiles from an earlier run from
            // carrying over.
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
            string lMaps = Path.Combine(Root, "OMVT");
            foreach (string lFile in Directory.GetFiles(Path.Combine(HostRun.BinFolder, "OMVT"), "*", SearchOption.AllDirectories))
            {
                // The path relative to bin/OMVT is kept, so the copy has the same subfolders.
                string lTarget = lMaps + lFile.Substring(Path.Combine(HostRun.BinFolder, "OMVT").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(lTarget));
                File.Copy(lFile, lTarget);
            }
            Directory.CreateDirectory(PolesFolder);
            Directory.CreateDirectory(Path.Combine(Root, "LOCATIONS"));
            WritePole("INS-1", "P1", Lat1, Lon1, 50, null);
            WritePole("INS-2", "P2", Lat2, Lon2, 99, 2000);
            // Written before the host is constructed, so the map window that HostRun starts finds
            // the copied tiles and the two pole files here.
            PPLMain.PPLRegistry.SetValue("Plugins\\Oikonomos", "MapTileBase", lMaps + Path.DirectorySeparatorChar);
            PPLMain.PPLRegistry.SetValue("Plugins\\Oikonomos", "PPLX_Base", PolesFolder);

            cHost = new HostRun();
            // The map window is found among the docked panels by its full type name; Single fails
            // the test if it is missing or appears twice.
            cForm = cHost.Main.cDockedPanels.Values.Single(f => f.GetType().FullName == "Oikonomos.LandbaseForm");
            Assert.True(cForm.Visible);
            cMap = ((dynamic)cForm).ppl_LandbaseControl1;
            cControl = (Control)cMap;
            // Gives every test the same starting view before it moves or zooms.
            Button("Zoom To Fit").PerformClick();
        }

        /// <summary>The map window closed and the settings removed: later hosts get the default folders, not these.</summary>
        public void Dispose()
        {
            if (cHost != null) cHost.Main.Dispose();
            using (Microsoft.Win32.RegistryKey lKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(PPLMain.cRegistryBase + "Plugins\\Oikonomos", true))
            {
                // No key means Start never wrote the values, so there is nothing to remove.
                if (lKey == null) return;
                // With false, a value that is already gone is not treated as an error.
                lKey.DeleteValue("MapTileBase", false);
                lKey.DeleteValue("PPLX_Base", false);
            }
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
            // Only P2 gets a span; its 2000 in length is what the index later shows as
            // cDisplayedSpans[0].cSpanLength.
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
            // Single on both the tool strip and the item text, so a missing or duplicated button
            // fails the test at once.
            return cForm.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == pText);
        }

        private Point Screen(double pLat, double pLon)
        {
            // Map positions are whole units of 1/500000 degree: latitude 40.0010 becomes 20000500,
            // which LatLonToViewport turns into a pixel for the current offsets and zoom.
            return cMap.LatLonToViewport(pLat * 500000, pLon * 500000);
        }

        private void Mouse(string pEvent, Point pAt, int pDelta = 0)
        {
            // The handlers are protected, so they are invoked by reflection with a left-button
            // event at pAt; pDelta is the wheel delta, 120 for one notch.
            typeof(Control).GetMethod(pEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(cControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pAt.X, pAt.Y, pDelta) });
        }

        private List<dynamic> Poles()
        {
            List<dynamic> lPoles = new List<dynamic>();
            // Each primary tile holds secondary tiles, and each secondary tile holds its list of
            // poles; walking both levels gathers every indexed pole.
            foreach (dynamic lPrimary in cMap.cQuadTree.cPrimaryTiles.Values)
                foreach (dynamic lSecondary in lPrimary.cSecondaryTiles.Values)
                    foreach (dynamic lPole in lSecondary.cPPLXs) lPoles.Add(lPole);
            return lPoles;
        }

        /// <summary>Puts the map point at the centre of the view at that zoom.</summary>
        private void CenterOn(double pLat, double pLon, double pZoom)
        {
            cMap.cZoom = pZoom;
            // pZoom is map units per pixel, so the offset lies half the client height times pZoom
            // from the point, putting it on the middle row; for example, zoom 1000 in a 300 px
            // high view puts it 150 000 units away.
            cMap.cTopOffset = 45000000 - pLat * 500000 - cControl.ClientSize.Height / 2.0 * pZoom;
            // Horizontally the control uses its own longitude-adjusted factor instead of pZoom,
            // read from a non-public property, so the point also lands on the middle column.
            double lFactor = (double)cControl.GetType().GetProperty("LongitudeAdjustedZoomFactor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cControl);
            cMap.cLeftOffset = pLon * 500000 - cControl.ClientSize.Width / 2.0 * lFactor;
        }

        /// <summary>The control's paint, as the window does it, into a bitmap.</summary>
        private Bitmap Paint()
        {
            // Sized to the client area, so pixels from Screen index the bitmap directly.
            Bitmap lBitmap = new Bitmap(cControl.ClientSize.Width, cControl.ClientSize.Height);
            using (Graphics lGr = Graphics.FromImage(lBitmap))
            {
                // Cleared to white so that any other colour found must come from the control's own
                // paint.
                lGr.Clear(Color.White);
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(cControl, new object[] { new PaintEventArgs(lGr, cControl.ClientRectangle) });
            }
            return lBitmap;
        }

        private static bool Has(Bitmap pBitmap, Color pColor)
        {
            // Locked as 32-bit ARGB, so each int copied out is one pixel in the same form
            // Color.ToArgb returns.
            System.Drawing.Imaging.BitmapData lData = pBitmap.LockBits(new Rectangle(Point.Empty, pBitmap.Size),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // Stride counts bytes per row, four per pixel here, so Stride / 4 × Height ints hold
            // the whole image.
            int[] lPixels = new int[lData.Stride / 4 * lData.Height];
            System.Runtime.InteropServices.Marshal.Copy(lData.Scan0, lPixels, 0, lPixels.Length);
            pBitmap.UnlockBits(lData);
            // Only an exact colour match counts: a blended edge pixel doesn't, but one full-colour
            // pixel anywhere does.
            return lPixels.Contains(pColor.ToArgb());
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
                    // ToList takes a copy first, because closing a box changes
                    // Application.OpenForms while it is being walked.
                    foreach (Form lBox in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Captions.Add(lBox.Text);
                        // Setting DialogResult on a modal form closes it and makes its ShowDialog
                        // return pAnswer.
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
            // The index holds values read from the file: 40.0030 × 500000 = 20001500, MCU 99 and
            // the 2000 in span.
            Assert.Equal((int)Math.Round(Lat2 * 500000), (int)lP2.cLatitude);
            Assert.Equal(99f, (float)lP2.cMCU);
            Assert.Equal(2000.0, (double)lP2.cDisplayedSpans[0].cSpanLength);

            // In Load mode, a mouse-down at a pole's screen position opens that pole's file in the
            // host.
            Button("Load").PerformClick();
            Mouse("OnMouseDown", Screen(Lat1, Lon1));

            Assert.Equal(PolesFolder + "INS-1.pplx", cHost.Main.LoadedPolePath);
            Assert.Equal("P1", cHost.Main.GetPole().GetValueString("Pole Number"));
        }

        [Fact]
        public void LoadModeClickOnAPoleWhoseFileIsGoneSaysNotFound()
        {
            Start();
            // The index still lists INS-1, so the click finds the pole but not its file: one
            // message box appears and no pole is loaded.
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
            // Typing a name and pressing Return asks "Add?"; answering Yes saves the current view
            // as LOCATIONS/Depot.loc.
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

            // One wheel notch changes the zoom, so selecting the name must bring the saved zoom
            // back.
            Mouse("OnMouseWheel", new Point(100, 100), 120);
            Assert.NotEqual(lZoom, (double)cMap.cZoom);
            // Selecting the saved name restores its offsets and zoom to within 6 decimals.
            lNames.SelectedIndex = lNames.Items.IndexOf("Depot");
            Assert.Equal(lLeft, (double)cMap.cLeftOffset, 6);
            Assert.Equal(lTop, (double)cMap.cTopOffset, 6);
            Assert.Equal(lZoom, (double)cMap.cZoom, 6);

            // X asks for confirmation; Yes deletes the file and drops the name from the list.
            using (new MessageBoxAnswer(DialogResult.Yes)) Button("X").PerformClick();
            Assert.False(File.Exists(lFile));
            Assert.DoesNotContain("Depot", lNames.Items.Cast<string>());
        }
            [Fact]
        public void ZoomToFitShowsTheWholeIndexCentred()
        {
            Start();
            // Moving far away and zooming out first makes Zoom To Fit change both the offsets and
            // the zoom.
            CenterOn(30, -90, 5000);
            Button("Zoom To Fit").PerformClick();
            Size lSize = cControl.ClientSize;
            // Takes the larger of the two ratios so that a 10000-unit span fits both ways; an 800
            // × 600 view gives max(12.5, 16.67) = 16.67.
            Assert.Equal(Math.Max(10000.0 / lSize.Width, 10000.0 / lSize.Height), (double)cMap.cZoom, 6);
            Point lCentre = Screen(40.0, -105.0);
            Assert.InRange(lCentre.X, lSize.Width / 2 - 1, lSize.Width / 2 + 1);
            Assert.InRange(lCentre.Y, lSize.Height / 2 - 1, lSize.Height / 2 + 1);
        }

        [Fact]
        public void RubberBandDownwardZoomsInOnTheBoxAndAClickRecentres()
        {
            Start();
            CenterOn(40.0, -105.0, 1000);
            Size lSize = cControl.ClientSize;
            double lZoom = cMap.cZoom;
            int lLeft, lTop;
            // The out parameters give latitude then longitude; here that is the map point at the
            // middle of the box dragged below.
            cMap.ViewportToLatLon(200, 150, out lTop, out lLeft);
            Mouse("OnMouseDown", new Point(100, 100));
            Mouse("OnMouseMove", new Point(250, 150));
            Mouse("OnMouseMove", new Point(300, 200));
            Mouse("OnMouseUp", new Point(300, 200));
            // The 200 × 100 px box scales the zoom by the larger ratio: at zoom 1000 in an 800 ×
            // 600 view, max(0.25, 0.167) gives 250, and the box centre then sits mid-view.
            Assert.Equal(lZoom * Math.Max(200.0 / lSize.Width, 100.0 / lSize.Height), (double)cMap.cZoom, 6);
            Point lBoxCentre = cMap.LatLonToViewport((double)lTop, (double)lLeft);
            Assert.InRange(lBoxCentre.X, lSize.Width / 2 - 1, lSize.Width / 2 + 1);
            Assert.InRange(lBoxCentre.Y, lSize.Height / 2 - 1, lSize.Height / 2 + 1);

            lZoom = cMap.cZoom;
            cMap.ViewportToLatLon(40, 50, out lTop, out lLeft);
            // Press and release only 5 px apart count as a click, not a box: the zoom stays and
            // the clicked point moves to the centre.
            Mouse("OnMouseDown", new Point(40, 50));
            Mouse("OnMouseUp", new Point(45, 55));
            Assert.Equal(lZoom, (double)cMap.cZoom);
            Point lClicked = cMap.LatLonToViewport((double)lTop, (double)lLeft);
            // The range lets the clicked point land up to 4 px left of and above the exact centre.
            Assert.InRange(lClicked.X, lSize.Width / 2 - 4, lSize.Width / 2);
            Assert.InRange(lClicked.Y, lSize.Height / 2 - 4, lSize.Height / 2);

            // close in, where the horizontal scale follows the latitude
            CenterOn(40.0, -105.0, 5);
            // At zoom 5 the horizontal factor differs from the zoom, so this repeats the click
            // with the latitude-adjusted scale.
            cMap.ViewportToLatLon(40, 50, out lTop, out lLeft);
            Mouse("OnMouseDown", new Point(40, 50));
            Mouse("OnMouseUp", new Point(45, 55));
            lClicked = cMap.LatLonToViewport((double)lTop, (double)lLeft);
            Assert.InRange(lClicked.X, lSize.Width / 2 - 4, lSize.Width / 2);
            Assert.InRange(lClicked.Y, lSize.Height / 2 - 4, lSize.Height / 2);
        }

        [Fact]
        public void RotateModeDragTurnsThePolesSpansHalfADegreePerPixel()
        {
            Start();
            dynamic lP2 = Poles().Single(p => p.cInspectionID == "INS-2");
            Button("Rotate Pole").PerformClick();
            Point lAt = Screen(Lat2, Lon2);
            Mouse("OnMouseDown", lAt);
            Mouse("OnMouseMove", new Point(lAt.X + 10, lAt.Y + 4));
            Mouse("OnMouseUp", new Point(lAt.X + 10, lAt.Y + 4));
            // In Rotate mode the 10 px horizontal drag turns P2's span by 10 × 0.5 = 5 degrees,
            // about 0.0873 rad; the index is then marked dirty.
            Assert.Equal(10 * 0.5 * Math.PI / 180, (double)lP2.cDisplayedSpans[0].cRealWorldAngle, 5);
            Assert.True((bool)cMap.cIndexIsDirty);
        }

        [Fact]
        public void PositionModeDragMovesThePoleToThePointer()
        {
            Start();
            dynamic lP1 = Poles().Single(p => p.cInspectionID == "INS-1");
            Button("Position").PerformClick();
            Mouse("OnMouseDown", Screen(Lat1, Lon1));
            Mouse("OnMouseMove", new Point(50, 60));
            Mouse("OnMouseUp", new Point(50, 60));
            int lLat, lLon;
            cMap.ViewportToLatLon(50, 60, out lLat, out lLon);
            // The dropped pole takes the map position of the release pixel.
            Assert.Equal(lLat, (int)lP1.cLatitude);
            Assert.Equal(lLon, (int)lP1.cLongitude);

            // At zoom 100 the same kind of drag leaves P2's latitude at 40.0030 × 500000.
            cMap.cZoom = 100.0;
            Mouse("OnMouseDown", Screen(Lat2, Lon2));
            Mouse("OnMouseMove", new Point(70, 80));
            Mouse("OnMouseUp", new Point(70, 80));
            Assert.Equal((int)Math.Round(Lat2 * 500000), (int)Poles().Single(p => p.cInspectionID == "INS-2").cLatitude);
        }

        [Fact]
        public void EachZoomBandDrawsItsMapDataAndPolesColouredByMCU()
        {
            Start();
            // Each view falls in a different zoom band and is checked for a colour that band
            // paints: blue far out, blue and green at 2000, dark cyan at 14 and antique white at
            // 2.
            CenterOn(37, -96, 20000);
            Assert.True(Has(Paint(), Color.Blue));
            CenterOn(39.5, -105, 2000);
            using (Bitmap lStates = Paint())
            {
                Assert.True(Has(lStates, Color.Blue));
                Assert.True(Has(lStates, Color.Green));
            }
            CenterOn(40.0, -105.0, 14);
            using (Bitmap lTile = Paint())
            {
                Assert.True(Has(lTile, Color.DarkCyan));
                // P1 (MCU 50) is drawn green and P2 (MCU 99) red at their own pixels, so the
                // colour follows MCU.
                Assert.Equal(Color.Green.ToArgb(), lTile.GetPixel(Screen(Lat1, Lon1).X, Screen(Lat1, Lon1).Y).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), lTile.GetPixel(Screen(Lat2, Lon2).X, Screen(Lat2, Lon2).Y).ToArgb());
            }
            CenterOn(Lat1, Lon1, 100);
            using (Bitmap lSquares = Paint())
                Assert.Equal(Color.Red.ToArgb(), lSquares.GetPixel(Screen(Lat2, Lon2).X, Screen(Lat2, Lon2).Y).ToArgb());
            CenterOn(40.0, -105.0, 2);
            using (Bitmap lStreets = Paint())
                Assert.True(Has(lStreets, Color.AntiqueWhite));
        }
    }
}
