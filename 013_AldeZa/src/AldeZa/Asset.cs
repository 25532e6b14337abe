/*
 * Plain data holder for one asset, its type and its coordinates; RootObject lists these, and each
 * asset holds its AssetProperty entries.
 */
using System.Collections.Generic;

namespace AldeZa
{
    public class Asset
    {
        public string site { get; set; }
        public int id { get; set; }
        public string assetType { get; set; }
        public int assetTypeId { get; set; }
        public string name { get; set; }
        public double longitude { get; set; }
        public string assetTypeWithCategory { get; set; }
        public double latitude { get; set; }
        /// <summary>
        /// Typed object, so any value is held as is, with no date parsing here.
        /// </summary>
        public object modifyDate { get; set; }
        public List<AssetProperty> assetProperties { get; set; }
        public object createDate { get; set; }
    }
}
