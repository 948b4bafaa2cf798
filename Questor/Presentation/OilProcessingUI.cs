/*
 * Holds an oil processing engine and its concept selector for the main oil processing form. The
 * form receives this object and reads both values through the internal properties. Display shows
 * that form modally, and the static method builds one only to get a report section from it.
 */
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation;

namespace RalnoTo.Questor.Presentation {
	public class OilProcessingUI {
		private Domain.Component.OilProcessing _TechnicalEngine;
		private OilProcessingConceptSelector _ConceptSelector;

		/// <summary>
		/// Wraps the arguments in a new OilProcessingUI and asks a new form for its report section,
		/// without ever showing the form.
		/// </summary>
		public static OilProcessingReportSection CreateOilProcessingReportSection(
			Domain.Component.OilProcessingConceptSelector OilProConcept,
			Domain.Component.OilProcessing TechnicalEngine) {
			OilProcessingForms.frmMain TmpfrmMain = new OilProcessingForms.frmMain(new OilProcessingUI(OilProConcept, TechnicalEngine));
			return TmpfrmMain.CreateOilProcessingReportSection();
		}

		public OilProcessingUI(
			OilProcessingConceptSelector OilProConcept,
			Domain.Component.OilProcessing TechnicalEngine) {

			_ConceptSelector = OilProConcept;
			_TechnicalEngine= TechnicalEngine;

		}
		public DialogResult Display(Form ParentForm) {

			// The using block disposes the form once the modal dialog closes and returns the
			// result the dialog ended with.
			using (OilProcessingForms.frmMain TmpfrmMain = new OilProcessingForms.frmMain(this)) {
				return TmpfrmMain.ShowDialog(ParentForm);
			}

		}
		internal Domain.Component.OilProcessing OilProcessing {
			get {
				return _TechnicalEngine;
			}
		}
		internal OilProcessingConceptSelector ConceptSelector {
			get {
				return _ConceptSelector;
			}
		}
	}
}
