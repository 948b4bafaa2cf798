/*
 * Builds a dialog for one stream, titled with its alias, with five text boxes bound to the
 * stream's flow, mass flow, temperature, pressure and CO2 concentration.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.GeneralProperties;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Form for editing the properties of a CO2 stream
	/// </summary>
	internal partial class Co2StreamForm : frmQValueSubComponentBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="stream">The CO2 stream</param>
		/// <param name="co2Processing">The CO2 processing system</param>
		public Co2StreamForm(Co2Stream stream, Co2Processing co2Processing) : base(stream, co2Processing)
		{
			InitializeComponent();
			Text = stream.Alias;
			ComponentForSynchronisation = stream;
			// Flow, temperature, pressure and CO2 follow IsReadOnlyStream, so they are either all
			// editable or all locked together.
			qvaltxtFlow.QValue = stream.FlowProperty;
			qvaltxtFlow.ReadOnly = stream.IsReadOnlyStream;
			qvaltxtMassFlow.QValue = stream.MassFlow;
			// Mass flow stays read-only whatever the stream flag says.
			qvaltxtMassFlow.ReadOnly = true;
			qvaltxtTemperature.QValue = stream.Temperature;
			qvaltxtTemperature.ReadOnly = stream.IsReadOnlyStream;
			qvaltxtPressure.QValue = stream.Pressure;
			qvaltxtPressure.ReadOnly = stream.IsReadOnlyStream;
			qvaltxtCo2Percent.QValue = stream.Co2Concentration;
			qvaltxtCo2Percent.ReadOnly = stream.IsReadOnlyStream;
		}
	}
}
