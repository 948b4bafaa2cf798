namespace RalnoTo.Questor.ProjectViewer {
/// <summary>
/// Reports progress for a progress bar.
/// </summary>
/// <param name="percentage">
/// A percentage that indicates the percentage completion (0..100).
/// </param>
public delegate void ReportProgressCallback(int percentage);

/// <summary>
/// Indicates the sheet time of sheet to generate.
/// </summary>
public enum SpreadSheetPurpose {

/// <summary>
/// The sheet is to be for display purposes
/// </summary>
Display,

/// <summary>
/// The sheet is to be for printing
/// </summary>
Print,

/// <summary>
/// The sheet is to be for export
/// </summary>
Export
}

/// <summary>
/// The available sorting types.
/// </summary>
public enum ProjectSortType {

/// <summary>
/// Manually defined sort order.
/// </summary>
Manual,

/// <summary>
/// Name sort order.
/// </summary>
Name,

/// <summary>
/// Primary location sort order.
/// </summary>
PrimaryLocation,

/// <summary>
/// Development type sort order.
/// </summary>
DevelopmentType,

/// <summary>
/// CAPEX sort order.
/// </summary>
Capex,

/// <summary>
/// Recoverable reserves.
/// </summary>
RecoverableReserves,

/// <summary>
/// Custom sort order.
/// </summary>
Custom
}

/// <summary>
/// The available sorting orders.
/// </summary>
public enum ProjectSortOrder {

/// <summary>
/// Ascending sort oder (ie. from A to Z, or smallest to largest)
/// </summary>
Ascending,

/// <summary>
/// Descending sort order (ie. from Z to A, or largest to smallest).
/// </summary>
Descending
}

}
