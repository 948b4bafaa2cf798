using System.Collections.Generic;

namespace RalnoTo.Questor.Core.Application
{
	public sealed class CommandLine
	{
		private const string _argPrefix = "/";

		public CommandLine(string[] cmdLineArgs)
		{
			// This expects the executable name at index 0, as in Environment.GetCommandLineArgs.
			// An empty array throws, because the length would be -1.
			string[] args = new string[cmdLineArgs.Length - 1];

			// The first item in the array is the name of the executable. Strip it off.
			System.Array.Copy(cmdLineArgs, 1, args, 0, args.Length);

			if (args.Length == 1)
			{
				// If only a single argument is passed without any keys we assume it is a project
				// file to load (or a file to associate with QUESTOR and start up is transparent).
				// This is for backwards compatibility.
				string s = args[0];
				// An empty single argument throws here, because Substring(0, 1) needs at least one
				// character.
				if (s.Substring(0, 1) != _argPrefix)
				{
					AddArgument(ArgumentName.ProjectToOpen, s);
					return;
				}
			}

			foreach (string arg in args)
			{
				// An empty argument also throws here. Arguments without the prefix or without "="
				// are ignored.
				if (arg.Substring(0, 1) == _argPrefix)
				{
					int i = arg.IndexOf('=');
					if (i > -1)
					{
						// The name runs from after "/" up to the first "=". The value may itself
						// contain "=", so "/ExportSrcDir=a=b" gives the value "a=b".
						string argname = arg.Substring(1, i - 1);
						string argvalue = arg.Substring(i + 1);
						AddArgument(argname, argvalue);
					}
				}
			}
		}

		private Dictionary<string, string> _args = new Dictionary<string, string>();

		private void AddArgument(string name, string value)
		{
			// Names are stored lower-cased, so lookups are case-insensitive. A repeated option
			// throws ArgumentException from Dictionary.Add.
			_args.Add(name.ToLowerInvariant(), value);
		}

		private bool Contains(string argumentName)
		{
			return _args.ContainsKey(argumentName.ToLowerInvariant());
		}

		private string this[string argumentName]
		{
			get
			{
				// An option that was not supplied returns null rather than throwing.
				return Contains(argumentName) ? _args[argumentName.ToLowerInvariant()] : null;
			}
		}

		#region Supported arguments

		private static class ArgumentName
		{
			public const string ProjectToOpen = "ProjectToOpen";							// Project file to open after QUESTOR is loaded.
			public const string ExportProject = "ExportProject";
			public const string ExportSrcDir = "ExportSrcDir";
			public const string ExportDstDir = "ExportDstDir";

			public const string ImageExportSrc = "ImageExportSrc";
			public const string ImageExportDst = "ImageExportDst";
		}

		public string ProjectToOpen { get { return this[ArgumentName.ProjectToOpen]; } }
		public string ExportProject { get { return this[ArgumentName.ExportProject]; } }
		public string ExportSrcDir { get { return this[ArgumentName.ExportSrcDir]; } }
		public string ExportDstDir { get { return this[ArgumentName.ExportDstDir]; } }

		public string ImageExportSrc { get { return this[ArgumentName.ImageExportSrc]; } }
		public string ImageExportDst { get { return this[ArgumentName.ImageExportDst]; } }

		#endregion
	}
}
