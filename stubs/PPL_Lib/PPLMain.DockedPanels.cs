// Stand-in for the host main window's docked panels and mouse settings: the forms the plug-ins dock,
// by key. DockPanelSuite holds no usable theme here, so the stand-in host has no dock panel and shows
// each docked form as an ordinary window.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLMain
    {
        /// <summary>When set, a wheel turn toward the user zooms in.</summary>
        public static bool gInvertMouseWheel = false;

        public Dictionary<string, Form> cDockedPanels = new Dictionary<string, Form>();

        private readonly HashSet<Form> cShownPanels = new HashSet<Form>();
        private static readonly List<Form> cAllShownPanels = new List<Form>();

        /// <summary>Shows, as ordinary windows, the docked forms not shown yet.</summary>
        public void ShowDockedPanels()
        {
            foreach (Form lForm in new List<Form>(cDockedPanels.Values))
            {
                if (!cShownPanels.Add(lForm)) continue;
                if (cAllShownPanels.Count == 0) AppDomain.CurrentDomain.DomainUnload += (s, e) => DisposeShownPanels();
                cAllShownPanels.Add(lForm);
                lForm.Show(this);
            }
        }

        /// <summary>
        /// Disposes the shown panels when the program ends, before the finalizers run: under Mono the
        /// finalizer of a tool-strip combo box left undisposed fails on its already freed font.
        /// </summary>
        private static void DisposeShownPanels()
        {
            foreach (Form lForm in cAllShownPanels)
            {
                if (!lForm.IsDisposed) lForm.Dispose();
            }
        }
    }
}
