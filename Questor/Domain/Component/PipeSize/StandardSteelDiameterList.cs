/*
 * Holds the steel nominal pipe size table, keyed by the inch NPS from 2 to 72, with one inner
 * dictionary each for inches, millimetres and centimetres, so that the same key gives one size in
 * every unit. OnGetList hands the base DiameterList the table for the requested unit.
 * GetNominalDiameterInches reads a diameter value through the base GetDiameter on the inch scale.
 * FlexibleDiameterList overrides OnGetList, calls this one and filters its result, so the row
 * order here also decides where its list stops. The inch values equal their keys, while the metric
 * values are rounded, for example NPS 16 maps to 406 mm and 40.6 cm.
 */
using RalnoTo.Questor.Core;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    /// <summary>
    /// This is the base table for FlexibleDiameterList, which truncates it at key 16. The keys must
    /// stay in ascending order with the same set in every unit table.
    /// </summary>
    public class StandardSteelDiameterList : DiameterList
    {
        // API 5L nominal pipe sizes.
        // Table here uses the unit as the outer key,
        // inner key is nominal pipe size (NPS) in inch.
        private static readonly Dictionary<QUnitID, Dictionary<int, double>> Lists = new Dictionary<QUnitID, Dictionary<int, double>>()
        {
            {
                QUnitID.Length_Inches, new Dictionary<int, double>()
                { 
                    {  2,     2 },
                    {  3,     3 },
                    {  4,     4 },
                    {  6,     6 },
                    {  8,     8 },
                    { 10,    10 },
                    { 12,    12 },
                    { 14,    14 },
                    { 16,    16 },
                    { 18,    18 },
                    { 20,    20 },
                    { 22,    22 },
                    { 24,    24 },
                    { 26,    26 },
                    { 28,    28 },
                    { 30,    30 },
                    { 32,    32 },
                    { 34,    34 },
                    { 36,    36 },
                    { 38,    38 },
                    { 40,    40 },
                    { 42,    42 },
                    { 44,    44 },
                    { 46,    46 },
                    { 48,    48 },
                    { 50,    50 },
                    { 52,    52 },
                    { 54,    54 },
                    { 56,    56 },
                    { 58,    58 },
                    { 60,    60 },
                    { 62,    62 },
                    { 64,    64 },
                    { 66,    66 },
                    { 68,    68 },
                    { 70,    70 },
                    { 72,    72 }
                }
            },
            {
                QUnitID.Length_Millimetres, new Dictionary<int, double>()
                { 
                    {  2,  50.8 },
                    {  3,  76.2 },
                    {  4,   102 },
                    {  6,   152 },
                    {  8,   203 },
                    { 10,   254 },
                    { 12,   305 },
                    { 14,   356 },
                    { 16,   406 },
                    { 18,   457 },
                    { 20,   508 },
                    { 22,   559 },
                    { 24,   610 },
                    { 26,   660 },
                    { 28,   711 },
                    { 30,   762 },
                    { 32,   813 },
                    { 34,   864 },
                    { 36,   914 },
                    { 38,   965 },
                    { 40,  1020 },
                    { 42,  1070 },
                    { 44,  1120 },
                    { 46,  1170 },
                    { 48,  1220 },
                    { 50,  1270 },
                    { 52,  1320 },
                    { 54,  1370 },
                    { 56,  1420 },
                    { 58,  1470 },
                    { 60,  1520 },
                    { 62,  1570 },
                    { 64,  1630 },
                    { 66,  1680 },
                    { 68,  1730 },
                    { 70,  1780 },
                    { 72,  1830 }
                }
            },
            {
                QUnitID.Length_Centimetres, new Dictionary<int, double>()
                { 
                    {  2,    5.08 },
                    {  3,    7.62 },
                    {  4,   10.2  },
                    {  6,   15.2  },
                    {  8,   20.3  },
                    { 10,   25.4  },
                    { 12,   30.5  },
                    { 14,   35.6  },
                    { 16,   40.6  },
                    { 18,   45.7  },
                    { 20,   50.8  },
                    { 22,   55.9  },
                    { 24,   61.0  },
                    { 26,   66.0  },
                    { 28,   71.1  },
                    { 30,   76.2  },
                    { 32,   81.3  },
                    { 34,   86.4  },
                    { 36,   91.4  },
                    { 38,   96.5  },
                    { 40,   102   },
                    { 42,   107   },
                    { 44,   112   },
                    { 46,   117   },
                    { 48,   122   },
                    { 50,   127   },
                    { 52,   132   },
                    { 54,   137   },
                    { 56,   142   },
                    { 58,   147   },
                    { 60,   152   },
                    { 62,   157   },
                    { 64,   163   },
                    { 66,   168   },
                    { 68,   173   },
                    { 70,   178   },
                    { 72,   183   }
                }
            },
        };

        /// <summary>
        /// The same static dictionary instance is returned on every call, so a change made by any
        /// caller would affect all later lookups for that unit. FlexibleDiameterList avoids this by
        /// copying the entries it keeps into a new dictionary with ToDictionary.
        /// </summary>
        protected override Dictionary<int, double> OnGetList(QUnitID unit)
        {
            // Only Inch, mm and DiameterOption are held, and any other unit throws
            // KeyNotFoundException.
            return Lists[unit];
        }

        /// <summary>
        /// Gets the nominal diameter inches.
        /// </summary>
        /// <param name="diameterQValue">The diameter q value.</param>
        internal double GetNominalDiameterInches(QValue diameterQValue)
        {
            // Passes the inch unit to the base GetDiameter, so the number returned belongs to the
            // inch table rather than to the millimetre or centimetre tables held alongside it.
            return GetDiameter(diameterQValue, QUnitID.Length_Inches);
        }
    }
}
