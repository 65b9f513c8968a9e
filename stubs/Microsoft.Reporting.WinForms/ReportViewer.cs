// Stand-in for the ReportViewer control (Microsoft.Reporting.WinForms), a report renderer that is
// not available here. Only the members the program calls; it renders nothing. Only the old print
// forms (frmStampa, frmStampaDichCompleta), which nothing in the program opens, use it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public class Warning
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
        }
    }

    public class LocalReport
    {
        public string ReportEmbeddedResource { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = string.Empty;
            encoding = string.Empty;
            fileNameExtension = string.Empty;
            streams = new string[0];
            warnings = new Warning[0];
            return new byte[0];
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public void RefreshReport()
        {
        }

        public void SetDisplayMode(DisplayMode mode)
        {
        }
    }
}
