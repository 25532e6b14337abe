/*
 * Shared report layout settings: a page width, a font name and two font sizes in points.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Fields;

namespace OCalcProReporting
{
    public static class ReportFont
    {
        static public double cPageWidth = 10.5;
        static public string cFontName = "Arial";
        /// <summary>
        /// These are public, non-readonly statics, so a change made anywhere is seen by every later
        /// reader.
        /// </summary>
        static public Unit cFontSizeLarge = Unit.FromPoint(9.75);
        static public Unit cFontSizeSmall = Unit.FromPoint(7.85);
    }
};
