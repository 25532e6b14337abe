/*
 * Plain data holder for one job as listed in RootObject.jobs, with no logic: it links to an asset,
 * site and domain by id and name, and records scheduling, submission and approval details.
 */
using System.Collections.Generic;

namespace AldeZa
{
    public class Job
    {
        public string groupName { get; set; }
        public int rootAssetType { get; set; }
        /// <summary>
        /// Every date property here is typed object, so its value is kept exactly as assigned, and
        /// nothing in this class parses or compares it.
        /// </summary>
        public object modifyDate { get; set; }
        public double timeSpent { get; set; }
        public int sequenceNumber { get; set; }
        public List<object> contacts { get; set; }
        public string inspectorName { get; set; }
        public object scheduledDate { get; set; }
        public int id { get; set; }
        /// <summary>
        /// approved and submitted are plain bool, so an unset job reads as false; nothing here ties
        /// them to status or to the matching dates.
        /// </summary>
        public bool approved { get; set; }
        public string inspectorEmail { get; set; }
        public string inspectorNotes { get; set; }
        public int assetId { get; set; }
        public string approvalNotes { get; set; }
        public string rootAssetTypeName { get; set; }
        public int domainId { get; set; }
        public object createDate { get; set; }
        public string siteName { get; set; }
        public string assetName { get; set; }
        public string domainDisplayName { get; set; }
        public string status { get; set; }
        public List<object> imageUrls { get; set; }
        public bool submitted { get; set; }
        public string domainName { get; set; }
        public string approvedByName { get; set; }
        public object completedDate { get; set; }
        public int siteId { get; set; }
        public string refNo { get; set; }
        public object submittedDate { get; set; }
        public string approvedByEmail { get; set; }
        public string notes { get; set; }
    }
}
