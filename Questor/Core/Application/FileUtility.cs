/*
 * Creates and removes scratch directories under the temp folder. CreateTempDirectory gets a unique
 * name by letting the system create an empty temp file, deletes that file and creates a directory
 * with the same path. DeleteTempDirectory removes such a directory recursively and retries when
 * that fails.
 */
using System;

namespace RalnoTo.Questor.Core.Application
{

	public static class FileUtility
	{

		#region Static methods (2) 

		public static string CreateTempDirectory()
		{
			string strTempFile = System.IO.Path.GetTempFileName();
			System.IO.File.Delete(strTempFile);
			System.IO.Directory.CreateDirectory(strTempFile);
			return strTempFile;
		}

		public static void DeleteTempDirectory(string DirectoryToDelete)
		{
			int tmout=10;
			bool retry = true;
			// Makes up to 10 attempts, 50 ms apart. The non-short-circuit & still decrements tmout
			// on each check, and a final failure is only traced, never thrown.
			while(tmout-- > 0 & retry)
			{
				try
				{
					retry = false;
					System.IO.Directory.Delete(DirectoryToDelete, true);
				}
				catch(Exception ex)
				{
					System.Diagnostics.Trace.WriteLine("Failed to delete temporary folder (" + ex.Message + ")");
					System.Threading.Thread.Sleep(50);
					retry = true;
				}
			}
			if(retry) {
				System.Diagnostics.Trace.WriteLine("Unable to delete temporary folder '" + DirectoryToDelete + "'");
			}
		}


		#endregion Static methods 
	} // FileUtility
}
