/*
 * Plain data holder for one question and its answer, with no logic of its own; Response lists
 * these in its answers, and each one carries Value entries.
 */
using System.Collections.Generic;

namespace AldeZa
{
    public class Answer
    {
        public List<object> tags { get; set; }
        public List<object> resources { get; set; }
        public List<object> questionProperties { get; set; }
        public List<Value> values { get; set; }
        public string qType { get; set; }
        public int trigger2Section { get; set; }
        public string trigger2On { get; set; }
        public string trigger1On { get; set; }
        public string valueWhenTrue { get; set; }
        public string label { get; set; }
        public int trigger1Section { get; set; }
        public string prompt { get; set; }
        public string units { get; set; }
        /// <summary>
        /// Nullable, so an absent section id or trigger flag stays null rather than reading as 0 or
        /// false, unlike the plain int trigger sections above.
        /// </summary>
        public int? sectionId { get; set; }
        public bool? triggered { get; set; }
        public string optionsDelimiter { get; set; }
        public string options { get; set; }
    }
}
