using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Project
{
	/// <summary>
	/// QProject object contains all the Gas Compression Components e.g. Injection Gas Compressor,
	/// Lift Gas Compressor, Flash gas compressor...etc
	/// </summary>
	public class GasCompSubProject : QFieldDevSubProject
	{
		/// <summary>
		/// Creates the named GasCompSubProject(default Flowsheet) project with default Project specifications.
		/// </summary>
		/// <param name="name">Name of GasCompSubProject prject.</param>
		public GasCompSubProject(string name) : base(name)
		{
		}

		/// <summary>
		/// Creats genericly named GasCompSubProject(default Flowsheet) project with default project specifications.
		/// </summary>
		public GasCompSubProject()
			: base()
		{
		}
  }
}
