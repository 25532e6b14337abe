/*
 * Hosts the map control with a toolbar of mouse modes and a combo box of saved views. Each saved
 * view is a ".loc" file in LocationFolder holding three lines: left offset, top offset and zoom.
 * On load the form sets navigation mode, fills the combo box from those files, then hooks its
 * handlers. Picking an entry restores that view, typing a new name and pressing Return saves the
 * current view under it, and the X button deletes the selected file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Linq;

namespace Oikonomos
{
   public partial class LandbaseForm : DockContent
   {
      public Guid cGuid;

      /// <summary>
      /// The docking library writes this string into its saved layout, so each form is identified
      /// by its GUID when the layout is restored.
      /// </summary>
      protected override string GetPersistString() { return cGuid.ToString(); }

      public LandbaseForm() { InitializeComponent(); }

      /// <summary>Saved views are kept in LOCATIONS beside the map data folder (G:\OMVT\ gives G:\LOCATIONS\).</summary>
      private static string LocationFolder { get { return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(LandbaseControl.cMapTileBase)), "LOCATIONS") + Path.DirectorySeparatorChar; } }

      private void LandbaseForm_Load(object sender, EventArgs e)
      {
         SetMode(LandbaseControl.MOUSE_MODE.NAVIGATION);
         LocationComboBoxLoad();
         // The combo handlers are attached only after the list has been filled from disk.
         locationComboBox.SelectedIndexChanged += locationComboBox_SelectedIndexChanged;
         locationComboBox.KeyUp += locationComboBox_KeyUp;
         ppl_LandbaseControl1.PositionWasSaved += new LandbaseControl.PositionSaved(ppl_LandbaseControl1_PositionWasSaved);
      }

      void ppl_LandbaseControl1_PositionWasSaved()
      {
         // Clearing the selection also disables the delete button through
         // locationComboBox_SelectedIndexChanged.
         locationComboBox.SelectedIndex = -1;
      }

      private void buttonRotate_Click(object sender, EventArgs e) { SetMode(LandbaseControl.MOUSE_MODE.ROTATION); }

      private void buttonLoad_Click(object sender, EventArgs e) { SetMode(LandbaseControl.MOUSE_MODE.LOAD_ANALYSIS); }

      private void buttonNavigation_Click(object sender, EventArgs e) { SetMode(LandbaseControl.MOUSE_MODE.NAVIGATION); }

      private void buttonPosition_Click(object sender, EventArgs e) { SetMode(LandbaseControl.MOUSE_MODE.POSITION); }

      /// <summary>
      /// Each button is compared with the one mode now set on the control, so exactly one of the
      /// four ends up checked.
      /// </summary>
      private void SetMode(LandbaseControl.MOUSE_MODE pMode)
      {
         ppl_LandbaseControl1.cMode = pMode;
         buttonNavigation.Checked = ppl_LandbaseControl1.cMode == LandbaseControl.MOUSE_MODE.NAVIGATION;
         buttonLoad.Checked = ppl_LandbaseControl1.cMode == LandbaseControl.MOUSE_MODE.LOAD_ANALYSIS;
         buttonRotate.Checked = ppl_LandbaseControl1.cMode == LandbaseControl.MOUSE_MODE.ROTATION;
         buttonPosition.Checked = ppl_LandbaseControl1.cMode == LandbaseControl.MOUSE_MODE.POSITION;
      }

      private void buttonZoomToFit_Click(object sender, EventArgs e) { ppl_LandbaseControl1.ZoomToMapExtents(); }

      private void buttonDeleteLocation_Click(object sender, EventArgs e)
      {
         // Deleting only works on an entry picked from the list; the file name is taken from the
         // displayed text.
         if (locationComboBox.SelectedIndex >= 0)
         {
            string locationName = locationComboBox.Text;
            if (MessageBox.Show("Delete location \"" + locationName + "\"?", "Delete?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
               string fileName = LocationFolder + locationName + ".loc";
               try
               {
                  FileDelete(fileName);
                  locationComboBox.Items.Remove(locationName);
                  // Clearing both the index and the text leaves the box empty, and the index
                  // change disables the delete button.
                  locationComboBox.SelectedIndex = -1;
                  locationComboBox.Text = string.Empty;
               }
               catch { }
            }
         }
      }

      private void FileDelete(string pFilePath)
      {
         try
         {
            if (File.Exists(pFilePath))
            {
               // File.Delete throws on a read-only file, so its attributes are reset first.
               File.SetAttributes(pFilePath, FileAttributes.Normal);
               File.Delete(pFilePath);
            }
         }
         catch { }
      }

      /// <summary>
      /// Items are appended without clearing the list. If the folder is missing, GetFiles throws,
      /// the exception is swallowed and the list stays as it was.
      /// </summary>
      public void LocationComboBoxLoad()
      {
         try
         {
            string folder = LocationFolder;
            string[] paths = Directory.GetFiles(folder, "*.loc");
            foreach (string path in paths)
            {
               locationComboBox.Items.Add(Path.GetFileNameWithoutExtension(path));
            }
         }
         catch { }
      }

      /// <summary>
      /// Lines are read in the order SaveLocation writes them. For a file holding "120.5", "-40"
      /// and "2", the control gets left 120.5, top -40 and zoom 2. A bad line stops reading, but
      /// fields already assigned keep their new values.
      /// </summary>
      private void RestoreLocation(string pPath)
      {
         try
         {
            using (TextReader reader = new StreamReader(pPath))
            {
               ppl_LandbaseControl1.cLeftOffset = Convert.ToDouble(reader.ReadLine());
               ppl_LandbaseControl1.cTopOffset = Convert.ToDouble(reader.ReadLine());
               ppl_LandbaseControl1.cZoom = Convert.ToDouble(reader.ReadLine());
            }
         }
         catch { }
      }

      /// <summary>
      /// Errors are rethrown so that locationComboBox_KeyUp skips adding the name when the file
      /// could not be written.
      /// </summary>
      private void SaveLocation(string pPath)
      {
         try
         {
            using (TextWriter writer = new StreamWriter(pPath))
            {
               writer.WriteLine(ppl_LandbaseControl1.cLeftOffset.ToString());
               writer.WriteLine(ppl_LandbaseControl1.cTopOffset.ToString());
               writer.WriteLine(ppl_LandbaseControl1.cZoom.ToString());
            }
         }
         catch { throw; }
      }

      private void locationComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (locationComboBox.SelectedIndex < 0)
         {
            locationDeleteButton.Enabled = false;
            return;
         }
         if (locationComboBox.Items.Count < 1) return;
         locationDeleteButton.Enabled = true;
         // The view is restored only when a file for the trimmed text exists. Invalidate then
         // repaints the control with the new offsets and zoom.
         string path = LocationFolder + locationComboBox.Text.Trim() + ".loc";
         try
         {
            if (File.Exists(path))
            {
               RestoreLocation(path);
               ppl_LandbaseControl1.Invalidate();
            }
         }
         catch (Exception) { }
      }

      private void locationComboBox_KeyUp(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
         {
            string name = locationComboBox.Text.Trim();
            // Only a non-empty name that is not already listed is offered for saving, so existing
            // files are never overwritten from here.
            if (name.Length > 0 && locationComboBox.Items.Contains(name) == false)
            {
               if (MessageBox.Show("Add the current location to the list with the name \"" + name + "\"?", "Add?", MessageBoxButtons.YesNo) == DialogResult.Yes)
               {
                  string invalidChars = new string(Path.GetInvalidFileNameChars());
                  // The invalid file-name characters are escaped and placed in a character class.
                  // A name such as "North/East" matches on "/" and is rejected.
                  Regex oRegex = new Regex("[" + Regex.Escape(invalidChars) + "]");
                  if (oRegex.IsMatch(name))
                  {
                     MessageBox.Show("The selected name is illegal.  Names may not contain \"" + invalidChars + "\"", "Illegal name");
                     return;
                  }
                  string fileName = LocationFolder + name + ".loc";
                  try
                  {
                     SaveLocation(fileName);
                     locationComboBox.Items.Add(name);
                  }
                  catch { }
               }
            }
         }
      }
   }
}
