/*
 * Builds a report document with a single section that prints a CO2 processing unit's schematic and
 * stream table.
 */
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	internal class Co2ProcessingReport : ReportDocument {
		public Co2ProcessingReport(Schematic sch, Co2Processing co2Processing) {
			_SectionList = new ReportDocumentSection[] {new Co2ProcessingReportSection(sch, co2Processing)};
		}
	}
}
