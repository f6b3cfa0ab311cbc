// Stand-in for DevExpress XtraReports (not served here): the report and its print tool. Nothing
// is sent to a printer or shown: Print() and ShowPreview() (and ReportPrintTool's Print() and
// ShowRibbonPreviewDialog()) write the rendered text of the report to a file in OutputFolder
// (environment variable NORVOVIK_REPORTS_DIR, default "<app base directory>/Reports"), named
// "<ReportType>_<yyyyMMdd_HHmmss_fff>.print.txt" or ".preview.txt"; ExportToPdf writes the same
// text as a simple PDF. LastOutputPath holds the last file written; RenderText() returns the lines.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }

    public class XtraReport : Band, ISupportInitialize
    {
        static readonly object fileLock = new object();
        ReportUnit reportUnit;
        internal ReportRenderer ActiveRenderer;

        public XtraReport()
        {
            Font = new DXFont("Times New Roman", 9.75f);
        }

        /// <summary>The bands of the report (the same collection as <see cref="XRControl.Controls"/>).</summary>
        public XRControlCollection Bands { get { return Controls; } }
        public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
        public FormattingRuleCollection FormattingRuleSheet { get; } = new FormattingRuleCollection();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public XRCollection<XRCrossBandControl> CrossBandControls { get { return crossBand ?? (crossBand = new XRCollection<XRCrossBandControl>(this)); } }
        XRCollection<XRCrossBandControl> crossBand;

        /// <summary>DataSet (with DataMember naming the table), DataTable, DataView, BindingSource or a list.</summary>
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        /// <summary>Kept only; the program fills its data sets itself.</summary>
        public object DataAdapter { get; set; }

        public DXMargins Margins { get; set; }
        public Color PageColor { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public DXPaperKind PaperKind { get; set; } = DXPaperKind.Letter;
        public ReportUnit ReportUnit
        {
            get { return reportUnit; }
            set { reportUnit = value; Dpi = value == ReportUnit.TenthsOfAMillimeter ? 254f : value == ReportUnit.Pixels ? 96f : 100f; }
        }
        public bool RequestParameters { get; set; } = true;
        public float SnapGridSize { get; set; }
        public string Version { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>The row being printed (a DataRowView for tables), or null outside printing / without rows.</summary>
        public object GetCurrentRow()
        {
            return ActiveRenderer?.CurrentRow;
        }

        /// <summary>Stand-in: the folder the text files go to (NORVOVIK_REPORTS_DIR or "&lt;base dir&gt;/Reports").</summary>
        public static string OutputFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("NORVOVIK_REPORTS_DIR");
                return string.IsNullOrWhiteSpace(dir) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports") : dir;
            }
        }

        /// <summary>Stand-in: the full path of the last file written by Print, ShowPreview or ExportToPdf(path).</summary>
        public static string LastOutputPath { get; private set; }

        /// <summary>Stand-in: renders the report (firing BeforePrint handlers) and returns its text lines; pages are separated by a "\f" line.</summary>
        public IList<string> RenderText()
        {
            var lines = new List<string>();
            var pages = new ReportRenderer(this).Render();
            for (int i = 0; i < pages.Count; i++)
            {
                if (i > 0) lines.Add("\f");
                lines.AddRange(pages[i].Select(l => l.Text));
            }
            return lines;
        }

        /// <summary>Writes the report's text to "&lt;OutputFolder&gt;/&lt;Type&gt;_&lt;timestamp&gt;.print.txt".</summary>
        public void Print()
        {
            WriteTextFile("print");
        }

        /// <summary>Writes the report's text to "&lt;OutputFolder&gt;/&lt;Type&gt;_&lt;timestamp&gt;.preview.txt".</summary>
        public void ShowPreview()
        {
            WriteTextFile("preview");
        }

        public void ExportToPdf(string path)
        {
            string full = Path.GetFullPath(path);
            string dir = Path.GetDirectoryName(full);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            using (var file = File.Create(full))
                ExportToPdf(file);
            LastOutputPath = full;
        }

        public void ExportToPdf(Stream stream)
        {
            var pages = new ReportRenderer(this).Render();
            float dpi = Dpi > 0 ? Dpi : 100f;
            PdfText.Write(stream, pages.Select(p => (IList<PdfLine>)p.Select(l => new PdfLine(l.Text, l.Bold)).ToList()).ToList(),
                EffectivePageWidth / dpi * 72f, EffectivePageHeight / dpi * 72f);
        }

        internal float Scale { get { return (Dpi > 0 ? Dpi : 100f) / 100f; } }
        internal float EffectivePageWidth { get { return PageWidth > 0 ? PageWidth : (PaperKind == DXPaperKind.A4 ? 827 : 850) * Scale; } }
        internal float EffectivePageHeight { get { return PageHeight > 0 ? PageHeight : (PaperKind == DXPaperKind.A4 ? 1169 : 1100) * Scale; } }
        internal DXMargins EffectiveMargins { get { return Margins ?? new DXMargins(100 * Scale, 100 * Scale, 100 * Scale, 100 * Scale); } }

        void WriteTextFile(string kind)
        {
            IList<string> lines = RenderText();
            lock (fileLock)
            {
                string dir = OutputFolder;
                Directory.CreateDirectory(dir);
                string stem = Path.Combine(dir, GetType().Name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
                string path = stem + "." + kind + ".txt";
                for (int n = 2; File.Exists(path); n++) path = stem + "_" + n + "." + kind + ".txt";
                File.WriteAllText(path, string.Join(Environment.NewLine, lines) + Environment.NewLine, new UTF8Encoding(false));
                LastOutputPath = Path.GetFullPath(path);
            }
        }
    }

    /// <summary>Prints or "previews" a report; both write the report's text file (see <see cref="XtraReport"/>).</summary>
    public class ReportPrintTool : IDisposable
    {
        public ReportPrintTool(XtraReport report)
            : this(report, true)
        {
        }

        public ReportPrintTool(XtraReport report, bool showParametersPanel)
        {
            Report = report ?? throw new ArgumentNullException(nameof(report));
        }

        public XtraReport Report { get; }

        public void Print()
        {
            Report.Print();
        }

        public void ShowRibbonPreviewDialog()
        {
            Report.ShowPreview();
        }

        public void Dispose()
        {
        }
    }
}
