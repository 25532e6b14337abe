/*
 * Holds static page width and font settings, with both font sizes as MigraDocCore point units.
 */
using MigraDocCore.DocumentObjectModel;

namespace OCalcProReporting
{
    public static class ReportFont
    {
        /// <summary>
        /// This is a plain double with no unit attached, unlike the font sizes below.
        /// </summary>
        public static double cPageWidth = 9.825;
        public static string cFontName = "Arial";
        public static Unit cFontSizeLarge = Unit.FromPoint(9.75);
        public static Unit cFontSizeSmall = Unit.FromPoint(7.85);
    }

}
