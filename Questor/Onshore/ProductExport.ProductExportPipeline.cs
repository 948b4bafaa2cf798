/*
 * Adapts one product's export pipeline, held on the product export engine, to the shared pipeline
 * sizing code. Each instance builds its own property set carrying every value the sizing
 * calculation is handed, and pairs most of them with a per-product engine property through the
 * GetProductExportValue methods. SetDefaults copies engine values into the local set and runs at
 * the end of construction; Calculate sizes the line on the local set; Save copies the local values
 * back to the engine. Which engine names are used depends only on the product fixed at
 * construction.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Onshore
{
    public partial class ProductExport
    {
        /// <summary>
        /// Interface for pipelines exporting products
        /// </summary>
        public class ProductExportPipeline
        {
            /// <summary>
            /// The owning export, kept for its adapter, which supplies the ambient temperature and
            /// the liquid densities.
            /// </summary>
            private ProductExport _ProductExport;
            /// <summary>
            /// Local property set owned by this pipeline; sizing and the default-pressure calls
            /// receive this set, not the engine's, so engine values change only through Save or the
            /// density getter.
            /// </summary>
            private QProperties _Properties;
            /// <summary>
            /// The same object as _ProductExport, held as the engine interface to reach its
            /// Properties by name and to rerun its Calculate in Undo.
            /// </summary>
            private IQTechnicalEngine _ProductExportTE;
            /// <summary>
            /// Fixed at construction; it selects the engine property names every getter below
            /// returns.
            /// </summary>
            private ProductType _Product;
            /// <summary>
            /// Each QValue field from here on is a property inside _Properties, and all of them
            /// except the inlet and outlet elevations' neighbours have one engine counterpart
            /// reached through the matching GetProductExportValue method.
            /// </summary>
            private QValue _qvalDiameter;
            private QValue _qvalLength;
            private QValue _qvalLiquidDensity;
            private QValue _qvalHCLiquidFlowrate;
            private QValue _qvalWaterFlowrate;
            private QValue _qvalMaterial;
            private QValue _qvalTemperature;
            private QValue _qvalPressureIn;
            private QValue _qvalPressureOut;
            private QValue _qvalInletElevation;
            private QValue _qvalOutletElevation;
            private QValue _qvalLockedPressure;
            private QValue _qvalCorrosionAllowance;
            private QValue _qvalCladdingThickness;
            private QValue _qvalWallThickness;

            /// <summary>
            /// Interface for pipelines exporting products
            /// </summary>
            public ProductExportPipeline(ProductExport ProductExport, ProductType Product)
            {
                // Store TE's for future references
                _ProductExport = ProductExport;
                _ProductExportTE = ProductExport;
                // Sizing parameters
                _Product = Product;
                // A fresh set per instance, so two pipelines of one export never share local
                // values or validators.
                _Properties = new QProperties();
                // The names given here are what the validators and Undo's name matching go by, so
                // renaming one changes which value they find.
                _qvalDiameter = _Properties.CreateProperty("Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter);
                _qvalLength = _Properties.CreateProperty("Length", QValueType.Real, QUnitCategoryID.LengthMedium);
				_qvalHCLiquidFlowrate = _Properties.CreateProperty("HCLiquidFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
				_qvalWaterFlowrate = _Properties.CreateProperty("WaterFlow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
                // Material choices come from the onshore pipeline material list; DiameterList
                // later builds its diameters from whichever of these is selected.
                QValueEnumOption[] PipelineMaterials = PipelineMaterialList.EnumOptionArray(PipelineMaterialList.Onshore());
                _qvalMaterial = _Properties.CreateProperty("Material", PipelineMaterials);
                _qvalTemperature = _Properties.CreateProperty("PipelineTemperature", QValueType.Real, QUnitCategoryID.Temperature);
                // Seeds the temperature with the adapter's minimum monthly ambient in degrees
                // Celsius; SetDefaults at the end of the constructor then transfers the engine's
                // per-product temperature into this property.
                _qvalTemperature.Parse(_ProductExport._Adapter.MinMonthlyAmbientTemperature_DegC, QUnitID.Temperature_Degrees_Centigrade);
                // Inlet and outlet pressures are both created without a value and filled from the
                // engine by SetDefaults; the locked-pressure option below decides which one is
                // held fixed while sizing.
                _qvalPressureIn = _Properties.CreateProperty("PressureIn", QValueType.Real, QUnitCategoryID.Pressure);
                _qvalPressureOut = _Properties.CreateProperty("PressureOut", QValueType.Real, QUnitCategoryID.Pressure);
                // Two options, inlet or outlet; SetDefaults ends by setting this to outlet
                // whatever the engine held.
                QValueEnumOption[] lockedPressureOptions = new QValueEnumOption[]
                {
                    new QValueEnumOption((int)PipelinePressureLocked.Inlet, "Inlet pressure"),
                    new QValueEnumOption((int)PipelinePressureLocked.Outlet, "Outlet pressure")
                };
                _qvalLockedPressure = _Properties.CreateProperty("PipelinePressureLocked", lockedPressureOptions);
                _qvalLockedPressure.DisplayName = "Fixed pressure when sizing";
				// Corrosion allowance, wall thickness and cladding share the pipeline-walls unit
				// category, so TransferValue takes its same-category branch whenever the engine
				// side uses that category too.
				_qvalCorrosionAllowance = _Properties.CreateProperty("CorrosionAllowance", QValueType.Real, QUnitCategoryID.PipelineWalls);
                _qvalWallThickness = _Properties.CreateProperty("WallThickness", QValueType.Real, QUnitCategoryID.PipelineWalls);
				_qvalCladdingThickness = _Properties.CreateProperty("CladdingThickness", QValueType.Real, QUnitCategoryID.PipelineWalls);
                // Named API but created in the liquid density category; it is seeded with the
                // adapter's density for this product, given in degrees API.
                _qvalLiquidDensity = _Properties.CreateProperty("API", QValueType.Real, QUnitCategoryID.DensityLiquid);
                _qvalLiquidDensity.Parse(GetLiquidDensity_API(_ProductExport._Adapter, Product), QUnitID.Liquid_density_Degrees_API);

                // Fake parameters
                _Properties.CreateProperty("BuckleArrestors", QValueType.Boolean, QUnitCategoryID.Dimensionless).Parse(false);

                // Seventeen options numbered 0 to 16; the property is then set to the integer of
                // FlowType.OilWatergasOther, and the temperature validator reads this property
                // alongside the material.
                QValueEnumOption[] fluidTypeList = new QValueEnumOption[]
				{
                    new QValueEnumOption(0, "Oil"),
                    new QValueEnumOption(1, "Liquid"),
                    new QValueEnumOption(2, "Water injection"),
                    new QValueEnumOption(3, "Gas injection"),
                    new QValueEnumOption(4, "Methanol"),
                    new QValueEnumOption(5, "Gas"),
                    new QValueEnumOption(6, "Two phase"),
                    new QValueEnumOption(7, "Gas lift"),
                    new QValueEnumOption(8, "NGL"),
                    new QValueEnumOption(9, "LPG"),
                    new QValueEnumOption(10, "Gasoline"),
                    new QValueEnumOption(11, "Water"),
                    new QValueEnumOption(12, "Oil and gas"),
                    new QValueEnumOption(13, "Oil and water"),
                    new QValueEnumOption(14, "Other"),
                    new QValueEnumOption(15, "Condensate"),
                    new QValueEnumOption(16, "LNG")
                };
				_Properties.CreateProperty("FlowType", fluidTypeList).Parse((int)FlowType.OilWatergasOther);
                // Gas flow and water depth are fixed at zero here and are touched by neither
                // SetDefaults nor Save.
                _Properties.CreateProperty("GasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow).Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                _Properties.CreateProperty("WaterDepth", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(0, QUnitID.Length_Metres);
                // Created without a value and kept in no field, these are reached only by name
                // inside _Properties.
                _Properties.CreateProperty("StandardOD", QValueType.Real, QUnitCategoryID.PipelineDiameter);
                _Properties.CreateProperty("PLIDinMetres", QValueType.Real, QUnitCategoryID.LengthMedium);
                _Properties.CreateProperty("SuperficialGasVelocity", QValueType.Real, QUnitCategoryID.SpeedFluid);
                _Properties.CreateProperty("SuperficialLiquidVelocity", QValueType.Real, QUnitCategoryID.SpeedFluid);
                _Properties.CreateProperty("GasDensity", QValueType.Real, QUnitCategoryID.DensityGas);
                _Properties.CreateProperty("LiquidDensity", QValueType.Real, QUnitCategoryID.DensityLiquid);
                _Properties.CreateProperty("GasViscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid);
                _Properties.CreateProperty("LiquidViscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid);
                _Properties.CreateProperty("StartPressure", QValueType.Real, QUnitCategoryID.Pressure);
                // The elevations are kept in fields because, unlike the unfielded properties
                // around them, they are transferred to and from the engine.
                _qvalInletElevation = _Properties.CreateProperty("InletElevationm", QValueType.Real, QUnitCategoryID.LengthMedium);
                _qvalOutletElevation = _Properties.CreateProperty("OutletElevationm", QValueType.Real, QUnitCategoryID.LengthMedium);
                _Properties.CreateProperty("BBInputPipelength", QValueType.Real, QUnitCategoryID.LengthMedium);
                _Properties.CreateProperty("InclinationAngle", QValueType.Real, QUnitCategoryID.Dimensionless);
                _Properties.CreateProperty("CalculateInlet", QValueType.Boolean, QUnitCategoryID.Dimensionless);
                
                // Runs last, once every property exists, with locks honoured, so each local value
                // takes the engine's value and lock flag.
                SetDefaults(false);
            }

            /// <summary>
            /// These validators need to be created per pipeline instance so we cannot pass them in via resource file.
            /// </summary>
            private void InitCustomQValueValidators()
            {
                // Each validator is bound to this instance's own Material, WallThickness or
                // FlowType property, so checks see the local choices at the moment they run.
                _Properties["Length"].Validator = new LengthQValueValidator();
                _Properties["WallThickness"].Validator = new WallThicknessQValueValidator();
                // Corrosion allowance is checked against the selected material and the wall
                // thickness, temperature against material and flow type, and both pressures
                // against material alone.
                _Properties["CorrosionAllowance"].Validator = new PipelineAndFlowlineSharedValidation.CorrosionAllowanceQValueValidator(_Properties["Material"], _Properties["WallThickness"]);
                // The FlowType value fixed in the constructor therefore takes part in every
                // temperature check.
                _Properties["PipelineTemperature"].Validator = new PipelineAndFlowlineSharedValidation.OnshoreFluidTemperatureQValueValidator(_Properties["Material"], _Properties["FlowType"]);
                // Inlet and outlet get separate validator instances, each bound to the same local
                // Material property.
                _Properties["PressureIn"].Validator = new PipelineAndFlowlineSharedValidation.OnshoreLinePressureQValueValidator(_Properties["Material"]);
                _Properties["PressureOut"].Validator = new PipelineAndFlowlineSharedValidation.OnshoreLinePressureQValueValidator(_Properties["Material"]);
            }

            /// <summary>
            /// Calculates the Pipeline
            /// </summary>
            public void Calculate()
            {
                // New validators are attached on every call, replacing those from any earlier
                // call, before sizing runs.
                InitCustomQValueValidators();
                // The first two flags are passed as false and the line usage is set to onshore.
                // The results are written into _Properties, and Save has to be called to copy them
                // back to the engine.
                PipelineSizing.Calculate(_Properties, false, false, LineUsage.Onshore);
            }

            /// <summary>
            /// Sets default Pressures
            /// </summary>
            public void SetDefaultPressures()
            {
                // Works on the local set; DefaultLockedPressure makes this same call itself when
                // its default item is missing.
                PipelineSizing.SetDefaultPressures(_Properties);
            }

            /// <summary>
            /// Saves the Pipeline data
            /// </summary>
            public void Save()
            {
                // Copies local to engine with locks honoured: each engine property is unlocked,
                // switched to the local unit where the categories match, given the local value and
                // then the local lock flag. Unlike SetDefaults, the three wall values are written
                // even when the material is glass reinforced plastic.
                TransferValue(_qvalDiameter, GetProductExportValueDiameter(_Product), false);
                // Fetching the engine density first reparses it from the adapter's API density;
                // the local density is then transferred over that figure.
                TransferValue(_qvalLiquidDensity, GetProductExportValueLiquidDensity(_Product), false);
                TransferValue(_qvalLength, GetProductExportValueLength(_Product), false);
                TransferValue(_qvalHCLiquidFlowrate, GetProductExportValueHCLiquidFlowrate(_Product), false);
                TransferValue(_qvalWaterFlowrate, GetProductExportValueWaterFlowrate(_Product), false);
                TransferValue(_qvalMaterial, GetProductExportValueMaterial(_Product), false);
                TransferValue(_qvalTemperature, GetProductExportValueTemperature(_Product), false);
                TransferValue(_qvalPressureIn, GetProductExportValuePressureIn(_Product), false);
                TransferValue(_qvalPressureOut, GetProductExportValuePressureOut(_Product), false);
                TransferValue(_qvalInletElevation, GetProductExportValueInletElevation(_Product), false);
                TransferValue(_qvalOutletElevation, GetProductExportValueOutletElevation(_Product), false);
                // The locked-pressure choice goes back to the engine too, so the outlet default
                // forced by SetDefaults reaches the engine on the next Save unless it is changed
                // locally.
                TransferValue(_qvalLockedPressure, GetProductExportValueLockedPressure(_Product), false);
                TransferValue(_qvalCorrosionAllowance, GetProductExportValueCorrosionAllowance(_Product), false);
                TransferValue(_qvalWallThickness, GetProductExportValueWallThickness(_Product), false);
                TransferValue(_qvalCladdingThickness, GetProductExportValueCladdingThickness(_Product), false);
            }

            /// <summary>
            /// Looks up the engine-side property that matches controlQval by name, unlocks it, and
            /// runs the whole engine calculation again so the default value replaces the user's
            /// value.
            /// </summary>
            public void Undo(QValue controlQval)
            {
                // Matching is by Name, and the local properties carry names such as Diameter, API
                // or PipelinePressureLocked, so controlQval is expected to be one of this
                // pipeline's local QValues, not an engine property.
                QValue undoQval = null;

                if (controlQval.Name == _qvalDiameter.Name)
                {
                    undoQval = GetProductExportValueDiameter(_Product);
                }
                else if (controlQval.Name == _qvalLiquidDensity.Name)
                {
                    // Fetching the density target also reparses the engine density from the
                    // adapter before it is unlocked.
                    undoQval = GetProductExportValueLiquidDensity(_Product);
                }
                else if (controlQval.Name == _qvalLength.Name)
                {
                    undoQval = GetProductExportValueLength(_Product);
                }
                else if (controlQval.Name == _qvalHCLiquidFlowrate.Name)
                {
                    undoQval = GetProductExportValueHCLiquidFlowrate(_Product);
                }
				else if (controlQval.Name == _qvalWaterFlowrate.Name)
				{
					undoQval = GetProductExportValueWaterFlowrate(_Product);
				}
                else if (controlQval.Name == _qvalMaterial.Name)
                {
                    undoQval = GetProductExportValueMaterial(_Product);
                }
                else if (controlQval.Name == _qvalTemperature.Name)
                {
                    undoQval = GetProductExportValueTemperature(_Product);
                }
                else if (controlQval.Name == _qvalPressureIn.Name)
                {
                    undoQval = GetProductExportValuePressureIn(_Product);
                }
                else if (controlQval.Name == _qvalPressureOut.Name)
                {
                    undoQval = GetProductExportValuePressureOut(_Product);
                }
                else if (controlQval.Name == _qvalInletElevation.Name)
                {
                    undoQval = GetProductExportValueInletElevation(_Product);
                }
                else if (controlQval.Name == _qvalOutletElevation.Name)
                {
                    undoQval = GetProductExportValueOutletElevation(_Product);
                }
                else if (controlQval.Name == _qvalLockedPressure.Name)
                {
                    undoQval = GetProductExportValueLockedPressure(_Product);
                }
                else if (controlQval.Name == _qvalCorrosionAllowance.Name)
                {
                    undoQval = GetProductExportValueCorrosionAllowance(_Product);
                }
                else if (controlQval.Name == _qvalWallThickness.Name)
                {
                    undoQval = GetProductExportValueWallThickness(_Product);
                }
                else if (controlQval.Name == _qvalCladdingThickness.Name)
                {
                    undoQval = GetProductExportValueCladdingThickness(_Product);
                }

                // Only the engine property is unlocked; the local copy is left as it is.
                undoQval.IsLocked = false;
                // The whole engine recalculates, not only this pipeline's values.
                _ProductExportTE.Calculate();
            }

            /// <summary>
            /// Sets default values for an export type
            /// </summary>
            public void SetDefaults(bool IgnoreLocks)
            {
                // Transferring all properties, including locked properties
                TransferValue(GetProductExportValueDiameter(_Product), _qvalDiameter, IgnoreLocks);
                // With IgnoreLocks true only values move and the local lock flags and units stay
                // as they were; with false the local properties also take the engine's lock flags.
                TransferValue(GetProductExportValueLiquidDensity(_Product), _qvalLiquidDensity, IgnoreLocks);
                TransferValue(GetProductExportValueLength(_Product), _qvalLength, IgnoreLocks);
                TransferValue(GetProductExportValueHCLiquidFlowrate(_Product), _qvalHCLiquidFlowrate, IgnoreLocks);
                TransferValue(GetProductExportValueWaterFlowrate(_Product), _qvalWaterFlowrate, IgnoreLocks);
                TransferValue(GetProductExportValueMaterial(_Product), _qvalMaterial, IgnoreLocks);
                TransferValue(GetProductExportValueTemperature(_Product), _qvalTemperature, IgnoreLocks);
                TransferValue(GetProductExportValuePressureIn(_Product), _qvalPressureIn, IgnoreLocks);
                TransferValue(GetProductExportValuePressureOut(_Product), _qvalPressureOut, IgnoreLocks);
                TransferValue(GetProductExportValueInletElevation(_Product), _qvalInletElevation, IgnoreLocks);
                TransferValue(GetProductExportValueOutletElevation(_Product), _qvalOutletElevation, IgnoreLocks);
                TransferValue(GetProductExportValueLockedPressure(_Product), _qvalLockedPressure, IgnoreLocks);
                // The glass reinforced plastic test reads the engine's material, not the local
                // one; when it holds, corrosion allowance, wall thickness and cladding keep their
                // earlier local values, which have no value right after construction.
                if (!IsGlassReinforcedPlasticMaterial(_Product))
                {
                    TransferValue(GetProductExportValueCorrosionAllowance(_Product), _qvalCorrosionAllowance, IgnoreLocks);
                    TransferValue(GetProductExportValueWallThickness(_Product), _qvalWallThickness, IgnoreLocks);
                    TransferValue(GetProductExportValueCladdingThickness(_Product), _qvalCladdingThickness, IgnoreLocks);
                }
                // The fixed pressure is set to outlet after the transfers, so whatever the engine
                // held for this product is replaced locally on every call.
                _qvalLockedPressure.Parse((int)PipelinePressureLocked.Outlet);
            }

            /// <summary>
            /// Each GetProductExportValue method maps the product to the engine name
            /// '&lt;Product&gt;ExportPipeline_&lt;Suffix&gt;' and returns what the engine set holds
            /// under it; a product outside the six cases returns null. Example: Oil gives
            /// OilExportPipeline_NominalDiameter and LPG gives LPGExportPipeline_NominalDiameter.
            /// </summary>
            private QValue GetProductExportValueDiameter(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_NominalDiameter"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_NominalDiameter"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_NominalDiameter"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_NominalDiameter"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_NominalDiameter"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_NominalDiameter"];
                        break;
                }
                return qval;
            }

            /// <summary>
            /// Oil and OilAndWater end up with the same engine density, since both are parsed from
            /// the adapter's oil API value.
            /// </summary>
            private QValue GetProductExportValueLiquidDensity(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_LiquidDensity"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_LiquidDensity"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_LiquidDensity"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_LiquidDensity"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_LiquidDensity"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_LiquidDensity"];
                        break;
                }
                // Unlike the other getters this one writes: every call parses the adapter's API
                // density into the engine property, so SetDefaults, Save and Undo all start from
                // the adapter's figure.
                qval.Parse(GetLiquidDensity_API(_ProductExport._Adapter, Product), QUnitID.Liquid_density_Degrees_API);
                return qval;
            }

            /// <summary>
            /// The same names the export's QValue manager returns from ExportPipelineLengthQValue.
            /// </summary>
            private QValue GetProductExportValueLength(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_Length"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_Length"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_Length"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_Length"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_Length"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_Length"];
                        break;
                }
                return qval;
            }

            /// <summary>
            /// Hydrocarbon flow comes from the product's LiquidFlowrate property for the five
            /// hydrocarbon products.
            /// </summary>
            private QValue GetProductExportValueHCLiquidFlowrate(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_LiquidFlowrate"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_LiquidFlowrate"];
                        break;
					case ProductType.NGL:
						qval = _ProductExportTE.Properties["NGLExportPipeline_LiquidFlowrate"];
						break;
					case ProductType.LPG:
						qval = _ProductExportTE.Properties["LPGExportPipeline_LiquidFlowrate"];
						break;
					case ProductType.Gasoline:
						qval = _ProductExportTE.Properties["GasolineExportPipeline_LiquidFlowrate"];
						break;
					case ProductType.Water:
						// Water has no hydrocarbon flow: a standalone property named
						// HCLiquidFlowDummy at zero barrels per day is returned, so SetDefaults
						// reads zero and Save writes into an object nothing else holds.
						qval = new QProperties().CreateProperty("HCLiquidFlowDummy", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
						qval.Parse(0.0, QUnitID.Liquid_volume_flow_Barrels_per_day); // Never used.
						break;
                }
                return qval;
            }

            /// <summary>
            /// Returns an engine property only for OilAndWater and Water; the four hydrocarbon-only
            /// products each get a new zero property named WaterFlowDummy.
            /// </summary>
            private QValue GetProductExportValueWaterFlowrate(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
				    case ProductType.Oil:
				    case ProductType.NGL:
				    case ProductType.LPG:
				    case ProductType.Gasoline:
				        qval = new QProperties().CreateProperty("WaterFlowDummy", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
                        qval.Parse(0.0, QUnitID.Liquid_volume_flow_Barrels_per_day); // Never used.
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_WaterFlowrate"];
                        break;
                    case ProductType.Water:
                        // For Water the engine's LiquidFlowrate property feeds the local water
                        // flow while the hydrocarbon flow gets the zero dummy; OilAndWater reads
                        // its own WaterFlowrate property instead.
                        qval = _ProductExportTE.Properties["WaterExportPipeline_LiquidFlowrate"]; 
					    break;
                }
                return qval;
            }

            /// <summary>
            /// Also read by IsGlassReinforcedPlasticMaterial, so the wall-value skip in SetDefaults
            /// follows the engine's material.
            /// </summary>
            private QValue GetProductExportValueMaterial(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_Material"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_Material"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_Material"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_Material"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_Material"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_Material"];
                        break;
                }
                return qval;
            }

            /// <summary>
            /// Engine temperatures are kept per product; this is the source SetDefaults transfers
            /// over the ambient seed.
            /// </summary>
            private QValue GetProductExportValueTemperature(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_Temperature"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_Temperature"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_Temperature"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_Temperature"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_Temperature"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_Temperature"];
                        break;
                }
                return qval;
            }

            /// <summary>
            /// Inlet and outlet pressures come from separate engine properties, PressureIn and
            /// PressureOut, which Save later writes back from the local copies.
            /// </summary>
            private QValue GetProductExportValuePressureIn(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_PressureIn"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_PressureIn"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_PressureIn"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_PressureIn"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_PressureIn"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_PressureIn"];
                        break;
                }
                return qval;
            }

            private QValue GetProductExportValuePressureOut(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_PressureOut"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_PressureOut"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_PressureOut"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_PressureOut"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_PressureOut"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_PressureOut"];
                        break;
                }
                return qval;
            }

            private QValue GetProductExportValueInletElevation(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_InletElevation"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_InletElevation"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_InletElevation"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_InletElevation"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_InletElevation"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_InletElevation"];
                        break;
                }
                return qval;
            }

            private QValue GetProductExportValueOutletElevation(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_OutletElevation"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_OutletElevation"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_OutletElevation"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_OutletElevation"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_OutletElevation"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_OutletElevation"];
                        break;
                }
                return qval;
            }

            /// <summary>
            /// The engine name ends in _PressureLocked while the local property is named
            /// PipelinePressureLocked; the pairing rests on this method, not on the names.
            /// </summary>
            private QValue GetProductExportValueLockedPressure(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_PressureLocked"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_PressureLocked"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_PressureLocked"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_PressureLocked"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_PressureLocked"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_PressureLocked"];
                        break;
                }
                return qval;
            }

            private QValue GetProductExportValueCorrosionAllowance(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_CorrosionAllowance"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_CorrosionAllowance"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_CorrosionAllowance"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_CorrosionAllowance"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_CorrosionAllowance"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_CorrosionAllowance"];
                        break;
                }
                return qval;
            }

            private QValue GetProductExportValueCladdingThickness(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_CladdingThickness"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_CladdingThickness"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_CladdingThickness"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_CladdingThickness"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_CladdingThickness"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_CladdingThickness"];
                        break;
                }
                return qval;
            }

            /// <summary>
            /// Wall thickness, like corrosion allowance and cladding, is neither fetched nor
            /// overwritten by SetDefaults when the engine material is glass reinforced plastic,
            /// though Save still writes it.
            /// </summary>
            private QValue GetProductExportValueWallThickness(ProductType Product)
            {
                QValue qval = null;
                switch (Product)
                {
                    case ProductType.Oil:
                        qval = _ProductExportTE.Properties["OilExportPipeline_WallThickness"];
                        break;
                    case ProductType.OilAndWater:
                        qval = _ProductExportTE.Properties["OilAndWaterExportPipeline_WallThickness"];
                        break;
                    case ProductType.Water:
                        qval = _ProductExportTE.Properties["WaterExportPipeline_WallThickness"];
                        break;
                    case ProductType.NGL:
                        qval = _ProductExportTE.Properties["NGLExportPipeline_WallThickness"];
                        break;
                    case ProductType.LPG:
                        qval = _ProductExportTE.Properties["LPGExportPipeline_WallThickness"];
                        break;
                    case ProductType.Gasoline:
                        qval = _ProductExportTE.Properties["GasolineExportPipeline_WallThickness"];
                        break;
                }
                return qval;
            }

            /// <summary>
            /// Copies one QValue into another across unit categories. Dimensionless sources are
            /// assigned directly; same-category values are assigned after Dst switches to Src's
            /// unit; values in different categories sharing a core category are converted
            /// numerically into Dst's current unit; any other pairing leaves Dst's value untouched.
            /// </summary>
            private void TransferValue(QValue Src, QValue Dst, bool IgnoreLock)
            {
                // When locks are honoured Dst is unlocked first and given Src's lock flag at the
                // end, so the lock state travels with the value.
                if (!IgnoreLock)
                {
                    Dst.IsLocked = false;
                }

                // Only Src's category is checked, so a dimensionless source is assigned even when
                // Dst sits in another category.
                if (Src.QUnitCategory.ID == QUnitCategoryID.Dimensionless)
                {
                    Dst.Assign(Src);
                }
                else if (Dst.QUnitCategory == Src.QUnitCategory)
                {
                    if (!IgnoreLock)
                    {
                        // Dst takes Src's unit only when locks are honoured; with IgnoreLock true
                        // it keeps its own unit.
                        Dst.ChangeUnit(Src.QUnit);
                    }
                    Dst.Assign(Src);
                }
                else if (Src.QUnitCategory.CoreCategoryID == Dst.QUnitCategory.CoreCategoryID)
                {
                    // Example: Src holding 2 in a unit a thousand times larger than Dst's unit
                    // arrives in Dst as 2000 in Dst's own unit.
                    double d = Src.ToDouble(Src.QUnit.ID);
                    double u = CoreUnitDatabase.Convert(Src.QUnitCategory.CoreCategoryID, Src.QUnit.ID, Dst.QUnit.ID, d);
                    // Parse stores the converted number in Dst's existing unit, so Dst's unit
                    // choice survives this branch whatever the lock setting.
                    Dst.Parse(u, Dst.QUnit.ID);
                }
                // When no branch applied, Dst still takes Src's lock flag even though its value
                // did not change.
                if (!IgnoreLock)
                {
                    Dst.IsLocked = Src.IsLocked;
                }
            }

            /// <summary>
            /// Reads the material from the engine property, not from the local _qvalMaterial, so a
            /// local material change that has not been saved does not count.
            /// </summary>
            private bool IsGlassReinforcedPlasticMaterial(ProductType product)
            {
                bool result = false;

                Material material = (Material)GetProductExportValueMaterial(product).ToInt();
                // Only Grp counts; every other material, including any integer outside the enum,
                // gives false.
                if (material == RalnoTo.Questor.Domain.Component.PipeSize.Material.Grp)
                {
                    result = true;
                }
                return result;
            }

            /// <summary>
            /// Oil and OilAndWater share the adapter's oil density, and any product outside the six
            /// gives 0.0. Used both to seed the local density and inside the engine density getter.
            /// </summary>
            private double GetLiquidDensity_API(IProductExportAdapter Adapter, ProductType Product)
            {
                double d = 0.0;
                switch (Product)
                {
                    case ProductType.Oil:
                    case ProductType.OilAndWater:
                        d = Adapter.LiquidDensityOil_API;
                        break;
                    case ProductType.NGL:
                        d = Adapter.LiquidDensityNGL_API;
                        break;
                    case ProductType.LPG:
                        d = Adapter.LiquidDensityLPG_API;
                        break;
                    case ProductType.Gasoline:
                        d = Adapter.LiquidDensityGasoline_API;
                        break;
                    case ProductType.Water:
                        d = Adapter.LiquidDensityWater_API;
                        break;
                }
                return d;
            }

            public DiameterList DiameterList
            {
                get
                {
                    // Built on every read from the local material, so it follows a material chosen
                    // locally but not yet saved.
                    return DiameterHandler.CreateDiameterList(_qvalMaterial);
                }
            }

            /// <summary>
            /// Set only in the constructor, so a pipeline never changes product.
            /// </summary>
            public ProductType Product
            {
                get { return _Product; }
            }

            /// <summary>
            /// These getters expose the local QValues; edits to them stay local until Save copies
            /// them to the engine.
            /// </summary>
            public QValue Diameter
            {
                get { return _qvalDiameter; }
            }

            public QValue Length
            {
                get { return _qvalLength; }
            }

            public QValue LiquidDensity
            {
                get { return _qvalLiquidDensity; }
            }

			/// <summary>
			/// For Water this carries the dummy's zero after SetDefaults, not an engine flow.
			/// </summary>
			public QValue HCLiquidFlowrate
			{
				get { return _qvalHCLiquidFlowrate; }
			}

            /// <summary>
            /// True for every product except Water.
            /// </summary>
            public bool IsHCLiquidType()
            {
                bool result = false;
                switch (_Product)
                {
					case ProductType.Oil:
                    case ProductType.OilAndWater:
					case ProductType.NGL:
					case ProductType.LPG:
					case ProductType.Gasoline:
                        result = true;
                        break;
                }
                return result;
            }

			/// <summary>
			/// True where the product carries water: OilAndWater and Water.
			/// </summary>
			public bool IsWaterType()
			{
				bool result = false;
				switch (_Product)
				{
					case ProductType.OilAndWater:
					case ProductType.Water:
						result = true;
						break;
				}
				return result;
			}

			/// <summary>
			/// True only for Water; OilAndWater carries water, so IsWaterType is true for it, yet
			/// this returns false.
			/// </summary>
			public bool IsWaterEditable()
			{
				bool result = false;
				if (_Product == ProductType.Water)
				{
					result = true;
				}
				return result;
			}

            /// <summary>
            /// Holds the engine's LiquidFlowrate for Water, the WaterFlowrate for OilAndWater and
            /// zero for the rest.
            /// </summary>
            public QValue WaterFlowrate
            {
				get { return _qvalWaterFlowrate; }
            }

            /// <summary>
            /// Changing this locally alters DiameterList and the validators bound to Material, but
            /// not the glass reinforced plastic test in SetDefaults, which reads the engine.
            /// </summary>
            public QValue Material
            {
				get { return _qvalMaterial; }
            }

			public QValue Temperature
			{
				get { return _qvalTemperature; }
			}

            public QValue InletElevation
            {
                get { return _qvalInletElevation; }
            }

            public QValue OutletElevation
            {
                get { return _qvalOutletElevation; }
            }

            public QValue PressureIn
            {
                get
                {
                    return _qvalPressureIn;
                }
            }

            public QValue PressureOut
            {
                get
                {
                    return _qvalPressureOut;
                }
            }

            /// <summary>
            /// Holds the integer of PipelinePressureLocked.Inlet or Outlet, matching the two
            /// options created in the constructor.
            /// </summary>
            public QValue LockedPressure
            {
                get { return _qvalLockedPressure; }
            }

            public QValue CorrosionAllowance
            {
                get { return _qvalCorrosionAllowance; }
            }

            public QValue CladdingThickness
            {
                get { return _qvalCladdingThickness; }
            }

            public QValue WallThickness
            {
                get { return _qvalWallThickness; }
            }

            /// <summary>
            /// Returns the inlet pressure that the pipeline model uses by default in sizing
            /// </summary>
            public QValue DefaultPressureIn
            {
                get
                {
                    // Read directly, without the existence check DefaultLockedPressure makes
                    // before reading its item; the outlet default below reads the same way.
                    return _Properties["DefaultInletPressure"];
                }
            }

            /// <summary>
            /// Returns the outlet pressure that the pipeline model uses by default in sizing
            /// </summary>
            public QValue DefaultPressureOut
            {
                get
                {
                    return _Properties["DefaultOutletPressure"];
                }
            }

            /// <summary>
            /// Returns the pressure that the pipeline model locks by default in sizing
            /// </summary>
            public QValue DefaultLockedPressure
            {
                get
                {
                    // The first read fills the default pressures in the local set when the item is
                    // missing; later reads return the stored item.
                    if (!_Properties.ItemExists("DefaultPressureLocked"))
                    {
                        // Filling defaults here changes the local set as a side effect of reading
                        // the property.
                        PipelineSizing.SetDefaultPressures(_Properties);
                    }
                    return _Properties["DefaultPressureLocked"];
                }
            }

            /// <summary>
            /// Additional property names for pipelines.
            /// </summary>
            private static class PropertyName
            {
                /// <summary>
                /// The same string the constructor gives the local locked-pressure property.
                /// </summary>
                public const string LockedPressure = "PipelinePressureLocked";
            }
        }
    }
}
