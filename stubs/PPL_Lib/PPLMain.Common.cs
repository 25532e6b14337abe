// Stand-in for the host main window's shared services: its registry wrapper (on Mono's own registry),
// file helpers, tool-window placement, display refresh and the capacity-summary switches.
using System;
using System.IO;
using System.Windows.Forms;

namespace PPL_Lib
{
    public partial class PPLMain
    {
        public enum PPLFolder { ResourceRoot }

        public static string cRegistryBase = @"Software\PoleLoading\";
        public bool AutoSummary = true;

        /// <summary>The host's settings under HKCU\cRegistryBase\section.</summary>
        public static class PPLRegistry
        {
            public static class Registry
            {
                public static readonly RegistryKey CurrentUser = new RegistryKey(Microsoft.Win32.Registry.CurrentUser);
            }

            public class RegistryKey : IDisposable
            {
                private readonly Microsoft.Win32.RegistryKey cKey;

                public RegistryKey(Microsoft.Win32.RegistryKey pKey)
                {
                    cKey = pKey;
                }

                private static RegistryKey Wrap(Microsoft.Win32.RegistryKey pKey)
                {
                    return pKey == null ? null : new RegistryKey(pKey);
                }

                public RegistryKey CreateSubKey(string pName) { return Wrap(cKey.CreateSubKey(pName)); }
                /// <summary>
                /// Opens the subkey writable, unlike the one-argument OpenSubKey of
                /// Microsoft.Win32.RegistryKey, which opens it read-only; as with that class, a
                /// subkey that does not exist gives null.
                /// </summary>
                public RegistryKey OpenSubKey(string pName) { return Wrap(cKey.OpenSubKey(pName, true)); }
                public RegistryKey OpenSubKey(string pName, bool pWritable) { return Wrap(cKey.OpenSubKey(pName, pWritable)); }
                public object GetValue(string pName) { return cKey.GetValue(pName); }
                public object GetValue(string pName, object pDefault) { return cKey.GetValue(pName, pDefault); }
                public void SetValue(string pName, object pValue) { cKey.SetValue(pName, pValue); }
                public void Close() { cKey.Close(); }
                public void Dispose() { cKey.Close(); }
            }

            public static string GetValueString(string pSection, string pName, string pDefault)
            {
                using (Microsoft.Win32.RegistryKey lKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(cRegistryBase + pSection))
                {
                    object lValue = lKey == null ? null : lKey.GetValue(pName);
                    return lValue == null ? pDefault : lValue.ToString();
                }
            }

            public static bool GetValueBool(string pSection, string pName, bool pDefault)
            {
                string lValue = GetValueString(pSection, pName, null);
                return lValue == null ? pDefault : PPLElement.ToBool(lValue);
            }

            public static void SetValue(string pSection, string pName, object pValue)
            {
                using (Microsoft.Win32.RegistryKey lKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegistryBase + pSection))
                    lKey.SetValue(pName, Convert.ToString(pValue, System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public string GetRegistryValueString(string pSection, string pName, string pDefault)
        {
            return PPLRegistry.GetValueString(pSection, pName, pDefault);
        }

        /// <summary>The host's resource folder: Resources beside the program.</summary>
        public string GetFolderPath(PPLFolder pFolder)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(PPLMain).Assembly.Location), "Resources") + Path.DirectorySeparatorChar;
        }

        public static void FileDelete(string pPath)
        {
            try
            {
                if (File.Exists(pPath)) File.Delete(pPath);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        public static void DoEvents(object pSender)
        {
            Application.DoEvents();
        }

        public static string MakeLegalFileName(string pName)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) pName = pName.Replace(c, '_');
            return pName.Replace('\\', '_').Replace('/', '_').Replace(':', '_');
        }

        /// <summary>Places a tool window over the main window.</summary>
        public void SetToolFormPosition(Form pForm)
        {
            pForm.StartPosition = FormStartPosition.CenterParent;
        }

        public void KickIdleTimer(bool pNow = false)
        {
            if (pNow && AutoSummary) UpdateCapacitySummary();
        }

        public void UpdateCapacitySummaryAndKillTimer()
        {
            UpdateCapacitySummary();
        }

        /// <summary>Shows the open structure again after a plug-in changed it.</summary>
        public void RebuildAllDisplays()
        {
            RefreshInventory();
        }

        /// <summary>A plug-in built or replaced the open structure: the host takes it as a new pole.</summary>
        public void PoleCreatedOrVersioned(bool pVersioned = false, bool pRebuild = true)
        {
            cModified = true;
            if (pRebuild) RefreshInventory();
            if (PoleCreated != null) PoleCreated();
        }
    }
}
