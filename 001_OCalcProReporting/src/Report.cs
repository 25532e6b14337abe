/*
 * Describes one column of a detail-load table: its header text, source table column name, width
 * multiplier, format string, alignment and whether zeros show blank. The header getter splits a
 * parenthesised suffix onto its own line, and Clone copies a column while letting the caller set
 * the blank flag.
 */
using System.Linq;

namespace OCalcProReporting
{

    public partial class Report : PPL_Lib.ReportTemplate
    {

        public class DetailLoadColumn
        {
            protected string cColumnHeaderName = string.Empty;
            public string ColumnHeaderName
            {
                get
                {
                    if (cColumnHeaderName.Trim().Contains('('))
                    {
                        // The header is trimmed, then every " (" becomes a line break before "(",
                        // so "Load (lbs)" returns "Load\n(lbs)"; "Load(lbs)" has no space before
                        // "(" and comes back only trimmed.
                        string lCol = cColumnHeaderName.Trim().Replace(" (", "\n(");
                        return lCol;
                    }
                    return this.cColumnHeaderName;
                }
                set
                {
                    cColumnHeaderName = value;
                }
            }

            public string ColumnTableName;

            public int ColumnSizeMultiplier;
            public string StringFormat;

            public MigraDoc.DocumentObjectModel.ParagraphAlignment ColumnAlignment;
            public bool BlankIfZero;

            public DetailLoadColumn Clone(bool pBlankIfZero = false)
            {
                // Copies the raw backing field, not the formatted property, and ignores this
                // column's BlankIfZero, so a clone is not blank-if-zero unless true is passed.
                return new DetailLoadColumn() { BlankIfZero = pBlankIfZero, ColumnTableName = this.ColumnTableName, cColumnHeaderName = this.cColumnHeaderName, ColumnSizeMultiplier = this.ColumnSizeMultiplier, StringFormat = this.StringFormat, ColumnAlignment = this.ColumnAlignment };
            }
        }
    }
}
