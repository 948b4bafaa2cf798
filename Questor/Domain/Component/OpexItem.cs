namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The value of an OPEX tree node: its key (one part of the node's path) and its display name.
	/// A plain item groups other nodes; OpexItemValue is an item with cells on a sheet.
	/// </summary>
	public class OpexItem
	{
		public OpexItem(string key, string name)
		{
			Key = key;
			Name = name;
		}

		public string Key { get; private set; }

		public string Name { get; private set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
