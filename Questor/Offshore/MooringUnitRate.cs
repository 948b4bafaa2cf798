/*
 * Returns mooring unit rates from the offshore mooring cost tables. Chain, wire or PET, and
 * termination rates all look up a diameter in inches in the chain table through
 * GetMooringUnitRate, and differ only in which diameter and cost columns they use. Anchor reads a
 * single suction-pile or drag-embedded rate per mass unit. If the stored rate cannot be converted,
 * it falls back to a per-piece rate divided by a tonne conversion. The anchor rate is then rounded
 * for display.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.DataAccess.Exceptions;


namespace RalnoTo.Questor.Offshore
{

    /// <summary>
    /// Calculates mooring unit rates. Uses offshore mooring costing database.
    /// </summary>
    public static class MooringUnitRate
    {

        public static double Chain(IMooringAdapter adapter, QUnitID unit, DBReader costDatabase)
        {
            double diameter_in = adapter.SizeOfChain.ToDouble(QUnitID.Length_Inches);
            // Chain size in inches is matched against the chain diameter column, and the chain
            // cost is returned in the caller's unit.
            return GetMooringUnitRate(costDatabase, diameter_in, JetDBReader.Costs.TabMooringChainsMeta.TableId_For_Diameter_Chain, JetDBReader.Costs.TabMooringChainsMeta.TableId_For_Cost_Chain, unit);
        }


        public static double WirePetOther(IMooringAdapter adapter, QUnitID unit, DBReader costDatabase)
        {

            double diameter_in;
            TabMooringChainsMeta tableId_For_Diameter;
            TabMooringChainsMeta tableId_For_Cost;


            // The comparison uses the mooring type's text exactly. Only "Chain & wire" uses the
            // chain size with the swivel-inclusive wire columns, and every other type uses the
            // wire or PET size with the swivel-exclusive columns.
            if (adapter.MooringType.ToString() == "Chain & wire")
            {
                diameter_in = adapter.SizeOfChain.ToDouble(QUnitID.Length_Inches);
                tableId_For_Diameter = JetDBReader.Costs.TabMooringChainsMeta.TableId_For_Diameter_WireSwivel;
                tableId_For_Cost = JetDBReader.Costs.TabMooringChainsMeta.TableId_For_Cost_Wire_Inc_Swivel;
            }

            else
            {
                diameter_in = adapter.SizeOfWirePET.ToDouble(QUnitID.Length_Inches);
                tableId_For_Diameter = JetDBReader.Costs.TabMooringChainsMeta.TableId_For_Diameter_Wire;
                tableId_For_Cost = JetDBReader.Costs.TabMooringChainsMeta.TableId_For_Cost_Wire_Exc_Swivel;
            }



            return GetMooringUnitRate(costDatabase, diameter_in, tableId_For_Diameter, tableId_For_Cost, unit);
        }


        public static double Termination(IMooringAdapter adapter, DBReader costDatabase)
        {
            double diameter_in = adapter.SizeOfChain.ToDouble(QUnitID.Length_Inches);
            // A termination is priced per piece, so it is requested dimensionless and keyed on
            // chain size.
            return GetMooringUnitRate(costDatabase, diameter_in, JetDBReader.Costs.TabMooringChainsMeta.TableId_For_Diameter_Chain, JetDBReader.Costs.TabMooringChainsMeta.TableId_For_Cost_Termination, QUnitID.Dimensionless_Dimensionless);
        }


        private static double GetMooringUnitRate(DBReader costDatabase, double Diameter_in, TabMooringChainsMeta DiameterDataId, TabMooringChainsMeta CostDataId, QUnitID PerUnitId)
        {
            // All three line rates come from the same table and differ only in the diameter and
            // cost columns passed in.
            return costDatabase.GetItemFromTable(
                JetDBReader.Costs.TableId.TabMooringChainsMeta,
                Diameter_in,
                DiameterDataId,
                QUnitID.Length_Inches,
                CostDataId,
                PerUnitId);
        }
        
        
        public static double Anchor(QValue anchorType, QUnitID perMassUnit, DBReader costDatabase)
        {

            // The anchor text is mapped by MooringCalc.AnchorTypeID, and only suction pile and
            // drag embedded have rate entries.
            MooringCalc.AnchorType anchorTypeID = GetAnchorType(anchorType);

            DataItem dataItem;


            switch (anchorTypeID)
            {
                case MooringCalc.AnchorType.SuctionPile:
                    dataItem = JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Suction_Pile;
                    break;

                case MooringCalc.AnchorType.DragEmbedded:
                    dataItem = JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Drag_Embedded;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("anchorType", anchorTypeID, "Unrecognised anchor type.");

            }

            double unitCost;

            try
            {
                // The first attempt reads the rate directly in the requested per-mass unit. A
                // UnitConversionException sends control to the per-piece fallback.
                unitCost = costDatabase.GetItem(dataItem, perMassUnit);
            }
            catch (UnitConversionException)
            {
                // It could be that the unit rate is given per piece in the database, and must be converted to mass.
                double unitCost_perPiece = costDatabase.GetItem(dataItem, QUnitID.Dimensionless_Dimensionless);
                // This converts 1 tonne into perMassUnit. For example, with a factor of 1000, a
                // per-piece rate of 50000 becomes 50 per unit.
                double conversionFactor_te_per_piece = CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Tonnes, perMassUnit, 1);

                unitCost = unitCost_perPiece / conversionFactor_te_per_piece;

            }


            // Unit rates could be in million per unit, but we cannot fit such a large number in the GUI. Need to reduce the number of significant figures we display.
            if( unitCost > 10000 )
            {
                unitCost = Maths.RoundUp(unitCost, -3);
            }
            else
            {
                // Three significant figures, so 1234.5 becomes 1230.
                unitCost = Maths.RoundSigFig(unitCost, 3);
            }


            return unitCost;
        }


        static MooringCalc.AnchorType GetAnchorType(QValue AnchorType)
        {
            // The anchor type is matched through its text, so the QValue's ToString must give a
            // name MooringCalc recognises.
            string anchorTypeText = AnchorType.ToString();
            return MooringCalc.AnchorTypeID(anchorTypeText);
        }
    }
}
