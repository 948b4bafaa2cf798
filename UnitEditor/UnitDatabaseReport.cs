using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.UserTools.UnitEditor
{
    /// <summary>
    /// Print document for a unit set: its name and description, then every category by group with
    /// the unit chosen for it, as the editor's tree shows them.
    /// </summary>
    internal class UnitDatabaseReport : ReportDocument
    {
        public UnitDatabaseReport(QUnitDatabase qud) : base()
        {
            _SectionList = new ReportDocumentSection[] { new UnitDatabaseReportSection(qud) };
        }
    }

    /// <summary>
    /// Prints the report lines top to bottom, as many per page as the page body holds.
    /// </summary>
    internal class UnitDatabaseReportSection : ReportDocumentSection
    {
        private QUnitDatabase _qud;
        private List<KeyValuePair<string, FontStyle>> _lines;
        private int _nextLine;

        public UnitDatabaseReportSection(QUnitDatabase qud)
        {
            _qud = qud;
        }

        public override void BeginSection()
        {
            // The lines are built when printing starts, so a preview shows the set as it is now.
            _lines = new List<KeyValuePair<string, FontStyle>>();
            _lines.Add(new KeyValuePair<string, FontStyle>(_qud.Name, FontStyle.Bold));
            _lines.Add(new KeyValuePair<string, FontStyle>(_qud.Description, FontStyle.Regular));
            foreach (string sGroupName in CoreUnitDatabase.GetGroupList())
            {
                _lines.Add(new KeyValuePair<string, FontStyle>(string.Empty, FontStyle.Regular));
                _lines.Add(new KeyValuePair<string, FontStyle>(sGroupName, FontStyle.Bold | FontStyle.Italic));
                foreach (QUnitCategory cat in CoreUnitDatabase.GetCategoriesInGroup(sGroupName).OrderBy(c => c.Name))
                {
                    _lines.Add(new KeyValuePair<string, FontStyle>("\t" + cat.Name + "\t" + cat.DefaultQUnit.ToString(), FontStyle.Regular));
                }
            }
            _nextLine = 0;
        }

        public override bool PrintPage(Graphics gfx)
        {
            RectangleF body = gfx.ClipBounds;
            float y = body.Top;

            using (StringFormat sf = new StringFormat())
            {
                sf.SetTabStops(0f, new float[] { 20f, 280f });
                while (_nextLine < _lines.Count)
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, 9, _lines[_nextLine].Value))
                    {
                        float height = font.GetHeight(gfx);
                        // A page takes at least one line, so an oversized line cannot stall printing.
                        if (y + height > body.Bottom && y > body.Top)
                            return false;
                        gfx.DrawString(_lines[_nextLine].Key, font, Brushes.Black, body.Left, y, sf);
                        y += height;
                    }
                    _nextLine++;
                }
            }
            return true;
        }
    }
}
