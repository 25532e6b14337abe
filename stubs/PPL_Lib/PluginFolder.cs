// Stand-in for the host's look-up of add-ins: one instance of every class of a kind (plug-ins, reports)
// found in the assemblies of a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PPL_Lib
{
    /// <summary>
    /// Instantiates each concrete T having a public parameterless constructor from the folder's
    /// DLLs, in ordinal path order, skipping unreadable images.
    /// </summary>
    public static class PluginFolder
    {
        public static List<T> CreateInstances<T>(string pFolder)
        {
            List<T> lInstances = new List<T>();
            foreach (string lPath in Directory.GetFiles(pFolder, "*.dll").OrderBy(p => p, StringComparer.Ordinal))
            {
                Type[] lTypes;
                try
                {
                    lTypes = Assembly.LoadFrom(lPath).GetTypes();
                }
                catch (ReflectionTypeLoadException lException)
                {
                    lTypes = lException.Types.Where(t => t != null).ToArray();
                }
                catch (BadImageFormatException)
                {
                    continue;
                }
                foreach (Type lType in lTypes)
                {
                    if (typeof(T).IsAssignableFrom(lType) && !lType.IsAbstract && !lType.IsInterface
                        && lType.GetConstructor(Type.EmptyTypes) != null)
                        lInstances.Add((T)Activator.CreateInstance(lType));
                }
            }
            return lInstances;
        }
    }
}
