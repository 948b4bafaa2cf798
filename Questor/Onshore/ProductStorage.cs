using RalnoTo.Questor.Core;

using RalnoTo.Questor.DataAccess;

using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Onshore
{
	/// <summary>
	/// Summary description for ProductStorage.
	/// </summary>
	public class ProductStorage : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IEquipmentSystem
	{
		static private QProperties _PropertyListForType;
		private IProductStorageAdapter _Adapter;

		#region Constructors
		static ProductStorage()
		{
			// The property definitions are loaded once per type from an embedded resource.
			// Instances only refresh their unit categories from this shared list.
			_PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Onshore.ProductStorage.QProperties.xml", typeof(PropertyName));
		}

		private void InitPropertiesInstance()
		{
			RefreshUnitCategoriesForProperties(_PropertyListForType, null);			
		}

		public ProductStorage(string DisplayName)
			: base(DisplayName)
		{
			Init();
		}

		public ProductStorage(string DisplayName, IProductStorageAdapter Adapter)
			: base(DisplayName, Adapter)
		{
			_Adapter = Adapter;
			Init();
		}

		private void Init()
		{
			InitPropertiesInstance();
			InitCustomQValueValidators();
		}

		/// <summary>
		/// Initializes custom QValue validators for _qPropTE object.
		/// </summary>
		private void InitCustomQValueValidators()
		{
			// Volume and diameter validators are bound to the matching vessel-type value, so their
			// limits follow that product's current type.
			StoragePressurisedDesignCapacityQValueValidator nglVesselVolValidator = new StoragePressurisedDesignCapacityQValueValidator(_qPropTE[PropertyName.NGLVesselType]);
			_qPropTE[PropertyName.NGLVesselVolume].Validator = nglVesselVolValidator;

			StoragePressurisedDesignCapacityQValueValidator lpgVesselVolValidator = new StoragePressurisedDesignCapacityQValueValidator(_qPropTE[PropertyName.LPGVesselType]);
			_qPropTE[PropertyName.LPGVesselVolume].Validator = lpgVesselVolValidator;

			StoragePressurisedDiameterQValueValidator lpgVesselDiamValidator = new StoragePressurisedDiameterQValueValidator(_qPropTE[PropertyName.LPGVesselType]);
			_qPropTE[PropertyName.LPGVesselDiameter].Validator = lpgVesselDiamValidator;

			StoragePressurisedDiameterQValueValidator nglVesselDiamValidator = new StoragePressurisedDiameterQValueValidator(_qPropTE[PropertyName.NGLVesselType]);
			_qPropTE[PropertyName.NGLVesselDiameter].Validator = nglVesselDiamValidator;

		}
	
		#endregion

		#region Private methods

		private void LoadDefaults()
		{			
			if (_Adapter == null)
			{
				// Create a default adapter if one wasn't supplied
				_Adapter = new DefaultProductStorageAdapter();
			}
			// The adapter falls back to a default when none is supplied. It is created here rather
			// than in the constructor, so _Adapter stays null until Calculate has run once.
			CalculateStorage();

		}

		/// <summary>
		/// Calculates design parameters for product storage facilities
		/// </summary>
		private void CalculateStorage()
		{			
			CalculateTimeAndCapacity();
			// Combined mode sizes only the combined tanks and clears the separate oil and water
			// values. Separate mode does the reverse. Time and capacity must be computed first
			// because tank sizing reads the capacities.
			if (_Adapter.OilAndWater)
			{
				CalculateTankOilAndWater();
			}
			else
			{
				CalculateTankOil();
				// Water tanks are sized only when the adapter reports water-only. Otherwise the
				// water values are cleared even if a water rate exists.
				CalculateTankWater();
			}
			CalculateTankGasoline();
			CalculateVesselNGL();
			CalculateVesselLPG();
		}

		private void CalculateTimeAndCapacity()
		{
			double oilImportRateBBLD = 0;
			double oilAndWaterImportRateBBLD = 0;
			double waterImportRateBBLD = 0;

			// If oil and water are processed in the same sub unit, then Oil is included in QProp OilAndWaterImportRateMbbld
			if (_Adapter.OilAndWater)
			{
				// In combined mode the oil and water rates are summed into the combined stream and
				// the separate oil and water rates stay at 0. Their storage times and capacities
				// therefore become null below.
				oilAndWaterImportRateBBLD = _Adapter.ImportRateOil_Mbbld + _Adapter.ImportRateWater_Mbbld;
			}			
			else
			{
				oilImportRateBBLD = _Adapter.ImportRateOil_Mbbld;
				waterImportRateBBLD = _Adapter.ImportRateWater_Mbbld;

			}
			double nglImportRateBBLD = _Adapter.ImportRateNGL_Mbbld;
			double lpgImportRateBBLD = _Adapter.ImportRateLPG_Mbbld;
			double gasolineImportRateBBLD = _Adapter.ImportRateGasoline_Mbbld;
		
			CalculateStorageTime(oilImportRateBBLD > 0,         _Adapter.ExportMethodOil,      _qPropTE[PropertyName.OilStorageTime]);
			CalculateStorageTime(nglImportRateBBLD > 0,         _Adapter.ExportMethodNGL,      _qPropTE[PropertyName.NGLStorageTime]);
			CalculateStorageTime(lpgImportRateBBLD > 0,         _Adapter.ExportMethodLPG,      _qPropTE[PropertyName.LPGStorageTime]);
			CalculateStorageTime(gasolineImportRateBBLD > 0,    _Adapter.ExportMethodGasoline, _qPropTE[PropertyName.GasolineStorageTime]);
			CalculateStorageTime(waterImportRateBBLD > 0,       _Adapter.ExportMethodWater,    _qPropTE[PropertyName.WaterStorageTime]);

			//Reset Oil + Water storage time to zero. The value of storage time is overwritten when copying QProperties from questor to piping.dll
			_qPropTE[PropertyName.OilAndWaterStorageTime].Parse(0.0,QUnitID.Time_Days);

			CalculateStorageCapacity(oilImportRateBBLD,            _qPropTE[PropertyName.OilStorageTime],        _qPropTE[PropertyName.OilStorageCapacity]);
			CalculateStorageCapacity(oilAndWaterImportRateBBLD,    _qPropTE[PropertyName.OilAndWaterStorageTime],_qPropTE[PropertyName.OilAndWaterStorageCapacity]);
			CalculateStorageCapacity(nglImportRateBBLD,            _qPropTE[PropertyName.NGLStorageTime],        _qPropTE[PropertyName.NGLStorageCapacity]);
			CalculateStorageCapacity(lpgImportRateBBLD,            _qPropTE[PropertyName.LPGStorageTime],        _qPropTE[PropertyName.LPGStorageCapacity]);
			CalculateStorageCapacity(gasolineImportRateBBLD,       _qPropTE[PropertyName.GasolineStorageTime],   _qPropTE[PropertyName.GasolineStorageCapacity]);
			CalculateStorageCapacity(waterImportRateBBLD,          _qPropTE[PropertyName.WaterStorageTime],      _qPropTE[PropertyName.WaterStorageCapacity]);
		}

		/// <summary>
		/// Calculates storage time for products based on their method of transport. 
		/// If product is not present then null values is set to storage time from atmospheric storage sub systems and vapour space, 
		/// no. of vessel, vessel volume, vessel length, vessel diameter, storage weight is set to null from Pressurised storage sub systems. 
		/// </summary>
		/// <param name="ProductPresent">true if the product is processed in the plant, false otherwise</param>
		/// <param name="ProductExportMethod">transportation type of the product</param>
		/// <param name="ProductStorageTime">storage time qvalue in QProperties for the requested product</param>
		private void CalculateStorageTime(bool ProductPresent, ProductTransportType ProductExportMethod, QValue ProductStorageTime)
		{
			// Absent products get a null storage time. An export method not listed in the switch
			// leaves the previous value in place.
			if(!ProductPresent) 
			{
				ProductStorageTime.ResetToNull();
			}

			else
			{ 
				switch(ProductExportMethod)
				{
					case ProductTransportType.Road:
				
						TechnicalOnshoreDatabase.GetItem(DataItem.OnshoreTankTruckStorageTimeDays,ProductStorageTime);
						break;
					case ProductTransportType.Rail:

						TechnicalOnshoreDatabase.GetItem(DataItem.OnshoreTankCarsStorageTimeDays,ProductStorageTime);
						break;
					case ProductTransportType.Marine:
						TechnicalOnshoreDatabase.GetItem(DataItem.OnshoreTankerStorageTimeDays,ProductStorageTime);
						break;
					case ProductTransportType.Pipeline:
						TechnicalOnshoreDatabase.GetItem(DataItem.OnshorePipelineStorageTimeDays,ProductStorageTime);
						break;

				}
			}
		}

		/// <summary>
		/// Calculates product storage capacity for products.
		/// If the product is not present, product stoarge capacity is set to null.
		/// </summary>
		/// <param name="ProductImportRate_Mbbld">product rate</param>
		/// <param name="ProductStorageTime">product storage time</param>
		/// <param name="ProductStorageCapacity">product storage capacity</param>
		private void CalculateStorageCapacity(double ProductImportRate_Mbbld, QValue ProductStorageTime, QValue ProductStorageCapacity)
		{
			if(ProductImportRate_Mbbld > 0)
			{
				// Capacity is rate times days: thousands of barrels, which the tank and vessel steps read back as m3.
				double productStorageCapacity_m3 = ProductImportRate_Mbbld * ProductStorageTime.ToDouble(QUnitID.Time_Days);

				ProductStorageCapacity.Parse(productStorageCapacity_m3, QUnitID.Liquid_volume_Thousands_of_barrels);
			}
			else
			{
				ProductStorageCapacity.ResetToNull();
			}
		}

		/// <summary>
		/// Calculates design parameters for Single storage tank for oil product
		/// </summary>
		/// <returns>QProperties having Multiple storage tank parameters</returns>
		private QValueList CalculateTankOil()
		{
		  
			QValueList QPList = new QValueList();
			
		    QPList.Append(CalculateStorageAtmosphericTankCount(_qPropTE[PropertyName.OilStorageCapacity], _qPropTE[PropertyName.OilNumTanks]));
			QPList.Append(CalculateStorageAtmosphericTankVolume(_qPropTE[PropertyName.OilStorageCapacity], _qPropTE[PropertyName.OilNumTanks], _qPropTE[PropertyName.OilTankVolume]));
			QPList.Append(CalculateStorageAtmosphericTankDiameter(_qPropTE[PropertyName.OilTankVolume], _qPropTE[PropertyName.OilTankDiameter]));
			QPList.Append(CalculateStorageAtmosphericTankHeight(_qPropTE[PropertyName.OilTankVolume], _qPropTE[PropertyName.OilTankDiameter], _qPropTE[PropertyName.OilTankHeight]));
			
			// Separate-oil sizing clears the combined values so the equipment list does not report
			// both layouts.
			ResetOilAndWaterQValuesToNull();
			
			return QPList;
			
		}
		/// <summary>
		/// Calculates design parameters for Single storage tank for oil and water product
		/// </summary>
		/// <returns>QProperties having Multiple storage tank parameters</returns>
		private QValueList CalculateTankOilAndWater()
		{
			
			QValueList QPList = new QValueList();
			
			QPList.Append(CalculateStorageAtmosphericTankCount(_qPropTE[PropertyName.OilAndWaterStorageCapacity], _qPropTE[PropertyName.OilAndWaterNumTanks]));
			QPList.Append(CalculateStorageAtmosphericTankVolume(_qPropTE[PropertyName.OilAndWaterStorageCapacity], _qPropTE[PropertyName.OilAndWaterNumTanks], _qPropTE[PropertyName.OilAndWaterTankVolume]));
			QPList.Append(CalculateStorageAtmosphericTankDiameter(_qPropTE[PropertyName.OilAndWaterTankVolume], _qPropTE[PropertyName.OilAndWaterTankDiameter]));
			QPList.Append(CalculateStorageAtmosphericTankHeight(_qPropTE[PropertyName.OilAndWaterTankVolume], _qPropTE[PropertyName.OilAndWaterTankDiameter], _qPropTE[PropertyName.OilAndWaterTankHeight]));
			
			ResetOilQValuesToNull();
			ResetWaterQValuesToNull();
		
			return QPList;
			
		}
		/// <summary>
		/// Calculates design parameters for Single storage tank for water product
		/// </summary>
		/// <returns>QProperties having Multiple storage tank parameters</returns>
		private QValueList CalculateTankWater()
		{
		
			QValueList QPList = new QValueList();
		
			if (_Adapter.WaterOnly)
			{
		    
				QPList.Append(CalculateStorageAtmosphericTankCount(_qPropTE[PropertyName.WaterStorageCapacity], _qPropTE[PropertyName.WaterNumTanks]));
				QPList.Append(CalculateStorageAtmosphericTankVolume(_qPropTE[PropertyName.WaterStorageCapacity], _qPropTE[PropertyName.WaterNumTanks], _qPropTE[PropertyName.WaterTankVolume]));
				QPList.Append(CalculateStorageAtmosphericTankDiameter(_qPropTE[PropertyName.WaterTankVolume], _qPropTE[PropertyName.WaterTankDiameter]));
				QPList.Append(CalculateStorageAtmosphericTankHeight(_qPropTE[PropertyName.WaterTankVolume], _qPropTE[PropertyName.WaterTankDiameter], _qPropTE[PropertyName.WaterTankHeight]));
			}
			else
			{
				ResetWaterQValuesToNull();			
			}
			ResetOilAndWaterQValuesToNull();
		
			return QPList;
		
		
		}

		/// <summary>
		/// Calculates design parameters for Single storage tank for gasoline product
		/// </summary>
		/// <returns>QProperties having Multiple storage tank parameters</returns>
		private QValueList CalculateTankGasoline()
		{
			QValueList QPList = new QValueList();
			
		    QPList.Append(CalculateStorageAtmosphericTankCount(_qPropTE[PropertyName.GasolineStorageCapacity], _qPropTE[PropertyName.GasolineNumTanks]));
			QPList.Append(CalculateStorageAtmosphericTankVolume(_qPropTE[PropertyName.GasolineStorageCapacity], _qPropTE[PropertyName.GasolineNumTanks], _qPropTE[PropertyName.GasolineTankVolume]));
			QPList.Append(CalculateStorageAtmosphericTankDiameter(_qPropTE[PropertyName.GasolineTankVolume], _qPropTE[PropertyName.GasolineTankDiameter]));
			QPList.Append(CalculateStorageAtmosphericTankHeight(_qPropTE[PropertyName.GasolineTankVolume], _qPropTE[PropertyName.GasolineTankDiameter], _qPropTE[PropertyName.GasolineTankHeight]));
			
			return QPList;
			
		
		}
		/// <summary>
		///  Calculates initial guess of no. of storage tank to be used for atmospheric storage sub systems.
		/// </summary>
		private QValueList CalculateStorageAtmosphericTankCount(QValue ProductStorageVolume, QValue NumTanks)
		{
			if (ProductStorageVolume.IsNull)
			{
				NumTanks.ResetToNull();
			}
			else
			{
				//74 Conversion Calculations
				double storageAtmosphericProductVolume_m3total = ProductStorageVolume.ToDouble(QUnitID.Liquid_volume_Cubic_metre);
			
				if (storageAtmosphericProductVolume_m3total <= 0)
				{
					NumTanks.ResetToNull();
				}
				else
				{
					// Tank count escalates through size bands: start at 6,000 m3 per tank, and if
					// that needs more than 2 tanks retry at 20,000, then at 60,000 if more than 4,
					// then at 200,000 if more than 6. Example: 50,000 m3 gives 9 at 6,000, then 3
					// at 20,000, so 3 tanks before the even rounding below.
					double numTanks_tanks = Maths.RoundUp(storageAtmosphericProductVolume_m3total / 6000.0); 

					if( numTanks_tanks > 2)
					{
						numTanks_tanks = Maths.RoundUp(storageAtmosphericProductVolume_m3total / 20000.0);

						if( numTanks_tanks > 4)
						{
							numTanks_tanks = Maths.RoundUp(storageAtmosphericProductVolume_m3total / 60000.0);

							if( numTanks_tanks > 6)
							{
								numTanks_tanks = Maths.RoundUp(storageAtmosphericProductVolume_m3total / 200000.0);
							}
						}
					}
				
					// Forces an even tank count by rounding half the count up and doubling, so 3
					// becomes 4 and 1 becomes 2. A positive volume therefore always yields at
					// least 2 tanks.
					int RoundUpNumTanks = Maths.RoundUp(numTanks_tanks / 2) * 2;

					NumTanks.Parse(RoundUpNumTanks);
				}
			}

			return new QValueList(NumTanks);

		}
		/// <summary>
		/// Calculates initial guess of volume of each storage tank to be used for atmospheric storage sub systems.
		/// </summary>
		private QValueList CalculateStorageAtmosphericTankVolume(QValue ProductStorageVolume, QValue NumTanks, QValue TankVolume)
		{
			if (ProductStorageVolume.IsNull)
			{
				TankVolume.ResetToNull();
			}
			else
			{
				int numTanks_tanks = NumTanks.ToInt();
				if (numTanks_tanks <= 0)
				{
					TankVolume.ResetToNull();
				}
				else
				{
					//74 Conversion Calculations					
					double storageAtmosphericProductVolume_m3total = ProductStorageVolume.ToDouble(QUnitID.Liquid_volume_Cubic_metre);
									
					double storageAtmosphericTankVolume = storageAtmosphericProductVolume_m3total / numTanks_tanks;

					TankVolume.Parse(storageAtmosphericTankVolume, QUnitID.Liquid_volume_Cubic_metre);
				}
			}

			return new QValueList(TankVolume);
		}
		/// <summary>
		/// Calculates initial guess of diameter of each storage tank to be used for atmospheric storage sub systems.
		/// </summary>
		private QValueList CalculateStorageAtmosphericTankDiameter(QValue TankVolume, QValue TankDiameter)
		{
			if (TankVolume.IsNull)
			{
				TankDiameter.ResetToNull();
			}
			else
			{
				//74 Conversion Calculations			
				double storageAtmosphericTankVolume = TankVolume.ToDouble(QUnitID.Liquid_volume_Cubic_metre);
				
				//Assume height/diameter ratio of 0.75
				double tankHeightDiameterRatio = 0.75;

				// Solves V = (pi/4)·D²·H with H = 0.75·D for the diameter, so D³ = 4V / (0.75·pi).
				// The exponent 0.333 approximates a cube root and gives a slightly smaller
				// diameter than 1/3 would. Example: 5,000 m3 gives about 20.3 before rounding.
				double storageAtmosphericTankDiameter = System.Math.Pow(((storageAtmosphericTankVolume * 4) / (System.Math.PI * tankHeightDiameterRatio)), 0.333);

				// Custom rounds...
				storageAtmosphericTankDiameter = ConditionalRound(storageAtmosphericTankDiameter);
													
				// Final output conversion calculations  
				TankDiameter.Parse(storageAtmosphericTankDiameter,QUnitID.Length_Metres);
			}

			return new QValueList(TankDiameter);
		}

		/// <summary>
		/// Calculates initial guess of height of each storage tank to be used for atmospheric storage sub systems.
		/// </summary>
		private QValueList CalculateStorageAtmosphericTankHeight(QValue TankVolume, QValue TankDiameter, QValue TankHeight)
		{
			if (TankVolume.IsNull)
			{
				TankHeight.ResetToNull();
			}
			else
			{
				//74 Conversion Calculations
				
				double storageAtmosphericTankVolume = TankVolume.ToDouble(QUnitID.Liquid_volume_Cubic_metre);
				double storageAtmosphericTankDiameter = TankDiameter.ToDouble(QUnitID.Length_Metres);
														
				//2. Assume freeboard 
				double freeBoard = 0.5;
															
				// Calculates the Height of the vessel based on Volume. 
				double storageAtmosphericTankHeight = 0;
				if (storageAtmosphericTankDiameter > 0)
				{
					// Height is the liquid height for the rounded diameter plus a 0.5 freeboard. A
					// zero or negative diameter leaves the height at 0 rather than dividing by
					// zero.
					storageAtmosphericTankHeight =  (storageAtmosphericTankVolume / ((System.Math.PI * System.Math.Pow(storageAtmosphericTankDiameter,2))/4)) + freeBoard; 
					//3. Round up Height
				}
											
				storageAtmosphericTankHeight = ConditionalRound(storageAtmosphericTankHeight);
															
				//4. Check that Height /Diameter ratio is satisfied. 
				double tankHeightDiameterRatio = TechnicalGlobalDatabase.GetItem(DataItem.OnshoreTankHeightDiameterRatioMaxValue, QUnitID.Dimensionless_Dimensionless);
				//If not then increase the diameter to get correct ratio and recalculate the tank height.
				if(storageAtmosphericTankHeight > tankHeightDiameterRatio)
				{
					// When the rounded height exceeds the maximum read from the global database,
					// the diameter is recomputed so that the liquid height equals that maximum
					// less the freeboard, then rounded up to a whole unit. This writes back into
					// TankDiameter and overrides the value set by the diameter step.
					double newTankDiameter = Maths.RoundUp(System.Math.Pow((storageAtmosphericTankVolume / (tankHeightDiameterRatio - freeBoard)) * 4 / System.Math.PI,0.5));
					TankDiameter.Parse(newTankDiameter, QUnitID.Length_Metres);

					double calcedTankCrossSectionalArea = (System.Math.PI * System.Math.Pow(newTankDiameter,2))/4.0;
					double roundedUpheightForVolume = (storageAtmosphericTankVolume / calcedTankCrossSectionalArea) + freeBoard;
					
					//Round up Height
					storageAtmosphericTankHeight = Maths.RoundUp(roundedUpheightForVolume * 2) / 2.0;
										
				}
				TankHeight.Parse(storageAtmosphericTankHeight, QUnitID.Length_Metres);

			}

			return new QValueList(TankHeight);
		}

		/// <summary>
		///  Calculates design parameters for NGL vessels
		/// </summary>
		private QValueList CalculateVesselNGL()
		{
			QValueList QPList = new QValueList();

			QPList.Append(CalculateStoragePressurisedVesselType(_qPropTE[PropertyName.NGLStorageCapacity], _qPropTE[PropertyName.NGLVesselType]));
			
			// The vessel type is read back after it is chosen so the volume, diameter, length and
			// weight steps use the stored, possibly user-edited, value. A null type converts
			// through ToInt, and that result is what gets used.
			PressurisedStorageVesselType vesselType = (PressurisedStorageVesselType)_qPropTE[PropertyName.NGLVesselType].ToInt();
			
			QPList.Append(CalculateStoragePressurisedVesselCount(_qPropTE[PropertyName.NGLStorageCapacity], _qPropTE[PropertyName.NGLVesselType], _qPropTE[PropertyName.NGLNumVessels]));

			QPList.Append(CalculateStoragePressurisedVesselVapourSpace(_qPropTE[PropertyName.NGLVesselType], _qPropTE[PropertyName.NGLVesselVapourSpace]));

			QPList.Append(CalculateStoragePressurisedVesselVolume(_qPropTE[PropertyName.NGLStorageCapacity], vesselType, 
				_qPropTE[PropertyName.NGLNumVessels], _qPropTE[PropertyName.NGLVesselVolume]));

			QPList.Append(CalculateStoragePressurisedVesselDiameter(vesselType,_qPropTE[PropertyName.NGLVesselVolume], _qPropTE[PropertyName.NGLVesselVapourSpace],
				_qPropTE[PropertyName.NGLVesselDiameter]));

			QPList.Append(CalculateStoragePressurisedVesselLength(vesselType,_qPropTE[PropertyName.NGLVesselVolume],_qPropTE[PropertyName.NGLVesselVapourSpace],
				_qPropTE[PropertyName.NGLVesselDiameter],_qPropTE[PropertyName.NGLVesselLength]));

			QPList.Append(CalculateStoragePressurisedWeight(vesselType,_qPropTE[PropertyName.NGLNumVessels], _qPropTE[PropertyName.NGLVesselVolume], _qPropTE[PropertyName.NGLStorageWeight]));

			return QPList;
			
		}
		/// <summary>
		/// Calculates design parameters for LPG vessels
		/// </summary>
		private QValueList CalculateVesselLPG()
		{
			QValueList QPList = new QValueList();

			QPList.Append(CalculateStoragePressurisedVesselType(_qPropTE[PropertyName.LPGStorageCapacity], _qPropTE[PropertyName.LPGVesselType]));
			
			PressurisedStorageVesselType vesselType = (PressurisedStorageVesselType)_qPropTE[PropertyName.LPGVesselType].ToInt();
			
			QPList.Append(CalculateStoragePressurisedVesselCount(_qPropTE[PropertyName.LPGStorageCapacity], _qPropTE[PropertyName.LPGVesselType], _qPropTE[PropertyName.LPGNumVessels]));

			QPList.Append(CalculateStoragePressurisedVesselVapourSpace(_qPropTE[PropertyName.LPGVesselType], _qPropTE[PropertyName.LPGVesselVapourSpace]));

			QPList.Append(CalculateStoragePressurisedVesselVolume(_qPropTE[PropertyName.LPGStorageCapacity], vesselType, 
				_qPropTE[PropertyName.LPGNumVessels], _qPropTE[PropertyName.LPGVesselVolume]));

			QPList.Append(CalculateStoragePressurisedVesselDiameter(vesselType,_qPropTE[PropertyName.LPGVesselVolume],_qPropTE[PropertyName.LPGVesselVapourSpace], _qPropTE[PropertyName.LPGVesselDiameter]));

			QPList.Append(CalculateStoragePressurisedVesselLength(vesselType,_qPropTE[PropertyName.LPGVesselVolume],_qPropTE[PropertyName.LPGVesselVapourSpace],
				_qPropTE[PropertyName.LPGVesselDiameter],_qPropTE[PropertyName.LPGVesselLength]));

			QPList.Append(CalculateStoragePressurisedWeight(vesselType,_qPropTE[PropertyName.LPGNumVessels], _qPropTE[PropertyName.LPGVesselVolume], _qPropTE[PropertyName.LPGStorageWeight]));

			return QPList;
			
		}
		
		/// <summary>
		/// Chooses the vessel type for required pressurized storage and sets the value calculated
		/// to respective QValue.
		/// </summary>
		/// <param name="ProductStorageVolume">Volume of pressurized storage and from the processed list of questor </param>
		/// <param name="VesselType">Type of vessel selected. Used by the caller method.</param>
		private QValueList CalculateStoragePressurisedVesselType(QValue ProductStorageVolume, QValue VesselType)
		{
			if (ProductStorageVolume.IsNull)
			{
				VesselType.ResetToNull();
			}
			else
			{
				PressurisedStorageVesselType vesselType;
				double productStorageVolume_m3 = ProductStorageVolume.ToDouble(QUnitID.Liquid_volume_Cubic_metre);
				if (productStorageVolume_m3 <= 0)
				{
					VesselType.ResetToNull();
				}
				else
				{	//74 Conversion Calculations
					double maxBulletVesselCapacity = TechnicalGlobalDatabase.GetItem(DataItem.MaxBulletVesselCapacity, QUnitID.Liquid_volume_Cubic_metre);
					int MaxNumBulletVessels = (int)TechnicalGlobalDatabase.GetItem(DataItem.MaxNumBulletVessels);
				
					// A sphere is chosen only when bullets at their maximum capacity would need
					// more than the allowed number of bullets. Otherwise bullet is used, and the
					// type is stored as its integer value.
					if (Maths.RoundUp(productStorageVolume_m3 / maxBulletVesselCapacity) > MaxNumBulletVessels)
					{
						vesselType = PressurisedStorageVesselType.Sphere;
					}
					else
					{
						vesselType = PressurisedStorageVesselType.Bullet;
					}
				
					VesselType.Parse((int)vesselType);
				
				}
			}
			return new QValueList(VesselType);

		}

		/// <summary>
		/// Calculates the count of storage vessels for required pressurized storage product system and sets the value calculated
		/// to respective QValue.
		/// </summary>
		/// <param name="ProductStorageVolume">Volume of pressurized storage and from the processed list of questor </param>
		/// <param name="VesselType">Type of vessel, i.e sphere/bullet needed by the pressurized system</param>
		/// <param name="VesselCount">Number of vessels, that is retrieved from the processed list of questor</param>
		private QValueList CalculateStoragePressurisedVesselCount(QValue ProductStorageVolume, QValue VesselType, QValue VesselCount)
		{
			if (VesselType.IsNull)
			{
				VesselCount.ResetToNull();
			}
			else
			{	//74 Conversion Calculations
				int vesselType = VesselType.ToInt();			
				
				int numVessels_vessels;
				double productStorageVolume_m3 = ProductStorageVolume.ToDouble(QUnitID.Liquid_volume_Cubic_metre);

				// Compares against the literal 1 for bullet, as in the vapour-space step. Any
				// other stored type, including an edited one, is sized as a sphere.
				if (vesselType == 1) //Bullet
				{																
					
					double maxBulletVesselCapacity_m3= TechnicalGlobalDatabase.GetItem(DataItem.MaxBulletVesselCapacity, QUnitID.Liquid_volume_Cubic_metre);
					numVessels_vessels = Maths.RoundUp(productStorageVolume_m3 / maxBulletVesselCapacity_m3); 

				}
				else
				{
					double maxSphereVesselCapacity_m3= TechnicalGlobalDatabase.GetItem(DataItem.MaxSphereVesselCapacity, QUnitID.Liquid_volume_Cubic_metre);
					// Count is the volume divided by the per-type maximum capacity, rounded up, so
					// each vessel is at or below that maximum. A zero volume gives 0 vessels
					// rather than null.
					numVessels_vessels = Maths.RoundUp(productStorageVolume_m3 / maxSphereVesselCapacity_m3); 

				}
				VesselCount.Parse(numVessels_vessels);
			}

			return new QValueList(VesselCount);

		}

			
		/// <summary>
		/// Calculates vapour space needed for the for required pressurized storage product system and sets the value calculated
		/// to respective QValue.
		/// </summary>
		/// <param name="VesselType">Type of vessel, i.e sphere/bullet needed by the pressurized system</param>
		/// <param name="VapourSpace">vapour space, whose value is calculated</param>
		private QValueList CalculateStoragePressurisedVesselVapourSpace(QValue VesselType, QValue VapourSpace)
		{
			if (VesselType.IsNull)
			{
				VapourSpace.ResetToNull();
			}
			else
			{
				double vapourSpace;
				if (VesselType.ToInt() == 1) //Bullet
				{			
					vapourSpace = TechnicalGlobalDatabase.GetItem(DataItem.BulletVesselVapourSpace);
				}
				else
				{
					vapourSpace = TechnicalGlobalDatabase.GetItem(DataItem.SphereVesselVapourSpace);
				}
				VapourSpace.Parse(vapourSpace, QUnitID.Dimensionless_Dimensionless);
			}
			return new QValueList(VapourSpace);

		}
		/// <summary>
		/// Calculates the volume of each vessel for the required pressurized storage product system and sets the value calculated
		/// to respective QValue.
		/// </summary>
		/// <param name="ProductStorageVolume">Volume of pressurized storage and from the processed list of questor </param>
		/// <param name="VesselType">Type of vessel, i.e sphere/bullet needed by the pressurized system</param>
		/// <param name="VesselCount">Number of vessels, that is retrieved from the processed list of questor</param>
		/// <param name="VesselVolume">volume of the each vessel of the pressurized storage unit</param>
		private QValueList CalculateStoragePressurisedVesselVolume(QValue ProductStorageVolume, PressurisedStorageVesselType VesselType, QValue VesselCount, QValue VesselVolume)
		{
			if (VesselCount.IsNull)
			{
				VesselVolume.ResetToNull();
			}
			else
			{	//74 Conversion Calculations
				double productStorageVolume_m3 = ProductStorageVolume.ToDouble(QUnitID.Liquid_volume_Cubic_metre);
				int vesselCount = VesselCount.ToInt();
				
				double vesselVolume = 0;

				// A zero count leaves the per-vessel volume at 0 instead of dividing by zero. A
				// null count is handled by resetting the value instead.
				if (vesselCount > 0)
				{
					vesselVolume = productStorageVolume_m3 / vesselCount;					
				}
				
				double pressurisedVesselVolume_m3 = vesselVolume;
				
				VesselVolume.Parse(pressurisedVesselVolume_m3, QUnitID.Liquid_volume_Cubic_metre);
			}
			return new QValueList(VesselVolume);

		}

		/// <summary>
		/// Calculates the diameter of each storage vessel of the required pressurized system and sets the value
		/// to respective QValue
		/// </summary>
		/// <param name="VesselType">Type of vessel, i.e sphere/bullet needed by the pressurized system</param>
		/// <param name="DesignCapacityPerVessel">Volume of the each pressurized storage vessel from the processed list of queror</param>
		/// <param name="VapourSpace">vapour space, available for the vessel</param>
		/// <param name="VesselDiameter">diameter of the each vessel of the pressurized storage unit</param>
		private QValueList CalculateStoragePressurisedVesselDiameter(PressurisedStorageVesselType VesselType, QValue DesignCapacityPerVessel, QValue VapourSpace, QValue VesselDiameter)
		{
			if (DesignCapacityPerVessel.IsNull)
			{
				VesselDiameter.ResetToNull();
			}
			else
			{	//74 Conversion Calculations
				double pressurisedVesselDiameter;
				double vapourSpace = VapourSpace.ToDouble(QUnitID.Dimensionless_Dimensionless);
				
				// Grosses the liquid volume up so the vapour space is left empty, treating vapour
				// space as a percentage of the vessel. Example: 900 m3 with 10 vapour space gives
				// 900·100/90 = 1,000 m3. A vapour space of 100 would divide by zero.
				double designCapacityPerVessel_m3 = DesignCapacityPerVessel.ToDouble(QUnitID.Liquid_volume_Cubic_metre) * 100 / (100 - vapourSpace);
				
				if (VesselType == PressurisedStorageVesselType.Bullet)
				{
					double vesselLDRatio = CalculateStoragePressurisedVesselLDRatio(designCapacityPerVessel_m3);
					
					// Models a bullet as a cylinder of length L = ratio·D plus two hemispherical
					// ends, so V = (pi/4)·ratio·D³ + (pi/6)·D³, and solves for D. The exponent
					// 0.333 approximates a cube root.
					pressurisedVesselDiameter = System.Math.Pow(designCapacityPerVessel_m3 / (System.Math.PI / 4 * vesselLDRatio + System.Math.PI / 6), 0.333);
				}
				else
				{
					// Sphere design capacity = (4/3)*pi*r^3, radius = diameter / 2
					// So design capacity = (4/3)*pi*((diam / 2)^3) = pi*(diam^3)/6
					// Rearrange for diam
					// diam^3 = design capacity * (6 / pi)
			
					pressurisedVesselDiameter = System.Math.Pow((designCapacityPerVessel_m3 * 6 / System.Math.PI), 0.333); 
				
				}

				VesselDiameter.Parse(pressurisedVesselDiameter,QUnitID.Length_Metres);
			}
			return new QValueList(VesselDiameter);
		}
		/// <summary>
		/// Calculates the length of each storage vessel of the required pressurized system and sets the value
		/// to respective QValue
		/// </summary>
		/// <param name="VesselType">Type of vessel, i.e sphere/bullet needed by the pressurized system</param>
		/// <param name="DesignCapacityPerVessel">Volume of the each pressurized storage vessel from the processed list of queror</param>
		/// <param name="VapourSpace">vapour space, available for the vessel</param>
		/// <param name="VesselDiameter">diameter of the each vessel of the pressurized storage unit</param>
		/// <param name="VesselLength">length of each vessel of the pressured storage unit</param>
		private QValueList CalculateStoragePressurisedVesselLength(PressurisedStorageVesselType VesselType, QValue DesignCapacityPerVessel, QValue VapourSpace, QValue VesselDiameter, QValue VesselLength)
		{
			if (DesignCapacityPerVessel.IsNull)
			{
				VesselLength.ResetToNull();
			}
			else
			{
				if (VesselType == PressurisedStorageVesselType.Bullet)
				{
					//74 Conversion Calculations
					double pressurisedVesselLength;
			
					double vapourSpace = VapourSpace.ToDouble(QUnitID.Dimensionless_Dimensionless);
				
					// This repeats the gross-up and L/D ratio from the diameter step so that the
					// length uses the same ratio the diameter was sized with. Changing one formula
					// without the other breaks L = ratio·D.
					double designCapacityPerVessel_m3 = DesignCapacityPerVessel.ToDouble(QUnitID.Liquid_volume_Cubic_metre) * 100 / (100 - vapourSpace);
					double vesselLDRatio = CalculateStoragePressurisedVesselLDRatio(designCapacityPerVessel_m3);
				
					pressurisedVesselLength = VesselDiameter.ToDouble(QUnitID.Length_Metres) * vesselLDRatio;

					VesselLength.Parse(pressurisedVesselLength,QUnitID.Length_Metres);
				}
				else
				{
					// Spheres have no length, so the value is cleared rather than left from an
					// earlier bullet result.
					VesselLength.ResetToNull();
				}
			
			}
			return new QValueList(VesselLength);
		} 

		private double CalculateStoragePressurisedVesselLDRatio(double DesignCapacity_m3)
		{
			// L/D ratio grows linearly with gross capacity but never drops below 3.5. The linear
			// term only exceeds 3.5 above about 120 m3, e.g. 200 m3 gives 0.0346·200 − 0.6667 ≈
			// 6.25.
			return System.Math.Max((0.0346 * DesignCapacity_m3 - 0.6667), 3.5);
		}

		/// <summary>
		/// Calculates weight of the vessels of required pressurized product system and sets the value calculated
		/// to respective QValue.
		/// </summary>
		/// <param name="VesselType">Type of vessel, i.e sphere/bullet needed by the pressurized system</param>
		/// <param name="VesselCount">Number of vessels needed by required pressurized system</param>
		/// <param name="DesignCapacityPerVessel">volume of each storage vessel</param>
		/// <param name="Weight">weight of total vessels</param>
		private QValueList CalculateStoragePressurisedWeight(PressurisedStorageVesselType VesselType, QValue VesselCount, QValue DesignCapacityPerVessel, QValue Weight)
		{
			if (VesselCount.IsNull)
			{
				Weight.ResetToNull();
			}
			else
			{	//74 Conversion Calculations
				double productWeight_kg;
				
				double designCapacityPerVessel_m3 = DesignCapacityPerVessel.ToDouble(QUnitID.Liquid_volume_Cubic_metre);
				int vesselCount = VesselCount.ToInt();
				
				if (VesselType == PressurisedStorageVesselType.Bullet)
				{
					// Weight per vessel is a linear function of the net per-vessel volume without
					// the vapour-space gross-up, bullet 0.17 per m3 plus 0.33, sphere 0.24 per m3.
					// It is then multiplied by the vessel count.
					productWeight_kg = designCapacityPerVessel_m3 * 0.17 + 0.33; 
				}
				else
				{
					productWeight_kg = designCapacityPerVessel_m3 * 0.24; 
				}

				Weight.Parse(productWeight_kg * vesselCount, QUnitID.Mass_Kilograms);
			}
			return new QValueList(Weight);

			}

		/// <summary>
		/// Resets the oil product storage atmospheric storage qvalues to null
		/// </summary>
		private void ResetOilQValuesToNull()
		{

			_qPropTE[PropertyName.OilStorageTime].ResetToNull();
			_qPropTE[PropertyName.OilStorageCapacity].ResetToNull();
			_qPropTE[PropertyName.OilNumTanks].ResetToNull();
			_qPropTE[PropertyName.OilTankVolume].ResetToNull();
			_qPropTE[PropertyName.OilTankDiameter].ResetToNull();
			_qPropTE[PropertyName.OilTankHeight].ResetToNull();


		}

		/// <summary>
		/// Resets the oil and water product storage atmospheric storage qvalues to null
		/// </summary>
		private void ResetOilAndWaterQValuesToNull()
		{

			_qPropTE[PropertyName.OilAndWaterStorageTime].ResetToNull();
			_qPropTE[PropertyName.OilAndWaterStorageCapacity].ResetToNull();
			_qPropTE[PropertyName.OilAndWaterNumTanks].ResetToNull();
			_qPropTE[PropertyName.OilAndWaterTankVolume].ResetToNull();
			_qPropTE[PropertyName.OilAndWaterTankDiameter].ResetToNull();
			_qPropTE[PropertyName.OilAndWaterTankHeight].ResetToNull();
			
		}
		/// <summary>
		/// Resets the water product storage atmospheric storage qvalues to null
		/// </summary>

		private void ResetWaterQValuesToNull()
		{

			_qPropTE[PropertyName.WaterStorageTime].ResetToNull();
			_qPropTE[PropertyName.WaterStorageCapacity].ResetToNull();
			_qPropTE[PropertyName.WaterNumTanks].ResetToNull();
			_qPropTE[PropertyName.WaterTankVolume].ResetToNull();
			_qPropTE[PropertyName.WaterTankDiameter].ResetToNull();
			_qPropTE[PropertyName.WaterTankHeight].ResetToNull();


		}

		#endregion Private Methods
		
		#region New Methods

		/// <summary>
		/// Dimensions below 10 round up to the next 0.5 and larger ones round up to a whole unit,
		/// e.g. 7.2 becomes 7.5 and 23.1 becomes 24.
		/// </summary>
		private double ConditionalRound ( double dimension)
		{
			if (dimension < 10)
			{
				dimension = RoundUpToNearestHalf(dimension);
			}
			else
			{
				dimension = Maths.RoundUp(dimension);
			}
			return dimension;
		}

		/// <summary>
		/// Rounds up to the next multiple of 0.5, leaving exact multiples unchanged, e.g. 3.0 stays
		/// 3.0, 3.2 becomes 3.5 and 3.5 becomes 4.0.
		/// </summary>
		private double RoundUpToNearestHalf ( double dimension )
		{
			double integerPart = Maths.RoundDown(dimension);
			double decimalPart = dimension - integerPart;
		    
			if ( decimalPart > 0 ) 
			{
				if ( decimalPart < 0.5 ) // 0 < d < 0.5
				{
					decimalPart = 0.5;
				}
				else				// 0.5 <= d < 1
				{
					decimalPart = 0;
					integerPart++;
				}
			}

			dimension = integerPart + decimalPart;
			return dimension;
		}


		#endregion New Methods

		#region New Properties

		/// <summary>
		/// Flags the presence/absence of oil tanks.
		/// </summary>
		/// <returns>true if there are oil tanks.</returns>
		public bool OilPresent
		{
			// Presence flags read the adapter directly and throw if the adapter is still null
			// because Calculate has not run.
			get { return _Adapter.ImportRateOil_Mbbld > 0; }
		}

		/// <summary>
		/// Flags the presence/absence of NGL vessels
		/// </summary>
		/// <returns>true if there are NGL vessels</returns>
		public bool NGLPresent
		{
			get { return _Adapter.ImportRateNGL_Mbbld > 0; }
		}

		/// <summary>
		/// Flags the presence/absence of LPG vessels
		/// </summary>
		/// <returns>true if there are LPG vessels</returns>
		public bool LPGPresent
		{
			get { return _Adapter.ImportRateLPG_Mbbld > 0; }
		}

		/// <summary>
		/// Flags the presence/absence of gasoline tanks.
		/// </summary>
		/// <returns>true if there are gasoline tanks </returns>
		public bool GasolinePresent
		{
			get { return _Adapter.ImportRateGasoline_Mbbld > 0; }
		}

		/// <summary>
		/// Flags the presence/absence of oil and water tanks.
		/// </summary>
		/// <returns>true if there are oil and water tanks</returns>
		public bool OilAndWaterPresent
		{
			get { return _Adapter.OilAndWater; }

		}

		/// <summary>
		/// Flags the presence/absence of water tanks.
		/// </summary>
		/// <returns>true if there are water tanks</returns>
		public bool WaterPresent
		{
			get { return _Adapter.WaterOnly; }
		}

		#endregion New Properties

		#region IQTechnicalEngine Members

		void IQTechnicalEngine.Calculate()
		{
			LoadDefaults();			
		}

		QProperties IQTechnicalEngine.Properties
		{
			get
			{
				return _qPropTE;
			}
			
			set
			{
				_qPropTE = value;
			}
		}
		#endregion
		#region IRecalculatable Members

		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			QValueList returnList = null;

			// Editing a time or capacity recomputes every product's time and capacity and then
			// re-sizes only that product's equipment. Editing a sizing value re-runs only that
			// product's sizing chain from the tank or vessel count, so user edits to downstream
			// values are overwritten. Unlisted property names return null.
			switch(ValueToRecalculate.Name)
			{
				case PropertyName.OilStorageTime :
				case PropertyName.OilStorageCapacity :
					CalculateTimeAndCapacity();
					returnList = new QValueList(_qPropTE[PropertyName.OilStorageTime],
						_qPropTE[PropertyName.OilStorageCapacity]);
					returnList.Append(CalculateTankOil());
					break;
				case PropertyName.OilNumTanks :
				case PropertyName.OilTankVolume :
				case PropertyName.OilTankHeight :
				case PropertyName.OilTankDiameter :
					returnList = CalculateTankOil();
					break;
				case PropertyName.OilAndWaterStorageTime :
				case PropertyName.OilAndWaterStorageCapacity :
					CalculateTimeAndCapacity();
					returnList = new QValueList(_qPropTE[PropertyName.OilAndWaterStorageTime],
						_qPropTE[PropertyName.OilAndWaterStorageCapacity]);
					returnList.Append(CalculateTankOilAndWater());
					break;
				case PropertyName.OilAndWaterNumTanks :
				case PropertyName.OilAndWaterTankVolume :
				case PropertyName.OilAndWaterTankHeight :
				case PropertyName.OilAndWaterTankDiameter:
					returnList= CalculateTankOilAndWater();
					break;
				case PropertyName.GasolineStorageTime :
				case PropertyName.GasolineStorageCapacity :
					CalculateTimeAndCapacity();
					returnList = new QValueList(_qPropTE[PropertyName.GasolineStorageTime],
						_qPropTE[PropertyName.GasolineStorageCapacity]);
					returnList.Append(CalculateTankGasoline());
					break;
				case PropertyName.GasolineTankVolume :
				case PropertyName.GasolineTankHeight :
				case PropertyName.GasolineNumTanks :
				case PropertyName.GasolineTankDiameter:
					returnList = CalculateTankGasoline();
					break;
				
				case PropertyName.NGLStorageTime :
				case PropertyName.NGLStorageCapacity :
					CalculateTimeAndCapacity();
					returnList = new QValueList(_qPropTE[PropertyName.NGLStorageTime],
						_qPropTE[PropertyName.NGLStorageCapacity]);
					returnList.Append(CalculateVesselNGL());
					break;
				case PropertyName.NGLVesselType :
				case PropertyName.NGLNumVessels :
				case PropertyName.NGLVesselVolume :
				case PropertyName.NGLVesselLength :
				case PropertyName.NGLVesselVapourSpace :
				case PropertyName.NGLVesselDiameter:
					returnList = CalculateVesselNGL();
					break;
				
				case PropertyName.LPGStorageTime :
				case PropertyName.LPGStorageCapacity :
					CalculateTimeAndCapacity();
					returnList = new QValueList(_qPropTE[PropertyName.LPGStorageTime],
						_qPropTE[PropertyName.LPGStorageCapacity]);
					returnList.Append(CalculateVesselLPG());
					break;
				case PropertyName.LPGVesselType :
				case PropertyName.LPGNumVessels :
				case PropertyName.LPGVesselVolume :
				case PropertyName.LPGVesselLength :
				case PropertyName.LPGVesselVapourSpace :
				case PropertyName.LPGVesselDiameter:
					returnList = CalculateVesselLPG();
					break;

				case PropertyName.WaterStorageTime :
				case PropertyName.WaterStorageCapacity :
					CalculateTimeAndCapacity();
					returnList = new QValueList(_qPropTE[PropertyName.WaterStorageTime],
						_qPropTE[PropertyName.WaterStorageCapacity]);
					returnList.Append(CalculateTankWater());
					break;
				case PropertyName.WaterNumTanks :
				case PropertyName.WaterTankVolume :
				case PropertyName.WaterTankHeight :
				case PropertyName.WaterTankDiameter :
					returnList = CalculateTankWater();
					break;
				
			}
			return returnList;
		}

		#endregion

		#region IEquipmentSystem Members

		public EquipmentSystem GetEquipment()
		{
			return EquipmentList.GenerateSystem(this);
		}

		#endregion
        
        #region EquipmentList static class
        private static class EquipmentList
		{
			public static EquipmentSystem GenerateSystem(ProductStorage storage)
			{
				EquipmentSystem equipSystem = new EquipmentSystem("Product storage");

				EquipmentSubSystem subSystem = new EquipmentSubSystem("Atmospheric storage");
				AddAtmospheric(subSystem, storage);
				equipSystem.AddEquipmentSubSystem(subSystem);

				subSystem = new EquipmentSubSystem("Pressurised storage");
				AddPressurised(subSystem, storage);
				equipSystem.AddEquipmentSubSystem(subSystem);

				// Both sub-systems are always added, even when empty, so this check never returns
				// null with the shown code.
				return equipSystem.SubSystems.Length == 0 ? null : equipSystem;
			}

			private static void AddAtmospheric(EquipmentSubSystem subSystem, ProductStorage storage)
			{
				QProperties prop = ((IQTechnicalEngine)storage).Properties;

				AddTank(subSystem, prop["OilNumTanks"], prop["OilStorageCapacity"], 
					prop["OilTankDiameter"], prop["OilTankHeight"], "Oil storage tank");

				AddTank(subSystem, prop["OilAndWaterNumTanks"], prop["OilAndWaterStorageCapacity"], 
					prop["OilAndWaterTankDiameter"], prop["OilAndWaterTankHeight"], "Oil and water storage tank");

				AddTank(subSystem, prop["WaterNumTanks"], prop["WaterStorageCapacity"], 
					prop["WaterTankDiameter"], prop["WaterTankHeight"], "Water storage tank");

				AddTank(subSystem, prop["GasolineNumTanks"], prop["GasolineStorageCapacity"], 
					prop["GasolineTankDiameter"], prop["GasolineTankHeight"], "Gasoline storage tank");
			}

			private static void AddTank(EquipmentSubSystem subSystem, QValue tankCount, 
				QValue capacity, QValue diameter, QValue height, string description)
			{
				// A tank appears in the list only when the count is positive. UnitPercent is each
				// tank's share, e.g. 4 tanks give 25.
				if (tankCount.ToInt() > 0)
				{
					EquipmentItem eqip = subSystem.CreateEquipmentItem();
					eqip.AddData(EquipmentListColumn.Description, description);
					eqip.AddData(EquipmentListColumn.ItemCount, tankCount);
					eqip.AddData(EquipmentListColumn.CapacityPerItem_pct, (double)100 / tankCount.ToInt());
					eqip.AddCapacityData(capacity);
					eqip.AddData(EquipmentListColumn.Width, diameter);
					eqip.AddData(EquipmentListColumn.Height, height);
				}
			}

			private static void AddPressurised(EquipmentSubSystem subSystem, ProductStorage storage)
			{
				QProperties prop = ((IQTechnicalEngine)storage).Properties;

				AddVessel(subSystem, prop["NGLNumVessels"], prop["NGLStorageCapacity"], 
					prop["NGLVesselDiameter"], prop["NGLVesselLength"], prop["NGLVesselType"], prop["NGLStorageWeight"], "NGL storage vessel");

				AddVessel(subSystem, prop["LPGNumVessels"], prop["LPGStorageCapacity"], 
					prop["LPGVesselDiameter"], prop["LPGVesselLength"], prop["LPGVesselType"], prop["LPGStorageWeight"], "LPG storage vessel");
			}

			private static void AddVessel(EquipmentSubSystem subSystem, QValue vesselCount, QValue capacity, 
				QValue diameter, QValue length, QValue type, QValue weight, string description)
			{
				// Vessels are listed only when the total weight is positive, which means a
				// positive count and volume.
				if (weight.ToDouble(QUnitID.Mass_Kilograms) > 0)
				{
					EquipmentItem eqip = subSystem.CreateEquipmentItem();
					eqip.AddData(EquipmentListColumn.Description, description);
					eqip.AddData(EquipmentListColumn.ItemCount, vesselCount);
					eqip.AddData(EquipmentListColumn.CapacityPerItem_pct, (double)100 / vesselCount.ToInt());
					eqip.AddCapacityData(capacity);
					eqip.AddData(EquipmentListColumn.Width, diameter);
					eqip.AddData(EquipmentListColumn.Length, length);
					eqip.AddData(EquipmentListColumn.DryWeight, weight);
					eqip.AddData(EquipmentListColumn.Remarks, type);
				}
			}
		}
		#endregion
		#region PropertyName static class

		public static class PropertyName
		{
			public const string OilStorageTime = "OilStorageTime";
			public const string OilStorageCapacity = "OilStorageCapacity";
			public const string OilStorageWeight = "OilStorageWeight";
			public const string OilNumTanks = "OilNumTanks";
			public const string OilTankVolume = "OilTankVolume";
			public const string OilTankDiameter = "OilTankDiameter";
			public const string OilTankHeight = "OilTankHeight";

			public const string OilAndWaterStorageTime = "OilAndWaterStorageTime";
			public const string OilAndWaterStorageCapacity = "OilAndWaterStorageCapacity";
			public const string OilAndWaterStorageWeight = "OilAndWaterStorageWeight";
			public const string OilAndWaterNumTanks = "OilAndWaterNumTanks";
			public const string OilAndWaterTankVolume = "OilAndWaterTankVolume";
			public const string OilAndWaterTankDiameter = "OilAndWaterTankDiameter";
			public const string OilAndWaterTankHeight = "OilAndWaterTankHeight";
			
			public const string NGLStorageTime = "NGLStorageTime";
			public const string NGLStorageCapacity = "NGLStorageCapacity";
			public const string NGLStorageWeight = "NGLStorageWeight";
			public const string NGLVesselType = "NGLVesselType";
			public const string NGLNumVessels = "NGLNumVessels";
			public const string NGLVesselVapourSpace = "NGLVesselVapourSpace";
			public const string NGLVesselVolume = "NGLVesselVolume";
			public const string NGLVesselDiameter = "NGLVesselDiameter";
			public const string NGLVesselLength = "NGLVesselLength";
			
			public const string LPGStorageTime = "LPGStorageTime";
			public const string LPGStorageCapacity = "LPGStorageCapacity";
			public const string LPGStorageWeight = "LPGStorageWeight";
			public const string LPGVesselType = "LPGVesselType";
			public const string LPGNumVessels = "LPGNumVessels";
			public const string LPGVesselVapourSpace = "LPGVesselVapourSpace";
			public const string LPGVesselVolume = "LPGVesselVolume";
			public const string LPGVesselDiameter = "LPGVesselDiameter";
			public const string LPGVesselLength = "LPGVesselLength";

			public const string GasolineStorageTime = "GasolineStorageTime";
			public const string GasolineStorageCapacity = "GasolineStorageCapacity";
			public const string GasolineStorageWeight = "GasolineStorageWeight";
			public const string GasolineNumTanks = "GasolineNumTanks";
			public const string GasolineTankVolume = "GasolineTankVolume";
			public const string GasolineTankDiameter = "GasolineTankDiameter";
			public const string GasolineTankHeight = "GasolineTankHeight";

			public const string WaterStorageTime = "WaterStorageTime";
			public const string WaterStorageCapacity = "WaterStorageCapacity";
			public const string WaterStorageWeight = "WaterStorageWeight";
			public const string WaterNumTanks = "WaterNumTanks";
			public const string WaterTankVolume = "WaterTankVolume";
			public const string WaterTankDiameter = "WaterTankDiameter";
			public const string WaterTankHeight = "WaterTankHeight";

		}

		#endregion


	}
}
