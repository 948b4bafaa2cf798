using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// The wind farm power curve form.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal partial class frmWindFarmPowerCurve : frmQValueComponentExtraInputBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="frmWindFarmPowerCurve"/> class.
        /// </summary>
        /// <param name="windFarm">The wind farm.</param>
        public frmWindFarmPowerCurve(WindFarmOffshore windFarm)
            : base(windFarm)
        {
            // InitializeComponent must run first so the designer-created QValue controls exist
            // before InitializeQValueControls assigns properties to them.
            InitializeComponent();
            this.HelpTopic = @".\QUESTOR_Offshore\Offshore_Components\Offshore_Wind_Farm\Offshore_Wind_Farm_Power_Curve.htm";
            this.WindFarm = windFarm;
            ComponentForSynchronisation = windFarm;

            InitializeQValueControls();
        }

        /// <summary>
        /// Gets the wind farm.
        /// </summary>
        /// <value>The wind farm.</value>
        private WindFarmOffshore WindFarm { get; }

        /// <summary>
        /// Gets the wind farm TE.
        /// </summary>
        /// <value>The wind farm TE.</value>
        private IQTechnicalEngine WindFarmTE
        {
            // WindFarmOffshore is used through its IQTechnicalEngine interface to reach the
            // Properties collection.
            get { return WindFarm; }
        }


        /// <summary>
        /// Initializes the QValue controls.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Every value on this form is looked up by key from the wind farm's property set, so a
            // renamed key here must match the property name the wind farm defines.
            var properties = this.WindFarmTE.Properties;

            this.qvaltxtMeanWindSpeed.QValue = properties["PowerCurve_MeanWindSpeed"];
            this.qvaltxtScaleParameter.QValue = properties["PowerCurve_ScaleParameter"];
            this.qvaltxtShapeParameter.QValue = properties["PowerCurve_ShapeParameter"];

            var tableDataSeries = new List<QValueTable.DataSeries>
                {
                    new QValueTable.DataSeries
                        {
                            // The same wind speed property drives the table's first column and the
                            // x axis of both chart series, so the table rows and chart points line
                            // up one to one.
                            Value = properties["PowerCurve_WindSpeed"],
                            DisplayDecimalPlaces = 2,
                            ReadOnly = true
                        },
                    new QValueTable.DataSeries
                        {
                            Value = properties["PowerCurve_WindProbability"],
                            DisplayDecimalPlaces = 3,
                            MinimumValue = 0,
                            MaximumValue = 100,
                            UnitText = "%/yr"
                        },
                    new QValueTable.DataSeries
                        {
                            Value = properties["PowerCurve_OutputPower"],
                            DisplayDecimalPlaces = 3,
                            ReadOnly = true
                        },
                };
            // The synchronisation component is set before Initialize so the table is tied to this
            // wind farm when its columns are built.
            this.qvaltblPowerCurve.ComponentForSynchronisation = this.WindFarm;
            this.qvaltblPowerCurve.Initialize(tableDataSeries);

            var chartDataSeries = new List<QValueChart.DataSeries>
                {
                    new QValueChart.DataSeries
                        {
                            // Probability is drawn as bars on the primary axis in %/yr,
                            // matching the table column's unit text, while output power goes on
                            // the secondary axis because its unit and scale differ.
                            XData = properties["PowerCurve_WindSpeed"],
                            YData = properties["PowerCurve_WindProbability"],
                            YUnit = "%/yr",
                            Type = QValueChart.SeriesType.Bar,
                            Colour = System.Drawing.Color.Blue,
                        },
                    new QValueChart.DataSeries
                        {
                            XData = properties["PowerCurve_WindSpeed"],
                            YData = properties["PowerCurve_OutputPower"],
                            SecondaryYAxis = true,
                            Type = QValueChart.SeriesType.Line,
                            Colour = System.Drawing.Color.Red
                        }
                };
            // The chart is bound to the same wind farm as the table, so both show that wind farm's
            // values.
            this.qvalchtPowerCurve.ComponentForSynchronisation = this.WindFarm;
            this.qvalchtPowerCurve.Initialize(chartDataSeries, "Annual wind speed distribution and power curve");
        }

        /// <summary>
        /// Handles the UnitChanged event of the qvaltblPowerCurve control.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="RalnoTo.Questor.Presentation.QValueControls.UnitChangedEventArgs"/> instance containing the event data.</param>
        private void qvaltblPowerCurve_UnitChanged(object sender, UnitChangedEventArgs e)
        {
            // The chart reads the same properties as the table, so it is redrawn whenever the
            // table changes a unit, a value or a lock state; otherwise it would keep showing stale
            // numbers.
            this.qvalchtPowerCurve.RefreshValues();
        }

        /// <summary>
        /// Handles the ValueChanged event of the qvaltblPowerCurve control.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void qvaltblPowerCurve_ValueChanged(object sender, System.EventArgs e)
        {
            this.qvalchtPowerCurve.RefreshValues();
        }

        /// <summary>
        /// Handles the LockStatusChanged event of the qvaltblPowerCurve control.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void qvaltblPowerCurve_LockStatusChanged(object sender, System.EventArgs e)
        {
            this.qvalchtPowerCurve.RefreshValues();
        }
    }
}
