using RalnoTo.Common.Persistence;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component {
	/// <summary>
	/// Reads a component file written by QProjectWriter back into a component.
	/// </summary>
	public class QProjectReader {
		/// <summary>
		/// Puts the technical values and costs stored in <paramref name="filePath"/> into the
		/// component; values the file does not hold keep theirs. Throws when the file cannot be read.
		/// </summary>
		public void ReadUserDefinedComponent( string filePath, QFieldDevComponent component ) {
			IPersister persister = PersisterFactory.GetPersister( EPersistenceMechanism.XML );
			QfdcPersisterProxy stored = (QfdcPersisterProxy)persister.Read( LocationFactory.GetFileLocation( filePath ), typeof( QfdcPersisterProxy ) );

			IQTechnicalEngine technical = component as IQTechnicalEngine;
			if( technical != null && stored.TechnicalProperties != null ) {
				stored.UpdateTechnicalProperties( technical );
			}
			IQCostEngine costEngine = component as IQCostEngine;
			if( costEngine != null && costEngine.RootCostValue != null && stored.PersistableCostValues != null ) {
				costEngine.RootCostValue.UpdateCosts( stored.PersistableCostValues );
			}
			IQDecommCostEngine decommEngine = component as IQDecommCostEngine;
			if( decommEngine != null && decommEngine.RootCostValue != null && stored.PersistableDecommCostValues != null ) {
				decommEngine.RootCostValue.UpdateCosts( stored.PersistableDecommCostValues );
			}
		}
	}
}
