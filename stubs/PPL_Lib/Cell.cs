// Stand-in for the host library's grid cell settings: the catalog maintenance mode (deleting catalog
// folders without asking).
namespace PPL_Lib
{
    public class Cell
    {
        public static bool gCatalogMaintenanceMode = false;
    }
}
