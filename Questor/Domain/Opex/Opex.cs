using System;
using System.Collections.Generic;
using System.Linq;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The operating costs of a project: one sheet (segment) per facility type that has
	/// components, and a combined summary when there are two or more. The user's overrides come
	/// from OpexChanges (the project's stored OPEX edits unless set otherwise) and are keyed by
	/// the cells' paths in Structure.
	/// </summary>
	public class Opex
	{
		#region Constants

		/// <summary>
		/// Kept as the formula of a locked cell that had none.
		/// </summary>
		private const string BlankCell = "=blank";

		/// <summary>
		/// Appended to the style name of a locked cell, and of a locked cell with a user comment.
		/// </summary>
		private const string LockedStyleExtension = "_Locked";
		private const string LockedCommentedStyleExtension = "_CLocked";

		#endregion

		private FpSpread _workbook;

		public Opex(QFieldDevProject project)
		{
			if (project == null)
			{
				throw new ArgumentNullException("project");
			}
			Project = project;
			OpexChanges = project.Opex;
		}

		#region Properties

		public QFieldDevProject Project { get; private set; }

		/// <summary>
		/// The overrides applied when the sheets are created.
		/// </summary>
		public OpexStore OpexChanges { get; set; }

		/// <summary>
		/// The cells of the sheets, below one node per segment; null until created.
		/// </summary>
		public OpexNode Structure { get; private set; }

		public bool IsCreated
		{
			get { return _workbook != null; }
		}

		public OpexOffshore Offshore { get; private set; }

		public OpexOnshore Onshore { get; private set; }

		public OpexLngRegasOnshore LngRegasificationOnshore { get; private set; }

		public OpexLngLiquefactionOnshore LngLiquefactionOnshore { get; private set; }

		public OpexSummary CombinedSummary { get; private set; }

		public bool IncludesOffshore
		{
			get { return Project.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore); }
		}

		public bool IncludesOnshore
		{
			get { return Project.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore); }
		}

		public bool IncludesLngRegas
		{
			get { return Project.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore); }
		}

		public bool IncludesLngLiquefaction
		{
			get { return Project.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore); }
		}

		/// <summary>
		/// A summary is made only when it combines two or more sheets.
		/// </summary>
		public bool IncludesSummary
		{
			get { return new[] { IncludesOffshore, IncludesOnshore, IncludesLngRegas, IncludesLngLiquefaction }.Count(b => b) > 1; }
		}

		#endregion

		#region Creation

		public bool IncludesSegment(OpexSegmentType segmentType)
		{
			switch (segmentType)
			{
				case OpexSegmentType.Offshore:
					return IncludesOffshore;
				case OpexSegmentType.Onshore:
					return IncludesOnshore;
				case OpexSegmentType.LngRegas:
					return IncludesLngRegas;
				case OpexSegmentType.LngLiquefaction:
					return IncludesLngLiquefaction;
				case OpexSegmentType.Summary:
					return IncludesSummary;
				default:
					return false;
			}
		}

		/// <summary>
		/// Calculates the segments on sheets of a workbook of their own.
		/// </summary>
		public void Create()
		{
			Create(new FpSpread());
		}

		/// <summary>
		/// Calculates the segments onto sheets added to the workbook, offshore, onshore,
		/// regasification, liquefaction, then the summary.
		/// </summary>
		public void Create(FpSpread workbook)
		{
			Structure = new OpexNode(new OpexItem("OPEX", "OPEX"));
			var segments = new List<OpexBase>();
			Offshore = IncludesOffshore ? Add(segments, new OpexOffshore(this), workbook) : null;
			Onshore = IncludesOnshore ? Add(segments, new OpexOnshore(this), workbook) : null;
			LngRegasificationOnshore = IncludesLngRegas ? Add(segments, new OpexLngRegasOnshore(this), workbook) : null;
			LngLiquefactionOnshore = IncludesLngLiquefaction ? Add(segments, new OpexLngLiquefactionOnshore(this), workbook) : null;
			CombinedSummary = segments.Count > 1 ? Add(new List<OpexBase>(), new OpexSummary(this, segments), workbook) : null;
			_workbook = workbook;
		}

		private T Add<T>(List<OpexBase> segments, T segment, FpSpread workbook) where T : OpexBase
		{
			segment.Create(workbook, Structure, OpexChanges);
			segments.Add(segment);
			return segment;
		}

		/// <summary>
		/// Creates the OPEX into the workbook and leaves only the sheet of the one segment there,
		/// styled for output. Null when the project has no such segment.
		/// </summary>
		public SheetView Create(OpexSegmentType segmentType, FpSpread workbook, OpexStylist.ColumnWidthMode widthMode, bool monochrome)
		{
			Create(workbook);
			OpexBase segment = GetSegment(segmentType);
			if (segment == null)
			{
				return null;
			}
			foreach (SheetView other in workbook.Sheets.Where(s => s != segment.OpexSheet).ToList())
			{
				workbook.Sheets.Remove(other);
			}
			OpexStylist.SetSheetViewStyles(monochrome, segment.OpexSheet);
			OpexStylist.SetColumnWidths(segment.OpexSheet, widthMode);
			return segment.OpexSheet;
		}

		/// <summary>
		/// The segment of the type, creating the OPEX first if needed; null for a type the project
		/// has no sheet for.
		/// </summary>
		public OpexBase GetSegment(OpexSegmentType segmentType)
		{
			if (!IsCreated)
			{
				Create();
			}
			switch (segmentType)
			{
				case OpexSegmentType.Offshore:
					return Offshore;
				case OpexSegmentType.Onshore:
					return Onshore;
				case OpexSegmentType.LngRegas:
					return LngRegasificationOnshore;
				case OpexSegmentType.LngLiquefaction:
					return LngLiquefactionOnshore;
				case OpexSegmentType.Summary:
					return CombinedSummary;
				default:
					return null;
			}
		}

		#endregion

		#region Cell locking and user comments

		private static OpexCellData GetCellData(Cell cell)
		{
			return cell.Tag as OpexCellData;
		}

		public static OpexNode GetOpexNode(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			return data == null ? null : data.Node;
		}

		public static bool IsCellLocked(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			return data != null && data.IsLocked;
		}

		public static void LockCell(Cell cell)
		{
			LockCell(cell, SpreadHelper.GetFormula(cell));
		}

		/// <summary>
		/// The formula moves into the cell data while the cell is locked; UnlockCell puts it back.
		/// </summary>
		public static void LockCell(Cell cell, string formula)
		{
			OpexCellData data = GetCellData(cell);
			if (data == null)
			{
				throw new InvalidOperationException("No cell data for lock operation.");
			}
			data.Lock(string.IsNullOrEmpty(formula) ? BlankCell : formula);
			SpreadHelper.SetFormula(cell, null);
			cell.StyleName += LockedStyleExtension;
		}

		public static void UnlockCell(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			if (data == null)
			{
				throw new InvalidOperationException("No cell data for unlock operation.");
			}
			if (data.Formula == BlankCell)
			{
				SpreadHelper.SetFormula(cell, null);
				cell.Value = null;
			}
			else
			{
				SpreadHelper.SetFormula(cell, data.Formula);
			}
			data.Unlock();
			// Turns "_CLocked" back into "_Locked" first, so that the suffix cut off is that one.
			DeleteUserComment(cell);
			string styleName = cell.StyleName;
			cell.StyleName = styleName.Substring(0, styleName.Length - LockedStyleExtension.Length);
		}

		public static bool HasUserComment(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			return data != null && data.UserComment != null;
		}

		public static UserComment GetUserComment(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			return data == null ? null : data.UserComment;
		}

		/// <summary>
		/// Only a locked cell takes a comment; a null comment is ignored.
		/// </summary>
		public static void SetUserComment(Cell cell, UserComment userComment)
		{
			if (userComment == null)
			{
				return;
			}
			OpexCellData data = GetCellData(cell);
			if (data == null)
			{
				throw new InvalidOperationException("No cell data for setting user comment.");
			}
			if (data.IsLocked)
			{
				data.SetUserComment(userComment);
				cell.Note = userComment.ToString();
				cell.StyleName = cell.StyleName.Replace(LockedStyleExtension, LockedCommentedStyleExtension);
			}
		}

		public static void DeleteUserComment(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			if (data != null)
			{
				data.DeleteUserComment();
			}
			cell.Note = string.Empty;
			cell.StyleName = cell.StyleName.Replace(LockedCommentedStyleExtension, LockedStyleExtension);
		}

		#endregion
	}
}
