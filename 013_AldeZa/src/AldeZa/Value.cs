/*
 * Holds one answer entry's value, notes and skipped flag, all as strings.
 */
namespace AldeZa
{
    public class Value
    {
        public string skipped { get; set; }
        public string value { get; set; }
        public string notes { get; set; }
    }
}
