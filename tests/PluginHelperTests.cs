/*
 * Runs the Plugin Helper Demo from the host's File menu, then uses the helper wrappers to read and
 * write pole and span attributes through typed enum and numeric properties. A pole is loaded from
 * XML written to a temp file before the click, and each helper edit is checked against the text or
 * number stored in the wrapped element.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PPL_Lib;
using RenvoNia;
using Xunit;

namespace Tests
{
    public class PluginHelperTests
    {
        /// <summary>
        /// One wood pole with one insulator holding two spans whose SpanType differs only in case;
        /// the lower-case one is there to make the enum lookup throw.
        /// </summary>
        private const string PoleXml =
            "<GroundLine><WoodPole><Attr Name=\"Structure Type\">Deadend</Attr><Insulator>" +
            "<Span><Attr Name=\"SpanType\">Primary</Attr></Span><Span><Attr Name=\"SpanType\">primary</Attr></Span>" +
            "</Insulator></WoodPole></GroundLine>";

        /// <summary>
        /// The drop-down is shown and hidden before the item is fetched, so its Enabled state
        /// matches the pole now open; both tests read Enabled right after this call.
        /// </summary>
        private static ToolStripItem OpenFileMenu(HostRun pHost)
        {
            pHost.Main.cFileMenu.ShowDropDown();
            pHost.Main.cFileMenu.HideDropDown();
            return pHost.MenuItem("Plugin Helper Demo");
        }

        [Fact]
        public void DemoWalksPoleInsulatorAndSpansAndHelpersEditTheElements()
        {
            HostRun lHost = new HostRun();
            string lPath = HostRun.TempFile("helper-demo.pplx");
            File.WriteAllText(lPath, PoleXml);
            Assert.True(lHost.Main.LoadPoleFromFile(lPath, false, false));

            ToolStripItem lItem = OpenFileMenu(lHost);
            Assert.True(lItem.Enabled);
            lItem.PerformClick();
            Assert.Empty(PPLMessageBox.Shown);

            PPLWoodPoleHelper lPole = Helper.GetHelper((PPLWoodPole)lHost.Main.GetPole());
            Assert.Equal(PPLWoodPoleHelper.Structure_Type_val.Deadend, lPole.Structure_Type);
            lPole.Structure_Type = PPLWoodPoleHelper.Structure_Type_val.Junction;
            lPole.LengthInInches = 540.5;
            Assert.Equal("Junction", lPole.Element.GetValueString("Structure Type"));
            Assert.Equal(540.5, lPole.LengthInInches);

            // The spans are found under the single insulator; writing Sub_Transmission stores
            // "Sub-Transmission", so member name and stored text differ.
            PPLSpan[] lSpans = lPole.Element.Children.OfType<PPLInsulator>().Single().Children.OfType<PPLSpan>().ToArray();
            PPLSpanHelper lSpan = Helper.GetHelper(lSpans[0]);
            Assert.Equal(PPLSpanHelper.SpanType_val.Primary, lSpan.SpanType);
            lSpan.SpanType = PPLSpanHelper.SpanType_val.Sub_Transmission;
            lSpan.SpanDistanceInInches = 1800;
            Assert.Equal("Sub-Transmission", lSpans[0].GetValueString("SpanType"));
            Assert.Equal(PPLSpanHelper.SpanType_val.Sub_Transmission, lSpan.SpanType);
            Assert.Equal(1800.0, lSpans[0].GetValue("SpanDistanceInInches"));

            // the stored text must match a member's spelling exactly, case included
            Exception lError = Assert.Throws<Exception>(() => Helper.GetHelper(lSpans[1]).SpanType);
            Assert.Equal("string does not match enum value", lError.Message);
        }

        [Fact]
        public void DemoIsDisabledWithoutAStructureAndReportsAStructureThatIsNoWoodPole()
        {
            HostRun lHost = new HostRun();
            // No pole is open yet; after a lattice pole is created the item is enabled, but
            // clicking reports it through one message.
            Assert.False(OpenFileMenu(lHost).Enabled);

            lHost.Main.CreateNewPole(PPLMain.POLE_TYPE.POLE_TYPE_lattice);
            ToolStripItem lItem = OpenFileMenu(lHost);
            Assert.True(lItem.Enabled);
            lItem.PerformClick();
            Assert.Single(PPLMessageBox.Shown);
        }
    }
}
