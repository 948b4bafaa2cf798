/*
 * Holds one contracting strategy's settings as a mutable value type: two sets of cost centre
 * records, currency details, creation and modification stamps, an identifier and a three-part
 * version number. Being a struct, assigning it copies its fields, so changing a copy leaves the
 * original unchanged.
 */
using System;

namespace RalnoTo.Questor.DataAccess
{
    public struct ContractingStrategyInfo
    {
        private string _name;
        public string FileName;
        /// <summary>
        /// The _OFF set has ten cost centres, including Installation and Freight, which the _ON set
        /// lacks.
        /// </summary>
        public CostCentreInfo Contingency_OFF;
        public CostCentreInfo Equipment_OFF;
        public CostCentreInfo Materials_OFF;
        public CostCentreInfo Fabrication_OFF;
        public CostCentreInfo Linepipe_OFF;
        public CostCentreInfo DesMan_OFF;
        public CostCentreInfo Installation_OFF;
        public CostCentreInfo Freight_OFF;
        public CostCentreInfo Certification_OFF;
        public CostCentreInfo Opex_OFF;
        /// <summary>
        /// The _ON set has nine, with Construction in place of Installation and Freight.
        /// </summary>
        public CostCentreInfo Contingency_ON;
        public CostCentreInfo Equipment_ON;
        public CostCentreInfo Materials_ON;
        public CostCentreInfo Fabrication_ON;
        public CostCentreInfo Linepipe_ON;
        public CostCentreInfo DesMan_ON;
        public CostCentreInfo Certification_ON;
        public CostCentreInfo Construction_ON;
        public CostCentreInfo Opex_ON;
        public double CurrencyConversionFactor;
        public string CurrencyName;
        public string CurrencySymbol;
        public DateTime Created;
        public string CreatedBy;
        public DateTime LastModified;
        public string LastModifiedBy;
        public string GUID;
        public short VersionMajor;
        public short VersionMinor;
        public short VersionRevision;
        /// <summary>
        /// Name passes values straight to the private _name field with no checks, so null or empty
        /// names are stored unchanged.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

    }
}
