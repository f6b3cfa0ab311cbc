// Stand-in for DevExpress XtraReports (not served here): the report bands. A band holds controls
// and raises BeforePrint each time it is printed (once per row for the detail band, once per group
// for group bands, once per page for page and margin bands, once for report header and footer).
namespace DevExpress.XtraReports.UI
{
    public abstract class Band : XRControl
    {
    }

    public class DetailBand : Band
    {
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    public class ReportFooterBand : Band
    {
        public bool PrintAtBottom { get; set; }
    }

    public class PageHeaderBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    /// <summary>Printed before the first row and whenever the values of its group fields change.</summary>
    public class GroupHeaderBand : Band
    {
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
    }

    /// <summary>Printed after the last row of each group of the matching group header.</summary>
    public class GroupFooterBand : Band
    {
    }
}
