// Stand-in for the host main window's catalog services: the element being dragged, drag and drop of
// elements, the icon list, the cursor's side of the window, the info tips setting, and the wind and ice
// an environment's district gives.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLMain
    {
        public static PPLElement gDraggingElement = null;

        public ToolStripMenuItem catalogInfoTipsEnabledToolStripMenuItem = new ToolStripMenuItem("Catalog Info Tips") { CheckOnClick = true };

        private ImageList cIconImageList;

        /// <summary>The element icons (one blank per schema kind and folder here).</summary>
        public ImageList IconImageList
        {
            get
            {
                if (cIconImageList == null)
                {
                    cIconImageList = new ImageList();
                    for (int i = 0; i < 110; i++) cIconImageList.Images.Add(new Bitmap(16, 16));
                }
                return cIconImageList;
            }
        }

        public void DragElementAsDataItem(Control pSource, PPLElement pElem)
        {
            pSource.DoDragDrop(new DataObject(typeof(PPLElement).FullName, pElem), DragDropEffects.Copy | DragDropEffects.Link | DragDropEffects.Move);
        }

        public DragDropEffects DoDragEnterElementOrFolder(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) return DragDropEffects.Copy;
            return gDraggingElement != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        public bool CursorOnLeft()
        {
            return Cursor.Position.X < Screen.FromPoint(Cursor.Position).Bounds.Left + Screen.FromPoint(Cursor.Position).Bounds.Width / 2;
        }

        public bool CursorOnTop()
        {
            return Cursor.Position.Y < Screen.FromPoint(Cursor.Position).Bounds.Top + Screen.FromPoint(Cursor.Position).Bounds.Height / 2;
        }

        /// <summary>
        /// Fills an environment's unset wind pressure (psf) and radial ice (in) from its NESC loading
        /// district (Heavy 4/0.5, Medium 4/0.25, Light 9/0, Warm Islands 9/0); other elements are left as they are.
        /// </summary>
        public void PopulateWindIce(PPLElement pElem)
        {
            PPLEnvironment lEnv = pElem as PPLEnvironment;
            if (lEnv == null) return;
            string lDistrict = lEnv.GetValueString("District").ToUpper();
            double lWind = double.NaN, lIce = double.NaN;
            if (lDistrict.Contains("HEAV")) { lWind = 4; lIce = 0.5; }
            else if (lDistrict.Contains("MED")) { lWind = 4; lIce = 0.25; }
            else if (lDistrict.Contains("LIG") || lDistrict.Contains("WARM")) { lWind = 9; lIce = 0; }
            if (double.IsNaN(lEnv.GetValueDouble("Wind Pressure"))) lEnv.SetValue("Wind Pressure", lWind);
            if (double.IsNaN(lEnv.GetValueDouble("Ice Thickness"))) lEnv.SetValue("Ice Thickness", lIce);
        }
    }
}
