using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// HeatExchanger adapter for OilProcessing container component.
	/// </summary>
    internal class OilProcessingHeatExchangerAdapter : OilProcessingEquipmentAdapter, IHeatExchangerAdapter
	{
		#region Fields

		private HeatExchanger _childComponent;

		#endregion

		#region C'tor

		/// <summary>
		/// Initializes a new instance of the <see cref="OilProcessingHeatExchangerAdapter"/> class.
		/// </summary>
        public OilProcessingHeatExchangerAdapter(OilProcessing ParentComponent)
            : base(ParentComponent)
		{
		}

		#endregion

		#region Implementation of Internal Interfaces

		/// <summary>
		/// Sets the heat-exchanger.
		/// </summary>
        HeatExchanger IHeatExchangerAdapter.ChildComponent
		{
			set
			{
				_childComponent = value;
			}
		}

        QStream IHeatExchangerAdapter.streamIn
		{
			get
			{
                // Only the heater that DesaltPresent names as the desalter water heater builds a
                // wash water stream; any other heat exchanger takes its upstream oil stream.
                if (IsDesalterWaterHeater())
                {
                    Dehydrator dehydrator;
                    DesaltingDehydrator desalter;
                    double saltyCrudePPM;
                    double dilutionWaterPPM;
                    double productCrudePPM;
                    double resCorOil_m3d;
                    //This stream is NOT the actual stream 
                    //that goes through the heat exchanger.  
                    //Potentially it normally contains 0 flow 
                    //as well.  In either case, it is useful 
                    //for setting the temperature and pressure of the  real stream
                    double temperature;
                    double pressure;
                    HeatExchanger waterHeater;
                    Dehydrator prepDehydrator;
                    DesaltingDehydrator prepDesalter;
                    HeatExchanger prepHeatEx;

                    (containerComponent as OilProcessing).DesaltPresent(out dehydrator, out desalter, out waterHeater);

                    // The upstream dehydrator may not have run yet, so it is flashed to get an oil
                    // stream before its flows are read.
                    if (dehydrator.OilStream == null)
                        dehydrator.Flash();

                    // Salt contents are read in kg/m3 and multiplied by 1000, so 0.05 kg/m3
                    // becomes 50.
                    saltyCrudePPM = (desalter as IQTechnicalEngine).Properties["SaltyCrude"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre) * 1000;
                    dilutionWaterPPM = (desalter as IQTechnicalEngine).Properties["DilutionWater"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre) * 1000;
                    productCrudePPM = (desalter as IQTechnicalEngine).Properties["ProductCrude"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre) * 1000;

                    resCorOil_m3d = 0;
                    // A zero liquid flow would make the water cut a division by zero, so no wash
                    // water is asked for then.
                    if (dehydrator.OilStream.LiquidVolumeFlow == 0)
                        resCorOil_m3d = 0;
                    else
                        resCorOil_m3d = DesaltingDehydrator.DesaltingH2OPercentageOfCrude(saltyCrudePPM,
                            dilutionWaterPPM,
                            productCrudePPM, dehydrator.OilStream.WaterVolumeFlow * 100 / dehydrator.OilStream.LiquidVolumeFlow);

                    // The helper's result is a percentage of crude, so scaling by liquid flow /
                    // 100 gives a volume flow; for example 5 % of 2000 m3/d is 100 m3/d.
                    resCorOil_m3d *= dehydrator.OilStream.LiquidVolumeFlow / 100;

                    temperature = (containerComponent as IQTechnicalEngine).Properties["WashWaterTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                    prepDehydrator = null;
                    prepDesalter = null;
                    prepHeatEx = null;
                    // Wash water pressure is the upstream dehydrator's oil pressure plus the
                    // heater's pressure drop change; without a desalting train it falls back to
                    // 3.0.
                    if ((containerComponent as OilProcessing).DesaltPresent(out prepDehydrator, out prepDesalter, out prepHeatEx))
                    {
                        double pressureDropChange = (prepHeatEx as IQTechnicalEngine).Properties["PressureDropChange"].ToDouble(QUnitID.Design_pressure_Bar_gauge);
                        pressure = prepDehydrator.OilStream.Pressure + pressureDropChange;
                    }
                    else
                        pressure = 3.0;  //This is not exactly the right pressure
                    //I think it is just whatever is in the oil dehydrator, but it
                    //gets changed by the heat exchanger based on desired temp
                    //and then passed to the dilution water stream to be used below.

                    if (resCorOil_m3d == 0)
                        (containerComponent as OilProcessing)._DesaltWaterInStream = new QStream();
                    else
                        (containerComponent as OilProcessing)._DesaltWaterInStream = new QStream(resCorOil_m3d, temperature, pressure);

                    // The stream is also kept on the host as _DesaltWaterInStream and rebuilt on
                    // every read, so reading this property changes host state.
                    return (containerComponent as OilProcessing)._DesaltWaterInStream;
                }

			    return GetInboundOilStream(_childComponent);
			}
		}

	    QStream IHeatExchangerAdapter.MixStreamIn
	    {
	        get
	        {
	            // Only the desalter water heater has a second inlet: the upstream dehydrator's
	            // oil, flashed first if it has no stream yet.
	            if (IsDesalterWaterHeater())
	            {
	                Dehydrator dehydrator;
	                DesaltingDehydrator desalter;
	                HeatExchanger waterHeater;

	                (containerComponent as OilProcessing).DesaltPresent(out dehydrator, out desalter, out waterHeater);
	                if (dehydrator.OilStream == null)
	                    dehydrator.Flash();
	                return dehydrator.OilStream;
	            }
	            return null;
		    }
	    }

	    /// <summary>
	    /// DesaltPresent is called again on each check, so the answer follows the host's current
	    /// layout rather than a cached one.
	    /// </summary>
	    private bool IsDesalterWaterHeater()
	    {
	        HeatExchanger wtrExch;
	        Dehydrator dehydrator;
	        DesaltingDehydrator desalter;

	        (containerComponent as OilProcessing).DesaltPresent(out dehydrator, out desalter, out wtrExch);
	        return (_childComponent == wtrExch);
	    }

	    /// <summary>
		/// Gets the max ambient air temperature in Celsius.
		/// </summary>
		public double MaxAmbientAirTemperature_degC
		{
			get
			{
                return (containerComponent as OilProcessing).Adapter.AirTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
			}
		}

		/// <summary>
		/// Gets the coolant inlet temperature in Celsius.
		/// </summary>
		public double CoolantInletTemperature_degC
		{
			get
			{
				return (containerComponent as OilProcessing).Adapter.CoolantInletTemperatureC;
			}
		}

		/// <summary>
		/// Gets a value indicating whether inlet pressure is calculated according to the child component's Inlet pressure ratio architecture.
		/// </summary>
		public bool UseSpecificDesignPressure
		{
			get
			{
                // We use the first heat exchanger component's shared design pressure otherwise
                return _childComponent.InboundLinks.Count == 0 &&
                    (containerComponent as OilProcessing).Adapter.UseSpecificDesignPressureForStream1HeatEx;
			}
		}

		/// <summary>
		/// Gets a specific inlet pressure if need be.
		/// </summary>
		public double SpecificDesignPressure_barg
		{
			get
			{
                return (containerComponent as OilProcessing).Adapter.SpecificDesignPressureForStream1HeatEx_barg;
			}
		}

		/// <summary>
		/// Gets the maximum fin fan flow per train 
		/// </summary>
		double IHeatExchangerAdapter.maximumFlowPerTrainFinFan_MMscfd
		{
			// Both flow-per-train limits are 0 for oil processing.
			get
			{    
				return 0;
			}
		}

		/// <summary>
		/// Gets the maximum shell-tube flow per train 
		/// </summary>
		double IHeatExchangerAdapter.maximumFlowPerTrainShellTube_MMscfd
		{
			get
			{    
				return 0;
			}
		}

		/// <summary>
		/// Get a flag indicating whether we are handling an acid gas stream.
		/// </summary>
		bool IHeatExchangerAdapter.IsAcidGas
		{
			get
			{
				return (containerComponent as OilProcessing).Adapter.IsAcidGas;
			}
		}

        /// <summary>
        /// Gets a value indicating whether this component is a Gas Processing Cooler in Offshore Compression.
        /// </summary>
        bool IHeatExchangerAdapter.IsGasProcessingCooler
        {
            get
            {
                return false;
            }
        }

        bool IHeatExchangerAdapter.IsInletPressureCalculatedFromPressureDrop
        {
            get
            {
                // For the desalter water heater, inlet pressure comes from the pressure drop,
                // which matches the pressure built in streamIn.
                return IsDesalterWaterHeater();

            }
        }

        bool IHeatExchangerAdapter.HasTemperatureDrivingForceValidator
        {
            get { return true; }
        }



		#endregion
	}
}
