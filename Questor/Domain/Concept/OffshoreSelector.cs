/*
 * Builds an offshore field-development layout for a new project from a concept record. It reads
 * the concept's component counts and export methods, grows the counts to match the reservoir's
 * drilling centres, and adds compression where the export route calls for it. It then plans each
 * topsides with its substructure and share of wells in sorted lists keyed by component name. Only
 * after that does it create the components, place them on a 12 by 4 grid and link them with
 * pipelines to export sinks. CreateProject drives the whole sequence through
 * GenerateConfiguration, and the steps share state through the count fields, the sorted lists,
 * _productionPlatform and the naming counters.
 */
using System;
using System.Collections;
using System.Diagnostics;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using PipeSize = RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Concept
{
	/// <summary>
	/// Base-class state is used throughout but not declared here: _fieldLevelProperties, _profile,
	/// _project, _oil, _conceptNumber and _projDefDBReader. _oil decides whether "primary" means
	/// oil or gas in every export and distance rule below.
	/// </summary>
	public class OffshoreSelector : ConceptSelector
	{
		/// <summary>
		/// Caps wellhead platforms plus other topsides when AdjustConceptForReservoir adds centres.
		/// Example: 2 wellhead platforms, 1 other topsides and 8 extra centres give 11, which is
		/// over 9, so only 9 - 2 - 1 = 6 centres are added.
		/// </summary>
		private const int MAX_TOPSIDES = 9;
		/// <summary>
		/// AddSubsea uses this both as the threshold for average remaining wells per subsea centre
		/// and as the divisor when it recounts the centres.
		/// </summary>
		private const int MAX_WELLSPERSUBSEA = 40;
		
		#region class Pos

		/// <summary>
		/// Layout grid with 12 rows and 4 columns. Each component takes the first free row of its
		/// column; when a column is full further components are neither stored nor moved.
		/// </summary>
		private class Pos
		{
			#region enum GridColumn

			/// <summary>
			/// Values are column indexes into the grid array, from left to right. With the 200-wide
			/// cells the column centres fall at X = 500, 700, 900 and 1100.
			/// </summary>
			public enum GridColumn
			{
				Drilling = 0,
				Wellhead = 1,
				Production = 2,
				Sink = 3
			}

			#endregion enum GridColumn

			#region private members

			/// <summary>
			/// _top keeps its default of 0, so row 0 starts at the top edge of the drawing area.
			/// </summary>
			private int _top;
			private int _cellWidth;
			private int _cellHeight;
			private const int GRIDROWS = 12;
			private const int GRIDCOLS = 4;
			/// <summary>
			/// Indexed [row, column]; a null cell is free. Components are stored by reference, so a
			/// layout position belongs to the component object placed there.
			/// </summary>
			QFieldDevComponent [,] _pos = new QFieldDevComponent[GRIDROWS, GRIDCOLS];

			#endregion private members

			#region constructors

			/// <summary>
			/// Field initialisers run before this body, so _width and _height already hold 800 when
			/// SetCellDimensions divides them.
			/// </summary>
			public Pos()
			{
				Clear();
				SetCellDimensions();
			}

			#endregion constructors

			#region public methods

			/// <summary>
			/// Drawing area of 800 by 800 starting at X = 400. Cell sizes are derived from these
			/// values only once, in the constructor, so changing them later would not move any
			/// cells.
			/// </summary>
			private int _left = 400;
			private int _width = 800;
			private int _height = 800;

			private void Clear()
			{
				for (int i = 0;i < GRIDROWS;++i)
				{
					for (int j = 0;j < GRIDCOLS;++j)
					{
						this._pos[i, j] = null;
					}
				}
			}

			/// <summary>
			/// Integer division: 800 / 4 gives 200, and 800 / 12 gives 66 with 8 left over. Row
			/// centres therefore run 33, 99, 165 and so on, down to 759 for row 11.
			/// </summary>
			private void SetCellDimensions()
			{
				_cellWidth = _width / GRIDCOLS;
				_cellHeight = _height / GRIDROWS;
			}

			private void AdjustComponentPosition(QFieldDevComponent component, int i, int j)
			{
				// Components sit at cell centres. Example: column 1, row 0 gives X = 400 + 200 +
				// 100 = 700 and Y = 0 + 0 + 33 = 33.
				component.LoadingX = _left + (j * _cellWidth) + (_cellWidth / 2);
				component.LoadingY = _top + (i * _cellHeight) + (_cellHeight / 2);
			}

			/// <summary>
			/// Rows fill strictly in the order Add is called. A component's row within its column
			/// therefore reflects creation order, for example a topsides directly above its own
			/// substructure.
			/// </summary>
			public void Add(GridColumn col, QFieldDevComponent component)
			{
				for (int i = 0;i < GRIDROWS;++i)
				{
					if (this._pos[i, (int)col] == null)
					{
						AdjustComponentPosition(component, i, (int) col);
						this._pos[i, (int)col] = component;
						return;
					}
				}
			}

			#endregion public methods
		}


		#endregion class Pos

		#region private properties

		/// <summary>
		/// Read from the profile in AdjustConceptForReservoir. AssignSubstructures later divides by
		/// it, so that method has to run first.
		/// </summary>
		private int _drillingCentres;
		/// <summary>
		/// Starts as the concept's count and may grow in AdjustConceptForReservoir.
		/// CreateTopsidesWithSubstructures then resets it to 0 and reuses it as the running index
		/// for naming drilling components.
		/// </summary>
		private int _drillingCount;
        private int _wellheadPlatformCount;
        private int _sparBuoyCount;
        private int _tankerCount;
        private int _cylindricalHullCount;
        private int _TLPCount;
        private int _semiCount;
        private int _otherTopsidesCount;
		private int _jacketCount;
		private int _subseaCount;
		private int _gbsCount;
        /// <summary>
        /// The export and disposal method numbers are compared with the oil enums when _oil is set
        /// and with the gas and condensate enums otherwise, so one number can mean different
        /// methods.
        /// </summary>
        private int _exportMethod;
		private int _disposalMethod;
		/// <summary>
		/// Running index for pipeline names, incremented by every AddPipelineLink call and reset
		/// only in ClearExistingStructures.
		/// </summary>
		private int _pipelineCount;
		/// <summary>
		/// The total well counts are read once in the constructor and are not re-read when a
		/// configuration is generated.
		/// </summary>
		private int _totalProdWells;
		private int _totalGIWells;
		private int _totalWIWells;
		private int _totalWells;
		/// <summary>
		/// Held in metres, the same unit used to read the maximum fixed-structure depth it is
		/// compared with.
		/// </summary>
		private double _waterDepth;
        /// <summary>
        /// Both type strings hold function letters. AdjustConceptForExport may append "C" to the
        /// other topsides type before AssignSubstructures copies it.
        /// </summary>
        private string _wellheadPlatformType = "";
        private string _otherTopsidesType = "";
        private Pos _pos;
		/// <summary>
		/// Set while topsides are created and reset by ClearExistingStructures. When it is null,
		/// export pipelines run from every topsides instead of from one hub.
		/// </summary>
		private QFieldDevComponent _productionPlatform;
		
		#endregion private properties

		#region internal declarations

		/// <summary>
		/// Planned topsides before any component exists. Because this is a struct, the copy stored
		/// in a sorted list is independent, which is why AssignSubstructures can reuse one variable
		/// for every entry it adds.
		/// </summary>
		private struct TopsidesInfo
		{
			public string ID;
			public int indexID;
			public string Type;
			public string SubstructureID;
			public int SubstructureIndexID;
			public SubstructureType SubStructure;
			public int prodWells;
			public int GIWells;
			public int WIWells;
			/// <summary>
			/// Used by AddSubsea to subtract the wells already placed on topsides from the field
			/// total.
			/// </summary>
			public int TotalWells { get { return GIWells + WIWells + prodWells; } }
		}

		#region struct JacketInfo

		/// <summary>
		/// This class assigns only EightLeg and FourLeg. When components are created, EightLeg maps
		/// to an eight-legged jacket and any other value maps to a four-legged one.
		/// </summary>
		private enum JacketType
		{
			FourLeg = 1,
			SixLeg = 2,
			EightLeg = 3,
			Light = 4,
			GuyedCaisson = 5,
			BracedMonotower = 6
		}

		/// <summary>
		/// Stored in _jacketInfo under ID. CreateTopsidesWithSubstructures finds the matching entry
		/// by comparing that ID with the topsides' SubstructureID.
		/// </summary>
		private struct JacketInfo
		{
			public string ID;
			public JacketType Type;
		}

		#endregion struct JacketInfo

		#region struct SubseaInfo

		/// <summary>
		/// One entry per subsea centre, named by ComponentName, so the index runs from 1.
		/// </summary>
		private struct SubseaInfo
		{
			public string ID;
			public int indexID;
		}

		#endregion struct SubseaInfo

		private enum SubstructureType
		{
			Jacket = 1,
			SemiSub = 2,
			SparBuoy = 3,
			Tanker = 4,
			TLP = 5,
			GBS = 6,
			CylindricalHull = 7
		}

		/// <summary>
		/// Planning lists keyed by component name; enumerating Values walks the entries in name
		/// order. That order decides which topsides becomes the hub and which ones are piped to it.
		/// </summary>
		private SortedList _topsideInfo = new SortedList();
		private SortedList _jacketInfo = new SortedList();
		private SortedList _subseaInfo = new SortedList();
		/// <summary>
		/// Every created component registered by name, pipelines included, so later steps can look
		/// up a component from a planned ID.
		/// </summary>
		private SortedList _components = new SortedList();

		#endregion internal declarations

		#region constructors

		/// <summary>
		/// _pos is created before anything else is loaded. The base constructor has already filled
		/// _fieldLevelProperties, which LoadInitialValues and the lines below read.
		/// </summary>
		internal OffshoreSelector(OffshoreDetails concept, ProductionProfile profile, DBReader projDefDBReader) : base(concept, profile, projDefDBReader)
		{
			_pos = new Pos();

			LoadInitialValues();

			// The concept's export and disposal choices are written into field properties here.
			// ReadConceptInfo(false) later reads them back as the methods in force.
			_fieldLevelProperties["PrimaryExportMethodID"].Parse(concept.Export);
			// The text locks follow the index locks only when an index property exists; otherwise
			// they stay unlocked.
			_fieldLevelProperties["PrimaryExportMethodText"].IsLocked = false;  // make locked deafult = false, explicitly tell if locked
			_fieldLevelProperties["PrimaryExportMethodText"].Parse(concept.ExportText);
			if (_fieldLevelProperties.ItemExists("PrimaryExportMethodIndex"))
			{
				_fieldLevelProperties["PrimaryExportMethodText"].IsLocked = _fieldLevelProperties["PrimaryExportMethodIndex"].IsLocked;
			}
			_fieldLevelProperties["SecondaryExportMethodID"].Parse(concept.Disposal);
			_fieldLevelProperties["SecondaryExportMethodText"].IsLocked = false;
			_fieldLevelProperties["SecondaryExportMethodText"].Parse(concept.DisposalText);
			if (_fieldLevelProperties.ItemExists("SecondaryExportMethodIndex"))
			{
				_fieldLevelProperties["SecondaryExportMethodText"].IsLocked = _fieldLevelProperties["SecondaryExportMethodIndex"].IsLocked;
			}
		}

		/// <summary>
		/// Reads the well counts and water depth once. Later property changes reach these fields
		/// only if a new selector is built.
		/// </summary>
		private void LoadInitialValues()
		{
			_totalProdWells = _fieldLevelProperties["NumberProducingWells"].ToInt();
			_totalGIWells = _fieldLevelProperties["NumberGasInjectors"].ToInt();
			_totalWIWells = _fieldLevelProperties["NumberWaterInjectors"].ToInt();
			_totalWells = _totalProdWells + _totalGIWells + _totalWIWells;
			_waterDepth = _fieldLevelProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
		}

		#endregion constructors


		#region private methods

		/// <summary>
		/// Example: the profile has 4 drilling centres and the concept has 1, with 2 wellhead
		/// platforms and no other topsides, hulls or subsea. Then nmoreCentres = 3, the cap is not
		/// reached, and the drilling count becomes 4, with 5 wellhead platforms and 3 more jackets.
		/// </summary>
		private void AdjustConceptForReservoir()
		{
			_drillingCentres = _profile.Properties["DrillingCentres"].ToInt();
			// When the profile has no more centres than the concept, nmoreCentres is zero or
			// negative and neither branch changes any count.
			int nmoreCentres = _drillingCentres - _drillingCount;

			// Extra drilling centres become extra wellhead platforms on jackets only when there
			// are wellhead platforms, no floating hulls and no subsea; otherwise they become extra
			// subsea centres. The total topsides count is capped at MAX_TOPSIDES.
			if (_wellheadPlatformCount > 0 && _semiCount + _sparBuoyCount + _TLPCount == 0 && nmoreCentres > 0 && _subseaCount == 0)
			{
				if (_otherTopsidesCount + _wellheadPlatformCount + nmoreCentres > MAX_TOPSIDES)
				{
					nmoreCentres = MAX_TOPSIDES - _wellheadPlatformCount - _otherTopsidesCount;
				}
				_drillingCount += nmoreCentres;
				// When the other topsides already has a wellhead function it takes one of the new
				// centres, so one fewer wellhead platform is added.
				if (_otherTopsidesType.IndexOf("W") != -1)
				{
					_wellheadPlatformCount += nmoreCentres - 1;
				}
				else
				{
					_wellheadPlatformCount += nmoreCentres;
				}
				// One new jacket is counted per added centre, even when the other topsides takes
				// one of the centres and one fewer wellhead platform is added.
				_jacketCount += nmoreCentres;
			}
			else
			{
				// Subsea concepts grow only the subsea and drilling counts, one subsea centre per
				// extra drilling centre, with no cap.
				if (_subseaCount > 0 && nmoreCentres > 0)
				{
					_drillingCount += nmoreCentres;
					_subseaCount += nmoreCentres;
				}
			}
		}

		/// <summary>
		/// Changes only _otherTopsidesType. It must run before AssignSubstructures, which copies
		/// that string into the planned topsides.
		/// </summary>
		private void AdjustConceptForExport()
		{
			// Topsides type is a string of function letters: C compression, D drilling, P
			// production, Q quarters, W wellhead.
			bool bCompression = _otherTopsidesType.IndexOf("C") != -1;
			bool bProduction = _otherTopsidesType.IndexOf("P") != -1;

			// A production topsides without compression gets one for gas fields always, and for
			// oil fields only with the gas disposal methods listed.
			if (!bCompression && bProduction)
			{
				if (!_oil)
				{
					_otherTopsidesType += "C";
				}
				else
				{
					// For oil fields the disposal number is compared with gas-disposal values. Any
					// other disposal leaves the topsides without added compression.
					if (_disposalMethod == (int) OffshoreGasDisposal.FuelGas || _disposalMethod == (int) OffshoreGasDisposal.InjectIntoWICWell 
						|| _disposalMethod == (int) OffshoreGasDisposal.GasToDP || _disposalMethod == (int) OffshoreGasDisposal.NilDisposal)
					{
						_otherTopsidesType += "C";
					}
				}
			}
		}

		/// <summary>
		/// Plans the other topsides (index 1) and then the wellhead platforms, each with a
		/// substructure and a share of the producer, gas-injector and water-injector counts. The
		/// divisor also counts subsea centres, whose shares stay unassigned here; AddSubsea later
		/// works them out as the wells not placed on topsides.
		/// </summary>
		private void AssignSubstructures()
		{
			// Example divisor: 2 wellhead platforms, 1 subsea centre and 1 other topsides give 4.
			int totalWellheadsTopsides = _wellheadPlatformCount + _subseaCount + _otherTopsidesCount;
			// Counts the topsides that carry wells. Whichever one brings the counter to 1 takes
			// the division remainder.
			int drillingWellsForTopsides = 0;
			int jackets = 0;
			TopsidesInfo topsidesInfo = new TopsidesInfo();

			// An other topsides is planned only when the concept count is exactly 1.
			if (_otherTopsidesCount == 1)
			{
				drillingWellsForTopsides++;
				topsidesInfo.ID = ComponentName(ComponentType.TOPSIDES, 1);
				topsidesInfo.indexID = 1;
				topsidesInfo.Type = _otherTopsidesType;
				// The first drilling topsides takes the division remainder as well as its share.
				// Example: 10 producers over 3 wellheads/topsides gives 3 + 1 = 4 here and 3 on
				// each later one.
				topsidesInfo.prodWells = drillingWellsForTopsides != 1
					? _totalProdWells / totalWellheadsTopsides
					: _totalProdWells / totalWellheadsTopsides + _totalProdWells % totalWellheadsTopsides;
				topsidesInfo.GIWells = drillingWellsForTopsides != 1
					? _totalGIWells / totalWellheadsTopsides
					: _totalGIWells / totalWellheadsTopsides + _totalGIWells % totalWellheadsTopsides;
				topsidesInfo.WIWells = drillingWellsForTopsides != 1
					? _totalWIWells / totalWellheadsTopsides
					: _totalWIWells / totalWellheadsTopsides + _totalWIWells % totalWellheadsTopsides;

				// Semi-sub, tanker and cylindrical hull topsides carry no wells, so they leave the
				// divisor and the counter that picks the remainder holder, and the remainder moves
				// to the next wellhead platform.
				if (_semiCount > 0)
				{
					// Example: 10 producers, a semi-sub other topsides and 2 wellhead platforms.
					// The divisor drops from 3 to 2, and each wellhead platform then gets 10 / 2 =
					// 5, with the first adding the remainder 0.
					topsidesInfo.SubstructureID = ComponentName(ComponentType.SEMISUB, 1);
					topsidesInfo.SubstructureIndexID = 1;
					topsidesInfo.SubStructure = SubstructureType.SemiSub;
					topsidesInfo.prodWells = 0;
					topsidesInfo.GIWells = 0;
					topsidesInfo.WIWells = 0;
					totalWellheadsTopsides--;
					drillingWellsForTopsides--;
				}
				else if (_sparBuoyCount > 0)
				{
					// Spar buoy and TLP topsides keep their computed wells and stay in the
					// divisor.
					topsidesInfo.SubstructureID = ComponentName(ComponentType.SPARBUOY, 1);
					topsidesInfo.SubstructureIndexID = 1;
					topsidesInfo.SubStructure = SubstructureType.SparBuoy;
				}
				else if (_tankerCount > 0)
				{
					topsidesInfo.SubstructureID = ComponentName(ComponentType.TANKER, 1);
					topsidesInfo.SubstructureIndexID = 1;
					topsidesInfo.prodWells = 0;
					topsidesInfo.GIWells = 0;
					topsidesInfo.WIWells = 0;
					totalWellheadsTopsides--;
					drillingWellsForTopsides--;
					topsidesInfo.SubStructure = SubstructureType.Tanker;
				}
				else if (_cylindricalHullCount > 0)
				{
					topsidesInfo.SubstructureID = ComponentName(ComponentType.CYLINDRICALHULL, 1);
					topsidesInfo.SubstructureIndexID = 1;
					topsidesInfo.prodWells = 0;
					topsidesInfo.GIWells = 0;
					topsidesInfo.WIWells = 0;
					totalWellheadsTopsides--;
					drillingWellsForTopsides--;
					topsidesInfo.SubStructure = SubstructureType.CylindricalHull;
				}
				else if (_TLPCount > 0)
				{
					topsidesInfo.SubstructureID = ComponentName(ComponentType.TLP, 1);
					topsidesInfo.SubstructureIndexID = 1;
					topsidesInfo.SubStructure = SubstructureType.TLP;
				}
				else if (_gbsCount > 0)
				{
					topsidesInfo.SubstructureID = ComponentName(ComponentType.GBS, 1);
					topsidesInfo.SubstructureIndexID = 1;
					topsidesInfo.SubStructure = SubstructureType.GBS;
				}
				else
				{
					// When no hull type is present, the other topsides stands on eight-legged
					// jacket 1, and wellhead platform jackets are numbered from 2.
					jackets++;
					JacketInfo jacketInfo;
					jacketInfo.ID = ComponentName(ComponentType.JACKET, jackets);
					jacketInfo.Type = JacketType.EightLeg;
					topsidesInfo.SubstructureID = jacketInfo.ID;
					topsidesInfo.SubstructureIndexID = jackets;
					topsidesInfo.SubStructure = SubstructureType.Jacket;
					_jacketInfo.Add(jacketInfo.ID, jacketInfo); 
				}
				// The drilling-function check applies only to jacket, GBS, TLP and spar buoy
				// substructures. Topsides on other substructures lose any "D".
				if ((topsidesInfo.SubStructure == SubstructureType.Jacket) ||
					(topsidesInfo.SubStructure == SubstructureType.GBS) ||
					(topsidesInfo.SubStructure == SubstructureType.TLP) ||
					(topsidesInfo.SubStructure == SubstructureType.SparBuoy))
				{

                    // The maximum fixed-structure water depth and maximum wells per centre come
                    // from the technical tables; exceeding either forces a drilling function ("D")
                    // onto the topsides, otherwise "D" is removed.
                    double maxFixedWaterDepth = JetDBReader.Technical.GetItem(603601, QUnitID.Length_Metres);
                    double maxWells = JetDBReader.TechnicalGlobal.GetItem(607,QUnitID.Dimensionless_Dimensionless);
                    
					// Integer division: with 25 wells over 2 drilling centres the test uses 12,
					// not 12.5. A zero "DrillingCentres" profile value would throw here.
					if(_waterDepth > maxFixedWaterDepth
						|| _totalWells / _drillingCentres >= maxWells)
					{
						if (topsidesInfo.Type.IndexOf("D") == -1)
						{
							// Appended only once, so a type that already has "D" is left
							// unchanged.
							topsidesInfo.Type += "D";
						}
					}
					else if (topsidesInfo.Type.IndexOf("D") >= 0)
					{
						// Only the first "D" is removed, so a type holding it twice keeps the
						// second.
						topsidesInfo.Type = topsidesInfo.Type.Remove(topsidesInfo.Type.IndexOf("D"), 1);
					}
				}
				else if (topsidesInfo.Type.IndexOf("D") >= 0)
				{
					topsidesInfo.Type = topsidesInfo.Type.Remove(topsidesInfo.Type.IndexOf("D"), 1);
				}
				// SortedList.Add throws on a duplicate key, so each planned topsides needs a
				// distinct index.
				_topsideInfo.Add(topsidesInfo.ID, topsidesInfo);
			}
			// Example: one other topsides and 2 wellhead platforms give topsides indexes 2 and 3,
			// on jackets 2 and 3 when the other topsides is on jacket 1.
			if (_wellheadPlatformCount > 0)
			{
				// Wellhead platform indexes continue after the other topsides, so PCL names stay
				// unique across both groups. The topsidesInfo struct is reused from above, so
				// every field used later is reassigned in this loop.
				for (int index = _otherTopsidesCount + 1;index <= _otherTopsidesCount + _wellheadPlatformCount;index++)
				{
					topsidesInfo.ID = ComponentName(ComponentType.TOPSIDES, index);
					topsidesInfo.indexID = index; 
					// When the other topsides took the remainder, or no other topsides exists, the
					// counter reaches 2 or more here for every platform except possibly the first.
					drillingWellsForTopsides++;
					topsidesInfo.Type = _wellheadPlatformType;
					topsidesInfo.prodWells = drillingWellsForTopsides != 1
						? _totalProdWells / totalWellheadsTopsides
						: _totalProdWells / totalWellheadsTopsides + _totalProdWells % totalWellheadsTopsides;
					topsidesInfo.GIWells = drillingWellsForTopsides != 1
						? _totalGIWells / totalWellheadsTopsides
						: _totalGIWells / totalWellheadsTopsides + _totalGIWells % totalWellheadsTopsides;
					topsidesInfo.WIWells = drillingWellsForTopsides != 1
						? _totalWIWells / totalWellheadsTopsides
						: _totalWIWells / totalWellheadsTopsides + _totalWIWells % totalWellheadsTopsides;
					// The jacket index continues from any jacket given to the other topsides,
					// keeping jacket names unique.
					jackets++;
					topsidesInfo.SubStructure = SubstructureType.Jacket;
					topsidesInfo.SubstructureIndexID = jackets;
					JacketInfo jacketInfo;
					jacketInfo.ID = ComponentName(ComponentType.JACKET, jackets);
					// Wellhead platforms always stand on four-legged jackets, regardless of depth
					// or well count.
					jacketInfo.Type = JacketType.FourLeg;
					_jacketInfo.Add(jacketInfo.ID, jacketInfo); 
					topsidesInfo.SubstructureID = jacketInfo.ID;
					if ((topsidesInfo.SubStructure == SubstructureType.Jacket) ||
						(topsidesInfo.SubStructure == SubstructureType.GBS) ||
						(topsidesInfo.SubStructure == SubstructureType.TLP) ||
						(topsidesInfo.SubStructure == SubstructureType.SparBuoy))
					{
                        double maxFixedWaterDepth = JetDBReader.Technical.GetItem(603601, QUnitID.Length_Metres);
                        double maxWells = JetDBReader.TechnicalGlobal.GetItem(607, QUnitID.Dimensionless_Dimensionless);
                        if(_waterDepth > maxFixedWaterDepth
                            || _totalWells / _drillingCentres >= maxWells)
						{
							if (topsidesInfo.Type.IndexOf("D") == -1)
							{
								topsidesInfo.Type += "D";
							}
						}
						else if (topsidesInfo.Type.IndexOf("D") >= 0)
						{
							// Replace removes every "D", whereas the other branches remove only
							// the first one.
							topsidesInfo.Type = topsidesInfo.Type.Replace("D", "");
						}
					}
					else if (topsidesInfo.Type.IndexOf("D") >= 0)
					{
						topsidesInfo.Type = topsidesInfo.Type.Remove(topsidesInfo.Type.IndexOf("D"), 1);
					}
					// The struct is copied into the list here, so the changes made in the next
					// iteration do not affect this entry.
					_topsideInfo.Add(topsidesInfo.ID, topsidesInfo);
				}
			}
		}

		/// <summary>
		/// Registers the component by name first and then places it. A component that finds its
		/// column full is still registered and keeps whatever coordinates it had.
		/// </summary>
		private void AddComponentToPos(Pos.GridColumn column, QFieldDevComponent component)
		{
			// Component names must be unique; a duplicate makes SortedList.Add throw.
			Debug.Assert(!_components.ContainsKey(component.Name), "OffshoreSelector - AddComponentToPos");
			_components.Add(component.Name, component);
			_pos.Add(column, component);
		}

		/// <summary>
		/// Links in the direction given: comp1 is the upstream end, for example drilling centre to
		/// topsides, or topsides to pipeline.
		/// </summary>
		private void AddComponentLink(QFieldDevComponent comp1, QFieldDevComponent comp2)
		{
			CreateLink(comp1, comp2);
		}

		/// <summary>
		/// AddSubsea may raise _subseaCount before the loop runs, so the loop plans the adjusted
		/// number of centres, indexed from 1.
		/// </summary>
		private void AssignSubsea()
		{
			if (_subseaCount > 0)
			{
				AddSubsea();
			}
			SubseaInfo subseaInfo;
			for (int index = 0;index < _subseaCount;++index)
			{
				subseaInfo.ID = ComponentName(ComponentType.SUBSEA, index + 1);
				subseaInfo.indexID = index + 1;
				_subseaInfo.Add(subseaInfo.ID, subseaInfo);
			}
		}

        /// <summary>
        /// Needs AssignSubstructures to have run, since it subtracts the wells already planned on
        /// topsides.
        /// </summary>
        private void AddSubsea()
        {
            if (_subseaCount == 0)
            {
                return;
            }
            // Example: 30 wells with topsides holding 12 leaves 18 for the subsea centres.
            int wellsToAdd = _totalProdWells + _totalGIWells + _totalWIWells;
            foreach (TopsidesInfo topsidesInfo in _topsideInfo.Values)
            {
                wellsToAdd -= topsidesInfo.TotalWells;
            }
            // Integer division: with 81 remaining wells over 2 subsea centres, 40 does not exceed
            // the limit, so no centres are added. With 90 over 2 the count becomes ceil(1 + 2.25)
            // = 4.
            if (wellsToAdd / _subseaCount > MAX_WELLSPERSUBSEA)
            {//just fpr safe, if wells more than 40 for each subsea, need add more subsea
                // Example: 90 remaining wells over 2 centres averages 45, which is over 40, so the
                // count becomes ceil(1 + 90 / 40) = ceil(3.25) = 4.
                _subseaCount = (int)Math.Ceiling(1 + ((double)wellsToAdd) / MAX_WELLSPERSUBSEA);
            }
        }

        /// <summary>
        /// Creates each planned topsides with its substructure, drilling centre and grid position.
        /// The structure variable is not reset between iterations, so a Jacket entry with no
        /// matching jacket record reuses the previous structure.
        /// </summary>
        private void CreateTopsidesWithSubstructures()
		{
			QFieldDevComponent topsides = null;
			QFieldDevComponent structure = null;
			ArrayList drillingCenters = new ArrayList(); //QFieldDevComponent

			// From here _drillingCount numbers the drilling components created, so the first is
			// DRILLING 1. CreateSubsea continues the same sequence.
			_drillingCount = 0;
			foreach (TopsidesInfo topsidesInfo in _topsideInfo.Values)
			{
				drillingCenters.Clear();
				// CreateComponent also adds the component to the project, so it exists there
				// before any link is made.
				topsides = CreateComponent(ComponentType.TOPSIDES, topsidesInfo.indexID, null);
				// The casts use "as", so a component not of the cast type would be passed on as
				// null.
				SetTopsidesFunctions(topsides as Component.Topside, topsidesInfo.Type);
				// The wells and the export settings are written before linking, using the planned
				// TopsidesInfo values.
				SetTopsidesWells(topsides as IQTechnicalEngine, topsidesInfo);
				SetExportDisposal(topsides as IQTechnicalEngine, topsidesInfo);
				switch (topsidesInfo.SubStructure)
				{
					case SubstructureType.Jacket:
						foreach (JacketInfo jacketInfo in _jacketInfo.Values)
						{
							if (jacketInfo.ID == topsidesInfo.SubstructureID)
							{
								if (jacketInfo.Type == JacketType.EightLeg)
								{
									// The index comes from the topsides plan, while the eight-leg
									// choice comes from the matching jacket record.
									structure = CreateComponent(ComponentType.JACKET, topsidesInfo.SubstructureIndexID, SpecificType.EightLeggedJacket);
								}
								else
								{
									structure = CreateComponent(ComponentType.JACKET, topsidesInfo.SubstructureIndexID, SpecificType.FourLeggedJacket);
								}
							}
						}
						break;
					case SubstructureType.SemiSub:
						structure = CreateComponent(ComponentType.SEMISUB, topsidesInfo.SubstructureIndexID, null);
						break;
					case SubstructureType.SparBuoy:
						structure = CreateComponent(ComponentType.SPARBUOY, topsidesInfo.SubstructureIndexID, null);
						break;
					case SubstructureType.Tanker:
						structure = CreateComponent(ComponentType.TANKER, topsidesInfo.SubstructureIndexID, null);
						break;
					case SubstructureType.CylindricalHull:
						structure = CreateComponent(ComponentType.CYLINDRICALHULL, topsidesInfo.SubstructureIndexID, null);
						break;
					case SubstructureType.TLP:
						structure = CreateComponent(ComponentType.TLP, topsidesInfo.SubstructureIndexID, null);
						break;
					case SubstructureType.GBS:
						structure = CreateComponent(ComponentType.GBS, topsidesInfo.SubstructureIndexID, SpecificType.GBSConv);
						break;
				}
				// Topsides on tanker, cylindrical hull or semi-sub hulls never get their own
				// drilling centre.
				if (topsidesInfo.Type.IndexOf("W") != -1 && topsidesInfo.SubStructure != SubstructureType.Tanker
					&& topsidesInfo.SubStructure != SubstructureType.CylindricalHull
					&& topsidesInfo.SubStructure != SubstructureType.SemiSub)
				{
					// Prefix increment, so numbering starts at 1 after the reset above.
					QFieldDevComponent drillingcenter = CreateComponent(ComponentType.DRILLING, ++_drillingCount, null);
					drillingCenters.Add(drillingcenter);
				}
				// Only a production topsides in a concept with other topsides becomes the hub;
				// later topsides are then piped to it at the wellhead distance.
				if (topsidesInfo.Type.IndexOf("P") != -1)
				{
					if (_otherTopsidesCount > 0)
					{
						// If several planned topsides carry "P", the last one in name order
						// becomes the hub.
						_productionPlatform = topsides;
					}
				}
				// Only pure wellhead types go to the wellhead column; every other type goes to the
				// production column.
				if (topsidesInfo.Type == "W" || topsidesInfo.Type == "WD")
				{
					// The topsides is placed first, so its substructure takes the row directly
					// below it in the same column while rows remain.
					AddComponentToPos(Pos.GridColumn.Wellhead, topsides);
					AddComponentToPos(Pos.GridColumn.Wellhead, structure);
				}
				else
				{
					AddComponentToPos(Pos.GridColumn.Production, topsides);
					AddComponentToPos(Pos.GridColumn.Production, structure);
				}

                // Drilling centres created here are linked into the topsides but are not
                // registered in _components or placed on the grid.
                for(int i=0;i<drillingCenters.Count;i++)
                {
                    AddComponentLink((QFieldDevComponent)drillingCenters[i],topsides);
                }
                // The topsides feeds its substructure, so the substructure is downstream of the
                // topsides.
                AddComponentLink(topsides,structure);
                // A topsides processed before the production platform is found gets no satellite
                // pipeline, so the order of _topsideInfo (sorted by name) matters.
                if (_productionPlatform != topsides && _productionPlatform != null)
                {
                    AddPipelineLink(topsides, _productionPlatform, PipeSize.FlowType.TwoPhase, _fieldLevelProperties["DistanceToWellhead"]);
                }
			}
		}

        /// <summary>
        /// Needs _productionPlatform from CreateTopsidesWithSubstructures. Each subsea centre is
        /// placed in the wellhead column with a new drilling centre in the drilling column, linked
        /// from drilling centre to subsea centre and then to the hub when one exists.
        /// </summary>
        private void CreateSubsea()
        {
            foreach (SubseaInfo subseaInfo in _subseaInfo.Values)
            {
                QFieldDevComponent comp = CreateComponent(ComponentType.SUBSEA, subseaInfo.indexID, null);
                AddComponentToPos(Pos.GridColumn.Wellhead, comp);
                // Drilling-centre numbering continues from the count left by
                // CreateTopsidesWithSubstructures, which resets it to zero, so names do not
                // collide.
                QFieldDevComponent centre = CreateComponent(ComponentType.DRILLING, ++_drillingCount, null);
                AddComponentToPos(Pos.GridColumn.Drilling, centre);
                AddComponentLink(centre, comp);
                if (_productionPlatform != null)
                {
                    CreateLink(comp, _productionPlatform);
                }
            }
        }
		
		/// <summary>
		/// Creates up to one oil sink and one gas sink from the method numbers, places them in the
		/// sink column and pipes them either from the hub or from every topsides and subsea centre.
		/// Subsea centres are linked to the sinks directly rather than through pipelines.
		/// </summary>
		private void CreateExportPipelines()
		{
			// Per component type: oilPipeCount indexes SINK components, gasPipeCount indexes
			// SOURCE components and condPipeCount indexes OFFSHORELOADING components.
			int oilPipeCount = 0;
			int gasPipeCount = 0;
			int condPipeCount = 0;
			QFieldDevComponent oilLine = null;
			QFieldDevComponent gasLine = null;
			QFieldDevComponent condLine = null;
			QFieldDevComponent condsatLine = null;

			// When every count is zero there is nothing to export from, so no sink or pipeline is
			// created.
			int totalComponents = _wellheadPlatformCount + _otherTopsidesCount + _drillingCount + _semiCount + _subseaCount +
				_tankerCount + _cylindricalHullCount + _gbsCount + _jacketCount + _sparBuoyCount + _TLPCount;

			if (totalComponents == 0)
			{
				return;
			}
			// Chosen to match the sink each distance will be used for, whichever product is the
			// main one.
			QValue oilDistanceToDP;
			QValue gasDistanceToDP;

			// Primary distance belongs to the main product: oil for oil fields, gas for gas
			// fields; secondary belongs to the other.
			if (_oil)
			{
				oilDistanceToDP = _fieldLevelProperties["PrimaryDistanceToDP"];
				gasDistanceToDP = _fieldLevelProperties["SecondaryDistanceToDP"];
			}
			else
			{
				gasDistanceToDP = _fieldLevelProperties["PrimaryDistanceToDP"];
				oilDistanceToDP = _fieldLevelProperties["SecondaryDistanceToDP"];				
			}  

			QFieldDevComponent primary;
			QFieldDevComponent secondary;
			if (_oil)
			{
				switch(_exportMethod)
				{
					case (int) OffshoreOilExportMethod.ExportToShore:
						oilLine = CreateComponent(ComponentType.SINK, ++oilPipeCount, null);
						// Becomes the substructure of the last production topsides when other
						// topsides exist, and defaults to Jacket otherwise. For oil, tanker and
						// cylindrical hull give a tanker-interface sink.
						SubstructureType whp = SubstructureType.Jacket;
						foreach (TopsidesInfo topsidesInfo in _topsideInfo.Values)
						{
							if (topsidesInfo.Type.IndexOf("P") != -1)
							{
								if (_otherTopsidesCount > 0)
								{
									whp = topsidesInfo.SubStructure;
								}
							}
						}
						if (whp == SubstructureType.Tanker || whp == SubstructureType.CylindricalHull)
						{
							oilLine.SpecificType = SpecificType.TankerInt;
						}
						else
						{ 
							oilLine.SpecificType = SpecificType.NotApplicable;
						}
						break;
					case (int) OffshoreOilExportMethod.ExportToSPM:
						// Counters are per component type, not per product, so each new sink of a
						// type gets the next free index of that type.
						oilLine = CreateComponent(ComponentType.OFFSHORELOADING, ++condPipeCount, null);
						break;
					case (int) OffshoreOilExportMethod.InjectIntoProducerWell:
						oilLine = CreateComponent(ComponentType.SOURCE, ++gasPipeCount, null);
						break;
					case (int) OffshoreOilExportMethod.InjectIntoDummyPipeline:
						oilLine = CreateComponent(ComponentType.SOURCE, ++gasPipeCount, null);
						break;
				}
				switch(_disposalMethod)
				{
					case (int) OffshoreGasDisposal.FuelGas:
						gasLine = CreateComponent(ComponentType.SOURCE, ++gasPipeCount, null);
						break;
                    // These two disposal methods create no gas sink, so the secondary stays null
                    // and no gas pipeline is laid.
                    case (int)OffshoreGasDisposal.ReinjectUsingFixedFacilities:
						break;
					case (int) OffshoreGasDisposal.InjectIntoWICWell:
						break;
					case (int) OffshoreGasDisposal.GasToDP:
						gasLine = CreateComponent(ComponentType.OFFSHORELOADING, ++condPipeCount, null);
						break;
					case (int) OffshoreGasDisposal.NilDisposal:
						gasLine = CreateComponent(ComponentType.SOURCE, ++gasPipeCount, null);
						break;
				}
			}
			else
			{
				switch(_exportMethod)
				{
					case (int) OffshoreGasExportMethod.GasToDynamicPlatform:
						gasLine = CreateComponent(ComponentType.SOURCE, ++gasPipeCount, null);
						break;
					// Gas to a water-injection well creates no primary gas sink.
					case (int) OffshoreGasExportMethod.GasToFocusWIWell:
						break;
					case (int) OffshoreGasExportMethod.FlareVented:
						gasLine = CreateComponent(ComponentType.SOURCE, ++gasPipeCount, null);
						break;
					case (int) OffshoreGasExportMethod.GasProducers:
						gasLine = CreateComponent(ComponentType.OFFSHORELOADING, ++condPipeCount, null);
						break;
				}
				switch (_disposalMethod)
				{
					case (int) OffshoreCondensateDisposal.Dynamic:
						oilLine = CreateComponent(ComponentType.SOURCE, ++gasPipeCount, null);
						break;
					case (int) OffshoreCondensateDisposal.StoreInTanks:
						oilLine = CreateComponent(ComponentType.SOURCE, ++gasPipeCount, null);
						break;
					case (int) OffshoreCondensateDisposal.InjectIntoWICWell:
						oilLine = CreateComponent(ComponentType.OFFSHORELOADING, ++condPipeCount, null);
						break;
					case (int) OffshoreCondensateDisposal.CrudeOilMix:
						oilLine = CreateComponent(ComponentType.SINK, ++oilPipeCount, null);
						// In the condensate case, spar buoy and GBS hubs also produce a
						// tanker-interface sink, unlike the oil export case above.
						SubstructureType whp = SubstructureType.Jacket;
						foreach (TopsidesInfo topsidesInfo in _topsideInfo.Values)
						{
							if (topsidesInfo.Type.IndexOf("P") != -1)
							{
								if (_otherTopsidesCount > 0)
								{
									whp = topsidesInfo.SubStructure;
								}
							}
						}
						if (whp == SubstructureType.SparBuoy || whp == SubstructureType.Tanker || 
							whp == SubstructureType.GBS || whp == SubstructureType.CylindricalHull)
						{
							oilLine.SpecificType = SpecificType.TankerInt;
						}
						else
						{ 
							oilLine.SpecificType = SpecificType.NotApplicable;
						}
						break;
				}
			}

			// The oil line takes precedence as the primary sink and the gas line as the secondary.
			// Each sink is placed in the grid before any links are made to it.
			primary = null;

			if (oilLine != null)
			{
				AddComponentToPos(Pos.GridColumn.Sink, oilLine);
				primary = oilLine;
			}
			else
			{
				if (condLine != null)
				{
					AddComponentToPos(Pos.GridColumn.Sink, condLine);
					primary = condLine;
				}
			}

			secondary = null;

			if (gasLine != null)
			{
				AddComponentToPos(Pos.GridColumn.Sink, gasLine);
				secondary = gasLine;
			}
			else
			{
				if (condsatLine != null)
				{
					AddComponentToPos(Pos.GridColumn.Sink, condsatLine);
					secondary = condsatLine;
				}
			}
			
			// With no production platform, every topsides is piped to the sinks directly and each
			// subsea centre is linked to them.
			if (_productionPlatform == null) //linking	
			{
				// Planned IDs are looked up in _components, so every planned topsides must have
				// been created under the same name.
				foreach (TopsidesInfo topsidesInfo in _topsideInfo.Values)
				{
					QFieldDevComponent topsides = (QFieldDevComponent) _components[topsidesInfo.ID];

					if (primary != null)
					{
						// With only a primary sink, the line is oil flow when the disposal number
						// equals the condensate InjectIntoWICWell value, and two-phase otherwise.
						// With both sinks the primary line carries oil.
						if (secondary == null)
						{
							if (_disposalMethod == (int) OffshoreCondensateDisposal.InjectIntoWICWell)
							{
								AddPipelineLink(topsides, primary, PipeSize.FlowType.Oil, 
									oilDistanceToDP); 
							}
							else
							{
								AddPipelineLink(topsides, primary, PipeSize.FlowType.TwoPhase, 
									oilDistanceToDP);
							}
						}
						else
						{
							AddPipelineLink(topsides, primary, PipeSize.FlowType.Oil, 
								oilDistanceToDP); 
						}
					}
					if (secondary != null)
					{
						if (primary == null)
						{
							if (_disposalMethod == (int) OffshoreCondensateDisposal.InjectIntoProducerWell)
							{
								AddPipelineLink(topsides, secondary, 
									PipeSize.FlowType.TwoPhase, gasDistanceToDP);
							}
							else
							{
								AddPipelineLink(topsides, secondary, 
									PipeSize.FlowType.Gas, gasDistanceToDP);
							}
						}
						else
						{
							AddPipelineLink(topsides, secondary, 
								PipeSize.FlowType.Gas, gasDistanceToDP);
						}
					}
				}

				// These count the subsea centres linked so far, so that the first centre reuses
				// the sink created above.
				int indexPrimary = 0;
				int indexSecondary = 0;
				foreach (SubseaInfo subseaInfo in _subseaInfo.Values)
				{
					if (primary != null)
					{
						indexPrimary++;
						// A second or later subsea centre gets its own offshore loading sink;
						// other sink types are shared.
						if (indexPrimary > 1)
						{
							if (oilLine.ComponentType == ComponentType.OFFSHORELOADING)
							{
								QFieldDevComponent loading = CreateComponent(ComponentType.OFFSHORELOADING, 
									++condPipeCount, null);
								AddComponentToPos(Pos.GridColumn.Sink, loading);
								oilLine = loading;									
							}
						}
						// oilLine may now be a newly created loading sink, so each later subsea
						// centre links to its own loading point.
						AddComponentLink((QFieldDevComponent) _components[subseaInfo.ID], oilLine);
					}
					if (secondary != null)
					{
						indexSecondary++;
						if (indexSecondary > 1)
						{
							if (gasLine.ComponentType == ComponentType.OFFSHORELOADING)
							{
								QFieldDevComponent loading = CreateComponent(ComponentType.OFFSHORELOADING, 
									++condPipeCount, null);
								AddComponentToPos(Pos.GridColumn.Sink, loading);
								gasLine = loading;
							}
						}
						AddComponentLink((QFieldDevComponent) _components[subseaInfo.ID], gasLine);
					}
				}
			}
			else //offshore platform exists
			{
				// Only the hub is piped to the sinks, with one pipeline per sink. Other topsides
				// reach the hub through the satellite pipelines created earlier.
				if (!_oil)
				{
					if (primary != null)
					{
						AddPipelineLink(_productionPlatform, primary, PipeSize.FlowType.Oil, oilDistanceToDP);
					}
					if (secondary != null)
					{
						if (primary == null)
						{
							if (_disposalMethod == (int) OffshoreCondensateDisposal.InjectIntoProducerWell)
							{
								AddPipelineLink(_productionPlatform, secondary, PipeSize.FlowType.Gas, gasDistanceToDP); 
							}
							else
							{
								AddPipelineLink(_productionPlatform, secondary, PipeSize.FlowType.Gas, gasDistanceToDP); 
							}
						}
						else
						{
							AddPipelineLink(_productionPlatform, secondary, PipeSize.FlowType.Gas, gasDistanceToDP); 
						}
					}
				}
				else
				{
					if (primary != null)
					{
						AddPipelineLink(_productionPlatform, primary, PipeSize.FlowType.Oil, 
							oilDistanceToDP); 
					}
					if (secondary != null)
					{
						AddPipelineLink(_productionPlatform, secondary, PipeSize.FlowType.Gas, 
							gasDistanceToDP); 
					}
				}
			}
		}

		/// <summary>
		/// Creates pipeline n, sets its flow type, and sets both Length and DefaultLength from
		/// distance. It then links comp1 to the pipeline and the pipeline to comp2.
		/// </summary>
		private void AddPipelineLink(QFieldDevComponent comp1, QFieldDevComponent comp2, PipeSize.FlowType flowType, QValue distance)
		{
			_pipelineCount++;
			QFieldDevComponent pipelines = CreateComponent(ComponentType.PIPELINE, _pipelineCount, null);
			QProperties pipelineProperties = ((IQTechnicalEngine)pipelines).Properties;
			((IComponentPipeline)pipelines).SetFlowType((int) flowType);
			pipelineProperties["Length"].Assign(distance);
			pipelineProperties["DefaultLength"].Assign(distance);
			if (comp2 is OffshoreLoading)
			{
				// A pipeline of 2 or less into an offshore loading point is marked dummy when any
				// floating hull is present. The pair is also linked directly, besides the link
				// through the pipeline.
				double distanceP = distance.ToDouble(QUnitID.Length_Kilometres);
				// Example: a 1.5 km line to a loading point in a concept with one semi-sub is
				// marked dummy, while a 2.5 km line is not.
				bool buoys = _sparBuoyCount + _tankerCount + _cylindricalHullCount + _TLPCount + _semiCount > 0;
				if ((distanceP <= 2) && (buoys))
				{
					pipelines.Dummy = true;
				}
                AddComponentLink(comp1, comp2);
			}
			// The pipeline is registered by name but not placed in the grid, so it gets no layout
			// position.
			_components.Add(pipelines.Name, pipelines);
			AddComponentLink(comp1, pipelines);
			AddComponentLink(pipelines, comp2);
		}


		/// <summary>
		/// Each function flag depends only on whether its letter is present, so "WPD" and "DWP" set
		/// the same flags.
		/// </summary>
		private void SetTopsidesFunctions(Component.Topside componentTopsides, string topsidesType)
		{
			componentTopsides.FunctionCompression = topsidesType.IndexOf("C") != -1;
			componentTopsides.FunctionDrilling = topsidesType.IndexOf("D") != -1;
			componentTopsides.FunctionProduction = topsidesType.IndexOf("P") != -1;
			componentTopsides.FunctionQuarters = topsidesType.IndexOf("Q") != -1;
			componentTopsides.FunctionWellhead = topsidesType.IndexOf("W") != -1;
		}

		/// <summary>
		/// Resets the plans, the registry, the grid, the hub and the pipeline counter. It does not
		/// touch _project, and _drillingCount is reset later, when topsides are created.
		/// </summary>
		private void ClearExistingStructures()
		{
			_topsideInfo = new SortedList();
			_jacketInfo = new SortedList();
			_subseaInfo = new SortedList();
			_components = new SortedList();
			_productionPlatform = null;
			_pos = new Pos();
			_pipelineCount = 0;
			
		}

		/// <summary>
		/// The index sets the name through ComponentName, and specific is passed unchanged to the
		/// factory as the subtype (null for none).
		/// </summary>
		private QFieldDevComponent CreateComponent(ComponentType componentType, int componentIndex, object specific)
		{
			ComponentCreator cf = ComponentCreator.Instance();
			string componentName = ComponentName(componentType, componentIndex);
			QFieldDevComponent component = cf.Create(componentType, componentName, _project, specific);
			_project.AddComponent(component);
			return component;
		}

		/// <summary>
		/// The type's base name comes from the project, and the index is appended after any
		/// padding.
		/// </summary>
		private string ComponentName(ComponentType componentType, int componentIndex)
		{
			string name = QFieldDevProject.ComponentName(componentType);
			// Indexes below 10 get a padding space so names sort in numeric order in the sorted
			// lists, for example "X 9" before "X10".
			if (componentIndex < 10)
			{
				name += " ";
			}
			name += componentIndex.ToString();
			return name;
		}
		
		/// <summary>
		/// Every link made by this class goes through here, so a single refused link aborts the
		/// whole generation.
		/// </summary>
		private void CreateLink(QFieldDevComponent comp1, QFieldDevComponent comp2)
		{
			// A refused link stops layout generation with an exception naming both components.
			if (!_project.CreateLink(comp1, comp2))
			{
				throw new ApplicationException("Cannot link components " 
					+ comp1.Name + " and " + comp2.Name);
			}
		}

		#region helpers
		/// <summary>
		/// Both methods default to ExistingPlatform. Only topsides with "P" get methods from the
		/// field's export and disposal numbers, and numbers not listed keep the defaults. Every
		/// topsides still has both delivery distances written.
		/// </summary>
		private void SetExportDisposal(IQTechnicalEngine topside, TopsidesInfo topsidesInfo)
		{
			QProperties QProperties = topside.Properties;
			SelectedGasExportMethod gasExportMethod = SelectedGasExportMethod.ExistingPlatform;
			SelectedOilExportMethod oilExportMethod = SelectedOilExportMethod.ExistingPlatform;
			double oilDistance;
			double gasDistance;
			// Distances are read in the same unit they are written back in, so no conversion is
			// applied.
			double distanceTowellhead = _fieldLevelProperties["DistanceToWellhead"].ToDouble(QUnitID.Length_Kilometres);
			if (_oil)
			{
				oilDistance = _fieldLevelProperties["PrimaryDistanceToDP"].ToDouble(QUnitID.Length_Kilometres);
				gasDistance = _fieldLevelProperties["SecondaryDistanceToDP"].ToDouble(QUnitID.Length_Kilometres);
			}
			else
			{
				gasDistance = _fieldLevelProperties["PrimaryDistanceToDP"].ToDouble(QUnitID.Length_Kilometres);
				oilDistance = _fieldLevelProperties["SecondaryDistanceToDP"].ToDouble(QUnitID.Length_Kilometres);				
			}  

			if (topsidesInfo.Type.IndexOf("P") != -1)
			{
				if (_oil) 
				{
					// Example: an oil field exporting to SPM sets OffshoreLoading with the oil
					// distance taken from PrimaryDistanceToDP.
					switch((OffshoreOilExportMethod) _exportMethod)
					{
						case OffshoreOilExportMethod.InjectIntoDummyPipeline:
							oilExportMethod = SelectedOilExportMethod.PipelineTieIn;
							break;
						case OffshoreOilExportMethod.InjectIntoProducerWell:
							oilExportMethod = SelectedOilExportMethod.ExistingPlatform;
							// Without a production platform these methods deliver over the
							// wellhead distance instead of the distance to the delivery point.
							if (_productionPlatform == null)
							{
								oilDistance = distanceTowellhead;
							}
							break;
						case OffshoreOilExportMethod.ExportToSPM:
							oilExportMethod = SelectedOilExportMethod.OffshoreLoading;
							break;
						case OffshoreOilExportMethod.ExportToShore:
						case OffshoreOilExportMethod.NoExport:
							oilExportMethod = SelectedOilExportMethod.Shore;
							break;
					}
					switch ((OffshoreGasDisposal) _disposalMethod)
					{
						case OffshoreGasDisposal.FuelGas:
							gasExportMethod = SelectedGasExportMethod.FlareFuelTwoPhase;
							break;
						case OffshoreGasDisposal.GasToDP:
							gasExportMethod = SelectedGasExportMethod.Shore;
							break;
						case OffshoreGasDisposal.NilDisposal:
							gasExportMethod = SelectedGasExportMethod.FlareFuelTwoPhase;
							if (_productionPlatform == null)
							{
								gasDistance = distanceTowellhead;
							}
							break;
						case OffshoreGasDisposal.InjectIntoWICWell:
							gasExportMethod = SelectedGasExportMethod.InjectIntoReservoir;
							break;
						case OffshoreGasDisposal.ReinjectUsingFixedFacilities:
							gasExportMethod = SelectedGasExportMethod.ExistingPlatform;
							break;
					}
				}
				else
				{
					switch((OffshoreGasExportMethod) _exportMethod)
					{
						case OffshoreGasExportMethod.GasProducers:
							gasExportMethod = SelectedGasExportMethod.Shore;
							break;
						case OffshoreGasExportMethod.GasToDynamicPlatform:
							gasExportMethod = SelectedGasExportMethod.FlareFuelTwoPhase;
							break;
						case OffshoreGasExportMethod.GasToFocusWIWell:
							gasExportMethod = SelectedGasExportMethod.InjectIntoReservoir;
							break;
						case OffshoreGasExportMethod.FlareVented:
							gasExportMethod = SelectedGasExportMethod.FlareFuelTwoPhase;
							if (_productionPlatform == null)
							{
								gasDistance = distanceTowellhead;
							}
							break;
					}
					switch((OffshoreCondensateDisposal) _disposalMethod)
					{
						case OffshoreCondensateDisposal.Dynamic:
							oilExportMethod = SelectedOilExportMethod.PipelineTieIn;
							break;
						case OffshoreCondensateDisposal.InjectIntoProducerWell:
							oilExportMethod = SelectedOilExportMethod.InjectIntoGasLine;
							break;
						case OffshoreCondensateDisposal.CrudeOilMix:
							oilExportMethod = SelectedOilExportMethod.Shore;
							break;
						case OffshoreCondensateDisposal.InjectIntoWICWell:
							oilExportMethod = SelectedOilExportMethod.OffshoreLoading;
							break;
						case OffshoreCondensateDisposal.StoreInTanks:
							oilExportMethod = SelectedOilExportMethod.ExistingPlatform;
							if (_productionPlatform == null)
							{
								oilDistance = distanceTowellhead;
							}
							break;
						case OffshoreCondensateDisposal.NoExport:
							oilExportMethod = SelectedOilExportMethod.Shore;
							break;
					}
				}
			}
			else
			{
				oilExportMethod = SelectedOilExportMethod.ExistingPlatform;
				gasExportMethod = SelectedGasExportMethod.ExistingPlatform;
			}
			QProperties["OilDeliveryDistance"].Parse(oilDistance, QUnitID.Length_Kilometres);
			QProperties["GasDeliveryDistance"].Parse(gasDistance, QUnitID.Length_Kilometres);
			QProperties["OilExportDisposal"].Parse((int) oilExportMethod);
			QProperties["GasExportDisposal"].Parse((int) gasExportMethod);
		}

		/// <summary>
		/// Each topsides receives its own well counts, but the full field design rates become its
		/// capacities rather than a share of them.
		/// </summary>
		private void SetTopsidesWells(IQTechnicalEngine topside, TopsidesInfo topsidesInfo)
		{
			QProperties QProperties = topside.Properties;
			QProperties properties = _profile.Properties;

			QValue oilRateDemands = properties["OilProductionDesignRate"];
			QValue gasRateDemands = properties["GasProductionDesignRate"];
			QValue gasInjRateDemands = properties["GasInjectionRate"];
			QValue waterInjRateDemands = properties["WaterInjectionRate"];

			QProperties["WellsPlatProd"].Parse(topsidesInfo.prodWells);
			QProperties["WellsPlatWinj"].Parse(topsidesInfo.WIWells);
			// Gas injectors are written to "WellsRemGinj", not a platform-prefixed property.
			QProperties["WellsRemGinj"].Parse(topsidesInfo.GIWells);
			QProperties["OilProcCapacity"].Assign(oilRateDemands);
			QProperties["GasExportDisposeCapacity"].Assign(gasRateDemands);
			QProperties["WICapacity"].Assign(waterInjRateDemands);
			QProperties["GICapacity"].Assign(gasInjRateDemands);
		}

		#endregion helpers

		#endregion private methods

		#region internal methods

		/// <summary>
		/// Sets the primary delivery distance from the export method number: either the
		/// infrastructure distance, or a fixed 1 or 0. Numbers not listed leave the distance
		/// unchanged.
		/// </summary>
		public void SetExportDistance(int nExportMethod)
		{
			QValue exportDistance = _fieldLevelProperties["PrimaryDistanceToDP"];

			// For oil, numbers 2, 3 and 4 copy the infrastructure distance, 1 sets 1 and 5 sets 0.
			// For gas, 1, 2 and 3 copy it and 4 sets 0.
			if (_oil)
			{
				switch(nExportMethod)
				{
					case 4:
						exportDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 3:
						exportDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 1:
                        exportDistance.Parse(1);
						break;
					case 2:
						exportDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 5:
						exportDistance.Parse(0);
						break;
				}
			}
			else
			{
				switch(nExportMethod)
				{
					case 3:
						exportDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 4:
						exportDistance.Parse(0);
						break;
					case 1:
						exportDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 2:
						exportDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
			
				}
			}
		}

        /// <summary>
        /// Sets the secondary delivery distance from the disposal method number, in the same way as
        /// SetExportDistance.
        /// </summary>
        public void SetDisposalDistance(int nDisposalMethod)
		{
			QValue disposalDistance = _fieldLevelProperties["SecondaryDistanceToDP"]; 
			// For oil, 3, 4 and 5 copy the infrastructure distance, and 1 and 2 set 0. For gas, 2,
			// 3 and 4 copy it, 1 sets 0, and 5 and 6 set 1.
			if (_oil)
			{
				switch(nDisposalMethod)
				{
					case 5:
						disposalDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 1:
						disposalDistance.Parse(0);
						break;
					case 2:
						disposalDistance.Parse(0);
						break;
					case 3:
						disposalDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 4:
						disposalDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
				}
			}
			else
			{
				switch(nDisposalMethod)
				{
					case 4:
						disposalDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 1:
						disposalDistance.Parse(0);
						break;
					case 5:
						disposalDistance.Parse(1);
						break;
					case 2:
						disposalDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 3:
						disposalDistance.Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
						break;
					case 6:
						disposalDistance.Parse(1);
						break;
				}
			}

		}

		#endregion internal methods


		#region public methods

		/// <summary>
		/// Stores the chosen number only in _conceptNumber and builds nothing. ReadConceptInfo
		/// takes its number from the ConceptID property instead, and the well total used here is
		/// the one read at construction.
		/// </summary>
		public override void GenerateDefaultConcept()
		{
            QValue distanceToDp = _fieldLevelProperties["FieldLevelPrimaryDistanceToDP"];
            QValue waterDepth = _fieldLevelProperties["WaterDepth"];
            _conceptNumber = _projDefDBReader.ReadDefaultConcept(distanceToDp, _totalWells, waterDepth, _oil);
		}

		/// <summary>
		/// With readExportTypes the concept's methods overwrite the field values and reset both
		/// delivery distances; without it the methods already held in the field properties win over
		/// the concept's.
		/// </summary>
		public void ReadConceptInfo(bool readExportTypes)
		{
            // MainProduct, rather than _oil, chooses which enum the method numbers are compared
            // with when default distances are set below.
            bool mainProduct = _fieldLevelProperties["MainProduct"].ToBoolean();

            _conceptNumber = _fieldLevelProperties["ConceptID"].ToInt();

            ConceptInfo conceptInfo = _projDefDBReader.ReadConceptDetails(_conceptNumber, mainProduct);

            _conceptDescription = conceptInfo.Description;
            _conceptName = conceptInfo.Name;
            _disposalMethod = conceptInfo.SecondaryExportMethod;
            _exportMethod = conceptInfo.PrimaryExportMethod;
            // Every count is overwritten from the concept, so each generation starts from the
            // concept's own counts and drops earlier adjustments.
            _drillingCount = conceptInfo.DrillingCount;
            _gbsCount = conceptInfo.GBSCount;
            _jacketCount = conceptInfo.JacketCount;
            _otherTopsidesCount = conceptInfo.OtherTopsidesCount;
            _otherTopsidesType = conceptInfo.OtherTopsidesType;
            _semiCount = conceptInfo.SemiCount;
            _sparBuoyCount = conceptInfo.SparBuoyCount;
            _tankerCount = conceptInfo.TankerCount; 
            _cylindricalHullCount = conceptInfo.CylindricalHullCount;
            _TLPCount = conceptInfo.TLPCount; 
            _subseaCount = conceptInfo.SubseaCount; 
			_wellheadPlatformCount = conceptInfo.WellheadPlatformCount; 
            _wellheadPlatformType = conceptInfo.WellheadPlatformType;

            if (readExportTypes)
            {
                _fieldLevelProperties["PrimaryExportMethodID"].Parse(_exportMethod);
                _fieldLevelProperties["SecondaryExportMethodID"].Parse(_disposalMethod);
                if (mainProduct)
                {
                    // Example: ExportToShore sets the primary distance to 1, NoExport sets 0, and
                    // every other method copies DistanceToInfrastructure.
                    switch (_exportMethod)
                    {
                        case (int)OffshoreOilExportMethod.ExportToShore:
                            _fieldLevelProperties["PrimaryDistanceToDP"].Parse(1);
                            break;
                        case (int)OffshoreOilExportMethod.NoExport:
                            _fieldLevelProperties["PrimaryDistanceToDP"].Parse(0);
                            break;
                        default:
                            _fieldLevelProperties["PrimaryDistanceToDP"].Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
                            break;

                    }

                    switch (_disposalMethod)
                    {
                        case (int)OffshoreGasDisposal.ReinjectUsingFixedFacilities:
                            _fieldLevelProperties["SecondaryDistanceToDP"].Parse(0);
                            break;
                        case (int)OffshoreGasDisposal.InjectIntoWICWell:
                            _fieldLevelProperties["SecondaryDistanceToDP"].Parse(0);
                            break;
                        default:
                            _fieldLevelProperties["SecondaryDistanceToDP"].Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
                            break;

                    }

                }
                else
                {
                    if (_exportMethod == (int)OffshoreGasExportMethod.GasToFocusWIWell)
                    {
                        _fieldLevelProperties["PrimaryDistanceToDP"].Parse(1);
                    }
                    else
                    {
                        _fieldLevelProperties["PrimaryDistanceToDP"].Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
                    }
                    switch (_disposalMethod)
                    {
                        case (int)OffshoreCondensateDisposal.CrudeOilMix:
                            _fieldLevelProperties["SecondaryDistanceToDP"].Parse(1);
                            break;
                        case (int)OffshoreCondensateDisposal.InjectIntoProducerWell:
                            _fieldLevelProperties["SecondaryDistanceToDP"].Parse(0);
                            break;
                        case (int)OffshoreCondensateDisposal.NoExport:
                            _fieldLevelProperties["SecondaryDistanceToDP"].Parse(0);
                            break;
                        default:
                            _fieldLevelProperties["SecondaryDistanceToDP"].Assign(_fieldLevelProperties["DistanceToInfrastructure"]);
                            break;

                    }

                }
            }
            else
            {
                // The field's current method IDs replace those read from the concept, so user
                // choices survive a regeneration.
                _exportMethod = _fieldLevelProperties["PrimaryExportMethodID"].ToInt();
                _disposalMethod = _fieldLevelProperties["SecondaryExportMethodID"].ToInt();
            }
        }

		/// <summary>
		/// Builds the layout in a fixed order: concept counts are re-read, previous structures
		/// dropped, counts adjusted for drilling centres and export, then topsides and subsea are
		/// planned before any component is created. AssignSubsea must follow AssignSubstructures
		/// because AddSubsea subtracts the wells already placed on topsides.
		/// </summary>
		private void GenerateConfiguration()
		{
			ReadConceptInfo(false);
			ClearExistingStructures();
			AdjustConceptForReservoir();
			// AdjustConceptForReservoir needs _drillingCount from ReadConceptInfo.
			// AdjustConceptForExport has to come before AssignSubstructures, which copies the
			// topsides type it may change.
			AdjustConceptForExport();
			AssignSubstructures();
			AssignSubsea();
			CreateConfiguration();
		}

		private void CreateConfiguration()
		{
			// Topsides come first because they set _productionPlatform, which both subsea creation
			// and the export pipelines read.
			CreateTopsidesWithSubstructures();
			CreateSubsea();
			CreateExportPipelines();
			// Runs over the project's network once all components and export links exist, and
			// before the injection pipelines below are added.
			new WellDistribution(_profile, _project.NetworkList).MainTopsides();
            // The hub feeds injection by default; when no hub exists and the concept is not 2 or
            // 3, no injection pipelines are added.
            QFieldDevComponent compFeedingWellhead = _productionPlatform;
            QValue distanceToWellhead = _fieldLevelProperties["DistanceToWellhead"];

            int conceptID = _fieldLevelProperties["ConceptID"].ToInt();
            // For concepts 2 and 3 the first offshore source or offshore loading feeds
            // injection to the wellheads. The distance is the primary one unless it is under 0.1
            // while the secondary is not.
            if (conceptID == 2 || conceptID == 3)
            {
		        // Takes the first component of either type in the project's component order, then
		        // stops searching.
		        foreach(QFieldDevComponent comp in _project.Components)
	            {
		            if (comp.ComponentType == ComponentType.SOURCE
                        || comp.ComponentType == ComponentType.OFFSHORELOADING)
                    {
					    compFeedingWellhead = comp;
					    // Distance to Wellhead value
					    QValue primary = _fieldLevelProperties["PrimaryDistanceToDP"];
					    QValue secondary = _fieldLevelProperties["SecondaryDistanceToDP"];
                        double doublePrimary = primary.ToDouble(QUnitID.Length_Kilometres);
					    double doubleSecondary = secondary.ToDouble(QUnitID.Length_Kilometres);

					    // Example: a primary distance of 0.05 km with a secondary of 12 km uses
					    // the secondary. Primary and secondary both at 0 use the primary.
					    if (doublePrimary < 0.1 && doubleSecondary >= 0.1)
					    {
						    distanceToWellhead = secondary;
					    }
					    else
					    {
                            distanceToWellhead = primary;
					    }
					    break;
				    }
			    }
            }

			if(compFeedingWellhead != null)
			{
				foreach(QFieldDevComponent comp in _project.Components)
				{
					// Every topsides except the feeder itself is checked, so the hub never gets an
					// injection line to itself.
					if(comp.ComponentType == ComponentType.TOPSIDES
						&& comp != compFeedingWellhead)
					{
						// Only the first drilling centre linked into each PCL decides whether
						// injection gas and water pipelines are added.
						foreach(QFieldDevComponent drillingCentre in comp.InboundLinks)
						{
							if(drillingCentre.ComponentType == ComponentType.DRILLING)
							{
								QProperties centreProps = ((IQTechnicalEngine)drillingCentre).Properties;
								if(centreProps["GIWells"].ToInt() > 0)
								{
									// A gas-injection pipeline is laid from the feeder to the
									// topsides, using the distance chosen above.
									AddPipelineLink(compFeedingWellhead, comp, 
										PipeSize.FlowType.GasInjection, distanceToWellhead);
								}
								if(centreProps["WIWells"].ToInt() > 0)
								{
									AddPipelineLink(compFeedingWellhead, comp, 
										PipeSize.FlowType.WaterInjection, distanceToWellhead);
								}
								break;
							}
						}
					}
				}		
			}
			// A topsides' calculation starts from its cost sheet's weights (its power's base load reads the
			// equipment weight). Placing a topsides calculates it at once; the concept's are calculated here,
			// technical and cost, so that the project's first full calculation starts from their weights.
			foreach (TopsidesInfo topsidesInfo in _topsideInfo.Values)
			{
				QFieldDevComponent topsides = (QFieldDevComponent)_components[topsidesInfo.ID];
				// The calculation flag is raised only around the two calculations, with technical
				// before cost, for each planned topsides.
				topsides.SetCalculationFlag(true);
				((IQTechnicalEngine)topsides).Calculate();
				((IQCostEngine)topsides).Calculate();
				topsides.SetCalculationFlag(false);
			}
		}

		public override QFieldDevProject CreateProject()
		{
            // Written to the profile before the project is built, since the project is constructed
            // from this profile.
            _profile.Properties["OffshoreContractingStrategy"].Parse(JetDBReader.Cost.GetContractingStrategyName());
			QFieldDevProject project = new QFieldDevProject("", _profile);
			// Calculation is switched off while components are added and back on afterwards. An
			// exception during generation leaves it off.
			project.CalculationDefault = false;
            // Set before generation because CreateComponent and CreateLink add components and
            // links to _project.
            _project = project;

            GenerateConfiguration();

			project.CalculationDefault = true;

            return _project;
        }

		#endregion public methods
	}
}
