using System;

namespace RalnoTo.Questor.Core.Application
{
	public static class Environmental
	{
		/// <summary>
		/// Returns a string that gives a path to a System or QUESTOR defined special folder.
		/// </summary>
		/// <param name="SpecialFolder">An enumeration that specifies the path name of a SpecialFolder.</param>
		/// <returns>A string representing path name in a specified enumerated format.</returns>
		/// <exception cref="SystemException">Underlying System.Environment.GetFolderPath() defects can be thrown.</exception>
		public static string GetSpecialFolderPath(Environment.SpecialFolder SpecialFolder)
		{
			try
			{
				return Environs.GetFolderPath(SpecialFolder);
			}
			catch (Exception e)
			{
				// Rethrowing with "throw e" resets the exception's stack trace to this line.
				throw e;
			}
		}
	}
}
