using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.Components.PipelineOffshore
{
    /// <summary>
    /// One column of the offshore pipeline installation form: the vessel's name over its activity
    /// durations, in the row order of the form's labels, with the read-only total at the foot.
    /// </summary>
    public class OffshorePipelineInstallationVesselControl : ComponentContainer
    {
        /// <summary>
        /// The vessel's duration properties and the top of each row; the gaps follow the form's labels.
        /// </summary>
        private static readonly (string PropertyName, int Top)[] Rows =
        {
            ("PipelineLaying", 33), ("PipelineTieIns", 58), ("PLET", 83), ("TestingCommissioning", 108),
            ("Trenching", 133), ("Surveying", 158), ("Dredging", 183), ("RockInstallation", 208),
            ("ShoreApproach", 233), ("TransitLoadout", 267), ("WeatherDowntime", 292), ("MobDemob", 317),
            ("Total", 356)
        };

        private readonly Label lblVesselName;
        private readonly QValueTextBox[] qvaltxtRows = new QValueTextBox[Rows.Length];

        /// <summary>
        /// Initializes a new instance of the OffshorePipelineInstallationVesselControl class.
        /// </summary>
        public OffshorePipelineInstallationVesselControl()
        {
            SuspendLayout();
            qvalcntMain.SuspendLayout();

            lblVesselName = new Label
            {
                Location = new Point(0, 0),
                Size = new Size(63, 28),
                Text = "<Vessel name>",
                TextAlign = ContentAlignment.BottomRight
            };
            qvalcntMain.Controls.Add(lblVesselName);

            for (int i = 0; i < Rows.Length; i++)
            {
                var isTotal = Rows[i].PropertyName == "Total";
                qvaltxtRows[i] = new QValueTextBox
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Right,
                    Caption = "",
                    Location = new Point(0, Rows[i].Top),
                    Margin1 = 20,
                    Margin2 = 60,
                    Name = "qvaltxt" + Rows[i].PropertyName,
                    Precision = new Precision(QPrecisionType.DecimalPlaces, 1),
                    ReadOnly = isTotal,
                    Size = new Size(60, 24),
                    TabIndex = i,
                    TabStop = !isTotal
                };
                qvalcntMain.Controls.Add(qvaltxtRows[i]);
            }

            MinimumSize = new Size(68, 360);
            Size = new Size(68, 385);
            qvalcntMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected override void InitializeControls(QFieldDevComponent component)
        {
            // A null component, or one without technical properties, clears every box.
            IQTechnicalEngine comp = component as IQTechnicalEngine;
            lblVesselName.Text = comp == null ? "<Vessel name>" : component.Alias.Replace('-', '\u2011');

            for (int i = 0; i < Rows.Length; i++)
            {
                qvaltxtRows[i].QValue = comp?.Properties[Rows[i].PropertyName];
            }
        }
    }
}
