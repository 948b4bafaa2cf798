using RalnoTo.Common.Persistence;

namespace RalnoTo.Questor.Domain.Component {
	/// <summary>
	/// Writes a component to a file of its own, as the project file holds it (its technical
	/// values and costs): the user-defined component library keeps one such file per entry.
	/// </summary>
	public static class QProjectWriter {
		/// <summary>
		/// Writes the component to <paramref name="filePath"/>; <paramref name="name"/> is the
		/// library entry's name, which the file is named after.
		/// </summary>
		public static void WriteUserDefinedComponent( QFieldDevComponent component, string filePath, string name ) {
			IPersister persister = PersisterFactory.GetPersister( EPersistenceMechanism.XML );
			persister.Write( new QfdcPersisterProxy( component ), LocationFactory.GetFileLocation( filePath ) );
		}
	}
}
