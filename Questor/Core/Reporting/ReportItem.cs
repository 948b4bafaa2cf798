/*
 * Base for named report entries. The name is set once at construction and is also returned by
 * ToString, so lists and displays show it directly.
 */
namespace RalnoTo.Questor.Core.Reporting
{
	#region ReportItem abstract base class

	public abstract class ReportItem
	{
		#region Construction and destruction

		public ReportItem(string Name)
		{
			_Name = Name;
		}

		#endregion

		#region Overrides

		public override string ToString()
		{ 
			return _Name;
		}

		#endregion

		#region Properties

		public string Name
		{
			get
			{
				return _Name;
			}
		}
		
		#endregion

		#region Private and protected members

		private readonly string _Name;

		#endregion
	}

	#endregion
}
