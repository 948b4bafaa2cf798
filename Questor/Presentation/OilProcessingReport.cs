/*
 * Builds a report document with a single section that draws the schematic and the table of oil
 * processing stream data.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	public class OilProcessingReport : ReportDocument {


		public OilProcessingReport(Schematic sch, Domain.Component.OilProcessing oilpro) {

			OilProcessingReportSection Section = new OilProcessingReportSection(sch, oilpro);

			_SectionList = new ReportDocumentSection[] {Section};

		}
	}
}
