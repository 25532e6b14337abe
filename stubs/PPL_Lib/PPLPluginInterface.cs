// Stand-in for the host library's plug-in contract.
using System.Windows.Forms;

namespace PPL_Lib
{
    /// <summary>
    /// Plug-in kinds and the members every plug-in must implement.
    /// </summary>
    public enum PLUGIN_TYPE
    {
        MENU,
        MENU_SIMPLE,
        MENU_ONLY,
        TOOLBAR_BUTTON,
        UI_PLUGIN,
        FILE_EXPORT,
        DIALOG,
        TOOL,
        Tool,
        PLUGINTYPE_USERCONTROL
    }

    public interface PPLPluginInterface
    {
        PLUGIN_TYPE Type { get; }
        string Name { get; }
        string Description { get; }
        void AddForm(PPLMain pPPLMain);
        void AddToMenu(PPLMain pPPLMain, ToolStrip pToolStrip);
        PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain);
    }
}
