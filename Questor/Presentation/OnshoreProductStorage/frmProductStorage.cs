/*
 * An editor form for a ProductStorage subcomponent that shows one tab for each stored product. The
 * constructor builds the designer layout and keeps the same subcomponent under two types:
 * ProductStorage for its product-present flags, and IQTechnicalEngine for its named Properties.
 * InitializeQValueControls then copies named QValues into each product's panel and removes the tab
 * of any product that is absent. The combined oil-and-water tab replaces the separate oil and
 * water tabs. If no tab is left, the tab control is hidden, and the "No product storage" label
 * placed behind it shows through.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.OnshoreProductStorage
{
	public class frmProductStorage : frmQValueSubComponentBase
	{
		#region Fields

		/// <summary>
		/// Holds the same object as _ProductStorageTE. This typed view is read for the product
		/// flags, and the other is read for Properties.
		/// </summary>
		ProductStorage _ProductStorage;
		IQTechnicalEngine _ProductStorageTE;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tpgOil;
		private RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStorageAtmosphericPerProduct ProductStorageOil;
		private System.Windows.Forms.TabPage tpgNGL;
		private RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStoragePressurisedPerProduct ProductStorageNGL;
		private System.Windows.Forms.TabPage tpgLPG;
		private RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStoragePressurisedPerProduct ProductStorageLPG;
		private System.Windows.Forms.TabPage tpgGasoline;
		private RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStorageAtmosphericPerProduct ProductStorageGasoline;
		private System.Windows.Forms.Label lblNoProductStorage;
		private System.Windows.Forms.TabPage tpgOilAndWater;
		private RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStorageAtmosphericPerProduct ProductStorageOilAndWater;
		private System.Windows.Forms.TabPage tpgWater;
		private RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStorageAtmosphericPerProduct ProductStorageWater;
		System.ComponentModel.Container components = null;

		#endregion
		
		#region Constructors etc

		/// <summary>
		/// Builds only the layout and leaves both subcomponent fields null, so nothing is bound to
		/// values in this path.
		/// </summary>
		private frmProductStorage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Create a new ProductStorage editor
		/// </summary>
		/// <param name="SubComponent">TechnicalEngine containing data</param>
		public frmProductStorage(ProductStorage SubComponent, QFieldDevComponent Component)
			: this(SubComponent, Component, null)
		{ }


		/// <summary>
		/// Create a new ProductStorage editor
		/// </summary>
		/// <param name="SubComponent">TechnicalEngine containing data</param>
		/// <param name="formCaption">String to use for frm's caption</param>
		public frmProductStorage(ProductStorage SubComponent, QFieldDevComponent Component, string formCaption)
			: base(SubComponent, Component)
		{
			// Runs before the caption and the binding, because the layout code sets Text to
			// "Product storage" and creates the panels that the binding fills.
			InitializeComponent();

			// With a null or empty caption, the layout's default title stays.
			if (!string.IsNullOrEmpty(formCaption))
			{
				this.Text = formCaption;
			}

			_ProductStorage = SubComponent;
			// ProductStorage is assignable to IQTechnicalEngine, so both fields refer to one
			// instance.
			_ProductStorageTE = SubComponent;
			// Must come after both fields are assigned, because it dereferences them.
			InitializeQValueControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Custom methods

		/// <summary>
		/// Populate controls on form.
		/// </summary>
		private void InitializeQValueControls()
		{
			// Every panel value below is looked up in this collection by a string key, so each key
			// must match the name the technical engine uses.
			QProperties qp = _ProductStorageTE.Properties;

			ComponentForSynchronisation = _ProductStorage;

			// For example, if OilPresent, WaterPresent and OilAndWaterPresent are all true, only
			// the "Oil and water" tab survives of these three. If OilAndWaterPresent is false, the
			// separate Oil and Water tabs appear according to their own flags.
			if (_ProductStorage.OilAndWaterPresent)
			{
				ProductStorageOilAndWater.StorageTime = qp["OilAndWaterStorageTime"];
				ProductStorageOilAndWater.StorageCapacity = qp["OilAndWaterStorageCapacity"];
				ProductStorageOilAndWater.NumVessels = qp["OilAndWaterNumTanks"];
				ProductStorageOilAndWater.VesselVolume = qp["OilAndWaterTankVolume"];
				ProductStorageOilAndWater.VesselDiameter = qp["OilAndWaterTankDiameter"];
				ProductStorageOilAndWater.VesselHeight = qp["OilAndWaterTankHeight"];
			}
			else
				tabMain.TabPages.Remove(tpgOilAndWater);

			// The extra negated condition drops the Oil tab whenever the combined tab is in use,
			// even if OilPresent is true.
			if (_ProductStorage.OilPresent && !_ProductStorage.OilAndWaterPresent)
            {
                ProductStorageOil.StorageTime = qp["OilStorageTime"];
                ProductStorageOil.StorageCapacity = qp["OilStorageCapacity"];
                ProductStorageOil.NumVessels = qp["OilNumTanks"];
                ProductStorageOil.VesselVolume = qp["OilTankVolume"];
                ProductStorageOil.VesselDiameter = qp["OilTankDiameter"];
                ProductStorageOil.VesselHeight = qp["OilTankHeight"];
            }
            else
                tabMain.TabPages.Remove(tpgOil);

			if (_ProductStorage.WaterPresent && !_ProductStorage.OilAndWaterPresent)
			{
				ProductStorageWater.StorageTime = qp["WaterStorageTime"];
				ProductStorageWater.StorageCapacity = qp["WaterStorageCapacity"];
				ProductStorageWater.NumVessels = qp["WaterNumTanks"];
				ProductStorageWater.VesselVolume = qp["WaterTankVolume"];
				ProductStorageWater.VesselDiameter = qp["WaterTankDiameter"];
				ProductStorageWater.VesselHeight = qp["WaterTankHeight"];
			}
			else
				tabMain.TabPages.Remove(tpgWater);

			// NGL and LPG use the pressurised panel, which takes vessel type, vapour space and
			// length instead of tank height. Their keys say Vessel where the atmospheric keys say
			// Tank.
			if (_ProductStorage.NGLPresent)
            {
                ProductStorageNGL.StorageTime = qp["NGLStorageTime"];
                ProductStorageNGL.StorageCapacity = qp["NGLStorageCapacity"];
                ProductStorageNGL.VesselType = qp["NGLVesselType"];
                ProductStorageNGL.NumVessels = qp["NGLNumVessels"];
                ProductStorageNGL.VapourSpace = qp["NGLVesselVapourSpace"];
                ProductStorageNGL.VesselVolume = qp["NGLVesselVolume"];
                ProductStorageNGL.VesselDiameter = qp["NGLVesselDiameter"];
                ProductStorageNGL.VesselLength = qp["NGLVesselLength"];
            }
            else
				tabMain.TabPages.Remove(tpgNGL);

			if (_ProductStorage.LPGPresent)
            {
                ProductStorageLPG.StorageTime = qp["LPGStorageTime"];
                ProductStorageLPG.StorageCapacity = qp["LPGStorageCapacity"];
                ProductStorageLPG.VesselType = qp["LPGVesselType"];
                ProductStorageLPG.NumVessels = qp["LPGNumVessels"];
                ProductStorageLPG.VapourSpace = qp["LPGVesselVapourSpace"];
                ProductStorageLPG.VesselVolume = qp["LPGVesselVolume"];
                ProductStorageLPG.VesselDiameter = qp["LPGVesselDiameter"];
                ProductStorageLPG.VesselLength = qp["LPGVesselLength"];
            }
            else
				tabMain.TabPages.Remove(tpgLPG);

			// Gasoline uses the atmospheric panel and the Tank-style keys, like oil and water.
			if (_ProductStorage.GasolinePresent)
            {
                ProductStorageGasoline.StorageTime = qp["GasolineStorageTime"];
                ProductStorageGasoline.StorageCapacity = qp["GasolineStorageCapacity"];
                ProductStorageGasoline.NumVessels = qp["GasolineNumTanks"];
                ProductStorageGasoline.VesselVolume = qp["GasolineTankVolume"];
                ProductStorageGasoline.VesselDiameter = qp["GasolineTankDiameter"];
                ProductStorageGasoline.VesselHeight = qp["GasolineTankHeight"];
            }
            else
                tabMain.TabPages.Remove(tpgGasoline);

            // Removing pages changes their indices, so the first remaining page is selected. When
            // every page has been removed, hiding the docked tab control shows the label that sits
            // beneath it.
            if (tabMain.TabPages.Count > 0)
                tabMain.SelectedIndex = 0;
            else
                tabMain.Visible = false;
		}
		#endregion 

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpgOil = new System.Windows.Forms.TabPage();
            this.ProductStorageOil = new RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStorageAtmosphericPerProduct();
            this.tpgOilAndWater = new System.Windows.Forms.TabPage();
            this.ProductStorageOilAndWater = new RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStorageAtmosphericPerProduct();
            this.tpgNGL = new System.Windows.Forms.TabPage();
            this.ProductStorageNGL = new RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStoragePressurisedPerProduct();
            this.tpgLPG = new System.Windows.Forms.TabPage();
            this.ProductStorageLPG = new RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStoragePressurisedPerProduct();
            this.tpgGasoline = new System.Windows.Forms.TabPage();
            this.ProductStorageGasoline = new RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStorageAtmosphericPerProduct();
            this.lblNoProductStorage = new System.Windows.Forms.Label();
            this.tpgWater = new System.Windows.Forms.TabPage();
            this.ProductStorageWater = new RalnoTo.Questor.Presentation.OnshoreProductStorage.ProductStorageAtmosphericPerProduct();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpgOil.SuspendLayout();
            this.tpgOilAndWater.SuspendLayout();
            this.tpgNGL.SuspendLayout();
            this.tpgLPG.SuspendLayout();
            this.tpgGasoline.SuspendLayout();
            this.tpgWater.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.tabMain);
            this.qvalcntMain.Controls.Add(this.lblNoProductStorage);
            this.qvalcntMain.Size = new System.Drawing.Size(298, 266);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 266);
            this.pnlButtons.Size = new System.Drawing.Size(298, 38);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpgOil);
            this.tabMain.Controls.Add(this.tpgOilAndWater);
            this.tabMain.Controls.Add(this.tpgNGL);
            this.tabMain.Controls.Add(this.tpgLPG);
            this.tabMain.Controls.Add(this.tpgGasoline);
            this.tabMain.Controls.Add(this.tpgWater);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ItemSize = new System.Drawing.Size(42, 18);
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(298, 266);
            this.tabMain.TabIndex = 2;
            // 
            // tpgOil
            // 
            this.tpgOil.BackColor = System.Drawing.SystemColors.Control;
            this.tpgOil.Controls.Add(this.ProductStorageOil);
            this.tpgOil.Location = new System.Drawing.Point(4, 22);
            this.tpgOil.Name = "tpgOil";
            this.tpgOil.Size = new System.Drawing.Size(290, 240);
            this.tpgOil.TabIndex = 0;
            this.tpgOil.Text = "Oil";
            // 
            // ProductStorageOil
            // 
            this.ProductStorageOil.BackColor = System.Drawing.SystemColors.Control;
            this.ProductStorageOil.Location = new System.Drawing.Point(4, 4);
            this.ProductStorageOil.Name = "ProductStorageOil";
            this.ProductStorageOil.NumVessels = null;
            this.ProductStorageOil.Size = new System.Drawing.Size(280, 172);
            this.ProductStorageOil.StorageCapacity = null;
            this.ProductStorageOil.StorageTime = null;
            this.ProductStorageOil.TabIndex = 0;
            this.ProductStorageOil.VesselDiameter = null;
            this.ProductStorageOil.VesselHeight = null;
            this.ProductStorageOil.VesselVolume = null;
            // 
            // tpgOilAndWater
            // 
            this.tpgOilAndWater.BackColor = System.Drawing.SystemColors.Control;
            this.tpgOilAndWater.Controls.Add(this.ProductStorageOilAndWater);
            this.tpgOilAndWater.Location = new System.Drawing.Point(4, 22);
            this.tpgOilAndWater.Name = "tpgOilAndWater";
            this.tpgOilAndWater.Size = new System.Drawing.Size(290, 240);
            this.tpgOilAndWater.TabIndex = 4;
            this.tpgOilAndWater.Text = "Oil and water";
            // 
            // ProductStorageOilAndWater
            // 
            this.ProductStorageOilAndWater.BackColor = System.Drawing.SystemColors.Control;
            this.ProductStorageOilAndWater.Location = new System.Drawing.Point(4, 4);
            this.ProductStorageOilAndWater.Name = "ProductStorageOilAndWater";
            this.ProductStorageOilAndWater.NumVessels = null;
            this.ProductStorageOilAndWater.Size = new System.Drawing.Size(280, 172);
            this.ProductStorageOilAndWater.StorageCapacity = null;
            this.ProductStorageOilAndWater.StorageTime = null;
            this.ProductStorageOilAndWater.TabIndex = 1;
            this.ProductStorageOilAndWater.VesselDiameter = null;
            this.ProductStorageOilAndWater.VesselHeight = null;
            this.ProductStorageOilAndWater.VesselVolume = null;
            // 
            // tpgNGL
            // 
            this.tpgNGL.BackColor = System.Drawing.SystemColors.Control;
            this.tpgNGL.Controls.Add(this.ProductStorageNGL);
            this.tpgNGL.Location = new System.Drawing.Point(4, 22);
            this.tpgNGL.Name = "tpgNGL";
            this.tpgNGL.Size = new System.Drawing.Size(290, 240);
            this.tpgNGL.TabIndex = 1;
            this.tpgNGL.Text = "NGL";
            this.tpgNGL.Visible = false;
            // 
            // ProductStorageNGL
            // 
            this.ProductStorageNGL.BackColor = System.Drawing.SystemColors.Control;
            this.ProductStorageNGL.Location = new System.Drawing.Point(4, 4);
            this.ProductStorageNGL.Name = "ProductStorageNGL";
            this.ProductStorageNGL.NumVessels = null;
            this.ProductStorageNGL.Size = new System.Drawing.Size(284, 232);
            this.ProductStorageNGL.StorageCapacity = null;
            this.ProductStorageNGL.StorageTime = null;
            this.ProductStorageNGL.TabIndex = 0;
            this.ProductStorageNGL.VapourSpace = null;
            this.ProductStorageNGL.VesselDiameter = null;
            this.ProductStorageNGL.VesselLength = null;
            this.ProductStorageNGL.VesselType = null;
            this.ProductStorageNGL.VesselVolume = null;
            // 
            // tpgLPG
            // 
            this.tpgLPG.BackColor = System.Drawing.SystemColors.Control;
            this.tpgLPG.Controls.Add(this.ProductStorageLPG);
            this.tpgLPG.Location = new System.Drawing.Point(4, 22);
            this.tpgLPG.Name = "tpgLPG";
            this.tpgLPG.Size = new System.Drawing.Size(290, 240);
            this.tpgLPG.TabIndex = 2;
            this.tpgLPG.Text = "LPG";
            this.tpgLPG.Visible = false;
            // 
            // ProductStorageLPG
            // 
            this.ProductStorageLPG.BackColor = System.Drawing.SystemColors.Control;
            this.ProductStorageLPG.Location = new System.Drawing.Point(4, 4);
            this.ProductStorageLPG.Name = "ProductStorageLPG";
            this.ProductStorageLPG.NumVessels = null;
            this.ProductStorageLPG.Size = new System.Drawing.Size(280, 224);
            this.ProductStorageLPG.StorageCapacity = null;
            this.ProductStorageLPG.StorageTime = null;
            this.ProductStorageLPG.TabIndex = 0;
            this.ProductStorageLPG.VapourSpace = null;
            this.ProductStorageLPG.VesselDiameter = null;
            this.ProductStorageLPG.VesselLength = null;
            this.ProductStorageLPG.VesselType = null;
            this.ProductStorageLPG.VesselVolume = null;
            // 
            // tpgGasoline
            // 
            this.tpgGasoline.BackColor = System.Drawing.SystemColors.Control;
            this.tpgGasoline.Controls.Add(this.ProductStorageGasoline);
            this.tpgGasoline.Location = new System.Drawing.Point(4, 22);
            this.tpgGasoline.Name = "tpgGasoline";
            this.tpgGasoline.Size = new System.Drawing.Size(290, 240);
            this.tpgGasoline.TabIndex = 3;
            this.tpgGasoline.Text = "Gasoline";
            this.tpgGasoline.Visible = false;
            // 
            // ProductStorageGasoline
            // 
            this.ProductStorageGasoline.BackColor = System.Drawing.SystemColors.Control;
            this.ProductStorageGasoline.Location = new System.Drawing.Point(4, 4);
            this.ProductStorageGasoline.Name = "ProductStorageGasoline";
            this.ProductStorageGasoline.NumVessels = null;
            this.ProductStorageGasoline.Size = new System.Drawing.Size(280, 172);
            this.ProductStorageGasoline.StorageCapacity = null;
            this.ProductStorageGasoline.StorageTime = null;
            this.ProductStorageGasoline.TabIndex = 2;
            this.ProductStorageGasoline.VesselDiameter = null;
            this.ProductStorageGasoline.VesselHeight = null;
            this.ProductStorageGasoline.VesselVolume = null;
            // 
            // lblNoProductStorage
            // 
            this.lblNoProductStorage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoProductStorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoProductStorage.Location = new System.Drawing.Point(56, 120);
            this.lblNoProductStorage.Name = "lblNoProductStorage";
            this.lblNoProductStorage.Size = new System.Drawing.Size(180, 32);
            this.lblNoProductStorage.TabIndex = 3;
            this.lblNoProductStorage.Text = "No product storage";
            this.lblNoProductStorage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpgWater
            // 
            this.tpgWater.BackColor = System.Drawing.SystemColors.Control;
            this.tpgWater.Controls.Add(this.ProductStorageWater);
            this.tpgWater.Location = new System.Drawing.Point(4, 22);
            this.tpgWater.Name = "tpgWater";
            this.tpgWater.Size = new System.Drawing.Size(290, 240);
            this.tpgWater.TabIndex = 5;
            this.tpgWater.Text = "Water";
            // 
            // ProductStorageWater
            // 
            this.ProductStorageWater.BackColor = System.Drawing.SystemColors.Control;
            this.ProductStorageWater.Location = new System.Drawing.Point(4, 4);
            this.ProductStorageWater.Name = "ProductStorageWater";
            this.ProductStorageWater.NumVessels = null;
            this.ProductStorageWater.Size = new System.Drawing.Size(280, 172);
            this.ProductStorageWater.StorageCapacity = null;
            this.ProductStorageWater.StorageTime = null;
            this.ProductStorageWater.TabIndex = 1;
            this.ProductStorageWater.VesselDiameter = null;
            this.ProductStorageWater.VesselHeight = null;
            this.ProductStorageWater.VesselVolume = null;
            // 
            // frmProductStorage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(298, 304);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmProductStorage";
            this.Text = "Product storage";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tpgOil.ResumeLayout(false);
            this.tpgOilAndWater.ResumeLayout(false);
            this.tpgNGL.ResumeLayout(false);
            this.tpgLPG.ResumeLayout(false);
            this.tpgGasoline.ResumeLayout(false);
            this.tpgWater.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
