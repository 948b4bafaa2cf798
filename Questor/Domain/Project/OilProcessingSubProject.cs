/*
 * Oil processing sub-project adding no members beyond a named and a parameterless constructor.
 */
using RalnoTo.Questor.Core.Technical;


namespace RalnoTo.Questor.Domain.Project
{
	public class OilProcessingSubProject : QFieldDevSubProject
	{
		public OilProcessingSubProject(string name) : base(name)
		{}

		public OilProcessingSubProject()
		{}
	}
}
