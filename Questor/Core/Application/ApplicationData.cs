namespace RalnoTo.Questor.Core.Application
{
	public static class ApplicationData
	{
		/// <summary>
		/// Get the offshore contracting strategy default extension
		/// </summary>
		public static string GetOffshoreContractingStrategyDefExt
		{
			get
			{
				return _OFFSHORE_CONTACTING_STRATEGY_DEFAULT_EXTENSION;
			}
		}

		/// <summary>
		/// Get the onshore contracting strategy default extension
		/// </summary>
		public static string GetOnshoreContractingStrategyDefExt
		{
			get
			{
				return _ONSHORE_CONTACTING_STRATEGY_DEFAULT_EXTENSION;
			}
		}

		/// <summary>
		/// Get the offshore or onshore contracting strategy default extension
		/// </summary>
		public static string GetContractingStrategyDefExt(bool offShore)
		{
			// The Offshore flag selects between the paired extension constants.
			if (offShore)
			{
				return GetOffshoreContractingStrategyDefExt;
			}
			else
			{
				return GetOnshoreContractingStrategyDefExt;
			}
		}

		/// <summary>
		/// Get the offshore tech database default extension
		/// </summary>
		public static string GetOffshoreTechDbDefExt
		{
			get
			{
				return _OFFSHORE_TECHDB_DEFAULT_EXTENSION;
			}
		}

		/// <summary>
		/// Get the onshore tech database default extension
		/// </summary>
		public static string GetOnshoreTechDbDefExt
		{
			get
			{
				return _ONSHORE_TECHDB_DEFAULT_EXTENSION;
			}
		}

		/// <summary>
		/// Get the offshore cost database default extension
		/// </summary>
		public static string GetOffshoreCostDbDefExt
		{
			get
			{
				return _OFFSHORE_COST_DATABASE_DEFAULT_EXTENSION;
			}
		}

		/// <summary>
		/// Get the onshore cost database default extension
		/// </summary>
		public static string GetOnshoreCostDbDefExt
		{
			get
			{
				return _ONSHORE_COST_DATABASE_DEFAULT_EXTENSION;
			}
		}

		/// <summary>
		/// Each extension includes the leading dot, so it can be appended directly to a file name
		/// or used in a dialog filter.
		/// </summary>
		private const string _OFFSHORE_TECHDB_DEFAULT_EXTENSION = ".qft";
		private const string _ONSHORE_TECHDB_DEFAULT_EXTENSION = ".qnt";
		private const string _OFFSHORE_CONTACTING_STRATEGY_DEFAULT_EXTENSION = ".qcs";
		private const string _ONSHORE_CONTACTING_STRATEGY_DEFAULT_EXTENSION = ".qns";
		private const string _OFFSHORE_COST_DATABASE_DEFAULT_EXTENSION = ".qfc";
		private const string _ONSHORE_COST_DATABASE_DEFAULT_EXTENSION = ".qnc";
	}
}
