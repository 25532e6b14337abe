/*
 * Holds one key and value pair listed in Asset.assetProperties.
 */
namespace AldeZa
{
    public class AssetProperty
    {
        public int id { get; set; }
        public string assetType { get; set; }
        public int assetTypeId { get; set; }
        public string value { get; set; }
        public object modifyDate { get; set; }
        public object createDate { get; set; }
        public string key { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword internal serve as a property name.
        /// </summary>
        public bool? @internal { get; set; }
    }
}
