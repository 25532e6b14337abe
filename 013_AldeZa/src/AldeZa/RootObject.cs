/*
 * Top-level holder for assets, jobs and responses, where responses is a list of lists of Response.
 */
using System.Collections.Generic;

namespace AldeZa
{
    public class RootObject
    {
        public List<Asset> assets { get; set; }
        public List<Job> jobs { get; set; }
        public List<List<Response>> responses { get; set; }
    }
}
