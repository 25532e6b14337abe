/*
 * Holds the shared page width, font name and two font sizes as mutable static fields that report
 * layout code can read.
 */
using PPL_Lib;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes;
using System.Data.SqlClient;

namespace OCalcProReporting
{
	public static class ReportFont
	{
		public static double cPageWidth = 10.5;
		public static string cFontName = "Arial";
		/// <summary>
		/// Both sizes are given in points through MigraDoc's Unit.
		/// </summary>
		public static MigraDoc.DocumentObjectModel.Unit cFontSizeLarge = Unit.FromPoint(9.75);
		public static MigraDoc.DocumentObjectModel.Unit cFontSizeSmall = Unit.FromPoint(7.85);
	}
}
