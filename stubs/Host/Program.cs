// The start (stand-in for the host executable): creates the main window, loads every plug-in
// assembly found in bin/, calls each plug-in as the host does by its type, lists the reports found there in
// a Reports menu, opens the pole file named on the command line and runs the window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PPL_Lib;

namespace Host
{
    public static class PluginLoader
    {
        /// <summary>Every plug-in class in the assemblies of the folder, one instance each.</summary>
        public static List<PPLPluginInterface> FindPlugins(string pFolder)
        {
            return PluginFolder.CreateInstances<PPLPluginInterface>(pFolder);
        }

        /// <summary>Hands the plug-in the main window: a docked plug-in adds its form, any other its menu items.</summary>
        public static void Attach(PPLMain pMain, PPLPluginInterface pPlugin)
        {
            if (pPlugin.Type == PLUGIN_TYPE.PLUGINTYPE_USERCONTROL)
            {
                pPlugin.AddForm(pMain);
                pMain.ShowDockedPanels();
            }
            else
                pPlugin.AddToMenu(pMain, pMain.cToolStrip);
        }

        public static List<PPLPluginInterface> LoadAll(PPLMain pMain, string pFolder)
        {
            List<PPLPluginInterface> lLoaded = new List<PPLPluginInterface>();
            foreach (PPLPluginInterface lPlugin in FindPlugins(pFolder))
            {
                try
                {
                    Attach(pMain, lPlugin);
                    lLoaded.Add(lPlugin);
                }
                catch (Exception lException)
                {
                    Console.Error.WriteLine("Plug-in " + lPlugin.Name + " not loaded: " + lException.Message);
                }
            }
            return lLoaded;
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            PPLMain lMain = new PPLMain();
            string lFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            foreach (PPLPluginInterface lPlugin in PluginLoader.LoadAll(lMain, lFolder))
                Console.WriteLine("Loaded plug-in: " + lPlugin.Name);
            ReportsMenu.Add(lMain);
            if (args.Length > 0) lMain.LoadPoleFromFile(Path.GetFullPath(args[0]), false, true);
            Application.Run(lMain);
        }
    }
}
