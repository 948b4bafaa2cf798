namespace RalnoTo.Questor.Domain.Component
{
	#region "DefaultTerminalControlAndCommunicationsAdapter"
	/// <summary>
	/// Adapter providing default values for unadapted terminal control and communications properties.
	/// </summary>
	class DefaultTerminalControlAndCommunicationsAdapter : ITerminalControlAndCommunicationsAdapter
	{
		#region "Constructor"

		/// <summary>
		/// Default constructor.
		/// </summary>
		public DefaultTerminalControlAndCommunicationsAdapter()
		{
		}
		#endregion

		#region "Public Properties"

		/// <summary>
		/// Gets the the control and comms rack total inlet fluid to the terminal in Mbbl/d.
		/// </summary>
		public double TotalInletRate_Mbbld
		{
			// Fixed inlet rate used while no project data is mapped; every terminal costed through
			// this adapter sees the same 30 Mbbl/d.
			get { return 30.0; }
		}
		#endregion
	}

	#endregion
}
