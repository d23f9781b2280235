// Stand-in for Stimulsoft Reports, which no registry here serves: the members Program.cs calls.
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using Stimulsoft.Report.Export;

namespace Stimulsoft.Report
{
    public enum StiExportFormat
    {
        Pdf
    }

    public class StiReport
    {
        XDocument template;
        DataSet data;
        List<string> lines = new List<string>();

        public void Load(string path)
        {
            template = XDocument.Load(path);
        }

        public void RegData(DataSet dataSet)
        {
            data = dataSet;
        }

        /// <summary>
        /// This stub ignores the thread flag.
        /// </summary>
        public void Render(bool renderWithThreads)
        {
            Regex field = new Regex(@"\{(\w+)\.(\w+)\}");
            foreach (XElement text in template.Descendants("Text"))
            {
                Match first = field.Match(text.Value);
                if (!first.Success)
                {
                    lines.Add(text.Value);
                    continue;
                }
                foreach (DataRow row in data.Tables[first.Groups[1].Value].Rows)
                {
                    lines.Add(field.Replace(text.Value, m => row[m.Groups[2].Value].ToString()));
                }
            }
        }

        /// <summary>
        /// Format and settings are ignored in this stub, and every rendered line goes onto one page
        /// in a fixed font, whereas Stimulsoft applies the export settings.
        /// </summary>
        public void ExportDocument(StiExportFormat format, string path, StiPdfExportSettings settings)
        {
            PdfDocument document = new PdfDocument();
            XGraphics graphics = XGraphics.FromPdfPage(document.AddPage());
            XFont font = new XFont("DejaVu Sans", 12);
            for (int i = 0; i < lines.Count; i++)
            {
                graphics.DrawString(lines[i], font, XBrushes.Black, 40, 40 + 16 * i);
            }
            document.Save(path);
        }
    }
}

namespace Stimulsoft.Report.Export
{
    public enum StiPdfImageCompressionMethod
    {
        Jpeg
    }

    public class StiPdfExportSettings
    {
        public bool ExportRtfTextAsImage;
        public bool EmbeddedFonts;
        public StiPdfImageCompressionMethod ImageCompressionMethod;
        public float ImageQuality;
        public bool Compressed;
    }
}

namespace Stimulsoft.Report.Dictionary
{
}
