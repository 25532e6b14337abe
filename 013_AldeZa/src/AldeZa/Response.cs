/*
 * Holds one report section, with its display order and the Answer items given in it; RootObject
 * nests these inside lists.
 */
using System.Collections.Generic;

namespace AldeZa
{
    public class Response
    {
        public List<object> subsections { get; set; }
        public string workflowName { get; set; }
        public string reportUrl { get; set; }
        public int sectionDisplayOrder { get; set; }
        public List<Answer> answers { get; set; }
        public string sectionName { get; set; }
        public string prettyPath { get; set; }
        public int reportId { get; set; }
        public string key { get; set; }
    }
}
