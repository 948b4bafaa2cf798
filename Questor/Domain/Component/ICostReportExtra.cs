/*
 * Names the component a report comes from, a template file name and a sheet name suffix.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface ICostReportExtra
    {
        QFieldDevComponent ReportSource { get; }
        string TemplateFilename { get; }
        string SheetNameSuffix { get; }
    }
}
