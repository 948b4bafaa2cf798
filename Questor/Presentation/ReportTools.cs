/*
 * Builds printable report sheets from XML spreadsheet templates kept in a ReportTemplates folder
 * beside the executable, and flattens object graphs into named properties. For a component, the
 * template name comes from its runtime type name, plus a "Decommissioning" suffix when asked. The
 * sheet is opened and given named styles, then a component-specific routine grows repeated blocks
 * (wells, pipeline sections, terrains, stations) by copying the row above and renumbering the data
 * paths held in cell notes. Only after that is every cell filled from its note, and then print
 * settings are applied. The flags _monochrome and _decommissioning and the capacity fields are
 * class-level static state, so each public entry point sets them before generating and each call
 * overwrites what the last one left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using PipeSize = RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Presentation
{
	internal static partial class ReportTools
	{
		// Strings for reference in template
		private const string FILLER				= "FILLER";
		/// <summary>
		/// Style names that templates refer to as plain strings; each letter-suffix combination is
		/// a separate name, so a template can only use a combination that has its own constant
		/// here.
		/// </summary>
		private const string LABEL				= "LABEL";
		private const string LABEL_CENTRED_H 	= "LABEL_CENTRED_H";
		private const string LABEL_WRAPPED		= "LABEL_WRAPPED";
		private const string LABEL_B			= "LABEL_B";
		private const string LABEL_T			= "LABEL_T";
		private const string LABEL_TB			= "LABEL_TB";
		private const string LABEL_R			= "LABEL_R";
		private const string LABEL_RB			= "LABEL_RB";
		private const string LABEL_RT			= "LABEL_RT";
		private const string LABEL_RTB			= "LABEL_RTB";
		private const string LABEL_L			= "LABEL_L";
		private const string LABEL_LB			= "LABEL_LB";
		private const string LABEL_LT			= "LABEL_LT";
		private const string LABEL_LTB			= "LABEL_LTB";
		private const string LABEL_LR			= "LABEL_LR";
		private const string LABEL_LRB			= "LABEL_LRB";
		private const string LABEL_LRT			= "LABEL_LRT";
		private const string LABEL_LRTB			= "LABEL_LRTB";
		private const string VALUE_CENTRED_H	= "VALUE_CENTRED_H";
		private const string VALUE_CENTRED_VH	= "VALUE_CENTRED_VH";
		private const string VALUE				= "VALUE";
		private const string VALUE_WRAPPED		= "VALUE_WRAPPED";
		private const string VALUE_B			= "VALUE_B";
		private const string VALUE_T			= "VALUE_T";
		private const string VALUE_TB			= "VALUE_TB";
		private const string VALUE_R			= "VALUE_R";
		private const string VALUE_RB			= "VALUE_RB";
		private const string VALUE_RT			= "VALUE_RT";
		private const string VALUE_RTB			= "VALUE_RTB";
		private const string VALUE_L			= "VALUE_L";
		private const string VALUE_LB			= "VALUE_LB";
		private const string VALUE_LT			= "VALUE_LT";
		private const string VALUE_LTB			= "VALUE_LTB";
		private const string VALUE_LR			= "VALUE_LR";
		private const string VALUE_LRB			= "VALUE_LRB";
		private const string VALUE_LRT			= "VALUE_LRT";
		private const string VALUE_LRTB			= "VALUE_LRTB";
		private const string TITLEREPORT		= "TITLEREPORT";
		private const string TITLENAME			= "TITLENAME";
		private const string TITLEALIAS			= "TITLEALIAS";

		/// <summary>
		/// Point sizes; FONT_SIZE is the default that the overloads without a font argument pass to
		/// CreateNamedStyles.
		/// </summary>
		private const float  FONT_SIZE			   = 7f;
		private const float  FONT_SIZE_TITLE_REPORT= 9f;
		private const float  FONT_SIZE_TITLE_NAME  = 8.25f;

		#region Public static methods

		#region Existing capex reports

		/// <summary>
		/// Same as the four-argument overload with the default 7 pt font; returns null when the
		/// template file does not exist.
		/// </summary>
		public static SheetView CreateWorksheetFromTemplate(QFieldDevComponent qfdc, bool monochrome, bool decommissioning)
		{
			return CreateWorksheetFromTemplate(qfdc, monochrome, decommissioning, FONT_SIZE);
		}

		/// <summary>
		/// The flags go into shared static fields rather than parameters because the helpers read
		/// them from there; the active sheet of the generated workbook is returned, or null when no
		/// template file is found.
		/// </summary>
		public static SheetView CreateWorksheetFromTemplate(QFieldDevComponent qfdc, bool monochrome, bool decommissioning, float fontSize_pt)
		{
			_monochrome = monochrome;
			_decommissioning = decommissioning;

			FpSpread spreadsheet = GenerateSpreadsheetFromTemplate(qfdc, decommissioning, fontSize_pt);
			if (spreadsheet != null) return spreadsheet.ActiveSheet;
			return null;
		}

		/// <summary>
		/// For extra reports the template name and data object come from the extra itself, and
		/// decommissioning is forced off so a flag left from an earlier call cannot change the file
		/// name or layout.
		/// </summary>
		public static SheetView CreateWorksheetFromTemplate(ICostReportExtra extra, bool monochrome)
		{
			_monochrome = monochrome;
			_decommissioning = false;

			FpSpread spreadsheet = GenerateSpreadsheetFromTemplate(extra.ReportSource, extra.TemplateFilename, FONT_SIZE);
			if (spreadsheet != null) return spreadsheet.ActiveSheet;
			return null;
		}

		#endregion

		/// <summary>
		/// Only _monochrome is set here; _decommissioning is still set, by the private overload,
		/// which assigns it from its argument.
		/// </summary>
		public static FpSpread GenerateSpreadsheetFromTemplate(QFieldDevComponent qfdc, bool monochrome, bool decommissioning)
		{
			_monochrome = monochrome;
			return GenerateSpreadsheetFromTemplate(qfdc, decommissioning, FONT_SIZE);
		}

		/// <summary>
		/// Returns the whole workbook rather than one sheet, or null when the extra's template file
		/// is missing.
		/// </summary>
		public static FpSpread GenerateSpreadsheetFromTemplate(ICostReportExtra extra, bool monochrome)
		{
			_monochrome = monochrome;
			_decommissioning = false;

			return GenerateSpreadsheetFromTemplate(extra.ReportSource, extra.TemplateFilename, FONT_SIZE);
		}

		/// <summary>
		/// Maps a component to its template file name and passes it on to the generic builder.
		/// </summary>
		private static FpSpread GenerateSpreadsheetFromTemplate(QFieldDevComponent qfdc, bool decommissioning, float fontSize_pt)
		{
			// Set up the template file name from the name of the network component (strip off the namespace)

			_coolingCapacity		= 0.0;
			// Capacities are reset to zero first so values stored while building a previous report
			// cannot carry into this one.
			_removalCapacity		= 0.0;
			_dehydrationCapacity	= 0.0;
			_dewpointCapacity		= 0.0;
			_stabiliserCapacity		= 0.0;

			_decommissioning = decommissioning;

			// The last dot-separated part of the full type name is the file stem: a Topside
			// instance in RalnoTo.Questor.Domain.Component gives "Topside.xml", or
			// "TopsideDecommissioning.xml" when decommissioning.
			string[] sharingapiNameParts = qfdc.GetType().ToString().Split('.');
			string xmlfilename = sharingapiNameParts[sharingapiNameParts.Length - 1] + ".xml";

			if (_decommissioning) xmlfilename = xmlfilename.Replace(".xml", "Decommissioning.xml");

			return GenerateSpreadsheetFromTemplate(qfdc, xmlfilename, fontSize_pt);
		}

		// Generic method that constructs a report from a named template
		private static FpSpread GenerateSpreadsheetFromTemplate(QFieldDevComponent qfdc, string xmlfilename, float fontSize_pt)
		{
			// The bare file name is resolved against the templates folder; a missing file makes
			// the method return null instead of throwing.
			xmlfilename = Path.Combine(ReportTemplatesFolder(), xmlfilename);
			
			if (File.Exists(xmlfilename) == true)
			{
				bool printSheetInColour		= false;
				bool printSheetInLandscape	= false;

				FpSpread spreadsheet = new FpSpread();
				spreadsheet.Open(xmlfilename);

				// CreateNamedStyles returns the workbook it worked on, so the result is assigned
				// back before the sheet is taken.
				spreadsheet = CreateNamedStyles(spreadsheet, fontSize_pt);

				SheetView sheet = spreadsheet.Sheets[0];

				// Resizing has to come before the fill loop, because rows added here carry copied
				// notes that the loop then resolves; component types not listed get no resizing.
				// The direct casts throw on a mismatched object, while the "as" casts pass null
				// on.
				switch (qfdc.ComponentType)
				{
					case ComponentType.TOPSIDES:
						ResizeTopsidesReport(sheet, (Topside) qfdc);
						break;
					case (ComponentType.DRILLING):
					case (ComponentType.ONSHOREDRILL):
						ResizeDrillingReport(sheet, qfdc);
						break;
					case (ComponentType.JACKET):
						SetTemperatureCaption(sheet, qfdc);
						SetBuckleArrestors(sheet, qfdc);
						SetCorrosionAllowanceOrCladdingThickness(sheet, qfdc);
						break;
					case (ComponentType.ONSHOREPRODFAC):
						ResizeProductionFacilityReport(sheet, (ProductionFacility) qfdc);
						break;
					case (ComponentType.ONSHOREPIPE):
						SetTemperatureCaption(sheet, qfdc);
						SetInsulationThicknessCaption(sheet);
						SetHeatTransferCoefficientUnit(sheet);
						ResizePipelineOnshoreReport(sheet, (PipelineOnshore) qfdc);
						break;
					case (ComponentType.ONSHOREWELL):
						ResizeWellpadGroupReport(sheet, (WellpadGroup) qfdc);
						break;
					case (ComponentType.BRIDGELINK):
						ResizeBridgeLinkReport(sheet, qfdc as BridgeLink);
						break;
					case (ComponentType.SUBSEA):
						ResizeSubseaReport(sheet, qfdc as RalnoTo.Questor.Domain.Component.Subsea);
						// Only the subsea report is printed in colour and in landscape; every
						// other type keeps both flags false.
						printSheetInColour = true;
						printSheetInLandscape = true;
						break;
				}

				// RowCount and ColumnCount are read after resizing, so inserted rows are filled as
				// well.
				for (int i = 0; i < sheet.RowCount; i++)
				{
					for (int j = 0; j < sheet.ColumnCount; j++)
					{
						// Since the note contain the path required to access a data item we either:
						// 1. use the path to discover what the data holds and if so set the cells value accordingly or
						// 2. leave as it is.

						PopulateCellFromNote(sheet.Cells[i, j], qfdc, false);
					}
				}

				// Print settings come after filling because the print range is taken from the
				// final row and column counts.
				SetPrintingOptions(sheet, printSheetInColour, printSheetInLandscape);

				// Monochrome output whites out the background of every cell, template colours
				// included.
				if (_monochrome == true)
				{
					sheet.Cells[0, 0, sheet.RowCount-1, sheet.ColumnCount-1].BackColor = Color.White;
				}

				return spreadsheet;

			}

			return null;
		}

		/// <summary>
		/// Builds the project costs report from the fixed template ProjectCosts.xml. Unlike the
		/// component builder, a missing template yields an empty new workbook rather than null.
		/// </summary>
		public static FpSpread GenerateSpreadsheetFromTemplate(Domain.Component.ProjectCosts.ProjectCosts projectCosts, bool monochrome)
		{
			// sort the monochrome out.
			_monochrome = monochrome;

			FpSpread spreadsheet = new FpSpread();

			string reportTemplatesFolder = ReportTemplatesFolder();
			// The variable keeps its folder name but holds the full template path from here on.
			reportTemplatesFolder = Path.Combine(reportTemplatesFolder, "ProjectCosts.xml");

			if (File.Exists(reportTemplatesFolder))
			{
				spreadsheet.Open(reportTemplatesFolder);
				spreadsheet = CreateNamedStyles(spreadsheet);

				SheetView sheet = spreadsheet.Sheets[0];

				// As with components, rows are added before the fill loop so the copied notes get
				// resolved.
				ResizeProjectCostsReport(sheet, projectCosts);

				for (int i = 0; i < sheet.RowCount; i++)
				{
					for (int j = 0; j < sheet.ColumnCount; j++)
					{
						// Since the note contain the path required to access a data item we either:
						// 1. use the path to discover what the data holds and if so set the cells value accordingly or
						// 2. leave as it is.

						PopulateCellFromNote(sheet.Cells[i, j], projectCosts, false);
					}
				}

				SetPrintingOptions(sheet, false, false);

				if (_monochrome == true)
				{
					sheet.Cells[0, 0, sheet.RowCount-1, sheet.ColumnCount-1].BackColor = Color.White;
				}
			}

			return spreadsheet;
		}

		// obj parameter will be a class (class1)that holds other classes (class2), which hold another classes (class3) etc.
		public static QProperties ExtractObjectFields(object topLevelObject, string topLevelPath)
		{
			// Each call starts with an empty repository and an empty type stack, so results never
			// mix between calls.
			QProperties properties = new QProperties();
			Stack stack = new Stack();
			DumpObjectFields(topLevelObject, topLevelPath, properties, stack);

			return properties;
		}

		/// <summary>
		/// Walks the public fields of current recursively and records each simple value under a
		/// dotted path. With path "this", a double field Diameter becomes Real "this.Diameter", and
		/// a nested object field Section with an int field Count becomes Integer
		/// "this.Section.Count". The stack guard compares types, not instances, so a field whose
		/// value has the same type as any object on the current path is skipped even if it is a
		/// different object.
		/// </summary>
		public static void DumpObjectFields(object current, string currentPath, QProperties repository, Stack stack)
		{
			QValue prop				= null;
			object value			= null;
			string currTypeName		= string.Empty;
			string propertyStrValue = string.Empty;

			// get from incoming object the instance of the type we are 
			Type currObjType = current.GetType();

			// We have to guard against self-referencing objects, so check to see if the type of the current object 
			// is already on the stack. If it is, then we don't recursively call DumpObjectFields. We just return.
			if (stack.Contains(currObjType)) return;
			else stack.Push(currObjType);

			// No dot is added for an empty or blank path, so a top-level call with "" records bare
			// field names.
			if (currentPath.Trim() != string.Empty) currentPath += ".";

			// GetFields with no binding flags returns public fields only, so properties and
			// non-public fields never reach the repository.
			FieldInfo[] fields = currObjType.GetFields();

			foreach (FieldInfo fi in fields)
			{
				try
				{
					currTypeName = fi.Name;						// get the name of the field
					propertyStrValue = currentPath + currTypeName;				// add it to the current path
					// A null field value records nothing and is not recursed into.
					value = fi.GetValue(current);				// no get the value. It can be null.

					if (value != null)
					{
						// Matching is on the full type name. An existing entry at the same path is
						// reused and overwritten, so the last value reached wins, while a new
						// entry is created with the kind that matches the value.
						switch (value.GetType().ToString())
						{
							// These types are skipped entirely; no entry is created for them.
							case ("System.Decimal"):
							case ("System.Byte"): 
							case ("System.Char"):
							case ("System.SByte"):
							case ("System.DateTime"):
							case ("System.TimeSpan"):
								// do not use!
								break;
							case ("System.Boolean"):
								if (repository.ItemExists(propertyStrValue)) prop = repository[propertyStrValue]; else prop = repository.CreateProperty(propertyStrValue, QValueType.Boolean);
								prop.Parse((bool) value);
								break;
							case ("System.Double"):
							case ("System.Single"):
								if (repository.ItemExists(propertyStrValue)) prop = repository[propertyStrValue]; else prop = repository.CreateProperty(propertyStrValue, QValueType.Real);
								// Floating values are passed as text from ToString, which formats
								// with the current culture.
								prop.Parse(value.ToString());
								break;
							case ("System.Int16"):
							case ("System.Int32"):
							case ("System.Int64"):
							case ("System.UInt16"):
							case ("System.UInt32"):
							case ("System.UInt64"):
								if (repository.ItemExists(propertyStrValue)) prop = repository[propertyStrValue]; else prop = repository.CreateProperty(propertyStrValue, QValueType.Integer);
								prop.Parse(value.ToString());
								break;
							case ("System.String"):
								if (repository.ItemExists(propertyStrValue)) prop = repository[propertyStrValue]; else prop = repository.CreateProperty(propertyStrValue, QValueType.Text);
								prop.Parse(value.ToString());
								break;
							// Any type not matched above, including collections and user classes,
							// is recursed into, and only its own public fields are recorded.
							default:
								// anonymous type (class1), or MyType (class1) represented as class2.
								DumpObjectFields(value, propertyStrValue, repository, stack);
								break;
						}
					}
				}
				catch (Exception)
				{
				}
			}
			// Popping on the way out lets the same type be visited again under another branch; it
			// pairs with the push made on entry.
			stack.Pop();
		}

		#endregion

		#region Private, static methods 
		//--------------------------------------------------------------------------------------------
		public static string ReportTemplatesFolder()
		{
			// Resolved against Application.StartupPath, so the templates are found by the
			// executable's location and not by the working directory.
			string folder = "ReportTemplates";
			return Path.Combine(Application.StartupPath, folder);
		}
		//--------------------------------------------------------------------------------------------
		private static void SetPrintingOptions(SheetView sheet, bool printSheetInColour, bool printSheetInLandscapeMode)
		{
			// Headers and grid lines are hidden on screen as well as in print, so the sheet shows
			// only the template's own formatting.
			sheet.ColumnHeaderVisible = false;
			sheet.RowHeaderVisible = false;
			sheet.HorizontalGridLine = new GridLine(GridLineType.None); 
			sheet.VerticalGridLine = new GridLine(GridLineType.None);

			// All margins are zero; the template layout alone sets the spacing.
			PrintMargin pm = new PrintMargin(0, 0, 0, 0, 0, 0);

			PrintInfo pi = new PrintInfo();
			pi.Header = "";
			pi.Footer = "";
			pi.JobName = "";
			pi.Margin = pm;

			if (printSheetInLandscapeMode)	pi.Orientation = PrintOrientation.Landscape;
			else							pi.Orientation = PrintOrientation.Auto;

			pi.PageOrder = PrintPageOrder.Auto;
			pi.ShowBorder = false;
			pi.ShowColumnHeader = PrintHeader.Hide;
			pi.ShowColor = printSheetInColour;
			pi.ShowGrid = false;
			pi.ShowRowHeader = PrintHeader.Hide;
			pi.ShowShadows = false;
			pi.UseMax = false;
			// A cell-range print whose end values are the sheet's full row and column counts, so
			// rows added during resizing are included.
			pi.PrintType = PrintType.CellRange;
			pi.ColStart = 0;
			pi.ColEnd = sheet.ColumnCount;
			pi.RowStart = 0;
			pi.RowEnd = sheet.RowCount;
			pi.PageStart = 1;
			// Not a limit on the printout: the report sections split the sheet into row ranges, one a
			// page, and draw each as page 1; a cell-range print does not use the page range.
			pi.PageEnd = 1;
			pi.UseSmartPrint = false;
			pi.BestFitCols = false;
			pi.BestFitRows = false;
			pi.Preview = false;
			pi.Printer = "";
			pi.FirstPageNumber = 1;
			pi.ShowPrintDialog = false;
			pi.AbortMessage = null;
			pi.ZoomFactor = 1.0F;
			sheet.PrintInfo = pi;

		}
		//--------------------------------------------------------------------------------------------

		private static void ResizeDrillingReport(

			SheetView						sheet, 
			QFieldDevComponent				qfdc
			)
		{
			// Wells are counted as the components of the sub-project; the direct cast throws if
			// the sub-project is not a QProject.
			int countWells = ((QProject) qfdc.SubProject).Components.Length;	

			// Need to find out which row the data actually starts on. Looking for the well number "1" in the first column.
			// ASSUMPTION: Only one instance in first column of spreadsheet.
			// use the main product to label the production row as oil or gas

			bool production		= ((IQTechnicalEngine) qfdc).Properties["MainProduct"].ToBoolean();
			
			// Column 0 is scanned from the top, replacing placeholder labels, until a cell reads
			// "1", which marks the first well row. Rows for the other wells are inserted straight
			// below it. If no "1" is found, fillerRowNumber ends as -1 and no well rows are
			// copied.
			int labelRowNumber	=	0; 
			int fillerRowNumber =	0;
				
			while (fillerRowNumber == 0)
			{
				if (sheet.Cells[labelRowNumber, 0].Text.Equals("@@PRODUCTION@@"))
				{
					if (production == true)
						sheet.Cells[labelRowNumber, 0].Text = "Oil production";
					else 
						sheet.Cells[labelRowNumber, 0].Text = "Gas production";
				}

				if (sheet.Cells[labelRowNumber, 0].Text.Equals("@@EXPLORATION_APPRAISAL@@"))
					sheet.Cells[labelRowNumber, 0].Text = ExplorationAppraisalDisplayString(qfdc);

				if (sheet.Cells[labelRowNumber, 0].Text.Equals("1"))
				{
					if (countWells > 0) sheet.Cells[labelRowNumber, 1].Text	= WellTypeReportString(qfdc, 0);
				    // With 3 wells and "1" at row 10, AddRows(11, 2) inserts rows 11 and 12, which
				    // the copy loop below then fills.
				    if (countWells > 1) sheet.AddRows(labelRowNumber + 1, countWells - 1 );

					fillerRowNumber = labelRowNumber;
				}

				labelRowNumber++;
				if (labelRowNumber >= sheet.RowCount) fillerRowNumber = -1;
			}

			// Ok, already know how many rows in initial part of template. fillerrow points to the first column.
			// The subsequent rows not yet copied need to be copied in now. Copied formatting but if formulae, 
			// they need replacing as well.

			if (countWells > 0)
			{
				if (fillerRowNumber > 0)
				{
					int wellCount = 1;
					// Each new row copies type, value, note, alignment and style from the row
					// above, so formatting carries all the way down. Column 0 gets the next well
					// number, and note paths move from "Well n" to "Well n+1".
					for (int i = fillerRowNumber + 1; i < (fillerRowNumber + countWells); i ++)
					{
						sheet.Rows[i].Height = sheet.Rows[i - 1].Height;
						for (int j = 0; j < sheet.ColumnCount; j ++)
						{
							Cell thisCell = sheet.Cells[i, j];
							Cell priorCell = sheet.Cells[i - 1, j];

							thisCell.CellType = priorCell.CellType;

							if (j == 0)
								thisCell.Value = wellCount + 1;
							else
								thisCell.Value = priorCell.Value;
							
							thisCell.Note = priorCell.Note;
							if (thisCell.Note != null) thisCell.Note = thisCell.Note.Replace("Well " + wellCount, "Well " + (wellCount + 1));

							thisCell.HorizontalAlignment = priorCell.HorizontalAlignment;
							
							thisCell.StyleName = priorCell.StyleName;
							
							// This comes after the copy in each pass, so column 1 ends with this
							// well's type even though the j==1 pass copied the previous row's
							// value. wellCount is used as a zero-based index into SubComponents.
							sheet.Cells[i, 1].Text = WellTypeReportString(qfdc, wellCount);

						}

						wellCount += 1;
					}
				}

				// The summary row is taken to be the second-to-last row. firstWellRow is the
				// one-based spreadsheet row number of the first well: with the first well at index
				// 10 and 3 wells, "I11)" becomes "I13)", so a range like I11:I11 grows to I11:I13.
				int topRow = sheet.RowCount - 2;
				int firstWellRow =  fillerRowNumber + 1;
				string firstWellRowStr = firstWellRow.ToString(CultureInfo.InvariantCulture);
				int lastWellRow = fillerRowNumber + countWells;
				string lastWellRowStr = lastWellRow.ToString(CultureInfo.InvariantCulture);


				for (int j = 0; j < sheet.ColumnCount; j ++)
				{
					Cell summaryCell = sheet.Cells[topRow, j];
					string formulaString = SpreadHelper.GetFormula(summaryCell);
					if (!string.IsNullOrEmpty(formulaString))
					{
						if (qfdc.ComponentType == ComponentType.DRILLING)
						{
							formulaString = formulaString.Replace("I" + firstWellRowStr + ")", "I" + lastWellRowStr + ")");
							formulaString = formulaString.Replace("R" + firstWellRowStr + ")", "R" + lastWellRowStr + ")"); // use R for Drilling violation
							formulaString = formulaString.Replace("T" + firstWellRowStr + ")", "T" + lastWellRowStr + ")");
							formulaString = formulaString.Replace("V" + firstWellRowStr + ")", "V" + lastWellRowStr + ")");
							SpreadHelper.SetFormula(summaryCell, formulaString);
						}
						else if (qfdc.ComponentType == ComponentType.ONSHOREDRILL)
						{
							formulaString = formulaString.Replace("I" + firstWellRowStr + ")", "I" + lastWellRowStr + ")");
							formulaString = formulaString.Replace("R" + firstWellRowStr + ")", "R" + lastWellRowStr + ")"); // use R for Drilling violation
							// don't want intervention and P&A costs
							SpreadHelper.SetFormula(summaryCell, formulaString);
						}
						else
						{
							throw new ArgumentOutOfRangeException("ComponentType", qfdc.ComponentType, "Unknown component type for ResizeDrillingReport. Component name " + qfdc.Alias + ".");
						}
					}
					// Every column of the summary row, with or without a formula, is given a
					// whole-number format using the current culture's group separator.
					NumberCellType cellType = new NumberCellType();
					cellType.Separator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
					cellType.ShowSeparator = true;
					cellType.DecimalPlaces = 0; 
					summaryCell.CellType = cellType;
				}

				// sets filler rows on page break;
				int pageBreakRowInterval = 50; //default number of items on first page
				int row = sheet.FrozenRowCount + pageBreakRowInterval - 1;

				while (row < sheet.RowCount - 6)
				{
					sheet.Rows[row].PageBreak = true;
					row += pageBreakRowInterval;
				}
			}
		}
		//--------------------------------------------------------------------------------------------

		private static string ExplorationAppraisalDisplayString(QFieldDevComponent component)
		{
			// The enum used depends on the concrete drilling class; any other component gets an
			// empty label.
			QProperties properties = ((IQTechnicalEngine)component).Properties;
			
			string explorationOrAppraisal = string.Empty;

			if (component is Drilling)
			{
				explorationOrAppraisal = Drilling.ExplorationAppraisalDisplayString((DrillingRigSpecificType) properties["RigSpecific2"].ToInt());
			}
			else if (component is DrillingOnshore)
			{
				explorationOrAppraisal = DrillingOnshore.ExplorationAppraisalDisplayString((DrillingOnshoreProductionType) properties["ProductionWellType2"].ToInt());
			}

			return explorationOrAppraisal;
		}
		//--------------------------------------------------------------------------------------------
		private static string WellTypeReportString(QFieldDevComponent component, int wellNumber)
		{
			// Reads the well type from the sub-component at the given zero-based index; components
			// of other types give an empty string.
			string wellNumberReport = string.Empty;

			if (component is Drilling)
				wellNumberReport = ((DrillingPerWell) (component.SubProject.SubComponents[wellNumber])).WellTypeForInputReport;
			else if (component is DrillingOnshore)
				wellNumberReport = ((DrillingPerWellOnshore) (component.SubProject.SubComponents[wellNumber])).WellTypeForInputReport;

			return wellNumberReport;
		}
		//--------------------------------------------------------------------------------------------

		private static void ResizePipelineOnshoreReport(SheetView sheet, PipelineOnshore pipeline)
		{
			// Three blocks are grown in order: sections, terrains, then stations. rowNumber
			// carries the position reached by one block into the next block's search, so the
			// blocks must stay in template order.
			int countSections	= pipeline.CountSections;
			int countTerrains	= pipeline.CountTerrains();

			int rowNumber = 0;

			int sectionsTopRow  = FindFirstRowOfPipelineOnshoreSection(sheet, "@@SECTIONS@@", countSections, rowNumber);

			if (countSections > 0 && sectionsTopRow > 0)
			{
				int sectionCount = 1;

				// Section IDs start at 1 here; the first row keeps its template notes and only has
				// its alias set.
				sheet.Cells[sectionsTopRow, 0].Value = pipeline.GetSectionFromNumericID(sectionCount).Alias;
				rowNumber = sectionsTopRow + 1;

				for (; rowNumber < (sectionsTopRow + countSections); rowNumber ++)
				{
					sheet.Rows[rowNumber].Height = sheet.Rows[rowNumber - 1].Height;
					for (int j = 0; j < sheet.ColumnCount; j ++)
					{
						Cell thisCell  = sheet.Cells[rowNumber, j];
						Cell priorCell = sheet.Cells[rowNumber - 1, j];

						thisCell.CellType = priorCell.CellType;
						thisCell.Value = priorCell.Value;
						thisCell.Note  = priorCell.Note;

						// Each copied row has its notes moved from the previous section's alpha ID
						// to the next one's, so row n+1 reads section n+1.
						if (thisCell.Note != null) thisCell.Note = thisCell.Note.Replace("this." + PipelineOnshore.GetAlphaID(sectionCount),
							                                                             "this." + PipelineOnshore.GetAlphaID(sectionCount + 1));
						
												
						thisCell.HorizontalAlignment = priorCell.HorizontalAlignment;
						thisCell.StyleName = priorCell.StyleName;
					}
					sectionCount += 1;
				}
			}

			// If the sections block was skipped, rowNumber is still 0 and this search starts from
			// the top.
			int terrainTopRow   = FindFirstRowOfPipelineOnshoreSection(sheet, "@@TERRAINS@@", countTerrains, rowNumber);
			bool firstIteration = false;
			int totalTerrains	= 0;
			
			if (countTerrains > 0 && terrainTopRow > 0)
			{
				int sectionCount = 1;

				sheet.Cells[terrainTopRow, 0].Value	= pipeline.GetSectionFromNumericID(sectionCount).Alias;
				rowNumber = terrainTopRow + 1;

				// The outer loop steps through sections and the inner loop through that section's
				// terrains. Section 1 starts at terrain 2 because the top row already holds its
				// terrain 1. If section 1 has 3 terrains, its notes go ".1", ".2", ".3". At
				// section 2's first row, firstIteration switches the alpha ID and maps ".3" back
				// to ".1".
				for (; rowNumber < (terrainTopRow + countTerrains); rowNumber ++)
				{

					PipelineOnshoreSection section = pipeline.GetSectionFromNumericID(sectionCount);
					int rows = pipeline.CountTerrains(section);
					int terrainCount = 1;

					if (sectionCount == 1) terrainCount = 2; // starting at 2 because labeling starts at 2 on the first section.

					for (int j = terrainCount; j < rows + 1; j++)
					{					
						sheet.Rows[rowNumber].Height = sheet.Rows[rowNumber - 1].Height;
						for (int k = 0; k < sheet.ColumnCount; k ++)
						{
							Cell thisCell		= sheet.Cells[rowNumber, k];
							Cell priorCellCell	= sheet.Cells[rowNumber - 1, k];

							thisCell.CellType	= priorCellCell.CellType;
							thisCell.Value		= priorCellCell.Value;

							thisCell.Note = priorCellCell.Note;
							if (thisCell.Note != null)
							{
								if (firstIteration == true)
								{
									thisCell.Note = thisCell.Note.Replace("this." + PipelineOnshore.GetAlphaID(sectionCount - 1), "this." + PipelineOnshore.GetAlphaID(sectionCount));
									thisCell.Note = thisCell.Note.Replace("." + totalTerrains, "." + terrainCount);
								}

								thisCell.Note = thisCell.Note.Replace("." + (terrainCount - 1), "." + terrainCount);
							}

							thisCell.HorizontalAlignment = priorCellCell.HorizontalAlignment;
							thisCell.StyleName = priorCellCell.StyleName;
						}
						firstIteration = false;
						terrainCount++;
						rowNumber++;
					}
					sectionCount++;
					// The inner loop has already moved past the last row it wrote, so this undoes
					// the outer loop's increment and keeps the rows of consecutive sections next
					// to each other.
					rowNumber--;
					firstIteration = true;
					// The last terrain number of the section just finished, used at the next
					// section's first row to reset the terrain index in copied notes.
					totalTerrains = terrainCount - 1;
				}
			}

			int countStations	= pipeline.CountStations;
			int countActiveStations = pipeline.CountActiveStations;

			// Comments:
			// If we don't have any intermediate stations in the model then we should remove that section.
			// Now, the "MAIN" station should always be there - including Final.
			// So if the countStations - including MAIN and Final ~ is 0, then remove the section.

			int stationMainTopRow = FindFirstRowOfPipelineOnshoreSection(sheet, "@@STATION_MAIN1@@", countStations, rowNumber);

			// With no stations at all, three rows from the main-station marker are hidden instead
			// of filled.
			if (countStations > 0)
			{
				if (stationMainTopRow > 0) FillStationMainDetails(stationMainTopRow, countStations, pipeline, sheet, ref rowNumber);
			}
			else
			{
				HideStationSectionDetails(stationMainTopRow, 3, sheet);
			}

		    // The flags matter only when there are active booster stations. An all-liquid pipeline
		    // turns on at most one flag, chosen by flow type (LiquidGas none), and an all-gas
		    // pipeline turns on allFeedLiquid. Each flag controls the booster blocks passed to it
		    // below.
		    int countActiveBoosterStations = pipeline.CountActiveBoosterStations;

		    // If there are no booster stations we need to remove all sections
		    // If there are booster stations, we need to decide what sections are shown.

		    bool allFeedLiquid		= false;
		    bool allPipelineIsolate = false;
		    bool allPipelineControl = false;
		    bool allGasRemoval		= false;
		    bool allPiggingModule	= false;
		    bool allManifold		= false;
		    bool allModularPig		= false;

		    if (countActiveBoosterStations > 0)
		    {
			    if (pipeline.IsAllLiquid == true)
			    {
				    switch (pipeline.Flow)
				    {
					    case (PipeSize.FlowType.LiquidGas):
						    break;
					    case (PipeSize.FlowType.OilAndGas):
						    allPipelineIsolate = true;
						    break;
					    case (PipeSize.FlowType.WaterInjection):
						    allManifold = true;
						    break;
					    case (PipeSize.FlowType.CondensateInjection):
						    allPipelineControl = true;
						    break;
					    case (PipeSize.FlowType.MultiproductMulti):
						    allGasRemoval = true;
						    break;
					    case (PipeSize.FlowType.MultiproductTriple):
						    allPiggingModule = true;
						    break;
					    case (PipeSize.FlowType.MultiproductDual):
						    allModularPig = true;
						    break;
				    }
			    }
			    else if (pipeline.IsAllGas)
			    {
				    allFeedLiquid = true;
			    }
		    }

		    // Both markers are found before anything is removed, and the rows from three above the
		    // first marker through the second marker's row go in one call, so the station area is
		    // dropped whole.
		    if (countActiveStations == 0)
		    {
				// remove the entire lot
				int row1 = FindFirstRowOfPipelineOnshoreSection(sheet, "@@STATION_DETAILS1@@",   countActiveStations, rowNumber);
				int row2 = FindFirstRowOfPipelineOnshoreSection(sheet, "@@STATION_DETAILS12@@",  countActiveStations, rowNumber);
				sheet.Rows[(row1 - 3), row2].Remove();
			}
			else
			{
				// The calls follow template order, since each passes rowNumber by ref and the next
				// search starts where the previous block ended. The general blocks are always
				// shown for the active stations, while blocks 5 to 12 are sized by the booster
				// count and shown only when their flag is set.
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS1@@", countActiveStations, ref rowNumber, true);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS_CIVILS_FOUNDATION@@", countActiveStations, ref rowNumber, true);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS_CIVILS_PLOT@@", countActiveStations, ref rowNumber, true);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS3@@", countActiveStations, ref rowNumber, true);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS4@@", countActiveStations, ref rowNumber, true);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS13@@", countActiveStations, ref rowNumber, true);

				InitStationSection(sheet, pipeline, "@@STATION_DETAILS5@@", countActiveBoosterStations, ref rowNumber, allFeedLiquid);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS6@@", countActiveBoosterStations, ref rowNumber, allFeedLiquid);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS7@@", countActiveBoosterStations, ref rowNumber, allPipelineIsolate);		   	
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS8@@", countActiveBoosterStations, ref rowNumber, allPipelineControl); //BlowDown now with PipelineControl
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS9@@", countActiveBoosterStations, ref rowNumber, allGasRemoval);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS10@@", countActiveBoosterStations, ref rowNumber, allPiggingModule);  
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS11@@", countActiveBoosterStations, ref rowNumber, allManifold);
				InitStationSection(sheet, pipeline, "@@STATION_DETAILS12@@", countActiveBoosterStations, ref rowNumber, allModularPig);
			}
		}
		//--------------------------------------------------------------------------------------------

		private static int InitStationSection(SheetView sheet, PipelineOnshore onshorePipeline, string sheetSectionName, int stationCount, ref int currentRow, bool showSection)
		{
			// A shown block is located and filled, and the fill moves currentRow on. A hidden
			// block is located with the named-section search and passed to
			// HideStationSectionDetails with its distance from currentRow, and currentRow stays
			// where it was.
			int sectionTopRow;

			if (showSection)
			{
				sectionTopRow = FindFirstRowOfPipelineOnshoreSection(sheet, sheetSectionName, stationCount, currentRow);
				if (sectionTopRow > 0) FillStationServiceDetails(sectionTopRow, stationCount, onshorePipeline, sheet, ref currentRow);
			}
			else
			{
				sectionTopRow = FindFirstRowOfNamedSection(sheet, sheetSectionName, stationCount, false, currentRow, 0);
				HideStationSectionDetails(sectionTopRow, (sectionTopRow - currentRow), sheet);
			}

			return sectionTopRow;
		}
		//--------------------------------------------------------------------------------------------

		private static void ResizeTopsidesReport(SheetView sheet, Topside topsides)
		{
			// startRow is used twice: as the row to start searching from, and as the column index
			// of the cell whose note is edited.
			int startRow   = 3;
			int valueCellsText = FindFirstRowOfNamedSection(sheet, "@@ProductionFlowrate@@", 0, 0, startRow);

			if (valueCellsText > 0)
			{
				// For a gas case, the flow-rate cell's note is changed to read GasFlow instead of
				// HCLiquidFlow, so the fill loop shows the gas rate.
				if (!((IQTechnicalEngine) topsides).Properties["OilCase"].ToBoolean())
				{
					Cell tempCell = sheet.Cells[valueCellsText, startRow];
					tempCell.Note = tempCell.Note.Replace("HCLiquidFlow", "GasFlow");
				}
			}

			// Both sub-components are fetched with "as"; a missing utilities component passes null
			// chemical injection data through the null-conditional access.
			var oilProcessing = topsides.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing) as OilProcessing;
			ResizeOilProcessing(sheet, oilProcessing, 0, 7);

			RalnoTo.Questor.Domain.Component.TopsideUtilities topsideUtilities = topsides.GetSubComponent(Topside.TopsidesSubComponent.Utilities) as TopsideUtilities;
			ResizeChemicalInjection(sheet, topsideUtilities?.ChemicalInjectionAndStorage);
		}
		#endregion
	}
}
