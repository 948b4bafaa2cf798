/*
 * Builds a decommissioning cost tree and prices it from an adapter. The constructor turns its
 * flags into a root group that holds one group per enabled section, and each group holds a single
 * leaf. CostEngineCalculate first defaults the adapter. It then walks the tree, and CostLineItem
 * dispatches on each leaf's type to getters that look up adapter values by the leaf's name. The
 * leaf names used in ResetQCostValues must match the cases in GetCapexCost, GetPercentage,
 * GetQuantity and GetUnitRate, because an unmatched name throws ArgumentOutOfRangeException during
 * costing.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;


namespace RalnoTo.Questor.QuestorShared
{
	/// <summary>
	/// Builds a decommissioning cost tree of collections with one line item each, then prices it
	/// from an adapter that defaults when none is set.
	/// </summary>
	public class Decommission
	{
		/// <summary>
		/// Shared by the scrap group and its leaf, and applied again to the leaf on every
		/// calculation.
		/// </summary>
		private const string _scrapMaterialDisplayName = "Scrap material";
		/// <summary>
		/// Set once in the constructor; ResetQCostValues reads the flags below to choose which
		/// sections to build.
		/// </summary>
		private readonly string _ComponentName;
		private readonly bool _HaveEquipment;
		private readonly bool _HaveMaterials;
		private readonly bool _HavePrefabrication;
		private readonly bool _HaveFabrication;
		private readonly bool _HaveInstallation;
		private readonly bool _HaveConstruction;
		private readonly bool _HaveHookUpAndCommission;
		private readonly bool _HaveScrapValue;
		
		/// <summary>
		/// May stay null until CostEngineCalculate runs; the getters dereference it without a
		/// check, so they rely on CheckForAdapter having run first.
		/// </summary>
		public ICompDecommValuesAdapter Adapter { get; set; }
		
		/// <summary>
		/// Scrap value is included by default.
		/// </summary>
		public Decommission(string componentName, bool haveEquipment, bool haveMaterials, bool havePrefabrication, bool haveFabrication, bool haveInstallation, bool haveConstruction, bool haveHookUpAndCommission) : this(componentName, haveEquipment, haveMaterials, havePrefabrication, haveFabrication, haveInstallation, haveConstruction, haveHookUpAndCommission, true)
		{
		}
		
		public Decommission(string componentName, bool haveEquipment, bool haveMaterials, bool havePrefabrication, bool haveFabrication, bool haveInstallation, bool haveConstruction, bool haveHookUpAndCommission, bool haveScrapValue)
		{
			// Every flag must be assigned before ResetQCostValues runs, since it reads them;
			// moving that call earlier would build an empty tree apart from the fixed sections.
			_HaveScrapValue = haveScrapValue;
			_ComponentName = componentName;
			_HaveEquipment = haveEquipment;
			_HaveMaterials = haveMaterials;
			_HavePrefabrication = havePrefabrication;
			_HaveFabrication = haveFabrication;
			_HaveInstallation = haveInstallation;
			_HaveConstruction = haveConstruction;
			_HaveHookUpAndCommission = haveHookUpAndCommission;
			// The tree is rebuilt from the flags, so DecommCosts holds only the sections enabled
			// here.
			ResetQCostValues();
		}

		/// <summary>
		/// Only a null adapter is replaced, so an adapter set by the caller is kept, and once the
		/// default is created it stays in place.
		/// </summary>
		private void CheckForAdapter() {
			if (Adapter == null) {
				Adapter = new DecommissionDefaultAdapter();
			}

		}
		
		/// <summary>
		/// Has a public setter, so assigning a different tree changes what CostEngineCalculate
		/// walks.
		/// </summary>
		public QCostValue DecommCosts { get; set; }
		
		private void ResetQCostValues()
		{
			// A fresh root is created each time, so any values from an earlier tree are discarded.
			this.DecommCosts = new QCostValue();
			this.DecommCosts.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);
			if (this._HaveEquipment) {
				// The second AddLineItem is called on what the first returns, giving a group whose
				// ID ends in T and a leaf whose name is the key the getters switch on.
				this.DecommCosts.AddLineItem("EquipmentT", "Equipment", QCostValue.QCostValueType.GroupTotal).AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.CapexPercentage);
			}
			if (this._HaveMaterials) {
				this.DecommCosts.AddLineItem("MaterialsT", "Materials", QCostValue.QCostValueType.GroupTotal).AddLineItem("Materials", "Materials", QCostValue.QCostValueType.CapexPercentage);
			}
			if (this._HavePrefabrication) {
				this.DecommCosts.AddLineItem("PrefabricationT", "Prefabrication", QCostValue.QCostValueType.GroupTotal).AddLineItem("Prefabrication", "Prefabrication", QCostValue.QCostValueType.CapexPercentage);
			}
			if (this._HaveFabrication) {
				this.DecommCosts.AddLineItem("FabricationT", "Fabrication", QCostValue.QCostValueType.GroupTotal).AddLineItem("Fabrication", "Fabrication", QCostValue.QCostValueType.CapexPercentage);
			}
			if (this._HaveInstallation) {
				this.DecommCosts.AddLineItem("InstallationT", "Installation", QCostValue.QCostValueType.GroupTotal).AddLineItem("Installation", "Installation", QCostValue.QCostValueType.CapexPercentage);
			}
			if (this._HaveConstruction) {
				this.DecommCosts.AddLineItem("ConstructionT", "Construction", QCostValue.QCostValueType.GroupTotal).AddLineItem("Construction", "Construction", QCostValue.QCostValueType.CapexPercentage);
			}
			if (this._HaveHookUpAndCommission) {
				this.DecommCosts.AddLineItem("HUCT", "Hook-up & commissioning", QCostValue.QCostValueType.GroupTotal).AddLineItem("HUC", "Hook-up & commissioning", QCostValue.QCostValueType.CapexPercentage);
			}
			// Design, insurance and contingency are always present, whatever the flags.
			this.DecommCosts.AddLineItem("DesignProjManT", "Design & project management", QCostValue.QCostValueType.GroupTotal).AddLineItem("DesignProjMan", "Design & Project management", QCostValue.QCostValueType.CapexPercentage);
			this.DecommCosts.AddLineItem("InsCertT", "Insurance & certification", QCostValue.QCostValueType.GroupTotal).AddLineItem("InsCert", "Insurance & certification", QCostValue.QCostValueType.CapexPercentage);
			this.DecommCosts.AddLineItem("ContingTotT", "Contingency", QCostValue.QCostValueType.GroupTotal).AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.CapexPercentage);
			if (this._HaveScrapValue) {
				// Scrap is the only quantity-based item, with a mass unit; the others are CAPEX
				// lines.
				this.DecommCosts.AddLineItem("ScrapT", _scrapMaterialDisplayName, QCostValue.QCostValueType.GroupTotal).AddLineItem("Scrap", _scrapMaterialDisplayName, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
			}
			// Hook for subclasses to add or alter line items after the standard tree is built.
			OnPostResetQCostValues();
		}
		/// <summary>
		/// An override that adds leaves must use names the getters recognise, or costing throws for
		/// that leaf.
		/// </summary>
		protected virtual void OnPostResetQCostValues()
		{
		}
		/// <summary>
		/// Walks the top-level items; collections recurse, so every leaf is priced. The adapter is
		/// defaulted first because the getters read it directly.
		/// </summary>
		public void CostEngineCalculate()
		{
			CheckForAdapter();

			// The root itself is never priced here; only its line items are visited.
			QCostValue parentQCostValue = this.DecommCosts;
			QCostValue decomQCostValue = parentQCostValue.ReturnQCostValue("Scrap");
			if (decomQCostValue != null) {
				decomQCostValue.DisplayName = _scrapMaterialDisplayName;
			}
			
			// Group totals are only traversed in this class and get no CostValue here; only leaves
			// are given values.
			foreach (QCostValue lineItem in parentQCostValue.LineItems.Values) {
				CostLineItem(lineItem, parentQCostValue);
			}
		}
		
		private void CostLineItem(QCostValue qcvalChild, QCostValue qcvalParent)
		{
			string name = qcvalChild.Name;
			QCostValue DecommCosts = this.DecommCosts;
			QCostValue parentCostValue;
			QCostValue.QCostValueType qcostvalType = qcvalChild.Type;
			// A type not listed falls through the switch and is left unpriced.
			switch (qcostvalType) {
				case QCostValue.QCostValueType.GroupTotal:
					foreach (QCostValue lineItem in qcvalChild.LineItems.Values) {
						CostLineItem(lineItem, qcvalChild);
					}
					break;
				case QCostValue.QCostValueType.UnitRateQuantity:
					// The quantity is in the leaf's unit and the rate is per that unit, so the
					// cost does not depend on the unit. For example, 2 te at 100 per te in
					// kilograms gives 2000 kg at 0.1 per kg, which is 200.
					qcvalChild.Quantity = this.GetQuantity(name, qcvalChild.QuantityUnit.ID);
					qcvalChild.UnitRate = this.GetUnitRate(name, qcvalChild.QuantityUnit.ID);
					qcvalChild.CostValue = qcvalChild.Quantity * qcvalChild.UnitRate;
					break;
				// This case reads PercentageOf, so a Percent leaf needs that base set and a name
				// known to GetPercentage.
				case QCostValue.QCostValueType.Percent:
					qcvalChild.Percentage = GetPercentage(name);
					// Looks up the percentage base among the top-level items first, then among the
					// siblings under the parent; if neither has it the method throws.
					parentCostValue = (QCostValue)DecommCosts.LineItems[qcvalChild.PercentageOf.ToString()];
					if (parentCostValue == null) {
						parentCostValue = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
					}
					if (parentCostValue != null) {
						// Rounded to the nearest thousand, so 12.5% of 1,234,567 gives 154,000.
						qcvalChild.CostValue = Maths.Round(qcvalChild.Percentage / 100 * (double)parentCostValue.CostValue, -3);
					} else {
						throw new InvalidOperationException("Cost Value " + qcvalChild.PercentageOf + " does not exist");
					}
					break;
				// A CAPEX leaf is looked up by the same name in both GetCapexCost and
				// GetPercentage, so its name must appear in both switches.
				case QCostValue.QCostValueType.CapexPercentage:
					qcvalChild.CapexCost = GetCapexCost(name);
					qcvalChild.CapexPercentage = GetPercentage(name);
					// The adapter supplies fractions, which GetPercentage turns into percents; for
					// example 8000 at 0.1 gives 10 then 800.
					qcvalChild.CostValue = qcvalChild.CapexCost * (qcvalChild.CapexPercentage / 100);
					break;
			}
		}
		
		/// <summary>
		/// When material is not scrapped the quantity is 0, so the scrap cost is 0.
		/// </summary>
		protected virtual double GetQuantity(string name, QUnitID qunid)
		{
			// Stays 0 when scrapping is off; no weight conversion is done then.
			double quantity = 0;
			if (name == "Scrap") {
				if (Adapter.IsMaterialScrapped) {
					double temp = Adapter.ScrapMaterialWeight_te;
					// The adapter weight is in tonnes and is converted into the leaf's own
					// quantity unit.
					quantity = Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).Convert(QUnitID.Mass_Tonnes, qunid, temp);
				}
			} else {
				// Scrap is the only quantity-based line that is recognised.
				throw new ArgumentOutOfRangeException("name", name, "Unknown decommissioning quantity name.");
			}
			return quantity;
		}
		
		/// <summary>
		/// Each value equals a leaf name that ResetQCostValues creates and that the getters switch
		/// on.
		/// </summary>
		public static class QDecommValues
		{
			public const string Equipment = "Equipment";
			public const string Materials = "Materials";
			public const string Prefabrication = "Prefabrication";
			public const string Fabrication = "Fabrication";
			public const string Installation = "Installation";
			public const string Construction = "Construction";
			public const string HookUpAndCommission = "HUC";
			public const string DesignAndPm = "DesignProjMan";
			public const string InsuranceAndCertification = "InsCert";
			public const string Contingency = "ContingTot";
			public const string ScrapMaterial = "Scrap";
		}
		
		/// <summary>
		/// Group names ending in T never arrive here, because groups are only recursed; the Scrap
		/// leaf does not come here either, since it is priced by quantity.
		/// </summary>
		private double GetCapexCost(string name)
		{
			switch (name) {
				case "Equipment":
					return Adapter.CapexEquipment;
				case "Materials":
					return Adapter.CapexMaterials;
				case "Construction":
					return Adapter.CapexConstruction;
				case "Installation":
					return Adapter.CapexInstallation;
				case "Prefabrication":
					return Adapter.CapexPrefabrication;
				case "Fabrication":
					return Adapter.CapexFabrication;
				case "HUC":
					return Adapter.CapexHookupAndCom;
				case "InsCert":
					return Adapter.CapexInsuranceAndCertification;
				case "DesignProjMan":
					return Adapter.CapexDesignAndPm;
				case "ContingTot":
					return Adapter.CapexContingency;
				default:
					throw new ArgumentOutOfRangeException("name", name, "Unknown decommissioning CAPEX cost");
			}
		}
		
		/// <summary>
		/// Unlike GetQuantity, this reads the rate whether or not material is scrapped; a zero
		/// quantity still makes the cost zero.
		/// </summary>
		protected virtual double GetUnitRate(string Name, QUnitID qunid)
		{
			double rate;
			if (Name == "Scrap") {
				double temp = Adapter.ScrapMaterialRate_per_te;
				// A rate per tonne converts the opposite way to a quantity in tonnes, hence the
				// swapped units.
				rate = Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).Convert(qunid, QUnitID.Mass_Tonnes, temp);
			} else {
				throw new ArgumentOutOfRangeException("Name", Name, "Unknown decommissioning unit rate name.");
			}
			return rate;
		}
		
		/// <summary>
		/// The adapter holds fractions; multiplying by 100 gives percents, so 0.25 becomes 25, and
		/// CostLineItem divides by 100 again.
		/// </summary>
		private double GetPercentage(string Name)
		{
			switch (Name) {
				case "Equipment":
					return Adapter.PercentageEquipment * 100;
				case "Materials":
					return Adapter.PercentageMaterials * 100;
				case "Prefabrication":
					return Adapter.PercentagePrefabrication * 100;
				case "Fabrication":
					return Adapter.PercentageFabrication * 100;
				case "Installation":
					return Adapter.PercentageInstallation * 100;
				case "Construction":
					return Adapter.PercentageConstruction * 100;
				case "HUC":
					return Adapter.PercentageHookupAndCom * 100;
				case "DesignProjMan":
					return Adapter.PercentageDesignAndPm * 100;
				case "InsCert":
					return Adapter.PercentageInsuranceAndCertification * 100;
				case "ContingTot":
					return Adapter.PercentageContingency * 100;
				default:
					throw new ArgumentOutOfRangeException("Name", Name, "Unknown decommissioning percentage name.");
			}
		}
	}
}
