namespace RalnoTo.Questor.Presentation.OnshoreProductStorage
{
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows.Forms;

    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.Onshore;
    using RalnoTo.Questor.Presentation.QValueControls;

    public class ProductStoragePressurisedPerProduct : UserControl
    {
        private QValueTextBox qvaltxtVesselDiameter;
        private QValueTextBox qvaltxtVesselVolume;
        private QValueTextBox qvaltxtNumVessels;
        private QValueTextBox qvaltxtStorageCapacity;
        private QValueTextBox qvaltxtStorageTime;
        private QValueRadioButton qvalradVesselType;
        private QValueTextBox qvaltxtVesselLength;
        private QValueTextBox qvaltxtVapourSpace;
        private Label lblUnitVapourSpace;
        private Container components = null;

        public ProductStoragePressurisedPerProduct()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private static ListDictionary UIVesselTypesEn()
        {
            return new ListDictionary
            {
                { PressurisedStorageVesselType.Bullet, "Bullet" },
                { PressurisedStorageVesselType.Sphere, "Sphere" }
            };
        }

        #region Public Members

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

        public QValue VesselType
        {
            get { return qvalradVesselType.QValue; }
            set { qvalradVesselType.DimensionQRadioButton(UIVesselTypesEn(), 2, 1, 80, 20, 80, 20, value); }
        }

        public QValue NumVessels
        {
            get { return qvaltxtNumVessels.QValue; }
            set { qvaltxtNumVessels.QValue = value; }
        }

        public QValue VapourSpace
        {
            get { return qvaltxtVapourSpace.QValue; }
            set { qvaltxtVapourSpace.QValue = value; }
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

        public QValue VesselLength
        {
            get { return qvaltxtVesselLength.QValue; }
            set { qvaltxtVesselLength.QValue = value; }
        }

        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            qvaltxtVesselDiameter = new QValueTextBox();
            qvaltxtVesselVolume = new QValueTextBox();
            qvaltxtNumVessels = new QValueTextBox();
            qvaltxtStorageCapacity = new QValueTextBox();
            qvaltxtStorageTime = new QValueTextBox();
            qvalradVesselType = new QValueRadioButton();
            qvaltxtVesselLength = new QValueTextBox();
            qvaltxtVapourSpace = new QValueTextBox();
            lblUnitVapourSpace = new Label();
            this.SuspendLayout();
            //
            // qvaltxtVesselDiameter
            //
            this.qvaltxtVesselDiameter.Caption = "Diameter";
            this.qvaltxtVesselDiameter.Location = new System.Drawing.Point(4, 176);
            this.qvaltxtVesselDiameter.Margin1 = 150;
            this.qvaltxtVesselDiameter.Margin2 = 225;
            this.qvaltxtVesselDiameter.Name = "qvaltxtVesselDiameter";
            this.qvaltxtVesselDiameter.QValue = null;
            this.qvaltxtVesselDiameter.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtVesselDiameter.TabIndex = 6;
            this.qvaltxtVesselDiameter.TabStop = false;
            //
            // qvaltxtVesselVolume
            //
            this.qvaltxtVesselVolume.Caption = "Design capacity / vessel";
            this.qvaltxtVesselVolume.Location = new System.Drawing.Point(4, 148);
            this.qvaltxtVesselVolume.Margin1 = 150;
            this.qvaltxtVesselVolume.Margin2 = 225;
            this.qvaltxtVesselVolume.Name = "qvaltxtVesselVolume";
            this.qvaltxtVesselVolume.QValue = null;
            this.qvaltxtVesselVolume.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtVesselVolume.TabIndex = 5;
            this.qvaltxtVesselVolume.TabStop = false;
            //
            // qvaltxtNumVessels
            //
            this.qvaltxtNumVessels.Caption = "Number of vessels";
            this.qvaltxtNumVessels.Location = new System.Drawing.Point(4, 92);
            this.qvaltxtNumVessels.Margin1 = 150;
            this.qvaltxtNumVessels.Margin2 = 225;
            this.qvaltxtNumVessels.Name = "qvaltxtNumVessels";
            this.qvaltxtNumVessels.QValue = null;
            this.qvaltxtNumVessels.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtNumVessels.TabIndex = 3;
            this.qvaltxtNumVessels.TabStop = false;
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
            this.qvaltxtStorageCapacity.TabStop = false;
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
            this.qvaltxtStorageTime.TabStop = false;
            //
            // qvalradVesselType
            //
            this.qvalradVesselType.Location = new System.Drawing.Point(62, 63);
            this.qvalradVesselType.Name = "qvalradVesselType";
            this.qvalradVesselType.QValue = null;
            this.qvalradVesselType.Size = new System.Drawing.Size(160, 20);
            this.qvalradVesselType.TabIndex = 2;
            //
            // qvaltxtVesselLength
            //
            this.qvaltxtVesselLength.Caption = "Length";
            this.qvaltxtVesselLength.Location = new System.Drawing.Point(4, 204);
            this.qvaltxtVesselLength.Margin1 = 150;
            this.qvaltxtVesselLength.Margin2 = 225;
            this.qvaltxtVesselLength.Name = "qvaltxtVesselLength";
            this.qvaltxtVesselLength.QValue = null;
            this.qvaltxtVesselLength.ReadOnly = true;
            this.qvaltxtVesselLength.Size = new System.Drawing.Size(272, 24);
            this.qvaltxtVesselLength.TabIndex = 7;
            this.qvaltxtVesselLength.TabStop = false;
            //
            // qvaltxtVapourSpace
            //
            this.qvaltxtVapourSpace.Caption = "Vapour space";
            this.qvaltxtVapourSpace.Location = new System.Drawing.Point(4, 120);
            this.qvaltxtVapourSpace.Margin1 = 150;
            this.qvaltxtVapourSpace.Margin2 = 225;
            this.qvaltxtVapourSpace.Name = "qvaltxtVapourSpace";
            this.qvaltxtVapourSpace.QValue = null;
            this.qvaltxtVapourSpace.Size = new System.Drawing.Size(232, 24);
            this.qvaltxtVapourSpace.TabIndex = 4;
            this.qvaltxtVapourSpace.TabStop = false;
            //
            // lblUnitVapourSpace
            //
            this.lblUnitVapourSpace.Location = new System.Drawing.Point(232, 124);
            this.lblUnitVapourSpace.Name = "lblUnitVapourSpace";
            this.lblUnitVapourSpace.Size = new System.Drawing.Size(24, 16);
            this.lblUnitVapourSpace.TabIndex = 8;
            this.lblUnitVapourSpace.Text = "%";
            //
            // ProductStoragePressurisedPerProduct
            //
            this.Controls.Add(this.lblUnitVapourSpace);
            this.Controls.Add(this.qvalradVesselType);
            this.Controls.Add(this.qvaltxtVesselDiameter);
            this.Controls.Add(this.qvaltxtVesselVolume);
            this.Controls.Add(this.qvaltxtNumVessels);
            this.Controls.Add(this.qvaltxtStorageCapacity);
            this.Controls.Add(this.qvaltxtStorageTime);
            this.Controls.Add(this.qvaltxtVesselLength);
            this.Controls.Add(this.qvaltxtVapourSpace);
            this.Name = "ProductStoragePressurisedPerProduct";
            this.Size = new System.Drawing.Size(280, 236);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
