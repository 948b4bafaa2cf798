/*
 * A panel of six value boxes for one atmospheric stored product: storage time, storage capacity,
 * number of tanks, capacity per tank, diameter and height. Each public property reads and writes
 * the QValue of one box, and the control keeps no copy of its own. A host form creates the panel,
 * then assigns values through these properties. The boxes are stacked 28 pixels apart, and the
 * height box is set read-only.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.OnshoreProductStorage
{
	public class ProductStorageAtmosphericPerProduct : System.Windows.Forms.UserControl
	{
		#region Properties
		/// <summary>
		/// Each property passes straight through to its text box, so the getter returns whatever
		/// QValue the box holds now. The layout code sets every box to null, so it stays null until
		/// a host assigns a value.
		/// </summary>
		public QValue StorageTime
		{
			get { return qvaltxtStorageTime.QValue; }
			set { qvaltxtStorageTime.QValue = value; }
		}

		public QValue StorageCapacity
		{
			get { return qvaltxtStorageCapacity.QValue; }
			set { qvaltxtStorageCapacity.QValue = value; }
		}

		public QValue NumVessels
		{
			get { return qvaltxtNumVessels.QValue; }
			set { qvaltxtNumVessels.QValue = value; }
		}

		public QValue VesselVolume
		{
			get { return qvaltxtVesselVolume.QValue; }
			set { qvaltxtVesselVolume.QValue = value; }
		}

		public QValue VesselDiameter
		{
			get { return qvaltxtVesselDiameter.QValue; }
			set { qvaltxtVesselDiameter.QValue = value; }
		}

		/// <summary>
		/// The layout code marks this box ReadOnly, so the value is shown here but not typed in
		/// through this box.
		/// </summary>
		public QValue VesselHeight
		{
			get { return qvaltxtVesselHeight.QValue; }
			set { qvaltxtVesselHeight.QValue = value; }
		}
		#endregion 

		#region Fields
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtVesselDiameter;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtVesselVolume;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumVessels;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtStorageCapacity;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtStorageTime;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtVesselHeight;
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null; Dispose checks for
		/// that.
		/// </summary>
		System.ComponentModel.Container components = null;

		#endregion
		
		#region Constructors etc
		public ProductStorageAtmosphericPerProduct()
		{
			// Creates the six text boxes that every property dereferences, so it must run before
			// any property is read or set.
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// Needed because components is never created here; without the check, disposing
				// would throw on null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvaltxtVesselDiameter = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtVesselVolume = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNumVessels = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtStorageCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtStorageTime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtVesselHeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.SuspendLayout();
			// 
			// qvaltxtVesselDiameter
			// 
			this.qvaltxtVesselDiameter.Caption = "Diameter";
			this.qvaltxtVesselDiameter.Location = new System.Drawing.Point(4, 116);
			this.qvaltxtVesselDiameter.Margin1 = 150;
			this.qvaltxtVesselDiameter.Margin2 = 225;
			this.qvaltxtVesselDiameter.Name = "qvaltxtVesselDiameter";
			this.qvaltxtVesselDiameter.QValue = null;
			this.qvaltxtVesselDiameter.Size = new System.Drawing.Size(272, 24);
			this.qvaltxtVesselDiameter.TabIndex = 4;
			// 
			// qvaltxtVesselVolume
			// 
			this.qvaltxtVesselVolume.Caption = "Design capacity / tank";
			this.qvaltxtVesselVolume.Location = new System.Drawing.Point(4, 88);
			this.qvaltxtVesselVolume.Margin1 = 150;
			this.qvaltxtVesselVolume.Margin2 = 225;
			this.qvaltxtVesselVolume.Name = "qvaltxtVesselVolume";
			this.qvaltxtVesselVolume.QValue = null;
			this.qvaltxtVesselVolume.Size = new System.Drawing.Size(272, 24);
			this.qvaltxtVesselVolume.TabIndex = 3;
			// 
			// qvaltxtNumVessels
			// 
			this.qvaltxtNumVessels.Caption = "Number of tanks";
			this.qvaltxtNumVessels.Location = new System.Drawing.Point(4, 60);
			this.qvaltxtNumVessels.Margin1 = 150;
			this.qvaltxtNumVessels.Margin2 = 225;
			this.qvaltxtNumVessels.Name = "qvaltxtNumVessels";
			this.qvaltxtNumVessels.QValue = null;
			this.qvaltxtNumVessels.Size = new System.Drawing.Size(272, 24);
			this.qvaltxtNumVessels.TabIndex = 2;
			// 
			// qvaltxtStorageCapacity
			// 
			this.qvaltxtStorageCapacity.Caption = "Storage capacity";
			this.qvaltxtStorageCapacity.Location = new System.Drawing.Point(4, 32);
			this.qvaltxtStorageCapacity.Margin1 = 150;
			this.qvaltxtStorageCapacity.Margin2 = 225;
			this.qvaltxtStorageCapacity.Name = "qvaltxtStorageCapacity";
			this.qvaltxtStorageCapacity.QValue = null;
			this.qvaltxtStorageCapacity.Size = new System.Drawing.Size(272, 24);
			this.qvaltxtStorageCapacity.TabIndex = 1;
			// 
			// qvaltxtStorageTime
			// 
			this.qvaltxtStorageTime.Caption = "Storage time";
			this.qvaltxtStorageTime.Location = new System.Drawing.Point(4, 4);
			this.qvaltxtStorageTime.Margin1 = 150;
			this.qvaltxtStorageTime.Margin2 = 225;
			this.qvaltxtStorageTime.Name = "qvaltxtStorageTime";
			this.qvaltxtStorageTime.QValue = null;
			this.qvaltxtStorageTime.Size = new System.Drawing.Size(272, 24);
			this.qvaltxtStorageTime.TabIndex = 0;
			// 
			// qvaltxtVesselHeight
			// 
			this.qvaltxtVesselHeight.Caption = "Height";
			this.qvaltxtVesselHeight.Location = new System.Drawing.Point(4, 144);
			this.qvaltxtVesselHeight.Margin1 = 150;
			this.qvaltxtVesselHeight.Margin2 = 225;
			this.qvaltxtVesselHeight.Name = "qvaltxtVesselHeight";
			this.qvaltxtVesselHeight.QValue = null;
			this.qvaltxtVesselHeight.ReadOnly = true;
			this.qvaltxtVesselHeight.Size = new System.Drawing.Size(272, 24);
			this.qvaltxtVesselHeight.TabIndex = 5;
			// 
			// ProductStorageAtmosphericPerProduct
			// 
			this.Controls.Add(this.qvaltxtVesselDiameter);
			this.Controls.Add(this.qvaltxtVesselVolume);
			this.Controls.Add(this.qvaltxtNumVessels);
			this.Controls.Add(this.qvaltxtStorageCapacity);
			this.Controls.Add(this.qvaltxtStorageTime);
			this.Controls.Add(this.qvaltxtVesselHeight);
			this.Name = "ProductStorageAtmosphericPerProduct";
			this.Size = new System.Drawing.Size(280, 172);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
