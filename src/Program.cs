/*
 * Loads a report template, fills it with XML data read against a schema, renders it and saves it
 * as a PDF. The four command-line paths are, in order: template, schema, data and output. Failures
 * are shown in a message box and give exit code 1.
 */
using System;
using System.Linq;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;
using System.Data.SqlClient;
using System.Data;

using System.Windows.Forms;

namespace vgReportExport
{
    class Program
    {
        static int Main(string[] args)
        {
            try
            {
              DataSet dataSet = new DataSet();

              // Any count other than four shows the usage box and exits before any file is read.
              if (args.Count() != 4)
              {
                 MessageBox.Show("Usage: vgReportExport");
                 return 1;
              }

              string rfile = args[0];
              string sfile = args[1];
              string xfile = args[2];
              string ofile = args[3];

              // With constraints off, data rows that break the schema's keys or relations load
              // without throwing.
              dataSet.EnforceConstraints = false;
              // The schema is read before the data, so ReadXml fills the schema's tables and
              // column types instead of inferring them.
              dataSet.ReadXmlSchema(sfile);
              dataSet.ReadXml(xfile);

              StiReport report = new StiReport();

              report.Load(rfile);
              // The data must be registered before Render, which builds the pages from it.
              report.RegData(dataSet);
              report.Render(false);

              StiPdfExportSettings pdfSet = new StiPdfExportSettings();
              pdfSet.ExportRtfTextAsImage = false;
              pdfSet.EmbeddedFonts = false;
              pdfSet.ImageCompressionMethod = StiPdfImageCompressionMethod.Jpeg;
              pdfSet.ImageQuality = 1.00f;
              pdfSet.Compressed = false;

              report.ExportDocument(Stimulsoft.Report.StiExportFormat.Pdf, ofile, pdfSet);

            }

            catch (Exception e)
            {
               MessageBox.Show(string.Format("{0} exception caught.", e), "vgReportExport Exception");
               return 1;
            }

            // Reached only after a successful export; a wrong argument count or a caught
            // exception returns 1.
            return 0;
        }
    }
}
