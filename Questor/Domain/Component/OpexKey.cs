using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The path of an OPEX tree node below its root, as stored in OpexValue keys: the node keys
	/// joined by '/', e.g. "Offshore/E&amp;A/Exploration".
	/// </summary>
	public class OpexKey : TreeDictionaryKeyPath<string>
	{
		public OpexKey(string path)
			: base(path.Split(new[] { PathSeparator }, System.StringSplitOptions.RemoveEmptyEntries))
		{
		}
	}
}
