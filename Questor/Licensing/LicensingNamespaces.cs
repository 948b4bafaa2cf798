// Namespaces of the licensing parts that the main window's files name in using directives
// (frmSchematic.cs, frmSchematic.EditAndFileMenus.cs, frmSchematic.ToolsMenusAndNestedTypes.cs) and that hold nothing they use.
namespace RalnoTo.Questor.Licensing.Utilities
{
}

namespace RalnoTo.Questor.Core.Licensing
{
}

namespace RalnoTo.Licensing
{
}
