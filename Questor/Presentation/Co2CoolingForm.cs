/*
 * Builds a dialog that binds a cooling unit's weight and cooling duty to two text boxes, looked up
 * by name in the unit's technical property set.
 */
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.GeneralProperties;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Form for editing the properties of a CO2 cooling exchanger
	/// </summary>
	internal partial class Co2CoolingForm : frmQValueSubComponentBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public Co2CoolingForm(Co2Cooling cooling, Co2Processing co2Processing) : base(cooling, co2Processing)
		{
			InitializeComponent();
			// The designer's placeholder title is replaced by the unit's alias.
			Text = cooling.Alias;
			ComponentForSynchronisation = cooling;
			// This cast throws InvalidCastException if the cooling object does not implement
			// IQTechnicalEngine.
			var masterProps = (IQTechnicalEngine) cooling;
			qvaltxtWeight.QValue = masterProps.Properties["Weight"];
			qvaltxtCoolingDuty.QValue = masterProps.Properties["Cooling duty"];
		}
	}
}
