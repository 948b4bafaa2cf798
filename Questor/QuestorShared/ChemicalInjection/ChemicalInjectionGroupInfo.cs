/*
 * Holds a chemical injection group's name with its adapter; both setters are private, so only the
 * constructor assigns them.
 */
#region Imports 


#endregion

// ReSharper disable once CheckNamespace
namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
	public struct ChemicalInjectionGroupInfo
	{
		public ChemicalInjectionGroupInfo(string name, IChemicalInjectionGroupAdapter adapter) : this()
		{
			Name = name;
			Adapter = adapter;
		}

		public string Name { get; private set; }

		public IChemicalInjectionGroupAdapter Adapter { get; private set; }
	}
}
