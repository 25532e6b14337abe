// Stand-in for the host main window's catalogs: those of the catalog folder, opened at start.
using System.IO;

namespace PPL_Lib
{
    public partial class PPLMain
    {
        public PPLCatalogManager.CatalogManager cCatalogManager = PPLCatalogManager.CatalogManager.FromFolder(PPLRegistry.GetValueString("Catalogs", "Folder",
            Path.Combine(Path.GetDirectoryName(typeof(PPLMain).Assembly.Location), "Catalogs")));
    }
}
