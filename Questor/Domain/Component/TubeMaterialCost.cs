/*
 * Both public methods resolve a material through the UmbilicalData map to its TubeMaterialInfo,
 * then ask the caller's DBReader for the value in that material's umbilical or riser column at the
 * given diameter, converted to requiredUnit. The only state is that fixed map, so the methods can
 * be called in any order.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Unit rates for umbilical and riser tubes, read from a table for each material and looked up
    /// by inner diameter in inches.
    /// </summary>
    internal static class TubeMaterialCost
    {
        /// <summary>
        /// Each material maps to its own table and column ids. A material not listed here makes the
        /// lookups below throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<UmbilicalTubeMaterial, TubeMaterialInfo> UmbilicalData = new Dictionary<UmbilicalTubeMaterial, TubeMaterialInfo>
        {
            {UmbilicalTubeMaterial.CS, new TubeMaterialInfo((DataItem)TabSSUmbilical.tblCSMaterialsData, QCol.CarbonSteelInnerDiameter, QCol.CarbonSteelUmbilicalUnitCost, QCol.CarbonSteelRiserUnitCost)},
            {UmbilicalTubeMaterial.Duplex, new TubeMaterialInfo((DataItem)TabSSUmbilical.tblDuplexMaterialsData, QCol.DuplexInnerDiameter, QCol.DuplexUmbilicalUnitCost, QCol.DuplexRiserUnitCost)},
            {UmbilicalTubeMaterial.SuperDuplex, new TubeMaterialInfo((DataItem)TabSSUmbilical.tblSuperDuplexMaterialsData, QCol.SuperDuplexInnerDiameter, QCol.SuperDuplexUmbilicalUnitCost, QCol.SuperDuplexRiserUnitCost)},
            {UmbilicalTubeMaterial.Thermoplastic, new TubeMaterialInfo((DataItem)TabSSUmbilical.tblThermoplasticMaterialsData, QCol.SmoothBoreBraidedThermoplasticPipeInnerDiameter, QCol.SmoothBoreBraidedThermoplasticPipeUmbilicalUnitCost, QCol.SmoothBoreBraidedThermoplasticPipeRiserUnitCost)}
        };

        /// <summary>
        /// Bundles one material's table with its column ids so both rate methods read the same
        /// entry. The fields are readonly and set only by the constructor.
        /// </summary>
        private struct TubeMaterialInfo
        {
            public readonly DataItem MaterialTable;
            /// <summary>
            /// This is the key column that tubeDiameter_in is matched against in each lookup.
            /// </summary>
            public readonly int DiameterColumn;
            public readonly int UmbilicalCostColumn;
            public readonly int RiserCostColumn;

            public TubeMaterialInfo(DataItem materialTable, int diameterColumn, int umbilicalCostColumn, int riserCostColumn)
            {
                MaterialTable = materialTable;
                DiameterColumn = diameterColumn;
                UmbilicalCostColumn = umbilicalCostColumn;
                RiserCostColumn = riserCostColumn;
            }
        }

        /// <summary>
        /// The diameter is passed with Length_Inches as its unit, so callers must supply inches.
        /// The result comes back in requiredUnit.
        /// </summary>
        public static double GetUmbilicalUnitRate(DBReader costDatabase, UmbilicalTubeMaterial tubeMaterial, double tubeDiameter_in, QUnitID requiredUnit)
        {
            TubeMaterialInfo materialInfo = UmbilicalData[tubeMaterial];

            // The type argument int matches the int column ids held in TubeMaterialInfo.
            return costDatabase.GetItemFromTable<int>(
                materialInfo.MaterialTable,
                tubeDiameter_in,
                materialInfo.DiameterColumn,
                QUnitID.Length_Inches,
                materialInfo.UmbilicalCostColumn,
                requiredUnit);
        }

        /// <summary>
        /// Same lookup as GetUmbilicalUnitRate, except it reads the riser cost column.
        /// </summary>
        public static double GetRiserUnitRate(DBReader costDatabase, UmbilicalTubeMaterial tubeMaterial, double tubeDiameter_in, QUnitID requiredUnit)
        {
            TubeMaterialInfo materialInfo = UmbilicalData[tubeMaterial];

            // Only the cost column differs from GetUmbilicalUnitRate, so any change to the key
            // column or key unit must be made in both methods.
            return costDatabase.GetItemFromTable<int>(
                materialInfo.MaterialTable,
                tubeDiameter_in,
                materialInfo.DiameterColumn,
                QUnitID.Length_Inches,
                materialInfo.RiserCostColumn,
                requiredUnit);
        }
    }
}
