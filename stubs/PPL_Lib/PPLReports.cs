// Stand-in for the host library's report list: every ReportTemplate class in the assemblies of the
// host's folder, one instance each. Reports add pictures by file, which MigraDocCore reads through its
// image source: the list sets it to ImageSharp's, as the host does before any report runs.
using System;
using System.Collections.Generic;
using System.IO;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using PdfSharpCore.Utils;
using SixLabors.ImageSharp.PixelFormats;

namespace PPL_Lib
{
    public class PPLReports
    {
        public List<ReportTemplate> cAvailableReports = new List<ReportTemplate>();
        public string cFolder = Path.GetDirectoryName(typeof(PPLReports).Assembly.Location);

        public void BuildReportsList()
        {
            if (ImageSource.ImageSourceImpl == null) ImageSource.ImageSourceImpl = new ImageSharpImageSource<Rgba32>();
            cAvailableReports.Clear();
            cAvailableReports.AddRange(PluginFolder.CreateInstances<ReportTemplate>(cFolder));
        }
    }
}
