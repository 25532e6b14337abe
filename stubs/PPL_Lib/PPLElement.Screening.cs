// Stand-in for the host library's element services the screening tools use: a span's type name (the deep
// copy and tree view nodes they use are in PPLElement.Catalog.cs).
namespace PPL_Lib
{
    public partial class PPLSpan
    {
        /// <summary>The conductor type the span is known by in the catalogs.</summary>
        public string TypeString
        {
            get { return GetValueString("Type"); }
        }
    }
}
