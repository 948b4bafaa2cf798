/*
 * Models field development concepts for a production profile and picks a default one.
 * ConceptDetails holds a concept's number, name and description, and it sends default selection to
 * the offshore or onshore branch according to the profile's "OffOn" property.
 * ConceptSelectorManager makes the same split when it builds a selector. OffshoreDetails reads
 * concept rows from the oil or gas concept table in the project-defaults database. It then
 * recomputes the disposal method from technical data and profile values, looks up the method
 * names, and writes the chosen concept and methods back into the shared profile properties.
 * OffshoreExportMethod wraps one export or disposal method row.
 */
using System;
using System.Data;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Concept
{
	/// <summary>
	/// The base constructors set only the number and profile, so name and description stay unset
	/// until a derived class reads them from a row, and ToString returns whatever name holds.
	/// </summary>
	public class ConceptDetails
	{
		//fields defined as protected for inheritance from child classes
		protected int number;
		protected string name;
		protected string description;
		protected ProductionProfile _profile;
		protected bool _oil;

		public ConceptDetails(ProductionProfile profile)
		{
			GetProfileProperties(profile);
		}

		public ConceptDetails(int conceptNumber, ProductionProfile profile)
		{
			this.number = conceptNumber;
			GetProfileProperties(profile);
		}

		private void GetProfileProperties(ProductionProfile profile)
		{
			this._profile = profile;
			// _oil comes from the profile's "MainProduct" property, while derived classes choose
			// tables from the oil argument passed to them, so the two can disagree.
			this._oil = profile.Properties.Items("MainProduct").ToBoolean();
		}
    
		public static ConceptDetails GetDefaultConcept(ProductionProfile profile, bool oil)
		{
			ConceptDetails conceptDetails;
			// A true "OffOn" selects the offshore branch and false the onshore one; both return
			// the subclass as ConceptDetails.
			if (profile.Properties.Items("OffOn").ToBoolean())
				conceptDetails = OffshoreDetails.GetDefaultConcept(profile, oil);
			else
				conceptDetails = OnshoreDetails.GetDefaultConcept(profile, oil);
			return conceptDetails;
		}

		//getter properties
		public int Number
		{
			get
			{
				return this.number;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
		}

		public override string ToString()
		{
			return name;
		}

		#region protected helper methods
		//helper methods to convert db types to desired types
		protected int DBFieldToInt(object dataItem)
		{
			// A database null becomes 0, "" or false. Any other value is cast directly, so a
			// non-int value in DBFieldToInt throws InvalidCastException.
			if(dataItem == DBNull.Value)
				return 0;
			return (int) dataItem;
		}

		protected string DBFieldToString(object dataItem)
		{
			if(dataItem == DBNull.Value)
				return "";
			return dataItem.ToString();
		}

		protected bool DBFieldToBoolean(object dataItem)
		{
			if(dataItem == DBNull.Value)
				return false;
			return Convert.ToBoolean(dataItem);
		}
		#endregion
	}


	public class ConceptSelectorManager
	{
		#region Private fields
		private ProductionProfile _profile;
		private DBReader _projDefDBReader;
    /// <summary>
    /// "OffOn" is read once in the constructor, so later changes to the profile do not change which
    /// selector type Get builds.
    /// </summary>
    private bool _offshore;
		#endregion

		public ConceptSelectorManager(ProductionProfile profile, DBReader projDefDBReader)
		{
			this._profile = profile;
			this._projDefDBReader = projDefDBReader;
			this._offshore = _profile.Properties.Items("OffOn").ToBoolean();
		}

		public ConceptSelector Get(ConceptDetails concept)
		{
			ConceptSelector selector;
			// The `as` cast gives null when the concept is not the matching subclass, and
			// ConceptSelector then records its placeholder values.
			if (_offshore)
				selector = new OffshoreSelector(concept as OffshoreDetails, _profile, _projDefDBReader);
			else
				selector = new OnshoreSelector(concept as OnshoreDetails, _profile, _projDefDBReader);
			return selector;
		}
	}


	public class ConceptSelector
	{
		protected QFieldDevProject _project;
		protected ProductionProfile _profile;
		protected QProperties _fieldLevelProperties;

		protected int _conceptNumber;
		protected string _conceptName;
		protected string _conceptDescription;
		protected bool _oil;
		protected DBReader _projDefDBReader;

		/// <summary>
		/// Construction writes into the profile's own property set, so creating a selector
		/// overwrites the ConceptName, ConceptDescription and ConceptID of the profile.
		/// </summary>
		internal ConceptSelector(ConceptDetails concept, ProductionProfile profile, DBReader projDefDBReader)
		{
			this._profile = profile;
			this._projDefDBReader = projDefDBReader;
			this._fieldLevelProperties = profile.Properties;
			if (concept != null) 
			{
				this._fieldLevelProperties["ConceptName"].Parse(concept.Name);
				this._fieldLevelProperties["ConceptDescription"].Parse(concept.Description);
				this._fieldLevelProperties["ConceptID"].Parse(concept.Number);
			}
			else
			{
				// With no concept, the properties get the name "null", the description "null
				// concept" and the ID 0.
				this._fieldLevelProperties["ConceptName"].Parse("null");
				this._fieldLevelProperties["ConceptDescription"].Parse("null concept");
				this._fieldLevelProperties["ConceptID"].Parse((int)0);
			}
			_oil = _fieldLevelProperties["MainProduct"].ToBoolean();
		}

		/// <summary>
		/// The base versions do nothing and return null.
		/// </summary>
		public virtual void GenerateDefaultConcept()
		{

		}

		//Creates new Mulitplant
		public virtual QFieldDevProject CreateProject()
		{
			return null;
		}
		
	}//end class ConceptSelector    
	#region Offshore

    public class OffshoreDetails : ConceptDetails
    {
      #region private fields
      private int tanker;
			private int cylindricalHull;
			private int exportMethod;
			private int disposalMethod;

			private string exportMethodText = "";
			private string disposalMethodText = "";
			#endregion

			/// <summary>
			/// Reading the row, adjusting the methods and adding the names must run in this order:
			/// the adjustment needs tanker, hull and number from the row, and the names must match
			/// the final disposal ID.
			/// </summary>
			private OffshoreDetails(DataRow row, ProductionProfile profile, bool oil) : 
				base(profile)
      {
				this.ReadConceptFromRow(row);
				this.AdjustExportDispMethods(oil);
				this.AddExportMethodsText();
      }

			private OffshoreDetails(int conceptNumber, bool oil, ProductionProfile profile)
				: base(conceptNumber, profile)
			{
				string table;
				if (oil)
					table = "OilConcept";
				else
					table = "GasConcept";

				DBReader projectDefaultsDatabase = JetDBReader.ProjectDefaults;
				DataRow[] rows = projectDefaultsDatabase.GetRows(table, 
					"ConceptNumber", conceptNumber);

				// The concept number must match exactly one row; zero or several rows throw
				// ApplicationException.
				if (rows.Length != 1) throw 
						new ApplicationException("Incorrect number of rows returned " +
							"from concept selector");
				ReadConceptFromRow(rows[0]);
				this.AdjustExportDispMethods(oil);
				this.AddExportMethodsText();
			}
    
		#region public static methods
		 
			public static OffshoreExportMethod[] GetExportMethods(ProductionProfile profile, bool primary, Boolean oil, Double distanceToDeliveryOrTiebackPoint_km)
			{
				string table;
				// The tables map as follows: primary with oil gives OilExportMethod, primary with
				// gas gives GasExportMethod, secondary with oil gives GasDisposalMethod, and
				// secondary with gas gives CondensateDisposalMethod.
				if (primary)
					if (oil)
						table = "OilExportMethod";
					else
						table = "GasExportMethod";
				else 
					if (oil)
					table = "GasDisposalMethod";
				else
					table = "CondensateDisposalMethod";

				DBReader projectDefaultsDatabase = JetDBReader.ProjectDefaults;
				DataRow[] rows = projectDefaultsDatabase.GetRows(table, "ID", true);
				int numberOfMethods = rows.Length;
				OffshoreExportMethod[] exportMethods = 
					new OffshoreExportMethod[numberOfMethods];
				for(int i = 0; i < numberOfMethods; i++)
				{
					// The distance argument is used only by rows whose Distance column is null.
					exportMethods[i] = new OffshoreExportMethod(rows[i], distanceToDeliveryOrTiebackPoint_km);
				}
				return exportMethods;
			}
		
			public static OffshoreDetails[] GetConcepts(ProductionProfile profile, bool oil)
			{
				string table;
				if (oil)
					table = "OilConcept";
				else
					table = "GasConcept";

				DBReader projectDefaultsDatabase = JetDBReader.ProjectDefaults;
				DataRow[] rows =
					projectDefaultsDatabase.GetRows(table, "ConceptName", true);

				int numberOfConcepts = rows.Length;
				OffshoreDetails[] concepts = new OffshoreDetails[numberOfConcepts];
				// Each concept runs the full adjustment, which may write SecondaryDistanceToDP
				// into the shared profile. After the loop that property holds the value from the
				// last concept that wrote it.
				for(int i = 0; i < numberOfConcepts; i++)
				{
					concepts[i] = new OffshoreDetails(rows[i], profile, oil);
				}

				return concepts;
			}

			internal static ConceptDetails GetDefaultConcept(ProductionProfile profile, bool oil)
			{
				QProperties properties = profile.Properties;

				// Wellheads count producers plus gas and water injectors. For example, 6 + 2 + 3
				// gives 11.
				int numberWellHeads = 
					properties["NumberProducingWells"].ToInt() + 
					properties["NumberGasInjectors"].ToInt() + 
					properties["NumberWaterInjectors"].ToInt();

				int conceptNumber = 0;
				
					conceptNumber = JetDBReader.ProjectDefaults.ReadDefaultConcept(
						properties["FieldLevelPrimaryDistanceToDP"], 
						numberWellHeads, 
						properties["WaterDepth"], 
						oil);
				
				OffshoreDetails offshoreDetails = 
					new OffshoreDetails(conceptNumber, oil, profile);

				// These writes must come before SetSecondaryDeliveryDistance, because that method
				// reads SecondaryExportMethodID from the properties.
				properties["PrimaryExportMethodID"].Parse(offshoreDetails.Export);
				properties["PrimaryExportMethodText"].Parse(offshoreDetails.ExportText);
				properties["SecondaryExportMethodID"].Parse(offshoreDetails.Disposal);
				properties["SecondaryExportMethodText"].Parse(offshoreDetails.DisposalText);

				properties["ConceptName"].Parse(offshoreDetails.Name);
				properties["ConceptDescription"].Parse(offshoreDetails.description);
				properties["ConceptID"].Parse((int)conceptNumber);
				
				offshoreDetails.SetSecondaryDeliveryDistance();
				return offshoreDetails;
      }
		#endregion

		#region Accessors and Modifiers Methods
		public int Export
		{
			get 
			{ 
				return this.exportMethod;
			}
			set 
			{ 
				// Each assignment queries the primary method table again. If no row has the new
				// ID, the text keeps its previous value.
				this.exportMethod = value;
				OffshoreExportMethod[] exportMethods = GetExportMethods(_profile, true, _oil, 0.0);
				for(int i = 0; i < exportMethods.Length; i++)
				{
					if(exportMethods[i].ID == exportMethod)
					{
						exportMethodText = exportMethods[i].Name;
					}
				}
			}
		}

		public int Disposal
		{
			get 
			{ 
				return this.disposalMethod;
			}
			set 
			{ 
				this.disposalMethod = value;
				OffshoreExportMethod[] exportMethods = GetExportMethods(_profile, false, _oil, 0.0);
				for(int i = 0; i < exportMethods.Length; i++)
				{
					if(exportMethods[i].ID == disposalMethod)
					{
						disposalMethodText = exportMethods[i].Name;
					}
				}
			}
		}
    
		public bool HasSubsea
		{
			get
			{
				bool subsea = false;
				// Both classifications depend only on the concept name's prefix, so renaming a
				// concept in the database changes these answers.
				if(this.name.StartsWith("Subsea"))
					subsea = true;
				return subsea;
			}
		}

		public bool IsWellheadsOnly
		{
			get
			{
				bool wellheads = false;
				if(this.name.StartsWith("Wellhead(s) +"))
					wellheads = true;
				return wellheads;	
			}
		}

		public string ExportText
		{
			get 
			{ 
				return this.exportMethodText;
			}
		}
    

		public string DisposalText
		{
			get 
			{ 
				return this.disposalMethodText;
			}
		}
		#endregion

		#region private methods
		private void ReadConceptFromRow(DataRow row)
		{
			// The column names must exist in the concept table, or the DataRow indexer throws.
			this.number = DBFieldToInt(row["ConceptNumber"]);
			this.name = DBFieldToString(row["ConceptName"]);
			this.description = DBFieldToString(row["ConceptDescription"]);
			this.tanker = DBFieldToInt(row["tanker"]);
			this.cylindricalHull = DBFieldToInt(row["CylindricalHull"]);
			this.exportMethod = DBFieldToInt(row["ExportMethod"]);
			this.disposalMethod = DBFieldToInt(row["DisposalMethod"]);
		}

		private void SetSecondaryDeliveryDistance()
		{
			// The disposal method comes from the profile's SecondaryExportMethodID property rather
			// than this object's field, so the result depends on what that property holds when
			// this runs.
			bool oil = _profile.Properties["MainProduct"].ToBoolean();

			double deliveryDistance = _profile.Properties["PrimaryDistanceToDP"].ToDouble(QUnitID.Length_Kilometres);
			int primaryExportMethod = _profile.Properties["SecondaryExportMethodID"].ToInt();
			if (oil)
			{
				OffshoreGasDisposal method = (OffshoreGasDisposal) primaryExportMethod;
        // Oil concepts whose gas is reinjected or vented have no secondary delivery distance.
        if (method == OffshoreGasDisposal.ReinjectedOffshore||method==OffshoreGasDisposal.Vented)
				{
          deliveryDistance = 0;
				}
			}
			else
			{
				OffshoreCondensateDisposal method = (OffshoreCondensateDisposal) primaryExportMethod;
				// For gas, a small shuttle tanker or cylindrical hull gives 0 km and transfer by
				// pipe gives 1 km. Any other method keeps the primary distance; for example, a
				// large shuttle tanker with a 40 km primary distance stores 40 km.
				if (method == OffshoreCondensateDisposal.ShuttleTankerSmall || method == OffshoreCondensateDisposal.CylindricalHull)
				{
          deliveryDistance = 0;
				}
				else if (method == OffshoreCondensateDisposal.TransferViaPipeToTiebackPoint)
				{
          deliveryDistance = 1;
				}
			}

			_profile.Properties["SecondaryDistanceToDP"].Parse(deliveryDistance, QUnitID.Length_Kilometres);
		}

		private void AdjustExportDispMethods(Boolean oil) 
		{
			DBReader technicalDBDatabase = JetDBReader.TechnicalGlobal;
			// With disposal method 0 the method stays unadjusted, and SecondaryDistanceToDP is not
			// written.
			if (disposalMethod == 0)  //ie we have had to use a concept where export method hasn't been set up
				return;
			//elaborated for offshore as in offshore export method has been set
			if (oil) 
			{
				double associatedGasToBeMixedWith_1000Sm3PerDay = _profile.Properties["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_day);
				double numberGasInjectors = _profile.Properties["NumberGasInjectors"].ToInt();
				// The disposal method starts from a table lookup against the associated gas design
				// rate. The later checks then override it in order, so the last matching rule
				// wins.
				int disMethod = Convert.ToInt32(technicalDBDatabase.GetItemFromTable<int>(DataItem.OffshoreGasDisposalMethod, associatedGasToBeMixedWith_1000Sm3PerDay, 
					5080610, QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_day, 5080611, QUnitID.Dimensionless_Dimensionless));
				OffshoreGasDisposal method = (OffshoreGasDisposal) disMethod;
				// Gas injectors force reinjection. With no injectors, reinjection falls back to
				// export, sale or flaring.
				if ((numberGasInjectors != 0) && (method != OffshoreGasDisposal.ReinjectedOffshore))
				{
					method = OffshoreGasDisposal.ReinjectedOffshore;
				}
				if ((numberGasInjectors == 0) && (method == OffshoreGasDisposal.ReinjectedOffshore))
				{
					method = OffshoreGasDisposal.ExportedAndSoldOrFlared;
				}
				// Concepts numbered 1 or 2 override both earlier rules.
				if ((number == 1) || (number == 2))
				{
					method = OffshoreGasDisposal.Vented;
				}
				this.disposalMethod = (int) method;
			}
			else 
			{
				double loadingLimit = technicalDBDatabase.GetItem(DataItem.CondensateShuttleLoadingLimit, QUnitID.Liquid_volume_flow_Barrels_per_day);
				double shuttleMaxDistance = technicalDBDatabase.GetItem(DataItem.ShuttleTankerMaxDistance, QUnitID.Length_Kilometres);
				double DistanceToInfrastructure_km = _profile.Properties["DistanceToInfrastructure"].ToDouble(QUnitID.Length_Kilometres); 

				OffshoreCondensateDisposal method;
				// For gas, a liquid rate below the loading limit gives a small shuttle tanker.
				// Otherwise distance decides: with an infrastructure distance of 150 km and a
				// shuttle maximum of 100 km, the method becomes pipe transfer; at 80 km it becomes
				// a large shuttle tanker.
				if (_profile.Properties["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) < loadingLimit) //AssociatedLiquidDesignRate_bopd
				{
					method = OffshoreCondensateDisposal.ShuttleTankerSmall;
				}
				else			
				{
					if(DistanceToInfrastructure_km > shuttleMaxDistance)
						method = OffshoreCondensateDisposal.TransferViaPipeToTiebackPoint;
					else
						method = OffshoreCondensateDisposal.ShuttleTankerLarge;
				}
				// A tanker or cylindrical hull on the concept replaces the rate-based choice, and
				// concepts 1 or 2 then override that as well.
				if ((tanker > 0) || (cylindricalHull > 0)) 
				{
					method = OffshoreCondensateDisposal.CylindricalHull;
				}
				if ((number == 1) || (number == 2))
				{
					method = OffshoreCondensateDisposal.ShuttleTankerSmall;
				}
                    
				disposalMethod = (int) method;
			}

			SetSecondaryDeliveryDistance();
		}

		//needed only for concepts read from database not ones selected after calc
		private void AddExportMethodsText()
		{
			OffshoreExportMethod[] exportMethods;
			OffshoreExportMethod[] disposalMethods;			
			if (_oil) 
			{
				exportMethods = GetExportMethods(_profile, true, _oil, 0.0);
				disposalMethods = GetExportMethods(_profile, false, _oil, 0.0);
			} 
			else 
			{
				exportMethods = GetExportMethods(_profile, true, _oil, 0.0);
				disposalMethods = GetExportMethods(_profile, false, _oil, 0.0);
			}

			// If no method has a matching ID, the text keeps its initial empty string.
			for(int i = 0; i < exportMethods.Length; i++)
			{
				if(exportMethods[i].ID == exportMethod)
				{
					exportMethodText = exportMethods[i].Name;
				}
			}
			for(int i = 0; i < disposalMethods.Length; i++)
			{
				if(disposalMethods[i].ID == disposalMethod)
				{
					disposalMethodText = disposalMethods[i].Name;;
				}
			}
		}
		#endregion
    }
	/// <summary>
	/// Holds one row of an export or disposal method table. Callers match these against concept
	/// method IDs to find a display name.
	/// </summary>
	public struct OffshoreExportMethod
	{
		public string Name;
		public int ID;
		public double Distance;

		public OffshoreExportMethod(DataRow row, double distanceToDisposal)
		{
			// The "ID" column must hold an int, because it is unboxed directly. "ExportMethod"
			// gives the display name.
			this.ID = (int) row["ID"];
			this.Name = row["ExportMethod"].ToString();
			// A null Distance falls back to the caller's distance; the in-class callers pass 0.0,
			// so such rows get 0.
			if (row["Distance"] == DBNull.Value)
			{
				Distance = distanceToDisposal;
			}
			else
			{
				this.Distance = (double) row["Distance"];
			}
		}

		public override string ToString()
		{
			return Name;
		}
	}
	#endregion
}
