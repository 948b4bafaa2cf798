using System;

namespace RalnoTo.Questor.DataAccess.Exceptions
{
	/// <summary>
	/// thrown when a unit conversion fails or times out
	/// </summary>
	public class UnitConversionException : ApplicationException
	{
		/// <summary>
		/// The exception types in this file add no members of their own; they only carry a message
		/// and an optional inner exception, so callers can catch each case by type.
		/// </summary>
		public UnitConversionException()
		{}
		
		public UnitConversionException( string message): base(message)
		{}
		
		public UnitConversionException(string message, Exception innerEx): base(message, innerEx)
		{}
	}

	/// <summary>
	/// thrown when requested data is not available in the database
	/// </summary>
	public class DataNotFoundException : ApplicationException
	{
		public DataNotFoundException()
		{}
		
		public DataNotFoundException( string message): base(message)
		{}
		
		public DataNotFoundException(string message, Exception innerEx): base(message, innerEx)
		{}
	}

	/// <summary>
	/// thrown when requested data is null in the database
	/// </summary>
	public class DataIsNullException : ApplicationException
	{
		public DataIsNullException()
		{}
		
		public DataIsNullException( string message): base(message)
		{}
		
		public DataIsNullException(string message, Exception innerEx): base(message, innerEx)
		{}
	}

	/// <summary>
	/// thrown when the database engine has detected an invalid
	/// operation.
	/// </summary>
	public class DataOperationInvalidException : ApplicationException
	{
		public DataOperationInvalidException()
		{}
		
		public DataOperationInvalidException( string message): base(message)
		{}
		
		public DataOperationInvalidException(string message, Exception innerEx): base(message, innerEx)
		{}
	}

	/// <summary>
	/// thrown when the database engine detects a non-boolean (ThreeStateBool) value
	/// in the isNoted field.
	/// </summary>
	public class DataIsNotBooleanException : ApplicationException
	{
		public DataIsNotBooleanException()
		{}
		
		public DataIsNotBooleanException( string message): base(message)
		{}
		
		public DataIsNotBooleanException(string message, Exception innerEx): base(message, innerEx)
		{}
	}
}
