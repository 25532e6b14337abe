// Stand-in for the host library's catalog manager: the catalogs the host has open, each a tree of
// element templates read from a catalog file (.pplc, the stand-in's own XML as for poles). The host
// opens every catalog in its catalog folder (registry Catalogs\Folder, by default Catalogs beside the
// program) when it starts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PPL_Lib.PPLCatalogManager
{
    public class CatalogManager
    {
        public List<CatalogDefinition> cCatalogs = new List<CatalogDefinition>();

        /// <summary>The catalogs of the folder, by file name.</summary>
        public static CatalogManager FromFolder(string pFolder)
        {
            CatalogManager lManager = new CatalogManager();
            if (Directory.Exists(pFolder))
                foreach (string lPath in Directory.GetFiles(pFolder, "*.pplc").OrderBy(p => p, StringComparer.Ordinal))
                    lManager.OpenCatalog(lPath);
            return lManager;
        }

        /// <summary>Reads the catalog file and adds it to the open catalogs.</summary>
        public CatalogDefinition OpenCatalog(string pPath)
        {
            CatalogDefinition lDefinition = new CatalogDefinition(pPath);
            cCatalogs.Add(lDefinition);
            return lDefinition;
        }
    }

    public class CatalogDefinition
    {
        public string cName;
        public string cPath;
        public PPLCatalogForm cCatalog;

        public CatalogDefinition(string pPath)
        {
            cPath = pPath;
            cName = Path.GetFileNameWithoutExtension(pPath);
            cCatalog = new PPLCatalogForm(PoleFile.Read(pPath, PPLSchema.Default));
        }

        /// <summary>Writes the catalog's elements back to its file.</summary>
        public void SaveCatalog(bool pForce)
        {
            PoleFile.Write(cCatalog.cRoot, cPath);
        }
    }
}
