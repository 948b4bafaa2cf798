/*
 * Scans every process argument for a case-insensitive AddServer= prefix; the text after it in the
 * last match becomes ServerToAdd, otherwise null.
 */
using System;
using static System.Environment;

namespace SetRmsLicense;

internal class CmdLine {
    private const string _AddServer = "AddServer=";
    public string ServerToAdd { get; }

    public CmdLine() {
        foreach (var split in GetCommandLineArgs()) {
            if (split.StartsWith(_AddServer, StringComparison.InvariantCultureIgnoreCase)) {
                ServerToAdd = split.Substring(_AddServer.Length);
            }
        }
    }
}
