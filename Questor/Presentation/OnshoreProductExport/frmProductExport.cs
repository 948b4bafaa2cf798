/*
 * Builds a dialog for editing a product export, with one tab per product, each holding a
 * ProductExportPerProduct control. The constructor runs the designer layout, applies an optional
 * caption, stores the sub-component and its parent, then calls InitializeQValueControls, which
 * reads those fields. That method keeps tabs only for products the export reports as present,
 * binds each kept control to the same ProductExport, and decides per product whether the export
 * pipeline length may be edited. When no tab survives, the tab control is hidden so the "No
 * product export" label shows instead.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Presentation.OnshoreProductExport
{
	/// <summary>
	/// Summary description for frmProductExport.
	/// </summary>
	public class frmProductExport : frmQValueSubComponentBase
	{
		#region private members

	    /// <summary>
	    /// Parent component; InitializeQValueControls tests it for IComponentExportPipeline to
	    /// choose how pipeline-length editing is decided.
	    /// </summary>
	    private QFieldDevComponent _ParentComponent;
		/// <summary>
		/// Holds the same object as _ProductExportTE, typed as ProductExport; the constructor sets
		/// both from the one SubComponent argument.
		/// </summary>
		private ProductExport _ProductExport;
		private IQTechnicalEngine _ProductExportTE;
		#endregion

		#region Windows Form Designer generated code

	    /// <summary>
		/// Constructor for frmProductExport
		/// </summary>
		private frmProductExport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor for frmProductExport with the default form caption
		/// </summary>
		/// <param name="SubComponent"></param>
		/// <param name="Component"></param>
		public frmProductExport(ProductExport SubComponent, QFieldDevComponent Component):
			this(SubComponent, Component, null)
			{}

		/// <summary>
		/// Constructor for frmProductExport with optional formCaption
		/// </summary>
		/// <param name="SubComponent">Component</param>
		/// <param name="Component">Parent Component</param>
		/// <param name="formCaption">Custom form caption</param>
		public frmProductExport(ProductExport SubComponent, QFieldDevComponent Component, string formCaption) : 
			base(SubComponent, Component)
		{
			// Must run before the caption check, because the designer code sets Text to "Product
			// export" and would overwrite a custom caption assigned earlier.
			InitializeComponent();
			
			// Set the form caption if provided
			if (!string.IsNullOrEmpty(formCaption))
				this.Text = formCaption;
			
            // These three fields must be set before InitializeQValueControls runs, since it reads
            // all of them.
            _ParentComponent = Component;
			_ProductExport = SubComponent;
			_ProductExportTE = SubComponent;

			this.InitializeQValueControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer code shown never assigns components, so it stays null and the null
			// check keeps the Dispose call from failing.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeQValueControls()
		{
			var properties = _ProductExportTE.Properties;

            // The as-cast yields null when the parent lacks the interface; iPipeExport is only
            // dereferenced inside the matching is checks below.
            IComponentExportPipeline iPipeExport = _ParentComponent as IComponentExportPipeline;
            // Starts false; a branch that finds a non-Road method without a pipeline-capable
            // parent leaves it unchanged rather than writing it.
            bool FlowrateValuesEditable = false;

            // The combined oil-and-water tab takes precedence: when present, the separate Oil and
            // Water tabs below are removed even if OilPresent or WaterPresent is true.
            if (_ProductExport.OilAndWaterPresent)
            {
                this.ProductExportOilAndWater.Product = ProductType.OilAndWater;
                this.ProductExportOilAndWater.ProductExportComponent = (ProductExport)_ProductExport;
                // The refresh follows the Product and ProductExportComponent assignments, so it
                // runs with both already set.
                this.ProductExportOilAndWater.RefreshControlQValues();
                if (_ParentComponent is IComponentExportPipeline)
                {
                    // With a pipeline-capable parent, the length is editable only when no export
                    // pipeline yet exists for this flow; an existing oil-and-water pipeline makes
                    // it read-only. ExportPipelineExists takes the flow as an int, hence the cast.
                    FlowrateValuesEditable = !iPipeExport.ExportPipelineExists((int) FlowType.OilAndWater);
                }
                else
                {
                    // Without a pipeline-capable parent, only Road transport turns editing on; any
                    // other method leaves the flag at its initial false.
                    if (((ProductExport)_ProductExport).OilExportMethod == ProductTransportType.Road)
                        FlowrateValuesEditable = true;
                }

                this.ProductExportOilAndWater.AllowExportPipelineLengthEdit = FlowrateValuesEditable;         
                this.ProductExportOilAndWater.ComponentForSynchronisation = _ProductExport;
            }
            else
            {
                // Removed pages leave the tab control entirely; the remaining tabs keep designer
                // order: Oil, Oil and water, NGL, LPG, Gasoline, Water.
                this.tabMain.TabPages.Remove(this.tpgOilAndWater);
            }

            if ((_ProductExport.OilPresent) && (!_ProductExport.OilAndWaterPresent))
            {
				this.ProductExportOil.Product = ProductType.Oil;
                this.ProductExportOil.ProductExportComponent = (ProductExport)_ProductExport;
				this.ProductExportOil.RefreshControlQValues();
                if (_ParentComponent is IComponentExportPipeline)
                {
                    FlowrateValuesEditable = !iPipeExport.ExportPipelineExists((int)FlowType.Oil);
                }
                else
                {
                    // The flag is still false here, because this branch runs only when the
                    // oil-and-water branch did not, so a non-Road oil export stays read-only.
                    if (((ProductExport)_ProductExport).OilExportMethod == ProductTransportType.Road)
                        FlowrateValuesEditable = true;
                }
                this.ProductExportOil.AllowExportPipelineLengthEdit = FlowrateValuesEditable;      
				this.ProductExportOil.ComponentForSynchronisation = _ProductExport;
			}
            else
            {
                this.tabMain.TabPages.Remove(this.tpgOil);
            }

            if ((_ProductExport.WaterPresent) && (!_ProductExport.OilAndWaterPresent))
            {
                this.ProductExportWater.Product = ProductType.Water;
                this.ProductExportWater.ProductExportComponent = (ProductExport)_ProductExport;
                this.ProductExportWater.RefreshControlQValues();
                if (_ParentComponent is IComponentExportPipeline)
                {
                    FlowrateValuesEditable = !iPipeExport.ExportPipelineExists((int)FlowType.Water);
                }
                else
                {
                    // Water, NGL, LPG and Gasoline assign the comparison result directly, so a
                    // value left by an earlier branch never carries over to them.
                    FlowrateValuesEditable = ((ProductExport)_ProductExport).WaterExportMethod == ProductTransportType.Road;
                }
                this.ProductExportWater.AllowExportPipelineLengthEdit = FlowrateValuesEditable;         
                this.ProductExportWater.ComponentForSynchronisation = _ProductExport;
            }
            else
            {
                this.tabMain.TabPages.Remove(this.tpgWater);
            }

			// The NGL, LPG and Gasoline tabs do not depend on OilAndWaterPresent and can appear
			// beside the combined tab.
			if(_ProductExport.NGLPresent)
			{
				this.ProductExportNGL.Product = ProductType.NGL;
                this.ProductExportNGL.ProductExportComponent = (ProductExport)_ProductExport;
				this.ProductExportNGL.RefreshControlQValues();
                
                if (_ParentComponent is IComponentExportPipeline)
                {
                    FlowrateValuesEditable = !iPipeExport.ExportPipelineExists((int)FlowType.NGL);
                }
                else
                {
                    FlowrateValuesEditable = ((ProductExport)_ProductExport).NGLExportMethod == ProductTransportType.Road;
                }
                this.ProductExportNGL.AllowExportPipelineLengthEdit = FlowrateValuesEditable;         

				this.ProductExportNGL.ComponentForSynchronisation = _ProductExport;
			}
			else
			{
				this.tabMain.TabPages.Remove(this.tpgNGL);
			}

			if(_ProductExport.LPGPresent)
			{
				this.ProductExportLPG.Product = ProductType.LPG;
                this.ProductExportLPG.ProductExportComponent = (ProductExport)_ProductExport;
				this.ProductExportLPG.RefreshControlQValues();
                
                if (_ParentComponent is IComponentExportPipeline)
                {
                    FlowrateValuesEditable = !iPipeExport.ExportPipelineExists((int)FlowType.LPG);
                }
                else
                {
                    FlowrateValuesEditable = ((ProductExport)_ProductExport).LPGExportMethod == ProductTransportType.Road;
                }
                this.ProductExportLPG.AllowExportPipelineLengthEdit = FlowrateValuesEditable;        

				this.ProductExportLPG.ComponentForSynchronisation = _ProductExport;
			}
			else
			{
				this.tabMain.TabPages.Remove(this.tpgLPG);
			}

			if(_ProductExport.GasolinePresent)
			{
				this.ProductExportGasoline.Product = ProductType.Gasoline;
                this.ProductExportGasoline.ProductExportComponent = (ProductExport)_ProductExport;
				this.ProductExportGasoline.RefreshControlQValues();

                if (_ParentComponent is IComponentExportPipeline)
                {
                    FlowrateValuesEditable = !iPipeExport.ExportPipelineExists((int)FlowType.Gasoline);
                }
                else
                {
                    FlowrateValuesEditable = ((ProductExport)_ProductExport).GasolineExportMethod == ProductTransportType.Road;
                }
                this.ProductExportGasoline.AllowExportPipelineLengthEdit = FlowrateValuesEditable;        

				this.ProductExportGasoline.ComponentForSynchronisation = _ProductExport;
			}
			else
			{
				this.tabMain.TabPages.Remove(this.tpgGasoline);
			}
            

            // With only NGL present, one tab remains and becomes selected; with nothing present,
            // hiding the docked tab control uncovers lblNoProductExport beneath it.
            if (this.tabMain.TabPages.Count > 0)
            {
                this.tabMain.SelectedIndex = 0;
            }
            else
            {
                this.tabMain.Visible = false;
            }
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tpgOil = new System.Windows.Forms.TabPage();
			this.ProductExportOil = new RalnoTo.Questor.Presentation.OnshoreProductExport.ProductExportPerProduct();
			this.tpgOilAndWater = new System.Windows.Forms.TabPage();
			this.ProductExportOilAndWater = new RalnoTo.Questor.Presentation.OnshoreProductExport.ProductExportPerProduct();
			this.tpgNGL = new System.Windows.Forms.TabPage();
			this.ProductExportNGL = new RalnoTo.Questor.Presentation.OnshoreProductExport.ProductExportPerProduct();
			this.tpgLPG = new System.Windows.Forms.TabPage();
			this.ProductExportLPG = new RalnoTo.Questor.Presentation.OnshoreProductExport.ProductExportPerProduct();
			this.tpgGasoline = new System.Windows.Forms.TabPage();
			this.ProductExportGasoline = new RalnoTo.Questor.Presentation.OnshoreProductExport.ProductExportPerProduct();
			this.tpgWater = new System.Windows.Forms.TabPage();
			this.ProductExportWater = new RalnoTo.Questor.Presentation.OnshoreProductExport.ProductExportPerProduct();
			this.lblNoProductExport = new System.Windows.Forms.Label();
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
			this.qvalcntMain.Controls.Add(this.lblNoProductExport);
			this.qvalcntMain.Size = new System.Drawing.Size(405, 610);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 610);
			this.pnlButtons.Size = new System.Drawing.Size(405, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(27, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(106, 8);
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
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(405, 610);
			this.tabMain.TabIndex = 0;
			// 
			// tpgOil
			// 
			this.tpgOil.Controls.Add(this.ProductExportOil);
			this.tpgOil.Location = new System.Drawing.Point(4, 22);
			this.tpgOil.Name = "tpgOil";
			this.tpgOil.Size = new System.Drawing.Size(397, 584);
			this.tpgOil.TabIndex = 0;
			this.tpgOil.Text = "Oil";
			this.tpgOil.UseVisualStyleBackColor = true;
			// 
			// ProductExportOil
			// 
			this.ProductExportOil.AllowExportPipelineLengthEdit = true;
			this.ProductExportOil.BackColor = System.Drawing.SystemColors.Control;
			this.ProductExportOil.ComponentForSynchronisation = null;
			this.ProductExportOil.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProductExportOil.Location = new System.Drawing.Point(0, 0);
			this.ProductExportOil.Name = "ProductExportOil";
			this.ProductExportOil.PipelineExport = false;
			this.ProductExportOil.ProductExportComponent = null;
			this.ProductExportOil.Size = new System.Drawing.Size(397, 584);
			this.ProductExportOil.TabIndex = 0;
			// 
			// tpgOilAndWater
			// 
			this.tpgOilAndWater.Controls.Add(this.ProductExportOilAndWater);
			this.tpgOilAndWater.Location = new System.Drawing.Point(4, 22);
			this.tpgOilAndWater.Name = "tpgOilAndWater";
			this.tpgOilAndWater.Size = new System.Drawing.Size(512, 234);
			this.tpgOilAndWater.TabIndex = 4;
			this.tpgOilAndWater.Text = "Oil and water";
			this.tpgOilAndWater.UseVisualStyleBackColor = true;
			// 
			// ProductExportOilAndWater
			// 
			this.ProductExportOilAndWater.AllowExportPipelineLengthEdit = true;
			this.ProductExportOilAndWater.BackColor = System.Drawing.SystemColors.Control;
			this.ProductExportOilAndWater.ComponentForSynchronisation = null;
			this.ProductExportOilAndWater.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProductExportOilAndWater.Location = new System.Drawing.Point(0, 0);
			this.ProductExportOilAndWater.Name = "ProductExportOilAndWater";
			this.ProductExportOilAndWater.PipelineExport = false;
			this.ProductExportOilAndWater.ProductExportComponent = null;
			this.ProductExportOilAndWater.Size = new System.Drawing.Size(512, 234);
			this.ProductExportOilAndWater.TabIndex = 1;
			// 
			// tpgNGL
			// 
			this.tpgNGL.Controls.Add(this.ProductExportNGL);
			this.tpgNGL.Location = new System.Drawing.Point(4, 22);
			this.tpgNGL.Name = "tpgNGL";
			this.tpgNGL.Size = new System.Drawing.Size(512, 234);
			this.tpgNGL.TabIndex = 1;
			this.tpgNGL.Text = "NGL";
			this.tpgNGL.UseVisualStyleBackColor = true;
			this.tpgNGL.Visible = false;
			// 
			// ProductExportNGL
			// 
			this.ProductExportNGL.AllowExportPipelineLengthEdit = true;
			this.ProductExportNGL.BackColor = System.Drawing.SystemColors.Control;
			this.ProductExportNGL.ComponentForSynchronisation = null;
			this.ProductExportNGL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProductExportNGL.Location = new System.Drawing.Point(0, 0);
			this.ProductExportNGL.Name = "ProductExportNGL";
			this.ProductExportNGL.PipelineExport = false;
			this.ProductExportNGL.ProductExportComponent = null;
			this.ProductExportNGL.Size = new System.Drawing.Size(512, 234);
			this.ProductExportNGL.TabIndex = 1;
			// 
			// tpgLPG
			// 
			this.tpgLPG.Controls.Add(this.ProductExportLPG);
			this.tpgLPG.Location = new System.Drawing.Point(4, 22);
			this.tpgLPG.Name = "tpgLPG";
			this.tpgLPG.Size = new System.Drawing.Size(512, 234);
			this.tpgLPG.TabIndex = 2;
			this.tpgLPG.Text = "LPG";
			this.tpgLPG.UseVisualStyleBackColor = true;
			this.tpgLPG.Visible = false;
			// 
			// ProductExportLPG
			// 
			this.ProductExportLPG.AllowExportPipelineLengthEdit = true;
			this.ProductExportLPG.BackColor = System.Drawing.SystemColors.Control;
			this.ProductExportLPG.ComponentForSynchronisation = null;
			this.ProductExportLPG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProductExportLPG.Location = new System.Drawing.Point(0, 0);
			this.ProductExportLPG.Name = "ProductExportLPG";
			this.ProductExportLPG.PipelineExport = false;
			this.ProductExportLPG.ProductExportComponent = null;
			this.ProductExportLPG.Size = new System.Drawing.Size(512, 234);
			this.ProductExportLPG.TabIndex = 1;
			// 
			// tpgGasoline
			// 
			this.tpgGasoline.Controls.Add(this.ProductExportGasoline);
			this.tpgGasoline.Location = new System.Drawing.Point(4, 22);
			this.tpgGasoline.Name = "tpgGasoline";
			this.tpgGasoline.Size = new System.Drawing.Size(512, 234);
			this.tpgGasoline.TabIndex = 3;
			this.tpgGasoline.Text = "Gasoline";
			this.tpgGasoline.UseVisualStyleBackColor = true;
			this.tpgGasoline.Visible = false;
			// 
			// ProductExportGasoline
			// 
			this.ProductExportGasoline.AllowExportPipelineLengthEdit = true;
			this.ProductExportGasoline.BackColor = System.Drawing.SystemColors.Control;
			this.ProductExportGasoline.ComponentForSynchronisation = null;
			this.ProductExportGasoline.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProductExportGasoline.Location = new System.Drawing.Point(0, 0);
			this.ProductExportGasoline.Name = "ProductExportGasoline";
			this.ProductExportGasoline.PipelineExport = false;
			this.ProductExportGasoline.ProductExportComponent = null;
			this.ProductExportGasoline.Size = new System.Drawing.Size(512, 234);
			this.ProductExportGasoline.TabIndex = 1;
			// 
			// tpgWater
			// 
			this.tpgWater.Controls.Add(this.ProductExportWater);
			this.tpgWater.Location = new System.Drawing.Point(4, 22);
			this.tpgWater.Name = "tpgWater";
			this.tpgWater.Size = new System.Drawing.Size(512, 234);
			this.tpgWater.TabIndex = 5;
			this.tpgWater.Text = "Water";
			this.tpgWater.UseVisualStyleBackColor = true;
			// 
			// ProductExportWater
			// 
			this.ProductExportWater.AllowExportPipelineLengthEdit = true;
			this.ProductExportWater.BackColor = System.Drawing.SystemColors.Control;
			this.ProductExportWater.ComponentForSynchronisation = null;
			this.ProductExportWater.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProductExportWater.Location = new System.Drawing.Point(0, 0);
			this.ProductExportWater.Name = "ProductExportWater";
			this.ProductExportWater.PipelineExport = false;
			this.ProductExportWater.ProductExportComponent = null;
			this.ProductExportWater.Size = new System.Drawing.Size(512, 234);
			this.ProductExportWater.TabIndex = 1;
			// 
			// lblNoProductExport
			// 
			this.lblNoProductExport.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblNoProductExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoProductExport.Location = new System.Drawing.Point(112, 289);
			this.lblNoProductExport.Name = "lblNoProductExport";
			this.lblNoProductExport.Size = new System.Drawing.Size(180, 32);
			this.lblNoProductExport.TabIndex = 4;
			this.lblNoProductExport.Text = "No product export";
			this.lblNoProductExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmProductExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(405, 648);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "frmProductExport";
			this.Text = "Product export";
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
				
		#region private members
		/// <summary>
		/// Designer-created controls; each TabPage hosts one ProductExportPerProduct docked to fill
		/// it, and InitializeQValueControls configures or removes each pair.
		/// </summary>
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tpgOil;
        private ProductExportPerProduct ProductExportOil;
		private System.Windows.Forms.TabPage tpgNGL;
        private ProductExportPerProduct ProductExportNGL;
		private System.Windows.Forms.TabPage tpgLPG;
        private ProductExportPerProduct ProductExportLPG;
        private ProductExportPerProduct ProductExportGasoline;
		private System.Windows.Forms.TabPage tpgGasoline;
		private System.Windows.Forms.Label lblNoProductExport;
		private System.Windows.Forms.TabPage tpgOilAndWater;
        private ProductExportPerProduct ProductExportOilAndWater;
        private System.Windows.Forms.TabPage tpgWater;
        private ProductExportPerProduct ProductExportWater;
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
