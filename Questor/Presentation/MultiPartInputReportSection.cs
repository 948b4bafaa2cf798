/*
 * Prints a component's input sheet as a chain of sub-sections, one after another, inside a single
 * report section. BeginSection builds the chain and starts its first member. The chain holds a
 * fixed component sub-section first, then whatever GetSubSections yields. QueryPageSettings and
 * PrintPage then forward to whichever sub-section the shared cursor points at. BeginSection must
 * run before either of them, because the cursor is only set there.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    internal abstract class MultiPartInputReportSection : InputSheetReportSection
    {
        public override void BeginSection()
        {
            var subsections = new List<ReportDocumentSection>
            {
                new ComponentBaseInputReportSection(Component)
            };
            subsections.AddRange( GetSubSections() );

            SubSectionCursor = subsections.GetEnumerator();
            SubSectionCursor.MoveNext();
            SubSectionCursor.Current.BeginSection();
        }

        public override void QueryPageSettings( PageSettings settings )
        {
            SubSectionCursor.Current.QueryPageSettings( settings );
        }

        public override bool PrintPage( Graphics gfx )
        {
            // A false result from the current sub-section means it still has pages, so the whole
            // section reports false too.
            if ( !SubSectionCursor.Current.PrintPage( gfx ) ) return false;

            SubSectionCursor.Current.EndSection();

            // With the base sub-section plus two from GetSubSections, true is only returned once
            // the third one finishes.
            if ( SubSectionCursor.MoveNext() )
            {
                SubSectionCursor.Current.BeginSection();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Yielded sub-sections print in the order given, after the base one; an empty sequence
        /// leaves only the base one.
        /// </summary>
        protected abstract IEnumerable<ReportDocumentSection> GetSubSections();

        private IEnumerator<ReportDocumentSection> SubSectionCursor;


        /// <summary>
        ///     Handle printing input sheet content that is fixed/static, based on domain component type.
        ///     This is the first sub-section.
        /// </summary>
        private class ComponentBaseInputReportSection : InputSheetReportSection
        {
            public ComponentBaseInputReportSection( QFieldDevComponent component )
                : base( component, false )
            {
                if ( component == null )
                    throw new System.ArgumentNullException( "component" );
            }
        }

        private QFieldDevComponent Component
        {
            get;
        }

        protected MultiPartInputReportSection( QFieldDevComponent component )
            : base( component, false )
        {
            Component = component;
        }
    }
}
