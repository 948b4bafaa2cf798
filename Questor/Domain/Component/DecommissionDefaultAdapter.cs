/*
 * Supplies a fixed set of decommissioning inputs through explicit ICompDecommValuesAdapter
 * members, so the values can only be reached through an interface reference. Every getter returns
 * a constant: detailed decommissioning is on, ten capex categories carry amounts between 1000 and
 * 8000, each with a paired percentage, and material scrapping is on with a scrap weight and a
 * per-tonne rate.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component {
	public class DecommissionDefaultAdapter : ICompDecommValuesAdapter {
		public DecommissionDefaultAdapter () {
		}

		/// <summary>
		/// Because the implementation is explicit, callers must cast to ICompDecommValuesAdapter;
		/// the class has no public members apart from its constructor.
		/// </summary>
		bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning {
			get {
				return true;
			}
		}

		double ICompDecommValuesAdapter.CapexEquipment {
			get {
				return 8000.0;
			}
		}

		double ICompDecommValuesAdapter.CapexMaterials {
			get {
				return 7000.0;
			}
		}

		double ICompDecommValuesAdapter.CapexPrefabrication {
			get {
				return 6000.0;
			}
		}

		double ICompDecommValuesAdapter.CapexFabrication {
			get {
				return 6500.0;
			}
		}

		double ICompDecommValuesAdapter.CapexConstruction {
			get {
				return 5000.0;
			}
		}

		double ICompDecommValuesAdapter.CapexInstallation {
			get {
				return 4000.0;
			}
		}

		double ICompDecommValuesAdapter.CapexHookupAndCom {
			get {
				return 3000.0;
			}
		}

		double ICompDecommValuesAdapter.CapexDesignAndPm {
			get {
				return 2000.0;
			}
		}

		double ICompDecommValuesAdapter.CapexInsuranceAndCertification {
			get {
				return 2500.0;
			}
		}

		double ICompDecommValuesAdapter.CapexContingency {
			get {
				return 1000.0;
			}
		}

		/// <summary>
		/// The percentages are fractions, not whole percents: 0.1 here, rising to 0.9 for
		/// contingency.
		/// </summary>
		double ICompDecommValuesAdapter.PercentageEquipment {
			get {
				return 0.1;
			}
		}

		double ICompDecommValuesAdapter.PercentageMaterials {
			get {
				return 0.2;
			}
		}

		double ICompDecommValuesAdapter.PercentagePrefabrication {
			get {
				return 0.3;
			}
		}

		double ICompDecommValuesAdapter.PercentageFabrication {
			get {
				return 0.35;
			}
		}

		double ICompDecommValuesAdapter.PercentageConstruction {
			get {
				return 0.4;
			}
		}

		double ICompDecommValuesAdapter.PercentageInstallation {
			get {
				return 0.5;
			}
		}

		double ICompDecommValuesAdapter.PercentageHookupAndCom {
			get {
				return 0.6;
			}
		}

		double ICompDecommValuesAdapter.PercentageDesignAndPm {
			get {
				return 0.7;
			}
		}

		double ICompDecommValuesAdapter.PercentageInsuranceAndCertification {
			get {
				return 0.8;
			}
		}

		double ICompDecommValuesAdapter.PercentageContingency {
			get {
				return 0.9;
			}
		}

		double ICompDecommValuesAdapter.ScrapMaterialWeight_te {
			get { return 111.0; }
		}

		bool ICompDecommValuesAdapter.IsMaterialScrapped {
			get {
				return true;
			}
		}

		/// <summary>
		/// The per-tonne rate is negative and pairs with the 111 te scrap weight and the scrapped
		/// flag above.
		/// </summary>
		double ICompDecommValuesAdapter.ScrapMaterialRate_per_te {
			get {
				return -400.0;
			}
		}
	}
}
