// Stand-in for the host main window's services the screening tools use: the catalog check, pole photos,
// the data entry panel, the environment list, the expansion state of the inventory and a text shown as a file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLMain
    {
        public PPLDataEntryPanel cDEP = new PPLDataEntryPanel();
        public List<string> cEnvironmentNames = new List<string>();

        /// <summary>True when a catalog is open; otherwise says so when asked to.</summary>
        public bool IsCatalogLoaded(bool pPrompt)
        {
            if (cCatalogManager.cCatalogs.Count > 0) return true;
            if (pPrompt) PPLMessageBox.Show("No catalog is loaded.", "Catalog");
            return false;
        }

        /// <summary>Attaches the photos to the open pole, one linked file each, in place of those it had.</summary>
        public void SetPoleImages(StringCollection pImages)
        {
            PPLPole lPole = GetPole();
            if (lPole == null) return;
            foreach (PPLElement lOld in lPole.Children.OfType<PPLLinkedURI>().ToList()) lPole.RemoveChild(lOld);
            foreach (string lImage in pImages)
            {
                PPLLinkedURI lLink = new PPLLinkedURI(cSchema);
                lLink.SetValue("Description", Path.GetFileName(lImage.Replace('\\', Path.DirectorySeparatorChar)));
                lLink.SetValue("URI", lImage);
                lLink.SetValue("Viewer", "Image");
                lPole.AddChild(lLink);
            }
            cModified = true;
        }

        /// <summary>Embeds the photos the open structure links to (those that exist) in their links, for saving.</summary>
        public void EmbedImages()
        {
            foreach (PPLLinkedURI lLink in cCurrentGroundlineElement.Descendants().OfType<PPLLinkedURI>())
            {
                string lPath = lLink.GetValueString("URI");
                if (File.Exists(lPath)) lLink.WriteWorkingDataStore("EmbeddedImage", Convert.ToBase64String(File.ReadAllBytes(lPath)));
            }
        }

        /// <summary>Lists the environments of the open structure (the host's environment choice).</summary>
        public void FillEnvironmentCombo()
        {
            cEnvironmentNames.Clear();
            if (cCurrentGroundlineElement == null) return;
            foreach (PPLEnvironment lEnv in cCurrentGroundlineElement.Descendants().OfType<PPLEnvironment>())
                cEnvironmentNames.Add(lEnv.GetValueString("Name"));
        }

        /// <summary>Writes the lines to a text file in the temp folder and shows it; returns the file.</summary>
        public static string ShowTextAsFile(StringCollection pLines)
        {
            string lPath = Path.Combine(Path.GetTempPath(), "PPL_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
            string[] lLines = new string[pLines.Count];
            pLines.CopyTo(lLines, 0);
            File.WriteAllLines(lPath, lLines);
            Form lForm = new Form { Text = lPath, Size = new Size(700, 500) };
            lForm.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = string.Join(Environment.NewLine, lLines) });
            lForm.Show();
            return lPath;
        }
    }

    public partial class PPLInventoryForm
    {
        /// <summary>Opens the nodes again after the tree was rebuilt (the stand-in keeps every node open).</summary>
        public void RestoreExpansionState()
        {
            pplTreeBase1.ExpandAll();
        }
    }
}
