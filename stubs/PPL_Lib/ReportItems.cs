// Stand-in for the host library's report items: the line of one element in the loading report.
namespace PPL_Lib
{
    public static class ReportItems
    {
        public class ElementInfo
        {
            public string Description = string.Empty;
            public string Type = string.Empty;
        }
    }
}
