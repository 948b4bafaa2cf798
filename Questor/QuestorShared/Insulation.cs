/*
 * Defines insulation choices for lines: display wording variants, general and specific insulation
 * systems, older thickness-based options and heat transfer coefficient steps.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Numbering starts at 1 and each later member takes the next integer.
    /// </summary>
    public enum InsulationPolyurethaneFoamDisplayStringType { NotApplicable = 1, PolyurethaneFoamSentenceCase, PolyurethaneFoamLowerCase, PolyurethaneSentenceCase, PolyurethaneLowerCase, Puf }

    public enum InsulationPipeInPipeDisplayStringType { NotApplicable = 1, PiP, PipeInPipe }

    /// <summary>
    /// General types step by 10 from 511; the insulation validator in this document compares a
    /// stored integer with (int)PipItpIzoflex, so these numbers must stay fixed.
    /// </summary>
    public enum InsulationGeneralType
    {
        None = 511,
        WetPuFoam = 521,
        PipPuFoam = 531,
        PipAerogel = 541,
        PipItpIzoflex = 551
    }

    /// <summary>
    /// Specific types group by tens, 41x wet polyurethane, 42x pipe-in-pipe polyurethane, 43x
    /// aerogel and 44x PipItpIzoflex, each with grades A to D.
    /// </summary>
    public enum InsulationSpecificType
    {
        None = 410,
        WetPolyurethaneA = 411,
        WetPolyurethaneB = 412,
        WetPolyurethaneC = 413,
        WetPolyurethaneD = 414,
        PipPolyurethaneA = 421,
        PipPolyurethaneB = 422,
        PipPolyurethaneC = 423,
        PipPolyurethaneD = 424,
        PipAerogelA = 431,
        PipAerogelB = 432,
        PipAerogelC = 433,
        PipAerogelD = 434,
        PipItpIzoflexA = 441,
        PipItpIzoflexB = 442,
        PipItpIzoflexC = 443,
        PipItpIzoflexD = 444,
        /// <summary>
        /// Rock wool of another program version; only the lay duration names it (no line of this
        /// program is given it), so it takes a free family number.
        /// </summary>
        RockwoolR = 450,
    }

    public enum LegacyInsulationSpecificType
    {
        None = 0,
        fifteenmmThick = 1,
        twentyfivemmThick = 2,
        fiftymmThick = 3,
        pipeInPipe = 4
    }

    /// <summary>
    /// Members run from 1 to 7, in the order their names give.
    /// </summary>
    internal enum InsulationHeatTransferCoefficientType { EightWattsPerSquareMetreKelvin = 1, SixWattsPerSquareMetreKelvin, FourWattsPerSquareMetreKelvin, TwoWattsPerSquareMetreKelvin, OnePointFiveWattsPerSquareMetreKelvin, OneWattPerSquareMetreKelvin, NoughtPointFiveWattsPerSquareMetreKelvin }
}
