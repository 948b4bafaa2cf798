/*
 * Builds an investment profile for a field development project as a set of spreadsheet sections,
 * one per cost area the project's components report on. The constructor only decides which
 * sections exist, keyed by section type, and adds a summary section when there are two or more of
 * them. Create must be called next: it resolves opex and schedule data, makes the workbook and
 * fills each section, and the summary is computed last from the others. Static helpers lock,
 * unlock and comment cells through the OpexCellData kept in each cell's Tag, and they encode that
 * state in a suffix on the cell's style name.
 */
namespace RalnoTo.Questor.Domain.Economics
{
	#region Using Directives

	using FarPoint.Win.Spread;
	
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Xml;
	
	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.Domain.Component;
	using RalnoTo.Questor.Domain.Opex;
	using RalnoTo.Questor.Domain.Project;
	using RalnoTo.Questor.Domain.Scheduling;
	using RalnoTo.Questor.QuestorShared;

	#endregion
	
	#region Exceptions

	/// <summary>
	/// Thrown when a section type that was never added to this profile is requested.
	/// </summary>
	public class InvestmentProfileException : System.ApplicationException
	{
	#region Constructors

		public InvestmentProfileException(string Message)
			: base(Message)
		{
		}
		
	#endregion
	}

	#endregion

	public partial class InvestmentProfile : System.Collections.IEnumerable
	{
	#region Constructors

		public InvestmentProfile(QFieldDevProject Project)
			: this(Project, (Opex)null)
		{	
		}
		
		public InvestmentProfile(QFieldDevProject Project, Opex opex) 
		{	
			if (Project == null)
			{
				throw new NullReferenceException("Project for investment profile cannot be null");
			}
		
			// _Project must be assigned before InitSections, because the CanCreate checks read the
			// field rather than the parameter.
			_Project = Project;
			_opex = opex;
			Structure = new OpexNode(new OpexItem("IPP", "IPP"));
			InitSections(_Project);
		}

		/// <summary>
		/// Chaining to the main constructor builds the sections first; the edits are stored
		/// afterwards and are only used later, when Create hands them to each section.
		/// </summary>
		public InvestmentProfile(QFieldDevProject Project, OpexStore ippEdits)
			: this(Project, (Opex)null)
		{
			_ippEdits = ippEdits;
		}

		public static InvestmentProfileReportSection CreateInvestmentProfileReportSection(QFieldDevProject Project, Opex opex, bool Monochrome)
		{
			// The profile is not created here, so the caller must still trigger its creation
			// before the section can show data.
			InvestmentProfileReportSection irs = new InvestmentProfileReportSection(new InvestmentProfile(Project, opex));
			if (Monochrome)
				irs.Style = InvestmentProfileSheetStyle.Report_Mono;
			else
				irs.Style = InvestmentProfileSheetStyle.Report_Color;

			return irs;
		}

	#endregion
	
	#region Properties
	
		public bool IsCreated
		{
			// True once Create has run or a workbook has been assigned through the setter.
			get { return _Workbook != null; }
		}
		
		public IInvestmentProfileSection[] NonSummarySections
		{
			get
			{
				IInvestmentProfileSection[] Sections;
				int Size;
				// A summary exists only when there are at least two sections, so one slot is
				// dropped for it. For example, Offshore, Onshore and Summary give a count of 3 and
				// an array of 2; a lone Onshore section gives an array of 1.
				if (_Sections.Count > 1)
				{
					Size = _Sections.Count - 1;
				}
				else
				{
					Size = _Sections.Count;
				}
				Sections = new IInvestmentProfileSection[Size];
				int i = 0;		
				foreach (DictionaryEntry de in _Sections)
				{
					if ((InvestmentProfileSectionType)de.Key != InvestmentProfileSectionType.Summary)
					{
						Sections[i++] = (IInvestmentProfileSection)de.Value;
					}
				}
				return Sections;
			}
		}
		
		public QFieldDevProject Project
		{
			get { return _Project; }
		}
		
		public int SectionCount
		{
			get { return _Sections.Count; }
		}
		
		public InvestmentProfileSheetStyle Style
		{
			set
			{
				// Pushes the style to every section, the summary included.
				foreach (IInvestmentProfileSection sec in _Sections.Values)
				{
					sec.Style = value;
				}
			}
		}
		
		public FarPoint.Win.Spread.FpSpread Workbook
		{
			get { return _Workbook; }
			set { _Workbook = value; }
		}

		public OpexNode Structure { get; private set; }
	#endregion

	#region Methods

		public static void SetWorkbookProperties(FpSpread Workbook)
		{
			Workbook.AllowCellOverflow = true;
			
			Workbook.RowSplitBoxPolicy = SplitBoxPolicy.Always;
			Workbook.ColumnSplitBoxPolicy = SplitBoxPolicy.Always;

			Workbook.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
			Workbook.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			Workbook.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			
			Workbook.EditModeReplace = true;

			Workbook.CellNoteIndicatorVisible = false;
			Workbook.TabStripInsertTab = false;
		}

		/// <summary>
		/// Returns null when the cell has no tag or a tag of another type; callers below treat null
		/// as a cell that cannot be locked.
		/// </summary>
		private static OpexCellData GetCellData(Cell cell)
		{
			return cell.Tag as OpexCellData;
		}

		public static OpexNode GetOpexNode(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			if (data != null)
			{
				return data.Node;
			}
			return null;
		}

		public static void UnlockCell(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			if (data == null)
			{
				throw new InvalidOperationException("No cell data for unlock operation.");
			}
			// The blank marker means the cell had no formula when it was locked, so the cell is
			// emptied the same way the delete key would, rather than given a formula.
			if (data.Formula == Constants.BlankCell) 
				//blank_4 if previously locked BUT no formula 
			{
				//remove formula set '='
				SpreadHelper.SetFormula(cell, null);
				cell.Value = null;//must clear value do same as delete key
			}
			else
			{
				SpreadHelper.SetFormula(cell, data.Formula);
			}
			data.Unlock();
			// This must run before the style is trimmed: it turns a "_CLocked" suffix back into
			// "_Locked", so the fixed-length cut below always removes "_Locked". For example,
			// "Cost_CLocked" becomes "Cost_Locked" and then "Cost".
			DeleteUserComment(cell);
			string styleName = cell.StyleName;
			cell.StyleName = styleName.Substring(0, styleName.Length - Constants.LockedStyleExtension.Length);
		}

		public static void LockCell(Cell cell)
		{
			// Captures the cell's current formula so that UnlockCell can restore it later.
			LockCell(cell, SpreadHelper.GetFormula(cell));
		}

		public static void LockCell(Cell cell, string formula)
		{
			OpexCellData data = GetCellData(cell);
			if (data == null)
			{
				throw new InvalidOperationException("No cell data for lock operation.");
			}
			//if null or blank set to "blank"
			if (string.IsNullOrEmpty(formula))
			{
				// Stores a marker instead of an empty formula, so that unlocking can tell a cell
				// that had no formula from one that had one.
				data.Lock(Constants.BlankCell);
			}
			else
			{
				data.Lock(formula);
			}
			
			// Removing the formula freezes the cell at its current value until it is unlocked.
			SpreadHelper.SetFormula(cell, null);
			cell.StyleName += Constants.LockedStyleExtension;
		}

		public static bool IsCellLocked(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			return data != null && data.IsLocked;
		}

		public static bool HasUserComment(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			return data != null && data.UserComment != null;
		}

		public static UserComment GetUserComment(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			if (data != null)
			{
				return data.UserComment;
			}
			return null;
		}

		public static void SetUserComment(Cell cell, UserComment userComment)
		{
			// A null comment is ignored without checking the cell.
			if (userComment == null)
			{
				return;
			}
			OpexCellData data = GetCellData(cell);
			if (data == null)
			{
				throw new InvalidOperationException("No cell data for setting user comment.");
			}
			// Comments are attached only to locked cells; on an unlocked cell this call does
			// nothing. The style suffix changes from "_Locked" to "_CLocked", e.g. "Cost_Locked"
			// becomes "Cost_CLocked".
			if (data.IsLocked)
			{
				data.SetUserComment(userComment);
				cell.Note = userComment.ToString();
				string styleName = cell.StyleName;
				cell.StyleName = styleName.Replace(Constants.LockedStyleExtension, Constants.LockedCommentedStyleExtension);
			}
		}

		public static void DeleteUserComment(Cell cell)
		{
			OpexCellData data = GetCellData(cell);
			if (data != null)
			{
				data.DeleteUserComment();
			}
			// The note and style are reset even when the cell carries no OpexCellData.
			cell.Note = string.Empty;
			string styleName = cell.StyleName;
			cell.StyleName = styleName.Replace(Constants.LockedCommentedStyleExtension, Constants.LockedStyleExtension);
		}
		
		public void Create()
		{
			// Opex and schedule must be resolved before the sections are created, because
			// CreateSections passes them to each section.
			SetProject(_Project);
			
			_Workbook = new FpSpread();
			SetWorkbookProperties(_Workbook);
		
			CreateSections(_Project);
		}
		
		/// <summary>
		/// Returns the summary XML document for the specified IPP.
		/// </summary>
		/// <param name="ipp">The IPP for which to return the summary XML document.</param>
		public static XmlDocument GetSummaryXml(InvestmentProfile ipp)
		{
			XmlDocument result = new XmlDocument();
			result.AppendChild(result.CreateElement("InvestmentProfileSummary"));
			// A null profile yields a document that holds only the empty root element.
			if (ipp == null)
			{
				return result;
			}
			InvestmentProfileSection section;
			// Uses the summary when the profile has several sections; otherwise the single section
			// stands for the whole profile.
			if (ipp.IsSectionPresent(InvestmentProfileSectionType.Summary))
			{
				section = (InvestmentProfileSection)ipp.GetSection(InvestmentProfileSectionType.Summary);
			}
			else
			{
				section = (InvestmentProfileSection)ipp.NonSummarySections[0];
			}
			XmlDocumentFragment sectionFrag = section.GetSummaryXml(result);
			result.DocumentElement.AppendChild(sectionFrag);
			return result;
		}
		
		/// <summary>
		/// Returns the BOE concept of an IPP as a double.
		/// </summary>
		/// <param name="ipp">The IPP for which to return the BOE.</param>
		public static double GetBoe(InvestmentProfile ipp)
		{
			InvestmentProfileSection section;
			if (ipp.IsSectionPresent(InvestmentProfileSectionType.Summary))
			{
				section = (InvestmentProfileSection)ipp.GetSection(InvestmentProfileSectionType.Summary);
			}
			else
			{
				section = (InvestmentProfileSection)ipp.NonSummarySections[0];
			}
		
			return section.GetBoe();
		}

		public IInvestmentProfileSection GetSection(InvestmentProfileSectionType SectionType)
		{
			// The ListDictionary indexer gives null for a missing key, which is turned into an
			// InvestmentProfileException here.
			IInvestmentProfileSection returnObject = _Sections[SectionType] as IInvestmentProfileSection;
			if (returnObject==null)
				throw new InvestmentProfileException("Investment profile section not present (" + SectionType.ToString() + ")."); 
			return returnObject; 
		}
		
		public bool IsSectionPresent(InvestmentProfileSectionType SectionType)
		{
			return _Sections.Contains(SectionType);
		}

		/// <summary>
		/// ListDictionary keeps insertion order, so sections are enumerated as Offshore, Onshore,
		/// LngRegas and then Summary.
		/// </summary>
		private void InitSections(QFieldDevProject Project)
		{
			if (CanCreateOffshoreSection())
			{
				_Sections.Add(InvestmentProfileSectionType.Offshore,
						new InvestmentProfileOffshoreSection(Structure));
			}
			
			if (CanCreateOnshoreSection())
			{
				_Sections.Add(InvestmentProfileSectionType.Onshore,
						new InvestmentProfileOnshoreSection(Structure));
			}
			
			bool LngRegas = false;
			
			foreach (QFieldDevComponent component in Project.Components)
			{
				// Here CostSummaryType is called on the component itself, while the offshore and
				// onshore checks first cast it to ICostSummary.
				if (component is IQCostEngine)
				{
					switch (component.CostSummaryType())
					{
						case CostSummaryReportType.LngRegasOnshore:
						LngRegas = true;
						break;
					}
				}
			}
			
			if (LngRegas)
			{
				_Sections.Add(InvestmentProfileSectionType.LngRegas,
						new InvestmentProfileLngRegasSection(Structure));
			}
			
			// Adding the summary only when two or more sections exist is what lets
			// NonSummarySections size its array as Count - 1.
			if (_Sections.Count > 1)
			{
				_Sections.Add(InvestmentProfileSectionType.Summary,
						new InvestmentProfileSummarySection());
			}
		}
		
		private void CreateSections(QFieldDevProject Project)
		{
			InvestmentProfileSummarySection sumSection = null;
			foreach (InvestmentProfileSection sec in _Sections.Values)
			{
				// The summary section gets no opex part, since it takes its figures from the other
				// sections.
				object opexType = null;
				if (sec is InvestmentProfileOffshoreSection)
				{
					opexType = _OpexOffshore;
				}
				else if (sec is InvestmentProfileOnshoreSection)
				{
					opexType = _OpexOnshore;
				}
				else if (sec is InvestmentProfileLngRegasSection)
				{
					opexType = _OpexLngRegasOnshore;
				}
				sec.Create(Project, opexType, _Schedule, _Workbook, _ippEdits);
				if (sec is InvestmentProfileSummarySection)
				{
					sumSection = (InvestmentProfileSummarySection)sec;
				}
			}
			// Yearly totals are computed only after the loop, once every non-summary section has
			// been created and filled.
			if (sumSection != null)
			{
				sumSection.CalculateYearlyData(NonSummarySections);
			}
		}
		
		private void SetProject(QFieldDevProject Project)
		{
			if (Project != null)
			{
				SetOpex(Project);
				SetSchedule(Project);
			}
		}

		private void SetOpex(QFieldDevProject Project)
		{
			var opex = _opex;
			// Uses the opex supplied to the constructor if there is one, otherwise builds one from
			// the project; either way it is created before its offshore, onshore and LNG parts are
			// read.
			if (opex == null)
			{
				opex = new Opex(Project);
			}
			if (!opex.IsCreated)
			{
				opex.Create();
			}
			_OpexOffshore = opex.Offshore;
			_OpexOnshore = opex.Onshore;
			_OpexLngRegasOnshore = opex.LngRegasificationOnshore;
		}
		
		private void SetSchedule(QFieldDevProject Project)
		{
			// A schedule already held by the project is recalculated with CalculateFully; when the
			// project holds none, a new one is built and given only Calculate.
			_Schedule = Project.Scheduling as Schedule;
			if (_Schedule == null)
			{
				_Schedule = new Schedule(Project);
				_Schedule.Calculate();
			} 
			else
			{
				_Schedule.CalculateFully();
			}
		}
		
		/// <summary>
		/// If a QCE component item has type "LNG Regasification, Onshore", then return true.
		/// </summary>
		private bool LngRegasOnshoreComponentExists() 
		{
			// Unlike the section checks, this tests the component type directly rather than the
			// cost summary type.
			foreach (QFieldDevComponent component in _Project.Components) 
			{
				if (component.ComponentType == ComponentType.LNGREGASONSHORE) 
				{
					return true;
				}
			}
			return false;
		}
		
		private bool CanCreateOffshoreSection()
		{
			// True as soon as one cost engine component that also implements ICostSummary reports
			// an offshore summary type.
			bool result = false;

			foreach (QFieldDevComponent component in _Project.Components)
			{
				if (component is IQCostEngine)
				{
					ICostSummary summary = component as ICostSummary;
					if (summary != null && summary.CostSummaryType() == CostSummaryReportType.Offshore)
					{
						result = true;
						break;
					}
				}
			}

			return result;
		}
		
		private bool CanCreateOnshoreSection()
		{
			// Same test as CanCreateOffshoreSection, but for the onshore summary type.
			bool result = false;

			foreach (QFieldDevComponent component in _Project.Components)
			{
				if (component is IQCostEngine)
				{
					ICostSummary summary = component as ICostSummary;
					if (summary != null && summary.CostSummaryType() == CostSummaryReportType.Onshore)
					{
						result = true;
						break;
					}
				}
			}

			return result;
		}
		
	#endregion
	
	#region Data Members
		
		private FpSpread _Workbook;
		private QFieldDevProject _Project;
		private Opex _opex;
		private OpexOffshore _OpexOffshore;
		private OpexOnshore _OpexOnshore;
		private OpexLngRegasOnshore _OpexLngRegasOnshore;
		private Schedule _Schedule;
		/// <summary>
		/// Keyed by InvestmentProfileSectionType, holding one section object per type.
		/// </summary>
		private ListDictionary _Sections = new ListDictionary();
		private OpexStore _ippEdits;
		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Enumerating the profile yields the section objects themselves, not DictionaryEntry
			// pairs.
			return new ListDictionaryEnumerator(_Sections);
		}
		private class ListDictionaryEnumerator : IEnumerator
		{
			IEnumerator _Enumerator;
			public ListDictionaryEnumerator(ListDictionary List)
			{
				_Enumerator = List.GetEnumerator();
			}

			#region IEnumerator Members

			public void Reset()
			{
				_Enumerator.Reset();
			}

			public object Current
			{
				// Unwraps each dictionary entry so that callers see only the section value.
				get {return ((DictionaryEntry)_Enumerator.Current).Value;}
			}

			public bool MoveNext()
			{
				return _Enumerator.MoveNext();
			}
			#endregion

		}		
		#endregion
	}
}
