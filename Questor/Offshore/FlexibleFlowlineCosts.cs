/*
 * Looks up flexible flowline and flexible riser unit rates by diameter in inches, from a subsea
 * flow table chosen by design pressure. GetFlowlineCostDataItems turns the pressure into one of
 * four classes. Each class returns the table, the diameter column and the two rate columns of one
 * pressure-specific table. The two public methods differ only in which rate column they read.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Offshore
{

    public static class FlexibleFlowlineCosts
    {

        /// <summary>
        /// The flowline diameter in inches is matched against the table's diameter column, and the
        /// flowline rate column is returned in UnitRateUnits.
        /// </summary>
        public static double FlexibleFlowlineUnitRate(DBReader CostDatabase, double DesignPressure_psig, double FlowlineDiameter_in, QUnitID UnitRateUnits)
        {
            var dataItems = GetFlowlineCostDataItems(DesignPressure_psig);
            return CostDatabase.GetItemFromTable(dataItems.Table, FlowlineDiameter_in, dataItems.FlowlineDiameter, QUnitID.Length_Inches, dataItems.FlexibleFlowlineUnitRate, UnitRateUnits);
        }

        /// <summary>
        /// Uses the same table and diameter column as the flowline rate, reading the riser rate
        /// column instead.
        /// </summary>
        public static double FlexibleRiserUnitRate(DBReader CostDatabase, double DesignPressure_psig, double RiserDiameter_in, QUnitID UnitRateUnits)
        {
            var dataItems = GetFlowlineCostDataItems(DesignPressure_psig);
            return CostDatabase.GetItemFromTable(dataItems.Table, RiserDiameter_in, dataItems.FlowlineDiameter, QUnitID.Length_Inches, dataItems.FlexibleRiserUnitRate, UnitRateUnits);
        }


        /// <summary>
        /// Only exact ratings of 3000, 5000, 10000 and 15000 psig, as compared by Maths.Equal, pick
        /// their own table. Any other pressure uses the 10000 psig table, so 7500 psig reads the
        /// 10000 psig rates.
        /// </summary>
        static FlexibleCostDataItems GetFlowlineCostDataItems(double DesignPressure_psig)
        {
            FlexibleCostDataItems DataItems;

            if (Core.Maths.Equal(DesignPressure_psig, 3000))
            {
                DataItems = new FlexibleCostDataItems3000psig();
            }
			else if (Core.Maths.Equal(DesignPressure_psig, 5000))
			{
				DataItems = new FlexibleCostDataItems5000psig();
			}
			else if (Core.Maths.Equal(DesignPressure_psig, 10000))
			{
				DataItems = new FlexibleCostDataItems10000psig();
			}
			else if (Core.Maths.Equal(DesignPressure_psig, 15000))
			{
				DataItems = new FlexibleCostDataItems15000psig();
			}
			else
			{
                DataItems = new FlexibleCostDataItems10000psig();
			}
			
            return DataItems;
        }
    }

    /// <summary>
    /// Column set for the 3000 psig table. Table and FlowlineDiameter return the same Diameter
    /// member, cast to DataItem and to int respectively.
    /// </summary>
    public class FlexibleCostDataItems3000psig : FlexibleCostDataItems
    {
        public DataItem Table
        {
            get
            {
                // The Diameter member doubles as the table identifier, so the lookup passes it
                // once as the table and once as the column.
                return (DataItem)TabSSFlowTable3000psi.Diameter;
            }
        }


        public int FlowlineDiameter
        {
            get
            {
                return (int)TabSSFlowTable3000psi.Diameter;
            }
        }



        public int FlexibleRiserUnitRate
        {
            get
            {
                return (int)TabSSFlowTable3000psi.FlexRiser;
            }
        }



        public int FlexibleFlowlineUnitRate
        {
            get
            {
                return (int)TabSSFlowTable3000psi.FlexFlowline;
            }
        }

    }



    /// <summary>
    /// Column set for the 5000 psig table, built the same way as the 3000 psig set.
    /// </summary>
    public class FlexibleCostDataItems5000psig : FlexibleCostDataItems
    {
        public DataItem Table
        {
            get
            {
                return (DataItem)TabSSFlowTable5000psi.Diameter;
            }
        }


        public int FlowlineDiameter
        {
            get
            {
                return (int)TabSSFlowTable5000psi.Diameter;
            }
        }



        public int FlexibleRiserUnitRate
        {
            get
            {
                return (int)TabSSFlowTable5000psi.FlexRiser;
            }
        }



        public int FlexibleFlowlineUnitRate
        {
            get
            {
                return (int)TabSSFlowTable5000psi.FlexFlowline;
            }
        }

    }
    


    /// <summary>
    /// Column set for the 10000 psig table. GetFlowlineCostDataItems also returns this set for any
    /// pressure that is not one of the four exact ratings.
    /// </summary>
    public class FlexibleCostDataItems10000psig : FlexibleCostDataItems
    {
        public DataItem Table
        {
            get
            {
                return (DataItem)TabSSFlowTable10000psi.Diameter;
            }
        }


        public int FlowlineDiameter
        {
            get
            {
                return (int)TabSSFlowTable10000psi.Diameter;
            }
        }



        public int FlexibleRiserUnitRate
        {
            get
            {
                return (int)TabSSFlowTable10000psi.FlexRiser;
            }
        }



        public int FlexibleFlowlineUnitRate
        {
            get
            {
                return (int)TabSSFlowTable10000psi.FlexFlowline;
            }
        }

    }
    



    /// <summary>
    /// Column set for the 15000 psig table, built the same way as the 3000 psig set.
    /// </summary>
    public class FlexibleCostDataItems15000psig : FlexibleCostDataItems
    {
        public DataItem Table
        {
            get
            {
                return (DataItem)TabSSFlowTable15000psi.Diameter;
            }
        }


        public int FlowlineDiameter
        {
            get
            {
                return (int)TabSSFlowTable15000psi.Diameter;
            }
        }



        public int FlexibleRiserUnitRate
        {
            get
            {
                return (int)TabSSFlowTable15000psi.FlexRiser;
            }
        }



        public int FlexibleFlowlineUnitRate
        {
            get
            {
                return (int)TabSSFlowTable15000psi.FlexFlowline;
            }
        }

    }
     

   
}
