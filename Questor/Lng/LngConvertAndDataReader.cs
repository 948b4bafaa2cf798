using System;
using System.Text;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;


namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// Tool for converting LNG flow rates
    /// </summary>
    public class Convert
    {
        #region Constructors

        /// <summary>
        /// Private constructor requird as this is a singleton class that has only static methods
        /// </summary>
        private Convert()
        {


        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Converts the source LNG flow rate to the equivelnt liquid flow rate in the destination units
        /// </summary>
        /// <param name="SourceLngFlowUnit">Source flowrate units</param>
        /// <param name="DestinationLiquidFlowUnit"></param>
        /// <param name="ValueToConvert"></param>
        /// <returns>Liquid flow rate</returns>
        public static double LngToLiquidFlowRate(QUnitID SourceLngFlowUnit, QUnitID DestinationLiquidFlowUnit, double ValueToConvert)
        {
            //convert LNG flow value to kg/s
            double ValueInKgPerSecond = CoreUnitDatabase.Convert(QUnitCategoryID.MassFlow,
                                                                 SourceLngFlowUnit,
                                                                 QUnitID.Mass_flow_Kilograms_per_second,
                                                                 ValueToConvert);

            //multiply by the number of seconds in a day
            double ValueInKgPerDay = ValueInKgPerSecond * (24.0 * 60.0 * 60.0);

            //convert kg to the destination liquid flow unit
            double ValueInDestinationUnit = CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall,
                                                                     QUnitID.Mass_Kilograms,
                                                                     DestinationLiquidFlowUnit,
                                                                     ValueInKgPerDay);
            return ValueInDestinationUnit;
        }
        #endregion
    }


    /// <summary>
    /// Provides the cost and technical database readers for LNG components. Single instance
    /// </summary>
    public sealed class DataReader
    {
        #region Constructors
        /// <summary>
        /// Private constructor for singleton
        /// </summary>
        private DataReader()
        {

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Both LNG types read from the onshore cost database. Any other type returns null.
        /// </summary>
        public static DBReader Cost(SpecificType specificComponentType)
        {
            DBReader result = null;
            switch (specificComponentType)
            {
                case SpecificType.LngLiqOnshore:
                    result = JetDBReader.CostOnshore;
                    break;
                case SpecificType.LngRegasOnshore:
                    result = JetDBReader.CostOnshore;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Both LNG types read from the onshore technical database. Any other type returns null.
        /// </summary>
        public static DBReader Technical(SpecificType specificComponentType)
        {
            DBReader result = null;
            switch (specificComponentType)
            {
                case SpecificType.LngLiqOnshore:
                    result = JetDBReader.TechnicalOnshore;
                    break;
                case SpecificType.LngRegasOnshore:
                    result = JetDBReader.TechnicalOnshore;
                    break;
            }

            return result;
        }



        #endregion


    }

    /// <summary>
    /// A fallback composition adapter: liquid-phase LNG, reported as a conditioning train.
    /// </summary>
    internal class DefaultLngCompositionAdapter : ILngCompositionAdapter, ILngSubcomponentAdapter
    {
        #region ILngCompositionAdapter Members


        LngComposition.LngCompositionPhaseType ILngCompositionAdapter.PhaseType
        {
            get
            {
                //return the LNG composition as Liguid LNG
                return LngComposition.LngCompositionPhaseType.LiquidLng;
            }
        }

        #endregion

        #region ILngSubcomponentAdapter Members

        public SpecificType SpecificComponentType
        {
            get { return SpecificType.LngLiqOnshore; }
        }

        #endregion
    }
}
